/*
 * Abstract base for operation requests; it adds only SubCodePacketBase's two constructors.
 */
using System.Collections.Generic;

namespace Toram.Common.Operations
{
	public abstract class OperationRequestBase : SubCodePacketBase
	{
		public OperationRequestBase() { }
		public OperationRequestBase(Dictionary<byte, object> parameters) : base(parameters) { }
	}
}
