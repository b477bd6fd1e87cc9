/*
 * Maps objects to and from nested Dictionary<object,object> hashes and byte arrays. Subclasses
 * fill themselves from a hash in SetValue and rebuild one in GetValue, reporting failure through
 * IsValid and the error message. The static helpers turn arrays of such objects into hashes keyed
 * by position and back, and hand counted binary arrays to BinaryBase.
 */
using System;
using System.Collections.Generic;
using Garnorex.Photon.Binary;

namespace Garnorex.Photon.UnityHash {
	[AttributeUsage(AttributeTargets.Property)]
	public class UnityHashAttribute : System.Attribute {
		public byte Code {get;set;}
		public bool IsOptional {get;set;}
		public int Default {get;set;}
	}


	public abstract class UnityHashBase {
		public abstract byte Code {get;}
		public abstract bool SetValue( Dictionary<object,object> parameters);
		public abstract Dictionary<object,object> GetValue();

		private string errorMessage;
		public UnityHashBase() {
			IsValid = true;
		}

		/// <summary>
		/// Only IsValid is checked, not SetValue's return value, so a subclass must clear IsValid
		/// for this constructor to throw.
		/// </summary>
		public UnityHashBase( Dictionary<object,object> parameters):this() {
			SetValue( parameters);
			if ( !IsValid) {
				throw new Exception("UnityHashBase SetValueErr:" + Code);
			}
		}

		public bool IsValid {get;protected set;}
		/// <summary>
		/// Appends to any earlier message and leaves IsValid unchanged.
		/// </summary>
		protected void AddErrorMessage( string message) {
			if ( errorMessage == null) {
				errorMessage = string.Empty;
			}
			errorMessage += message;
		}

		protected void SetErrorMessage(string errorMessage) {
			SetErrorMessage(false,errorMessage);
		}

		protected void SetErrorMessage(bool valid,string errorMessage) {
			IsValid = valid;
			this.errorMessage = errorMessage;
		}

		public string GetErrorMessage() {
			if ( errorMessage == null) {
				return string.Empty;
			}
			return errorMessage;
		}

		public static T[] GetArray<T>( T item) where T : UnityHashBase,new() {
			if ( item == null) { return null; }
			return new T[1] {item};
		}

		/// <summary>
		/// Keys are ignored and items follow the dictionary's enumeration order; each value must be
		/// a Dictionary&lt;object,object&gt; or the cast throws.
		/// </summary>
		public static T[] GetArray<T>( Dictionary<object,object> unityHash) where T : UnityHashBase,new() {
			if ( unityHash == null) { return null; }
			if ( unityHash.Count == 0) { return null; }
			var itemList = new List<T>();
			foreach ( var par in unityHash.Values) {
				var item = new T();
				if ( !item.SetValue( (Dictionary<object,object>)par)) {
					throw new Exception("UnityHashBase SetValueErr:" + item.Code);
				}
				itemList.Add( item);
			}
			return itemList.ToArray();
		}

		public static Dictionary<object,object> GetUnityHash<T>( T[] array) where T:UnityHashBase {
			if ( array == null) { return null;}
			var unityHash = new Dictionary<object,object>();
			// Below 255 items the keys are bytes, so three items give byte keys 0, 1 and 2; larger
			// arrays use int keys, since a byte counter would wrap after 255.
			if ( array.Length < 255) {
				byte i = 0;
				foreach ( var item in array) {
					unityHash.Add( i++,item.GetValue());
				}
			} else {
				int i = 0;
				foreach ( var item in array) {
					unityHash.Add( i++,item.GetValue());
				}
			}
			return unityHash;
		}

		/// <summary>
		/// The same counted array as BinaryBase.GetBinary, with a short count.
		/// </summary>
		public static byte[] GetBinaryShort<T>( T[] array) where T : BinaryBase {
			return BinaryBase.GetCountedBinary( array, true);
		}

		public static T[] GetArrayShort<T>( byte[] binary) where T : BinaryBase,new() {
			return BinaryBase.GetCountedArray<T>( binary, true);
		}

	}
}
