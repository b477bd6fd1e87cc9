using System;
using Garnorex.Photon.Binary;
using System.IO;


namespace Toram.Gm.Commons
{
	/// <summary>
	/// Field chanel avatar data.
	/// </summary>
	public class FieldChannelAvatarData : BinaryBase
	{
		public FieldChannelAvatarData() {}
		public FieldChannelAvatarData(byte[] binary) : base(binary) {}
		public FieldChannelAvatarData(MemoryStream ms) : base(ms) {}

		/// <summary>
		/// Gets or sets the avatar uuid.
		/// </summary>
		/// <value>The avatar uuid.</value>
		public int AvatarUuid { get; set;}
		/// <summary>
		/// Gets or sets the name of the user.
		/// </summary>
		/// <value>The name of the user.</value>
		public string UserName { get; set;}
		/// <summary>
		/// Gets or sets the guild identifier.
		/// </summary>
		/// <value>The guild identifier.</value>
		public int GuildId { get; set;}
		/// <summary>
		/// Gets or sets the name of the guild.
		/// </summary>
		/// <value>The name of the guild.</value>
		public string GuildName { get; set;}
		
		
		override protected void GetBinary (MemoryStream ms, bool isThrow)
		{
			WriteInt(ms, AvatarUuid);
			WriteByteString(ms, UserName);
			WriteInt(ms, GuildId);
			WriteByteString(ms, GuildName);
		}

		override protected bool SetValue (MemoryStream ms, bool isThrow)
		{
			try {
				AvatarUuid = ReadInt(ms);
				UserName = ReadByteString(ms);
				GuildId = ReadInt(ms);
				GuildName = ReadByteString(ms);
				return true;
			} catch (Exception e) {
				IsValid = false;
				if(isThrow) {
					throw e;
				} else {
					SetErrorMessage(false, e.ToString());
					return false;
				}
			}
		}	
	}
}
