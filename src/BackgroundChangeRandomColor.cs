/*
 * Fades the renderer's material color toward a random opaque color, then picks a new target when
 * it arrives, so the color keeps drifting.
 */
using UnityEngine;

public class BackgroundChangeRandomColor : MonoBehaviour
{
	private Color newColor;
	private Color oldColor;
	public float rate = 0.1f;
	private float tLerp;

	// Use this for initialization
	private void Start()
	{
		newColor = new Color(Random.Range(0f, 1f), Random.Range(0f, 1f), Random.Range(0f, 1f), 1.0f);
		oldColor = GetComponent<Renderer>().material.color;
	}

	// Update is called once per frame
	private void Update()
	{
		// rate is progress per second, so at 0.1 each fade takes about 10 seconds.
		tLerp += Time.deltaTime * rate;
		GetComponent<Renderer>().material.color = Color.Lerp(oldColor, newColor, tLerp);
		if (tLerp >= 1f)
		{
			oldColor = GetComponent<Renderer>().material.color;
			newColor = new Color(Random.Range(0f, 1f), Random.Range(0f, 1f), Random.Range(0f, 1f), 1.0f);
			tLerp = 0;
		}
	}
}
