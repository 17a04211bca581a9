/*
 * Keeps the sound flag in PlayerPrefs as text; unset reads as true.
 */
using UnityEngine;

public static class SettingsManager
{
    public static bool Sound
    {
        get { return bool.Parse(PlayerPrefs.GetString("Sound", "true")); }
        set { PlayerPrefs.SetString("Sound", value.ToString()); }
    }
}
