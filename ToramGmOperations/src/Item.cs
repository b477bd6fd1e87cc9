/*
 * Three item parameter keys on consecutive bytes 93 to 95.
 */
namespace Toram.Gm
{
	public enum Item : byte
	{
		CapId = 93,
		CapValue = 94,
		ChangeModelId = 95
	}
}
