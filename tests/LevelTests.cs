/*
 * Checks level progression, tile sprites, the game-over digits, the high-score text, the sound
 * setting and screenshot sharing. Each test sets PlayerPrefs or Globals, builds only the objects
 * it needs, and usually runs one frame before reading the result.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml.Serialization;
using Assets.Scripts;
using BigGustave;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class LevelTests : GameTest
{
	/// <summary>
	/// Rows as given: at level 3 a score of 80 with only level 1 unlocked unlocks and loads 4; with
	/// 9 already unlocked both stay 9; 76 ends the game leaving 1 and 3; at level 51, 76 passes and
	/// gives 52.
	/// </summary>
	[Theory]
	[InlineData(3, 80, 1, 4, 4, "Level")]
	[InlineData(3, 80, 9, 9, 9, "Level")]
	[InlineData(3, 76, 1, 1, 3, "GameoverScreen")]
	[InlineData(51, 76, 1, 52, 52, "Level")]
	public void LevelEndUnlocksAndLoadsTheNextLevelOrEndsTheGame(int level, int score, int unlocked, int unlocks, int loads, string scene)
	{
		PlayerPrefs.SetInt("LoadedLevel", level);
		PlayerPrefs.SetInt("UnlockLevel", unlocked);
		Globals.GameScore = score;
		GameCompletedManager.CallGameCompletedManager();
		// The frame applies any LoadLevel request, so loadedLevelName shows the scene that was
		// chosen.
		Frame.Run();
		Assert.Equal((unlocks, loads, scene), (PlayerPrefs.GetInt("UnlockLevel", 1), PlayerPrefs.GetInt("LoadedLevel", 1), Application.loadedLevelName));
		// An ad line comes first exactly when a next level is loaded.
		Assert.Equal(scene == "Level", Lines()[0] == "Unity ad shown");
	}

	[Theory]
	[InlineData(9, "E red,F green,G blue,H yellow,I purple")]
	[InlineData(1, "A red,B green,C blue,D yellow")]
	public void TilesTakeTheLevelsColoursFromItsSpriteSet(int level, string tiles)
	{
		PlayerPrefs.SetInt("LoadedLevel", level);
		var drawn = new SortedSet<string>(StringComparer.Ordinal);
		// With 300 random draws, every sprite-and-colour pair is expected to appear; the sorted
		// set keeps each pair once, in ordinal order, for the comparison.
		for (int i = 0; i < 300; i++)
		{
			MyMaterial tile = MyMaterial.GetRandomMaterial();
			drawn.Add(tile.ObjectSprite.name + " " + tile.ColorName);
		}

		Assert.Equal(tiles, string.Join(",", drawn));

		Sprite first = MyMaterial.GetRandomMaterial().ObjectSprite;
		// The bubble must keep the sprite it was made with in OriginalBubbleMaterial after
		// BubbleMaterial is changed.
		var bubble = new Bubble(new GameObject("Tile"), first);
		bubble.BubbleMaterial = MyMaterial.GetRandomMaterial().ObjectSprite;
		Assert.Same(first, bubble.OriginalBubbleMaterial);
	}

	/// <summary>
	/// The score is shown as two digit sprites: 42 gives "4" and "2", and 7 is padded to "0" and
	/// "7".
	/// </summary>
	[Theory]
	[InlineData(42, "4", "2")]
	[InlineData(7, "0", "7")]
	public void GameOverShowsTheScoresTwoDigitsAndAnAd(int score, string first, string second)
	{
		Globals.GameScore = score;
		var gameOver = Add<GameOverScript>("GameOver");
		SpriteRenderer score1 = Add<SpriteRenderer>("Score1"), score2 = Add<SpriteRenderer>("Score2");
		gameOver.Score1 = score1.gameObject;
		gameOver.Score2 = score2.gameObject;
		Frame.Run();
		Assert.Equal((first, second), (score1.sprite.name, score2.sprite.name));
		Assert.Equal(new[] { "Unity ad shown" }, Lines());
	}

	/// <summary>
	/// A score of 0 gives no score line, and with nothing saved only the score line is shown; the
	/// saved rows come after it.
	/// </summary>
	[Theory]
	[InlineData(50, true, "Your score: 50\n")]
	[InlineData(0, true, "")]
	[InlineData(50, false, "Your score: 50\n")]
	public void HighScoresShowTheScoreThenTheSavedTableHighestFirst(int score, bool saved, string scoreLine)
	{
		var table = new List<ScoreEntry>
		{
			new ScoreEntry { ScoreInt = 30, Date = new DateTime(2026, 1, 2) },
			new ScoreEntry { ScoreInt = 90, Date = new DateTime(2026, 3, 4) },
		};
		var xml = new StringWriter();
		new XmlSerializer(typeof(List<ScoreEntry>)).Serialize(xml, table);
		if (saved)
			PlayerPrefs.SetString("HighScores", xml.ToString());
		Globals.GameScore = score;
		Text text = Add<Text>("HighScores");
		Add<ShowHighScores>("ShowHighScores");
		Frame.Run();

		// Expected rows are highest first, written as the date, " - " and the score;
		// ToShortDateString follows the current culture, so the expected text is built with the
		// same call.
		string rows = table[1].Date.ToShortDateString() + " - 90\n" + table[0].Date.ToShortDateString() + " - 30\n";
		Assert.Equal(scoreLine + (saved ? rows : string.Empty), text.text);
	}

	[Fact]
	public void SoundIsOnByDefaultAndOffOnceSetOff()
	{
		Assert.True(SettingsManager.Sound);
		SettingsManager.Sound = false;
		Assert.False(SettingsManager.Sound);
	}

	[Fact]
	public void ScreenshotShareWritesAScreenSizedPngOnceTheFrameEndsAndSharesIt()
	{
		var share = Add<TaskShare>("Share");
		string file = Path.Combine(Application.temporaryCachePath, "sharedimg.png");
		// Deleting first keeps a file left by an earlier run from passing the check; File.Delete
		// does not throw when the file is missing.
		File.Delete(file);
		share.StartCoroutine(share.TakeSSAndShare("My score"));
		// The coroutine yields before it writes, so the file only appears once the frame's end
		// resumes it.
		Assert.False(File.Exists(file));
		Frame.Run();

		Png png = Png.Open(file);
		Assert.Equal((Screen.width, Screen.height), (png.Width, png.Height));
		Assert.Equal(new[] { "Share \"By Sample Games Studio\" \"My score\" " + file }, Lines());
	}
}
