using System;
using System.IO;
using System.Reflection;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test starts from a clean state: an empty StartScene, no PlayerPrefs, a score of 0, no
/// interstitial, an unpaid store, and the console captured.
/// </summary>
public abstract class GameTest : IDisposable
{
	protected readonly StringWriter Output = new StringWriter();
	private readonly TextWriter console = Console.Out;

	protected GameTest()
	{
		Console.SetOut(Output);
		PlayerPrefs.DeleteAll();
		Globals.GameScore = 0;
		Application.platform = RuntimePlatform.Android;
		AppStore.answersPaid = false;
		typeof(AdmobAds).GetField("interstitial", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, null);
		typeof(AdmobAds).GetField("admobLoadOk", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, true);
		Frame.Load("StartScene");
	}

	public void Dispose() => Console.SetOut(console);

	protected string[] Lines() => Output.ToString().Split('\n', StringSplitOptions.RemoveEmptyEntries | StringSplitOptions.TrimEntries);

	protected static T Add<T>(string name) where T : Component, new() => new GameObject(name).AddComponent<T>();

	/// <summary>The start scene's parental gate: ParentAskSrc holding its two panels.</summary>
	protected static (GameObject ask, GameObject main, ParentCtrlScr gate) ParentGate()
	{
		var parentAsk = new GameObject("ParentAskSrc");
		var ask = new GameObject("ParentCtrl");
		ask.transform.parent = parentAsk.transform;
		var main = new GameObject("ParentMainCtrl");
		main.transform.parent = parentAsk.transform;
		return (ask, main, parentAsk.AddComponent<ParentCtrlScr>());
	}
}
