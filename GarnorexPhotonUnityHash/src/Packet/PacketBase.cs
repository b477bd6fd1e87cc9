/*
 * Declares two property attributes that tag a packet property with a byte Code and an IsOptional
 * flag, and the abstract packet whose dictionary constructor runs SetValue and throws when that
 * leaves IsValid false.
 */
using System;
using System.Collections.Generic;

namespace Garnorex.Photon.Packet {
	[AttributeUsage(AttributeTargets.Property)]
	public class PacketParameterAttribute : System.Attribute {
		public byte Code {get;set;}
		public bool IsOptional {get;set;}
	}

	[AttributeUsage(AttributeTargets.Property)]
	public class PacketClassAttribute : System.Attribute {
		public byte Code {get;set;}
		public bool IsOptional {get;set;}
	}


	public abstract class PacketBase {
		public abstract byte Code {get;}
		public abstract bool SetValue( Dictionary<byte,object> parameters);
		public abstract Dictionary<byte,object> GetPacket();

		public PacketBase() {
			IsValid = true;
		}

		/// <summary>
		/// The return value of SetValue is ignored; only an IsValid set to false by the subclass
		/// makes this constructor throw.
		/// </summary>
		public PacketBase( Dictionary<byte,object> parameters):this() {
			SetValue( parameters);
			if ( !IsValid) {
				throw new Exception("PacketBase SetValueErr:" + Code);
			}
		}

		public bool IsValid {get;protected set;}
	}
}
