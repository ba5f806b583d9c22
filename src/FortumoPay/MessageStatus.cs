// Billing status of a Fortumo payment message, as the Java side reports it.
namespace FortumoPay
{
	public enum MessageStatus
	{
		NotSent = 0,
		Pending = 1,
		Billed = 2,
		Failed = 3
	}
}
