// Stand-in for the store's billing and the server that verifies its receipts: nothing is paid here, so every purchase is answered unpaid.
public static class BillingService
{
	// Gives the server's URL-encoded answer to a purchase.
	public static string Buy(string inIdentifier, int inQuantity)
	{
		return "result=unpaid";
	}
}
