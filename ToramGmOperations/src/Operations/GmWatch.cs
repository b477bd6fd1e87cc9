/*
 * Carries a GM watch request: the IsWatch flag under key 43 and an archetype id. SetValue needs
 * both entries, and GetValue always writes both.
 */
using System.Collections.Generic;
using Garnorex.Photon.UnityHash;

namespace Toram.Gm.Operations
{
	public class GmWatch : UnityHashBase
	{
		public GmWatch () {}

		public GmWatch (Dictionary<object, object> parameters) : base (parameters) {}

		public override byte Code {
			get {return (byte)GmOperationCode.Watch;}
		}
		[UnityHashAttribute(Code = (byte)43)]
		public bool IsWatch {get;set;}
		[UnityHashAttribute(Code = (byte)GmParameterKeys.ArchetypeId)]
		public int ArchetypeId {get;set;}
		
		public override bool SetValue (Dictionary<object, object> parameters)
		{
			try {
				// The value must be a boxed bool and the archetype id a boxed int. Any missing key
				// or other type throws and marks the object invalid.
				IsWatch = (bool)parameters[(byte)43];
				ArchetypeId = (int)parameters[(byte)GmParameterKeys.ArchetypeId];
				return true;
			} catch {
				return (IsValid = false);
			}
		}

		public override Dictionary<object, object> GetValue ()
		{
			return new Dictionary<object, object> () 
			{
				{(byte)43, IsWatch},
				{(byte)GmParameterKeys.ArchetypeId, ArchetypeId},
			};
		}
	}
}
