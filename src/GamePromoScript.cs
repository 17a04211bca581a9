/*
 * Copies four promo text assets into PlayerPrefs at start. It then opens the stored text as a URL
 * when a press lands on a 2D collider named Game1 to Game4. The Windows editor uses the left mouse
 * button; other platforms use the first touch as it begins. checkTouch maps the screen point into
 * world space and returns the name of the collider's object, or an empty string.
 */
using UnityEngine;

public class GamePromoScript : MonoBehaviour
{
	/// <summary>
	/// Read once, when the component is created.
	/// </summary>
	private RuntimePlatform platform = Application.platform;

	// Use this for initialization
	private void Start()
	{
		// Resources.Load returns null for a missing asset, so all four files must exist under
		// Resources/GamePromo before .text is read.
		var game1Info = Resources.Load<TextAsset>("GamePromo/Game1");
		var game2Info = Resources.Load<TextAsset>("GamePromo/Game2");
		var game3Info = Resources.Load<TextAsset>("GamePromo/Game3");
		var game4Info = Resources.Load<TextAsset>("GamePromo/Game4");

		PlayerPrefs.SetString("Game1URL", game1Info.text);
		PlayerPrefs.SetString("Game2URL", game2Info.text);
		PlayerPrefs.SetString("Game3URL", game3Info.text);
		PlayerPrefs.SetString("Game4URL", game4Info.text);
	}

	// Update is called once per frame
	private void Update()
	{
		if (platform == RuntimePlatform.WindowsEditor)
		{
			if (Input.GetMouseButtonDown(0))
			{
				// Each comparison calls checkTouch again and repeats the overlap test. A miss
				// returns an empty string, which matches no branch.
				if (checkTouch(Input.mousePosition) == "Game1")
				{
					Application.OpenURL(PlayerPrefs.GetString("Game1URL", string.Empty));
				}
				else if (checkTouch(Input.mousePosition) == "Game2")
				{
					Application.OpenURL(PlayerPrefs.GetString("Game2URL", string.Empty));
				}
				else if (checkTouch(Input.mousePosition) == "Game3")
				{
					Application.OpenURL(PlayerPrefs.GetString("Game3URL", string.Empty));
				}
				else if (checkTouch(Input.mousePosition) == "Game4")
				{
					Application.OpenURL(PlayerPrefs.GetString("Game4URL", string.Empty));
				}
			}
		}
		else
		{
			if (Input.touchCount > 0)
			{
				if (Input.GetTouch(0).phase == TouchPhase.Began)
				{
					if (checkTouch(Input.GetTouch(0).position) == "Game1")
					{
						Application.OpenURL(PlayerPrefs.GetString("Game1URL", string.Empty));
					}
					else if (checkTouch(Input.GetTouch(0).position) == "Game2")
					{
						Application.OpenURL(PlayerPrefs.GetString("Game2URL", string.Empty));
					}
					else if (checkTouch(Input.GetTouch(0).position) == "Game3")
					{
						Application.OpenURL(PlayerPrefs.GetString("Game3URL", string.Empty));
					}
					else if (checkTouch(Input.GetTouch(0).position) == "Game4")
					{
						Application.OpenURL(PlayerPrefs.GetString("Game4URL", string.Empty));
					}
				}
			}
		}
	}

	private string checkTouch(Vector3 pos)
	{
		var v3 = Camera.main.ScreenToWorldPoint(pos);
		var v2 = new Vector2(v3.x, v3.y);
		// Only x and y are used; the point is tested against 2D colliders, and one collider found
		// there is returned.
		var hit = Physics2D.OverlapPoint(v2);
		if (hit)
		{
			return hit.transform.gameObject.name;
		}

		return string.Empty;
	}
}
