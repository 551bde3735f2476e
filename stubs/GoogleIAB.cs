// Stand-in for Google in-app billing (GoogleIAB). Billing is not rebuilt: a purchase prints the
// product asked for and answers unpaid, so nothing is granted.
using System;

public static class GoogleIAB
{
	public static void purchaseProduct(string sku)
	{
		Console.WriteLine("GoogleIAB.purchaseProduct " + sku + ": unpaid, nothing granted");
	}
}
