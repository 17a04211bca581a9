using System;
using UnityEngine;

/// <summary>
/// Buys the remove-ads product named by SkuName from the app store and reports the outcome
/// through PurchaseCompleteCall.
/// </summary>
public class MyIAPManager
{
	public static string SkuName;

	public event Action<bool> PurchaseCompleteCall;

	public void PurchaseProduct()
	{
		bool purchased = AppStore.Purchase(SkuName);
		if (purchased)
		{
			// The marker that ParentCtrlScr and AdmobAds check, stored before the callback runs.
			PlayerPrefs.SetString("ProPurchaseFVSL", "SomSuccessPri");
			PlayerPrefs.Save();
		}

		PurchaseCompleteCall?.Invoke(purchased);
	}
}
