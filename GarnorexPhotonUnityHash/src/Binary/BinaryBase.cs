using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace Garnorex.Photon.Binary {
	/// <summary>
	/// Base of the data classes that travel as bytes. Numbers are written big-endian.
	/// </summary>
	public abstract class BinaryBase {
		protected abstract bool SetValue( MemoryStream ms, bool isThrow);
		protected abstract void GetBinary( MemoryStream ms, bool isThrow);

		private string errorMessage;
		public BinaryBase() {
			IsValid = true;
		}

		public BinaryBase( byte[] binary):this() {
			using ( var ms = new MemoryStream( binary)) {
				SetValue( ms, false);
			}
		}

		public BinaryBase( MemoryStream ms):this() {
			SetValue( ms, false);
		}

		public bool IsValid {get;protected set;}

		protected void SetErrorMessage( bool valid, string errorMessage) {
			IsValid = valid;
			this.errorMessage = errorMessage;
		}

		public string GetErrorMessage() {
			if ( errorMessage == null) {
				return string.Empty;
			}
			return errorMessage;
		}

		public byte[] GetBinary() {
			using ( var ms = new MemoryStream()) {
				GetBinary( ms, true);
				return ms.ToArray();
			}
		}

		/// <summary>
		/// An int count, then each item's bytes.
		/// </summary>
		public static byte[] GetBinary<T>( T[] array) where T : BinaryBase {
			return GetCountedBinary( array, false);
		}

		public static T[] GetArray<T>( byte[] binary) where T : BinaryBase,new() {
			return GetCountedArray<T>( binary, false);
		}

		/// <summary>
		/// A short count when isShort, else an int count, then each item's bytes. Null stays null.
		/// </summary>
		internal static byte[] GetCountedBinary<T>( T[] array, bool isShort) where T : BinaryBase {
			if ( array == null) { return null; }
			using ( var ms = new MemoryStream()) {
				if ( isShort) {
					WriteShort( ms, (short)array.Length);
				} else {
					WriteInt( ms, array.Length);
				}
				foreach ( var item in array) {
					item.GetBinary( ms, true);
				}
				return ms.ToArray();
			}
		}

		internal static T[] GetCountedArray<T>( byte[] binary, bool isShort) where T : BinaryBase,new() {
			if ( binary == null) { return null; }
			using ( var ms = new MemoryStream( binary)) {
				int count = isShort ? ReadShort( ms) : ReadInt( ms);
				var itemList = new List<T>();
				for ( int i = 0; i < count; i++) {
					var item = new T();
					item.SetValue( ms, true);
					itemList.Add( item);
				}
				return itemList.ToArray();
			}
		}

		public static void WriteByte( MemoryStream ms, byte value) {
			ms.WriteByte( value);
		}

		public static byte ReadByte( MemoryStream ms) {
			int value = ms.ReadByte();
			if ( value < 0) {
				throw new EndOfStreamException();
			}
			return (byte)value;
		}

		public static void WriteShort( MemoryStream ms, short value) {
			ms.WriteByte( (byte)(value >> 8));
			ms.WriteByte( (byte)value);
		}

		public static short ReadShort( MemoryStream ms) {
			return (short)(ReadByte( ms) << 8 | ReadByte( ms));
		}

		public static void WriteInt( MemoryStream ms, int value) {
			WriteShort( ms, (short)(value >> 16));
			WriteShort( ms, (short)value);
		}

		public static int ReadInt( MemoryStream ms) {
			return ReadShort( ms) << 16 | (ushort)ReadShort( ms);
		}

		/// <summary>
		/// A byte of length, then the UTF-8 bytes. Null is written as the empty string.
		/// </summary>
		public static void WriteByteString( MemoryStream ms, string value) {
			var bytes = Encoding.UTF8.GetBytes( value ?? string.Empty);
			if ( bytes.Length > byte.MaxValue) {
				throw new ArgumentException( "ByteString too long:" + bytes.Length);
			}
			ms.WriteByte( (byte)bytes.Length);
			ms.Write( bytes, 0, bytes.Length);
		}

		public static string ReadByteString( MemoryStream ms) {
			return Encoding.UTF8.GetString( ReadBytes( ms, ReadByte( ms)));
		}

		/// <summary>
		/// Writes key, type code and value, and counts the pair. Type 0x09 is an int, 0xff a byte array with an int length.
		/// </summary>
		public static void WriteTypeValue( MemoryStream ms, byte key, byte typeCode, object value, ref int count) {
			ms.WriteByte( key);
			ms.WriteByte( typeCode);
			switch ( typeCode) {
				case 0x09:
					WriteInt( ms, (int)value);
					break;
				case 0xff:
					var bytes = (byte[])value;
					WriteInt( ms, bytes.Length);
					ms.Write( bytes, 0, bytes.Length);
					break;
				default:
					throw new NotSupportedException( "TypeCode:" + typeCode);
			}
			count++;
		}

		/// <summary>
		/// Reads a type code and the value that WriteTypeValue wrote after the key.
		/// </summary>
		public static object ReadTypeValue( MemoryStream ms) {
			byte typeCode = ReadByte( ms);
			switch ( typeCode) {
				case 0x09:
					return ReadInt( ms);
				case 0xff:
					return ReadBytes( ms, ReadInt( ms));
				default:
					throw new NotSupportedException( "TypeCode:" + typeCode);
			}
		}

		private static byte[] ReadBytes( MemoryStream ms, int length) {
			if ( length < 0 || ms.Length - ms.Position < length) {
				throw new EndOfStreamException();
			}
			var bytes = new byte[length];
			ms.Read( bytes, 0, length);
			return bytes;
		}
	}
}
