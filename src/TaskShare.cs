using System.Collections;
using System.IO;
using UnityEngine;

public class TaskShare : MonoBehaviour
{
	public IEnumerator TakeSSAndShare(string shareText)
	{
		yield return new WaitForEndOfFrame();
		// This captures the whole screen as RGB24 after rendering, so ReadPixels sees the finished
		// frame.
		Texture2D ss = new Texture2D(Screen.width, Screen.height, TextureFormat.RGB24, false);
		ss.ReadPixels(new Rect(0, 0, Screen.width, Screen.height), 0, 0);
		ss.Apply();
		string filePath = Path.Combine(Application.temporaryCachePath, "sharedimg.png");
		File.WriteAllBytes(filePath, ss.EncodeToPNG());
		// The texture is destroyed only after the PNG bytes have been written.
		Destroy(ss);
		new NativeShare().AddFile(filePath)
			.SetSubject("By Sample Games Studio")
			.SetText(shareText)
			.Share();
	}
}
