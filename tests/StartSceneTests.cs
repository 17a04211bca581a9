/*
 * Checks the start scene's behaviours on GameTest's empty StartScene: Escape, the background fade,
 * promo taps, the parental gate, sharing, rating and buying ad removal. Each test adds only the
 * objects it needs, because Frame.Load builds nothing without the host's SceneLoaded handler.
 */
using System;
using System.IO;
using BigGustave;
using UnityEngine;
using Xunit;

public class StartSceneTests : GameTest
{
	[Fact]
	public void EscapeGoesBackToStartSceneAndQuitsThere()
	{
		Frame.Load("Level");
		Add<ExitScript>("Exit");
		Input.Press(KeyCode.Escape);
		// From Level, Escape asks for StartScene, and Run applies it and keeps running.
		Assert.True(Frame.Run());
		Assert.Equal(new[] { "LoadLevel StartScene" }, Lines());
		Assert.Equal("StartScene", Application.loadedLevelName);

		// The scene load cleared every object, so a new Exit is needed before the second Escape,
		// which quits and makes Run return false.
		Add<ExitScript>("Exit");
		Input.Press(KeyCode.Escape);
		Assert.False(Frame.Run());
		Assert.Equal("Quit", Lines()[^1]);
	}

	[Fact]
	public void BackgroundFadesAndStartsANewFadeFromWhereItIs()
	{
		var renderer = Add<SpriteRenderer>("Background");
		// The rate of 1 means one fade lasts about 1 s, which is 50 frames at the stub's fixed
		// 0.02 s.
		renderer.gameObject.AddComponent<BackgroundChangeRandomColor>().rate = 1;
		Color start = renderer.material.color;
		Frame.Run();
		Assert.NotEqual(start, renderer.material.color);

		// 60 frames of 0.02 s: the first fade has ended after 1 s.
		for (int i = 0; i < 60; i++)
			Frame.Run();
		Color reached = renderer.material.color;
		Frame.Run();
		Color next = renderer.material.color;
		Assert.NotEqual(reached, next);
		// After the fade ends, the next frame must change the colour by no more than one frame's
		// 0.02 step plus a margin, so the new fade starts from the colour reached rather than
		// jumping.
		Assert.True(Math.Abs(next.r - reached.r) <= 0.021f && Math.Abs(next.g - reached.g) <= 0.021f && Math.Abs(next.b - reached.b) <= 0.021f);
	}

	[Theory]
	[InlineData(RuntimePlatform.Android)]
	[InlineData(RuntimePlatform.WindowsEditor)]
	public void ATapOnAPromoOpensItsGameAndATapOnNothingOpensNothing(RuntimePlatform platform)
	{
		Application.platform = platform;
		Add<Camera>("Main Camera");
		Add<GamePromoScript>("GamePromo");
		var game3 = Add<BoxCollider2D>("Game3");
		game3.transform.position = new Vector3(60, 40, 0);
		game3.size = new Vector2(100, 50);
		// The first frame runs Start before any tap is made.
		Frame.Run();
		// Game3's box spans x 10 to 110 and y 15 to 65 (centre 60,40, size 100 by 50), so 200,300
		// hits nothing and nothing is printed.
		Input.Tap(200, 300);
		Frame.Run();
		Assert.Empty(Lines());

		// The point 100,60 lies 40 and 20 from the centre, inside the half-sizes 50 and 25, so
		// Game3's store page opens on both platforms.
		Input.Tap(100, 60);
		Frame.Run();
		Assert.Equal(new[] { "OpenURL market://details?id=com.example.game3" }, Lines());
	}

	[Fact]
	public void ParentalGateShowsAndHidesItsPanels()
	{
		var (ask, main, gate) = ParentGate();
		Frame.Run();
		// After Start both panels are hidden; each step below is expected to swap them and keep
		// IsPctrlDisplayed true only while a panel is shown.
		Assert.False(ask.activeSelf || main.activeSelf || ParentCtrlScr.IsPctrlDisplayed);
		gate.askParentCtrlShow();
		Assert.True(ask.activeSelf && !main.activeSelf && ParentCtrlScr.IsPctrlDisplayed);
		gate.btnAskSeven();
		Assert.True(!ask.activeSelf && main.activeSelf && ParentCtrlScr.IsPctrlDisplayed);
		gate.btnPctrlClose();
		Assert.False(main.activeSelf || ParentCtrlScr.IsPctrlDisplayed);
		gate.askParentCtrlShow();
		gate.btnAskClose();
		Assert.False(ask.activeSelf || ParentCtrlScr.IsPctrlDisplayed);
	}

	[Fact]
	public void ShareWritesTheIconAsAPngOnTheNextFrameAndSharesItWithTheText()
	{
		ParentCtrlScr gate = ParentGate().gate;
		Frame.Run();
		string file = Path.Combine(Application.temporaryCachePath, "sharedimg.png");
		File.Delete(file);
		gate.btnShare("Play with me");
		// The icon is written on the next frame, so the file appears only after Frame.Run.
		Assert.False(File.Exists(file));
		Frame.Run();

		Png png = Png.Open(file);
		Texture2D icon = Resources.Load<Sprite>("Textures/Icon").texture;
		Assert.Equal((icon.width, icon.height), (png.Width, png.Height));
		Assert.Equal(new[] { "Share \"By Sample Games Studio\" \"Play with me\" " + file }, Lines());
	}

	[Fact]
	public void RateOpensTheFirstIdsStorePageAndMoreGamesTheFirstUrl()
	{
		ParentCtrlScr gate = ParentGate().gate;
		// Each argument is a comma-separated list, and only its first entry is expected to be
		// used.
		gate.btnRate("a,b");
		gate.btnMoreGames("https://example.com/one,https://example.com/two");
		Assert.Equal(new[] { "OpenURL market://details?id=a", "OpenURL https://example.com/one" }, Lines());
	}

	[Fact]
	public void RemoveAdsUnpaidKeepsTheAdsAndPaidRemovesThem()
	{
		var (ask, main, gate) = ParentGate();
		Frame.Run();
		gate.btnAskSeven();
		gate.btnRemoveAds("remove_ads");
		AdmobAds.showAds();
		// When the store answers unpaid, the purchase marker is not stored, the main panel stays
		// open and ads still show.
		Assert.Equal("Test", PlayerPrefs.GetString("ProPurchaseFVSL", "Test"));
		Assert.True(main.activeSelf);
		Assert.Equal(new[] { "AppStore purchase of remove_ads: not paid", "Unity ad shown" }, Lines());

		AppStore.answersPaid = true;
		// Clearing the captured output leaves only the paid attempt's lines for the next check.
		Output.GetStringBuilder().Clear();
		gate.askParentCtrlShow();
		gate.btnRemoveAds("remove_ads");
		AdmobAds.showAds();
		Assert.Equal("SomSuccessPri", PlayerPrefs.GetString("ProPurchaseFVSL", "Test"));
		Assert.False(ask.activeSelf || main.activeSelf);
		// After a paid purchase both panels close and showAds prints nothing.
		Assert.Equal(new[] { "AppStore purchase of remove_ads: paid" }, Lines());
	}
}
