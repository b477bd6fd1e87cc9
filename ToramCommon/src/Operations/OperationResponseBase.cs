/*
 * Abstract base for operation responses; it adds only SubCodePacketBase's two constructors.
 */
using System.Collections.Generic;

namespace Toram.Common.Operations
{
	public abstract class OperationResponseBase : SubCodePacketBase
	{
		public OperationResponseBase() { }
		public OperationResponseBase(Dictionary<byte, object> parameters) : base(parameters) { }
	}
}
