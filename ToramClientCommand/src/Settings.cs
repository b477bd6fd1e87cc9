namespace Toram.Client
{
	public static class Settings
	{
		// The channel that operations go on.
		public const byte OperationChannel = 1;
	}
}
