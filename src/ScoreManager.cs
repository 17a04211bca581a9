using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Serialization;
using UnityEngine;

/// <summary>
/// The saved high-score table, kept in PlayerPrefs under "HighScores" as the XML of a
/// List&lt;ScoreEntry&gt;.
/// </summary>
public class ScoreManager
{
	/// <summary>
	/// The saved entries, highest score first; empty when nothing is saved.
	/// </summary>
	public IEnumerable<ScoreEntry> GetScores()
	{
		string xml = PlayerPrefs.GetString("HighScores", string.Empty);
		if (xml == string.Empty)
		{
			return new List<ScoreEntry>();
		}

		var scores = (List<ScoreEntry>)new XmlSerializer(typeof(List<ScoreEntry>)).Deserialize(new StringReader(xml));
		return scores.OrderByDescending(entry => entry.ScoreInt);
	}
}
