/*
 * Shows the final score on the game-over screen as two digit sprites, then calls the ad display.
 * Start keeps the order: digit objects load before setScore maps each score character to a sprite
 * through getStringSprite.
 */
using System.Collections.Generic;
using UnityEngine;

public class GameOverScript : MonoBehaviour
{
    public GameObject Score1;
    public GameObject Score2;
    GameObject[] ZeroToNine;
    static Dictionary<string, int> digitIndices;

    void Start()
    {
        getNumberSprite();
        setScore();
        AdmobAds.showAds();
    }
    void getNumberSprite()
    {
        // Lookups index this array 0 to 9, taking entry n as digit n's sprite.
        ZeroToNine = Resources.LoadAll<GameObject>("0to9");

    }
    Sprite getStringSprite(string value)
    {
        switch (value)
        {
            case "0": return ZeroToNine[0].GetComponent<SpriteRenderer>().sprite;
            case "1": return ZeroToNine[1].GetComponent<SpriteRenderer>().sprite;
            case "2": return ZeroToNine[2].GetComponent<SpriteRenderer>().sprite;
            case "3": return ZeroToNine[3].GetComponent<SpriteRenderer>().sprite;
            case "4": return ZeroToNine[4].GetComponent<SpriteRenderer>().sprite;
            case "5": return ZeroToNine[5].GetComponent<SpriteRenderer>().sprite;
            case "6": return ZeroToNine[6].GetComponent<SpriteRenderer>().sprite;
            case "7": return ZeroToNine[7].GetComponent<SpriteRenderer>().sprite;
            case "8": return ZeroToNine[8].GetComponent<SpriteRenderer>().sprite;
            case "9": return ZeroToNine[9].GetComponent<SpriteRenderer>().sprite;
            // Non-digit characters fall back to the zero sprite.
            default: return ZeroToNine[0].GetComponent<SpriteRenderer>().sprite;
        }
    }
    void setScore()
    {
        string score = Globals.GameScore.ToString();
        // Pads one-digit scores so both renderers get a character: 7 becomes "07". Only the first
        // two characters are used, so 123 shows 12.
        if (Globals.GameScore < 10)
        {
            score = "0" + Globals.GameScore.ToString();
        }

        Score1.GetComponent<SpriteRenderer>().sprite = getStringSprite(score.Substring(0, 1));
        Score2.GetComponent<SpriteRenderer>().sprite = getStringSprite(score.Substring(1, 1));
    }
    void Update()
    {

    }
}
