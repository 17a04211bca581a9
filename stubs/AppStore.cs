// Stand-in for the app store's billing service, which MyIAPManager asks to buy a product. It
// always answers unpaid; only a test's own call may make it answer paid.
using System;

public static class AppStore
{
	internal static bool answersPaid;

	/// <summary>Asks the store to buy the product; true when it is paid.</summary>
	public static bool Purchase(string sku)
	{
		Console.WriteLine("AppStore purchase of " + sku + (answersPaid ? ": paid" : ": not paid"));
		return answersPaid;
	}
}
