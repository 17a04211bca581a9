/*
 * Holds the shared score read by the game-over screen, plus fixed dimensions.
 */
using UnityEngine;

public static class Globals
{
    public static int GameScore { get; set; }
    public static readonly int Width = 246;
    public static readonly int Height = 496;
}
