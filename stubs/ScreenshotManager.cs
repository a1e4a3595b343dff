// Small working replacement of the photo-album screenshot plug-in: Save reads the screen and writes it as a
// new PNG into a folder named for the album under Application.persistentDataPath.
using System;
using System.Collections;
using System.IO;
using UnityEngine;

public class ScreenshotManager
{
	public static event Action ScreenshotFinishedSaving;
	// Raised when an existing image is saved to the album; the game saves none.
	public static event Action ImageFinishedSaving;

	public static IEnumerator Save(string fileName, string albumName)
	{
		yield return new WaitForEndOfFrame();

		Texture2D tex = new Texture2D(Screen.width, Screen.height, TextureFormat.RGB24, false);
		tex.ReadPixels(new Rect(0, 0, Screen.width, Screen.height), 0, 0);
		string album = Directory.CreateDirectory(Path.Combine(Application.persistentDataPath, albumName)).FullName;
		string path;
		int number = 0;
		do path = Path.Combine(album, fileName + ++number + ".png"); while (File.Exists(path));
		File.WriteAllBytes(path, tex.EncodeToPNG());

		ScreenshotFinishedSaving?.Invoke();
	}
}
