/*
 * Carries an array of field-channel avatar records inside a parameter dictionary, packed into one
 * byte array under key 15. GetValue packs the array with GetBinaryShort and SetValue unpacks it
 * with GetArrayShort, so the two are inverses. A null list writes no entry.
 */
using Garnorex.Photon.UnityHash;
using System.Collections.Generic;
using Garnorex.Photon.Binary;

namespace Toram.Gm.Commons
{
	/// <summary>
	/// Field chanel avatar list data.
	/// </summary>
	public class FieldChannelAvatarListData : UnityHashBase
	{
		public FieldChannelAvatarListData() {}
		public FieldChannelAvatarListData(Dictionary<object, object> parameters) : base(parameters) {}

		/// <summary>
		/// Gets or sets the avatar list.
		/// </summary>
		/// <value>The avatar list.</value>
		public FieldChannelAvatarData[] AvatarList { get; set;}

		/// <summary>
		/// Returns the literal 199 rather than a named constant.
		/// </summary>
		override public byte Code {
			get { return 199; } 
		}

		override public Dictionary<object, object> GetValue()
		{
			Dictionary<object, object> parameters = new Dictionary<object, object>();
			if(AvatarList != null) {
				parameters.Add((byte) 15, GetBinaryShort(AvatarList));
			}
			return parameters;
		}
		
		override public bool SetValue(Dictionary<object, object> parameters)
		{
			try {
				// When key 15 is absent, AvatarList keeps its current value (null on a fresh
				// object) and the read still succeeds.
				if(parameters.ContainsKey((byte) 15)) {
					AvatarList = GetArrayShort<FieldChannelAvatarData>((byte[])parameters[(byte) 15]);					
				}
				return true;
			} catch {
				// A value that is not a byte array, or bytes that fail to parse, marks the object
				// invalid.
				return (IsValid = false);
			}
		}
	}
}
