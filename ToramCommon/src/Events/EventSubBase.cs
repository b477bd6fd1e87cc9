/*
 * Adds no members; both constructors pass straight through to SubCodePacketBase.
 */
using System.Collections.Generic;

namespace Toram.Common.Events
{
	public abstract class EventSubBase : SubCodePacketBase
	{
		public EventSubBase() { }
		public EventSubBase(Dictionary<byte, object> parameters) : base(parameters) { }
	}
}
