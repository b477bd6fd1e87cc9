/*
 * Reads and writes a shop signboard entry as a binary record. The record is a count byte followed
 * by that many pairs, each a key byte and a type-tagged value. GetBinary skips zero or null
 * fields, and SetValue leaves a missing field at its default, so zeros survive a round trip.
 */
using System;
using System.IO;
using Garnorex.Photon.Binary;

using Toram.Common.Items;

#pragma warning disable 0472, 0219, 0168, 0162, 0429, 0414

namespace Toram.Common.Shops
{
	public class SignboardData : BinaryBase
	{
		public SignboardData()
		{
		}
		
		public SignboardData( byte[] binary )
			: base( binary )
		{
		}

		public SignboardData( MemoryStream ms )
			: base( ms )
		{
		}
		
		/// <summary>
		/// Copies the ids and the gold from data, but takes the item from the second argument, not
		/// from data.Item.
		/// </summary>
		public SignboardData(SignboardData data, ItemData item)
		{
			ItemId = data.ItemId;
			Item = item;
			Gold = data.Gold;
			TargetNo = data.TargetNo;
		}
		
		public int ItemId { get; set; }
		public ItemData Item { get; set; }
		public int Gold { get; set; }
		public int TargetNo { get; set; }


		protected override bool SetValue( MemoryStream ms, bool isThrow )
		{
			try
			{
				int idx = 0;
				// ReadByte returns -1 at end of stream. An empty stream therefore reads no pairs,
				// just as a count of 0 does, and still returns true.
				int length = ms.ReadByte();
				if( length > 0 )
				{
					byte paramKey;
					object value;
					while( idx < length )
					{
						paramKey = ReadByte(ms);
						// The value is read even for an unknown key, which keeps the stream lined
						// up on the next pair; the value is then discarded.
						value = ReadTypeValue(ms);
	
						switch(paramKey)
						{
							case 0x5b:
				                this.ItemId = (int)value;
				                
								break;
							
							case 0x84:
				                this.Item = new ItemData((byte[])value);
				                
								break;
							
							case 0x1c:
				                this.Gold = (int)value;
				                
								break;
							
							case 0x60:
				                this.TargetNo = (int)value;
				                
								break;
							
						}
						
						idx++;
					}
				}
				

					
				return true;
			}
			catch( Exception ex )
			{
				IsValid = false;

				if( isThrow )
				{
					throw;
				}
				else
				{
					SetErrorMessage( false, ex.ToString() );

					return false;
				}
			}
		}

		protected override void GetBinary( MemoryStream ms, bool isThrow )
		{
			MemoryStream _ms = new MemoryStream();
			int idx = 0;

			{
				// idx is passed by ref here and is then sent as the count byte that SetValue loops
				// on.
				if (ItemId != 0) WriteTypeValue(_ms, (byte)(0x5b), (byte)(0x09), ItemId, ref idx);
				if (Item != null) WriteTypeValue(_ms, (byte)(0x84), (byte)(0xff), Item.GetBinary(), ref idx);
				if (Gold != 0) WriteTypeValue(_ms, (byte)(0x1c), (byte)(0x09), Gold, ref idx);
				if (TargetNo != 0) WriteTypeValue(_ms, (byte)(0x60), (byte)(0x09), TargetNo, ref idx);
				ms.WriteByte((byte)idx);
			}
			
			if (idx > 0) {
			byte[] body = _ms.GetBuffer();
			// GetBuffer can return more bytes than were written, so only _ms.Length bytes are
			// copied.
			ms.Write(body, 0, (int)_ms.Length);
			}
		}
	}
}
