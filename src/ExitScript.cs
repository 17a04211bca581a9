using UnityEngine;

public class ExitScript : MonoBehaviour
{
	// Use this for initialization
	private void Start()
	{
	}

	// Update is called once per frame
	private void Update()
	{
		if (Input.GetKeyDown(KeyCode.Escape))
		{
			// On the start scene both branches fire in the same frame: the scene reload is
			// requested first and then Quit.
			Application.LoadLevel("StartScene");
		}

		if (Input.GetKeyDown(KeyCode.Escape) && Application.loadedLevelName == "StartScene")
		{
			Application.Quit();
		}
	}
}
