/*
 * Maps a pet skill swap request to and from a parameter dictionary, with the pet uuid under key
 * 184, Location under 210 and SwapLocation under 134.
 */
using Garnorex.Photon.UnityHash;
using System.Collections.Generic;

namespace Toram.Gm.Operations
{
	public class GmPetSkillSwap : UnityHashBase
	{
		public GmPetSkillSwap () {}

		public GmPetSkillSwap (Dictionary<object, object> parameters) : base (parameters) {}

		public long PetUuid {get;set;}
		public byte Location {get;set;}
		public byte SwapLocation {get;set;}
		

		public override byte Code {
			get {return (byte)GmOperationCode.PetSkillSwap;}
		}
		
		public override bool SetValue (Dictionary<object, object> parameters)
		{
			try {
				// Unboxing needs the exact stored type. A missing key, or a boxed int where a long
				// is expected, throws, and the catch sets IsValid false.
				PetUuid = (long)parameters[(byte)184];
				Location = (byte)parameters[(byte)210];
				SwapLocation = (byte)parameters[(byte)134];
				return true;
			} catch {
				return (IsValid = false);
			}
		}

		public override Dictionary<object, object> GetValue ()
		{
			return new Dictionary<object, object> () 
			{
				{(byte)184, PetUuid},
				{(byte)210, Location},
				{(byte)134, SwapLocation},
			};
		}
	}
}
