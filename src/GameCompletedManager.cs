/*
 * Judges a finished level by Globals.GameScore. Above the needed score it unlocks the next level,
 * makes the highest unlocked level current, shows an ad and loads the Level scene; otherwise it
 * loads the game-over scene.
 */
using UnityEngine;

public class GameCompletedManager : MonoBehaviour
{
	public static void CallGameCompletedManager()
	{
		int iLoadedLevel = PlayerPrefs.GetInt("LoadedLevel", 1);
		int scoreNeeded = 75;
		// Every band up to level 50 sets 76, so the 75 default only applies from level 51 upward.
		// At 76 needed, a score of 77 passes and 76 fails.
		if (iLoadedLevel < 8)
		{
			scoreNeeded = 76;
		}
		else if (iLoadedLevel > 7 && iLoadedLevel < 15)
		{
			scoreNeeded = 76;
		}
		else if (iLoadedLevel > 14 && iLoadedLevel < 22)
		{
			scoreNeeded = 76;
		}
		else if (iLoadedLevel > 21 && iLoadedLevel < 31)
		{
			scoreNeeded = 76;
		}
		else if (iLoadedLevel > 30 && iLoadedLevel < 41)
		{
			scoreNeeded = 76;
		}
		else if (iLoadedLevel > 40 && iLoadedLevel < 51)
		{
			scoreNeeded = 76;
		}

		if (Globals.GameScore > scoreNeeded)
		{
			int iMaxUnlockLevel = PlayerPrefs.GetInt("UnlockLevel", 1);
			// UnlockLevel only grows. For example, finishing level 3 with 6 unlocked keeps 6, and
			// LoadedLevel becomes 6.
			if (iMaxUnlockLevel < iLoadedLevel + 1)
			{
				PlayerPrefs.SetInt("UnlockLevel", iLoadedLevel + 1);
				PlayerPrefs.Save();
			}

			iMaxUnlockLevel = PlayerPrefs.GetInt("UnlockLevel", 1);
			PlayerPrefs.SetInt("LoadedLevel", iMaxUnlockLevel);
			PlayerPrefs.Save();
			AdmobAds.showAds();
			Application.LoadLevel("Level");
		}
		else
		{
			Application.LoadLevel("GameoverScreen");
		}
	}
}
