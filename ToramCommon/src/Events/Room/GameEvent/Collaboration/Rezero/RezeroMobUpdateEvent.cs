/*
 * Mob-update sub-event under Code 152 whose fields are mostly optional: GetPacket adds a key only
 * when its value is non-zero or non-null, and SetValue reads a key only when present, leaving that
 * property unchanged otherwise. AttackPosType is the exception, always written and required on
 * read, so a packet without it fails. The mist and mob data objects are flattened with GetValue on
 * send and rebuilt from a Dictionary<object, object> on receipt.
 */
using System.Collections.Generic;
using Garnorex.Photon.Packet;
using Toram.Common.Actions;
using Toram.Common.GameEvents.Collaboration.Rezero;
using Toram.Common.Rooms;

namespace Toram.Common.Events.Room.GameEvent.Collaboration.Rezero
{
	public class RezeroMobUpdateEvent : EventSubBase
	{
		public RezeroMobUpdateEvent() : base()
		{
		}

		public RezeroMobUpdateEvent(Dictionary<byte, object> parameters) : base(parameters)
		{
		}

		[PacketClass(Code = 0x82, IsOptional = true)]
		public byte AttackType { get; set; }

		[PacketClass(Code = 0x2C, IsOptional = true)]
		public byte ActionState { get; set; }

		[PacketClass(Code = (byte)ParameterCode.Type, IsOptional = true)]
		public byte AttackPosType { get; set; }

		
		[PacketClass(Code = 0xD5, IsOptional = true)]
		public short[] Position { get; set; }

		[PacketClass(Code = 0x36, IsOptional = true)]
		public short[] MovePosition { get; set; }
		


		//-----------
		//以下はモブデータ
		//-----------
		//[④][攻撃情報]
		[PacketClass(Code = 0xC7, IsOptional = true)]
		public RezeroMistData MistData { get; set; }

		[PacketClass(Code = 0xAC, IsOptional = true)]
		public int ActionTime { get; set; }

		//[⑤][モブの状態を取得]
		//HP等を取得
		[PacketClass(Code = 0x4C, IsOptional = true)]
		public MobResponseData MobData { get; set; }
		
		[PacketClass(Code = 0xC3, IsOptional = true)]
		public int TotalDamage { get; set; }

		public override byte SubCode
		{
			get { return (byte)RezeroCollaborationEventSubCode.MobUpdate; }
		}

		public override byte Code
		{
			get { return 152; }
		}

		public override Dictionary<byte, object> GetPacket()
		{
			var ret = base.GetPacket();

			// Zero is never sent; because SetValue skips absent keys, a freshly constructed
			// receiver still ends with 0, so an AttackType of 0 survives the round trip.
			if (AttackType != 0)
			{
				ret.Add(0x82, this.AttackType);
			}

			if (ActionState != 0)
			{
				ret.Add(0x2C, this.ActionState);
			}

			// Written unconditionally, even when 0, to match SetValue, which indexes this key
			// without a ContainsKey check.
			ret.Add((byte)ParameterCode.Type, this.AttackPosType);

			
			if (this.Position != null)
			{
				ret.Add(0xD5, this.Position);
			}

			if (this.MovePosition != null)
			{
				ret.Add(0x36, this.MovePosition);
			}


			//以下、モブデータ
			if (this.MistData != null)
			{
				ret.Add(0xC7, this.MistData.GetValue());
			}

			if (this.ActionTime != 0)
			{
				ret.Add(0xAC, this.ActionTime);
			}

			if (this.MobData != null)
			{
				ret.Add(0x4C, this.MobData.GetValue());
			}

			if (this.TotalDamage != 0)
			{
				// Key 0xc3 is the same value as the 0xC3 used in the attribute and in SetValue.
				ret.Add(0xc3, this.TotalDamage);
			}

			return ret;
		}

		public override bool SetValue(Dictionary<byte, object> parameters)
		{
			try
			{
				if (parameters.ContainsKey(0x82))
				{
					this.AttackType = (byte)parameters[0x82];
				}

				if (parameters.ContainsKey(0x2C))
				{
					this.ActionState = (byte)parameters[0x2C];
				}

				// Missing this key throws KeyNotFoundException and the whole event becomes
				// invalid, even if every optional field was read.
				this.AttackPosType = (byte)parameters[(byte)ParameterCode.Type];

				
				if (parameters.ContainsKey(0xD5))
				{
					this.Position = (short[])parameters[0xD5];
				}

				if (parameters.ContainsKey(0x36))
				{
					this.MovePosition = (short[])parameters[0x36];
				}
				
				//以下モブデータ
				if (parameters.ContainsKey(0xC7))
				{
					// The nested payload must arrive as Dictionary<object, object>; any other type
					// throws and invalidates the event.
					this.MistData = new RezeroMistData((Dictionary<object, object>)parameters[0xC7]);
				}

				if (parameters.ContainsKey(0xAC))
				{
					this.ActionTime = (int)parameters[0xAC];
				}

				if (parameters.ContainsKey(0x4C))
				{
					this.MobData = new MobResponseData((Dictionary<object, object>)parameters[0x4C]);
				}

				if (parameters.ContainsKey(0xc3))
				{
					this.TotalDamage = (int)parameters[0xc3];
				}

				return base.SetValue(parameters);
			}
			catch
			{
				return IsValid = false;
			}
		}
	}
}
