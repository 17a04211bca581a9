/*
 * Drives a pair of parent-gate panels, a share button, store links and an ad-removal purchase.
 * Start hides both panels and subscribes to the purchase manager. The ask panel leads to the main
 * panel through btnAskSeven, and IsPctrlDisplayed records whether a panel is open. Sharing is
 * deferred: btnShare sets static fields, and Update starts the coroutine.
 */
using System.Collections;
using System.IO;
using GoogleMobileAds.Api;
using UnityEngine;
using UnityEngine.Advertisements;

public class ParentCtrlScr : MonoBehaviour
{
	public static bool IsPctrlDisplayed = false;
	private static GameObject askObj;
	private static GameObject mainCtrlObj;
	public static bool isShareStarted = false;
	public static string SharedText = string.Empty;
	public static MyIAPManager iapMan;

	// Use this for initialization
	private void Start()
	{
		initPCtrl();
		iapMan = new MyIAPManager();
		iapMan.PurchaseCompleteCall += PurchaseCompleteCall;
	}

	private void PurchaseCompleteCall(bool purchased)
	{
		// The panels close only if the purchase reports success and the stored purchase value
		// already matches.
		if (purchased)
		{
			if (PlayerPrefs.GetString("ProPurchaseFVSL", "Test") == "SomSuccessPri")
			{
				mainCtrlObj.SetActive(false);
				askObj.SetActive(false);
			}
		}
	}

	private void initPCtrl()
	{
		// GameObject.Find only returns active objects, so both paths must be active when the scene
		// starts; they are hidden right after being found.
		askObj = GameObject.Find("ParentAskSrc/ParentCtrl");
		askObj.SetActive(false);
		mainCtrlObj = GameObject.Find("ParentAskSrc/ParentMainCtrl");
		mainCtrlObj.SetActive(false);
		IsPctrlDisplayed = false;
	}

	public void askParentCtrlShow()
	{
		IsPctrlDisplayed = true;
		askObj.SetActive(true);
		mainCtrlObj.SetActive(false);
	}

	public void btnAskClose()
	{
		askObj.SetActive(false);
		IsPctrlDisplayed = false;
	}

	public void btnPctrlClose()
	{
		mainCtrlObj.SetActive(false);
		IsPctrlDisplayed = false;
	}

	public void btnAskSeven()
	{
		IsPctrlDisplayed = true;
		mainCtrlObj.SetActive(true);
		askObj.SetActive(false);
	}

	private void Update()
	{
		if (isShareStarted)
		{
			StartCoroutine(TakeSSAndShare(SharedText));
			// Clearing the flag right away means one btnShare call starts one share.
			isShareStarted = false;
		}
	}

	public void btnShare(string shareText)
	{
		SharedText = shareText;
		isShareStarted = true;
	}

	public IEnumerator TakeSSAndShare(string shareText)
	{
		yield return new WaitForEndOfFrame();
		// The shared image is the Icon sprite's texture, which must be readable for EncodeToPNG.
		// Each share overwrites the same cache file.
		Texture2D icon = Resources.Load<Sprite>("Textures/Icon").texture;
		string filePath = Path.Combine(Application.temporaryCachePath, "sharedimg.png");
		File.WriteAllBytes(filePath, icon.EncodeToPNG());
		new NativeShare().AddFile(filePath)
			.SetSubject("By Sample Games Studio")
			.SetText(shareText)
			.Share();
	}

	public void btnRate(string strIds)
	{
		// Only the first comma-separated entry is used; a string with no comma is used whole.
		string[] idList = strIds.Split(new[] { ',' });
		Application.OpenURL("market://details?id=" + idList[0]);
	}

	public void btnMoreGames(string strUrls)
	{
		// Same rule as btnRate: only the first comma-separated URL is opened.
		string[] urlList = strUrls.Split(new[] { ',' });
		Application.OpenURL(urlList[0]);
	}

	public void btnRemoveAds(string skuName)
	{
		// SkuName is static, so it is set before PurchaseProduct runs.
		MyIAPManager.SkuName = skuName;
		iapMan.PurchaseProduct();
	}
}
