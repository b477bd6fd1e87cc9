/*
 * Represents a GM cuisine recipe initialize request that carries no parameters: GetValue produces
 * an empty dictionary and SetValue accepts any input, null included, without reading it.
 */
using System;
using System.Collections.Generic;
using Garnorex.Photon.UnityHash;

namespace Toram.Gm.Operations
{
	public class GmCuisineRecipeInitialize : UnityHashBase
	{
		public GmCuisineRecipeInitialize(

		)
		{ 
		}
		public GmCuisineRecipeInitialize(Dictionary<Object,Object> parameters) : base(parameters)
		{
		}

		public override byte Code
		{
			get{ return (byte)GmOperationCode.CuisineRecipeInitialize; }
		}
		public override bool SetValue(Dictionary<object, object> parameters)
		{ 
			return true;
		}

		public override Dictionary<object, object> GetValue()
		{
			return new Dictionary<object,object>();
		}
	}
}
