namespace Toram.Common
{
	/// <summary>
	/// Operation codes of whole categories, whose operations are told apart by SubCode. Operation
	/// codes are unique among all operations: 196, 253 and 255 are taken, and so are those of
	/// OperationCode.
	/// </summary>
	public enum OperationCategoryCode : byte
	{
		Mail = 20,
	}
}
