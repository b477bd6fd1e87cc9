/*
 * Carries the event with code 152 and the field-entry sub code, which hands over a team id, a room
 * setting, boss field data, a mob list and a boss level. GetPacket starts from the base class's
 * dictionary and adds each property under its own key, turning the nested objects into a byte
 * array or a hash. SetValue rebuilds the properties from the same keys. Every key is required in
 * both directions, and none is optional.
 */
namespace Toram.Common.Events.Room.GameEvent.Collaboration.Rezero
{
	using Garnorex.Photon.Binary;
	using Garnorex.Photon.Packet;
	using Garnorex.Photon.UnityHash;
	using System.Collections.Generic;
	using Toram.Common.Actions;
	using Toram.Common.Parameters;
	using Toram.Common.Rooms;

	/// <summary>
	/// Toram.Common.Events.Room.GameEvent.Collaboration.Rezero.EnterRezeroField
	/// </summary>
	public class EnterRezeroField : EventSubBase
    {
        /// <summary>
        /// Toram.Common.Events.Room.GameEvent.Collaboration.Rezero.EnterRezeroField
        /// </summary>
		public EnterRezeroField() : base() { }
        /// <summary>
        /// Toram.Common.Events.Room.GameEvent.Collaboration.Rezero.EnterRezeroField
        /// </summary>
		public EnterRezeroField(Dictionary<byte, object> parameters) : base(parameters) { }

        /// <summary>
        /// Toram.Common.Events.Room.GameEvent.Collaboration.Rezero.EnterRezeroField
        /// </summary>
        [PacketClass(Code = 200)]
		public int TeamId { get; set; }
		/// <summary>
		/// Toram.Common.Events.Room.GameEvent.Collaboration.Rezero.EnterRezeroField
		/// </summary>
		[PacketClass(Code = 187)]
		public RaidRoomSetting Setting { get; set; }
		/// <summary>
		/// Toram.Common.Events.Room.GameEvent.Collaboration.Rezero.EnterRezeroField
		/// </summary>
		[PacketClass(Code = 139)]
		public BossFieldSettingData BossFieldSettingData { get; set; }
		/// <summary>
		/// 影
		/// </summary>
		[PacketClass(Code = 89)]
		public MobResponseData[] MobList { get; set; }

		/// <summary>
		/// ボスレベル　0なら不問
		/// </summary>
		[PacketClass(Code = 29)]
		public short Level { get; set; }

		/// <summary>
		/// Toram.Common.Events.Room.GameEvent.Collaboration.Rezero.EnterRezeroField
		/// </summary>
		public override byte Code { get { return 152; } }
		/// <summary>
		/// Toram.Common.Events.Room.GameEvent.Collaboration.Rezero.EnterRezeroField
		/// </summary>
		public override byte SubCode { get { return (byte)RezeroCollaborationEventSubCode.EnterField; } }

		/// <summary>
		/// Toram.Common.Events.Room.GameEvent.Collaboration.Rezero.EnterRezeroField
		/// </summary>
		public override Dictionary<byte, object> GetPacket()
		{
			// Setting and BossFieldSettingData have methods called on them with no null check, so
			// both must be set before this runs or a NullReferenceException escapes.
			var ret = base.GetPacket();
			ret.Add(200, this.TeamId);
			ret.Add(187, this.Setting.GetBinary());
			ret.Add(139, this.BossFieldSettingData.GetValue());
			ret.Add(89, UnityHashBase.GetUnityHash(this.MobList));
			ret.Add(29, this.Level);
			return ret;
		}
		/// <summary>
		/// Toram.Common.Events.Room.GameEvent.Collaboration.Rezero.EnterRezeroField
		/// </summary>
		public override bool SetValue(Dictionary<byte, object> parameters)
		{
			try
			{
				// The int and short casts unbox, so the stored value must be exactly that type: a
				// boxed short under key 200 or a boxed int under key 29 throws
				// InvalidCastException. A missing key throws KeyNotFoundException, and both cases
				// land in the catch.
				this.TeamId = (int)parameters[200];
				this.Setting = new RaidRoomSetting((byte[])parameters[187]);
				this.BossFieldSettingData = new BossFieldSettingData((Dictionary<object, object>)parameters[139]);
				this.MobList = UnityHashBase.GetArray<MobResponseData>((Dictionary<object, object>)parameters[89]);
				this.Level = (short)parameters[29];
				return true;
			}
			catch
			{
				// The assignment yields false, so this marks the event invalid and returns false
				// in one step. Properties assigned before the failing key keep their new values.
				return this.IsValid = false;
			}
		}
	}
}
