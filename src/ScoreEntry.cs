/*
 * Serializable score record: an integer score paired with a date.
 */
using System;

[Serializable]
public class ScoreEntry
{    
    public int ScoreInt { get; set; }
    public DateTime Date { get; set; }

    public ScoreEntry() { }
}
