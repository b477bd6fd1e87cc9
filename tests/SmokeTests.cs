using Toram.Common.Operations.Mail;
using Xunit;

public class SmokeTests
{
	[Fact]
	public void MailCheckRoundTrips()
	{
		Assert.True(new MailCheck(new MailCheck().GetPacket()).IsValid);
	}
}
