/*
 * Fills the "HighScores" text with the last game score, followed by one date-and-score line per
 * entry from a ScoreManager. Unity runs Awake before Start, so the manager exists when the scores
 * are drawn. Pressing Escape loads StartScene.
 */
using UnityEngine;
using UnityEngine.UI;

public class ShowHighScores : MonoBehaviour
{
    public ScoreManager manager;   
    
    void Start()
    {
        DisplayScores();
    }

    void DisplayScores()
    {       
        Text highScoresText = GameObject.Find("HighScores").GetComponent<Text>();

        // A score of zero adds no header line, so the list starts at the top.
        if (Globals.GameScore != 0)
            highScoresText.text = "Your score: " + Globals.GameScore + "\n";
        else
            highScoresText.text = string.Empty;

        foreach (ScoreEntry scoreEntry in manager.GetScores())
        {
            highScoresText.text += string.Format("{0} - {1}", scoreEntry.Date.ToShortDateString(), scoreEntry.ScoreInt)+ "\n";
        }
    }

    // Update is called once per frame
    void Update()
    {
        if (Input.GetKeyDown(KeyCode.Escape))
            Application.LoadLevel("StartScene");
    }

    void Awake()
    {
        manager = new ScoreManager();
    }
}
