/*
 * Enter and Leave requests under OperationCode.MyHome, told apart by SubCode 1 and 2. Neither
 * declares parameters of its own, so packet reading and writing come from OperationRequestBase.
 */
using System.Collections.Generic;

namespace Toram.Common.Operations.Main.MyHome {
	public enum MyHomeOperationCode : int {
		Nil = 0,
		Enter,
		Leave
	}

	public class MyHomeEnter : OperationRequestBase {
		public override byte Code {
			get { return OperationCode.MyHome; }
		}

		public override byte SubCode {
			get { return (byte)MyHomeOperationCode.Enter; }
		}

		public MyHomeEnter()
		{}

		public MyHomeEnter(Dictionary<byte, object> parameters) : base(parameters)
		{}
	}

	public class MyHomeLeave : OperationRequestBase {
		public override byte Code {
			get { return OperationCode.MyHome; }
		}

		public override byte SubCode {
			get { return (byte)MyHomeOperationCode.Leave; }
		}

		public MyHomeLeave()
		{}

		public MyHomeLeave(Dictionary<byte, object> parameters) : base(parameters)
		{}
	}
}
