/*
 * Sub-codes for Mail operations, numbered from Nil = 0 to ChangeState = 5.
 */
namespace Toram.Common.Operations.Mail
{
	public enum MailOperationCode : int
	{
		Nil = 0,
		Send,
		Get,
		Check,
		Receive,
		ChangeState
	}
}
