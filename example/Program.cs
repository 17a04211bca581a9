// The start: does the host's part, as the engine would. It makes the scene's objects, runs one frame
// a line of standard input ("key Escape", "tap X Y", "button METHOD [ARG]", or an empty line) and,
// when the run ends, prints the screen.
using System;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

Frame.SceneLoaded += Build;
Frame.Load(args.Length > 0 ? args[0] : "StartScene");
bool running = Frame.Run();
string line;
while (running && (line = Console.ReadLine()) != null)
{
	string[] words = line.Split(' ', 3, StringSplitOptions.RemoveEmptyEntries);
	if (words.Length > 1 && words[0] == "key")
		Input.Press(Enum.Parse<KeyCode>(words[1]));
	else if (words.Length > 2 && words[0] == "tap")
		Input.Tap(float.Parse(words[1]), float.Parse(words[2]));
	else if (words.Length > 1 && words[0] == "button")
		Click(words[1], words.Length > 2 ? new object[] { words[2] } : null);
	running = Frame.Run();
}

// A scene loaded by the last line shows as its first frame leaves it.
if (running)
	Frame.Run();
Console.WriteLine("Screen: " + Application.loadedLevelName);
foreach (GameObject shown in UnityEngine.Object.FindObjectsOfType<GameObject>())
{
	SpriteRenderer sprite = shown.GetComponent<SpriteRenderer>();
	Text text = shown.GetComponent<Text>();
	Console.WriteLine("  " + shown.name + (text != null ? ": " + text.text
		: sprite != null ? ": sprite " + sprite.sprite?.name + ", colour " + sprite.material.color : string.Empty));
}

// A UI button calls the public method on the scene's behaviour that has it.
static void Click(string method, object[] arg)
{
	foreach (MonoBehaviour behaviour in UnityEngine.Object.FindObjectsOfType<MonoBehaviour>())
	{
		MethodInfo handler = behaviour.GetType().GetMethod(method);
		if (handler != null)
		{
			handler.Invoke(behaviour, BindingFlags.DoNotWrapExceptions, null, arg, null);
			return;
		}
	}

	Console.WriteLine("No button calls " + method);
}

static void Build(string scene)
{
	if (scene == "StartScene")
	{
		new GameObject("Main Camera").AddComponent<Camera>();
		var background = new GameObject("Background");
		background.AddComponent<SpriteRenderer>();
		background.AddComponent<BackgroundChangeRandomColor>();
		new GameObject("Ads").AddComponent<AdmobAds>();
		new GameObject("GamePromo").AddComponent<GamePromoScript>();
		Box("Game1", 60, 100);
		Box("Game2", 180, 100);
		Box("Game3", 60, 40);
		Box("Game4", 180, 40);
		var parentAsk = new GameObject("ParentAskSrc");
		new GameObject("ParentCtrl").transform.parent = parentAsk.transform;
		new GameObject("ParentMainCtrl").transform.parent = parentAsk.transform;
		parentAsk.AddComponent<ParentCtrlScr>();
	}
	else if (scene == "GameoverScreen")
	{
		var gameOver = new GameObject("GameOver").AddComponent<GameOverScript>();
		gameOver.Score1 = new GameObject("Score1");
		gameOver.Score1.AddComponent<SpriteRenderer>();
		gameOver.Score2 = new GameObject("Score2");
		gameOver.Score2.AddComponent<SpriteRenderer>();
	}
	else if (scene == "HighScores")
	{
		new GameObject("HighScores").AddComponent<Text>();
		new GameObject("ShowHighScores").AddComponent<ShowHighScores>();
	}

	if (scene != "HighScores")
		new GameObject("Exit").AddComponent<ExitScript>();
}

static void Box(string name, float x, float y)
{
	var game = new GameObject(name);
	game.transform.position = new Vector3(x, y, 0);
	game.AddComponent<BoxCollider2D>().size = new Vector2(100, 50);
}
