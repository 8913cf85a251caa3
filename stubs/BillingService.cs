// Stand-in for the store's billing and receipt server: nothing is paid here, so every purchase is answered unpaid.
public static class BillingService
{
	public static string Buy(string inIdentifier, int inQuantity) => "result=unpaid";
}
