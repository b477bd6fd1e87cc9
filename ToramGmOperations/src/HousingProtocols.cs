/*
 * Housing parameter keys; AnchorArchetype is byte 74, as GmParameterKeys.ArchetypeId.
 */
namespace Toram.Gm
{
	public static class HousingProtocols
	{
		public enum ParameterKeys : byte
		{
			AnchorArchetype = 74
		}
	}
}
