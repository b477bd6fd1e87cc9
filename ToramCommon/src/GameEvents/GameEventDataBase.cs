using System;
using System.IO;
using Garnorex.Photon.Binary;

namespace Toram.Common.GameEvents
{
	/// <summary>
	/// Saved progress of one game event: the Version as an int, then what Serialize writes. Bytes
	/// saved under another Version are not read: VersionInitialize resets the data instead.
	/// </summary>
	public abstract class GameEventDataBase : BinaryBase
	{
		public GameEventDataBase() { }
		public GameEventDataBase(byte[] serializeData) : base(serializeData) { }

		public abstract byte EventType { get; }
		public abstract int Version { get; }
		public abstract byte Code { get; }

		protected abstract bool VersionInitialize();
		protected abstract void Serialize(MemoryStream ms);
		protected abstract bool Deserialize(MemoryStream ms);

		protected void SetErrorMessage(string errorMessage)
		{
			SetErrorMessage(false, errorMessage);
		}

		protected override bool SetValue(MemoryStream ms, bool isThrow)
		{
			int version;
			try
			{
				version = ReadInt(ms);
			}
			catch (Exception ex)
			{
				IsValid = false;
				if (isThrow)
				{
					throw;
				}
				SetErrorMessage(ex.ToString());
				return false;
			}
			return version == Version ? Deserialize(ms) : VersionInitialize();
		}

		protected override void GetBinary(MemoryStream ms, bool isThrow)
		{
			WriteInt(ms, Version);
			Serialize(ms);
		}
	}
}
