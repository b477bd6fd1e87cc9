/*
 * Byte keys for crystal parameters; Crystal, valued 1, is the only one.
 */
namespace Toram.Common.Crystals
{
	public enum CrystalKeyCode : byte
	{
		Crystal = 1,
	}
}
