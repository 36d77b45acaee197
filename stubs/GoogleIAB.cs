// Stand-in for the Google Play billing plug-in: keeps no store and answers every purchase unpaid unless a test sets it paid.
using System;

public static class GoogleIAB
{
	/// <summary>Only a test's own call sets this; init clears it.</summary>
	public static bool paid;
	public static event Action<string> purchaseSucceededEvent;
	public static event Action<string, string> purchaseFailedEvent;

	public static void init(string publicKey)
	{
		paid = false;
	}

	public static void purchaseProduct(string sku)
	{
		if (paid)
		{
			purchaseSucceededEvent?.Invoke(sku);
		}
		else
		{
			purchaseFailedEvent?.Invoke(sku, "unpaid");
		}
	}
}
