/*
 * Captures the full screen after rendering, saves it as a PNG in the temporary cache and shares it
 * through NativeShare.
 */
using System.Collections;
using System.IO;
using UnityEngine;

public class TaskShare : MonoBehaviour
{
	public IEnumerator TakeSSAndShare(string shareText)
	{
		yield return new WaitForEndOfFrame();
		Texture2D screenshot = new Texture2D(Screen.width, Screen.height, TextureFormat.RGB24, false);
		screenshot.ReadPixels(new Rect(0, 0, Screen.width, Screen.height), 0, 0);
		screenshot.Apply();
		string filePath = Path.Combine(Application.temporaryCachePath, "sharedimg.png");
		File.WriteAllBytes(filePath, screenshot.EncodeToPNG());
		// The texture is destroyed once its PNG bytes are written.
		Destroy(screenshot);
		new NativeShare().AddFile(filePath)
			.SetSubject("By Sample Games Studio")
			.SetText(shareText)
			.Share();
	}
}
