/*
 * Drives the game the way the host does, through Program.Press and Engine.Pass, and checks what
 * parts show, which buttons are active, which files are written and which lines are logged. Each
 * test starts on the title level with console output captured and its own data folder, and most
 * tests press Load_GameScene first. Dispose removes that folder, or the plain file that the
 * failed-save test writes at the same path.
 */
using System;
using System.IO;
using System.Linq;
using BigGustave;
using UnityEngine;
using Xunit;

// The engine's state is static: xunit runs the tests of one class one at a time.
public class GameTests : IDisposable
{
	readonly StringWriter log = new StringWriter();
	/// <summary>
	/// A new Guid per test keeps one test's pictures out of another's folder.
	/// </summary>
	readonly string data = Path.Combine(Path.GetTempPath(), "KidsDressup-" + Guid.NewGuid());

	public GameTests()
	{
		// Captured so that logged lines such as "interstitial shown" can be asserted.
		Console.SetOut(log);
		Application.persistentDataPath = data;
		Program.Start();
	}

	public void Dispose()
	{
		if (Directory.Exists(data)) Directory.Delete(data, true);
		// Handles the failed-save test, which writes a plain file at this path; File.Delete does
		// nothing if no file is there.
		File.Delete(data);
	}

	static void Press(string message, int times = 1)
	{
		// Each press is followed by one frame.
		for (; times > 0; times--) Program.Press(message);
	}

	static Camera Camera => Program.Named("Main Camera").GetComponent<Camera>();

	[Fact]
	public void ThePlayButtonLoadsTheScene()
	{
		Assert.Equal(0, Application.loadedLevel);
		Press("Load_GameScene");
		Assert.Equal("Scene", Application.levels[Application.loadedLevel].name);
		Assert.Equal("Hair 1", Program.Shows("Hair"));
	}

	[Fact]
	public void EachPartShowsItsNextSpriteAndWraps()
	{
		Press("Load_GameScene");
		foreach (var (message, part, count, offAfterLast) in new[] { ("OnChangeHair", "Hair", 17, false), ("OnChangeHat", "Hat", 20, false),
			("OnChangeShirt", "Shirt", 10, false), ("OnChangePant", "Pant", 10, false), ("OnChangeDress", "Dress", 10, false),
			("OnChangeShoes", "Shoes", 14, false), ("OnChangeSpacs", "Spacs", 20, true), ("OnChangeBag", "bag", 9, true) })
			for (int press = 1; press <= count + 1; press++)
			{
				Press(message);
				// After its last sprite a part wraps to the first; spectacles and bag switch off in between.
				int shown = press % (offAfterLast ? count + 1 : count);
				// Hair has 17 sprites, so press 1 shows "Hair 2" and press 17 gives 17 % 17 = 0,
				// "Hair 1". Spacs has 20, so press 20 gives 20 % 21 = 20, "off", and press 21
				// gives "Spacs 1".
				Assert.Equal(shown == count ? "off" : part + " " + (shown + 1), Program.Shows(part));
			}
	}

	[Fact]
	public void ADressHidesShirtAndPantsAndEitherHidesTheDress()
	{
		string[] parts = { "Shirt", "Pant", "Dress" };
		Press("Load_GameScene");
		Press("OnChangeDress");
		// The dress was already on sprite 1 while hidden, so one press shows sprite 2.
		Assert.Equal(new[] { "hidden", "hidden", "Dress 2" }, parts.Select(Program.Shows));
		Press("OnChangeShirt");
		Assert.Equal(new[] { "Shirt 2", "hidden", "hidden" }, parts.Select(Program.Shows));
		Press("OnChangeDress");
		Press("OnChangePant");
		Assert.Equal(new[] { "hidden", "Pant 2", "hidden" }, parts.Select(Program.Shows));
	}

	[Fact]
	public void TheWindowShowsTheNextOfItsFiveWeathers()
	{
		Press("Load_GameScene");
		// Four presses from "Window_Weather 1" reach 5; the fifth wraps to 1.
		Press("OnChangeWeather", 4);
		Assert.Equal("Window_Weather 5", Program.Shows("Window_Weather"));
		Press("OnChangeWeather");
		Assert.Equal("Window_Weather 1", Program.Shows("Window_Weather"));
	}

	[Fact]
	public void FinishingShowsTheChosenWeatherAndTheFinishButtonsButRefresh()
	{
		Press("Load_GameScene");
		Press("OnChangeWeather", 4);
		Press("OnComplete");
		// Weather 5 at the window picks sprite 5 of the background.
		Assert.Equal("Weather 5", Program.Shows("BackgroundScreen"));
		Assert.Equal(new[] { "SaveButton", "ShareButton", "MailButton", "RestartButton" },
			Engine.objects.Where(o => o.name.EndsWith("Button") && o.activeSelf).Select(o => o.name));
	}

	[Fact]
	public void SavingWritesThePicturesAndShowsSavedForASecond()
	{
		Press("Load_GameScene");
		Press("SaveScreenshot");
		// Single asserts exactly one PNG in the KidsDressup album, with the size of Screen.
		Png png = Png.Open(File.ReadAllBytes(Directory.GetFiles(Path.Combine(data, "KidsDressup"), "*.png").Single()));
		Assert.Equal((1024, 768), (png.Width, png.Height));
		Assert.True(File.Exists(Path.Combine(data, "myImage.png")));
		Assert.Contains("AudioSource plays capture", log.ToString());
		Assert.Contains("interstitial shown", log.ToString());
		Assert.True(Camera.enabled);
		Assert.Equal("saved", Program.Named("SaveButton").GetComponent<UISprite>().spriteName);
		// One second is 30 frames.
		Engine.Pass(1);
		Assert.Equal("save", Program.Named("SaveButton").GetComponent<UISprite>().spriteName);
		Engine.Pass(5);
		Assert.False(Program.Named("ErrorLabel").activeSelf);
	}

	[Fact]
	public void AFailedSaveShowsTheErrorAndTurnsTheCameraOnAfterFiveSeconds()
	{
		File.WriteAllText(data, "");
		// A folder can't be created below a plain file, so reading persistentDataPath throws and
		// the save fails.
		Application.persistentDataPath = Path.Combine(data, "below a plain file");
		Press("Load_GameScene");
		Press("SaveScreenshot");
		// Right after a failed save the camera is still off; the test passes five seconds before
		// checking the error label and the camera again.
		Assert.False(Camera.enabled);
		Engine.Pass(5);
		Assert.True(Program.Named("ErrorLabel").activeSelf);
		Assert.True(Camera.enabled);
	}

	[Fact]
	public void MailingWritesThePictureWithTheCaptureSound()
	{
		Press("Load_GameScene");
		Press("SendEmail");
		Assert.Contains("AudioSource plays capture", log.ToString());
		Assert.True(File.Exists(Path.Combine(data, "myImage.png")));
		Assert.True(Camera.enabled);
	}

	[Fact]
	public void TheShareSheetOpensAndClosesAndAnAnswerTurnsTheCameraOn()
	{
		Press("Load_GameScene");
		Press("Share");
		Assert.True(Program.Named("ShareSheet").activeSelf);
		Press("Dismiss");
		Assert.False(Program.Named("ShareSheet").activeSelf);
		// Switched off by hand, so the next assert shows that Twitterresponce turns it on.
		Camera.enabled = false;
		Press("Twitterresponce");
		Assert.True(Camera.enabled);
	}

	[Fact]
	public void StartingOverBuildsTheLevelAfreshAndShowsAnAd()
	{
		Press("Load_GameScene");
		Press("OnChangeHair");
		// Restart builds new objects, so Named finds the fresh Hair on its first sprite.
		Press("Restart");
		Assert.Equal("Hair 1", Program.Shows("Hair"));
		Assert.Contains("interstitial shown", log.ToString());
		// The new level hides its share sheet again, and only its own handlers answer a save.
		Assert.False(Program.Named("ShareSheet").activeSelf);
		Press("SaveScreenshot");
		// This checks the new level's SaveButton, not the one from before the restart.
		Assert.Equal("saved", Program.Named("SaveButton").GetComponent<UISprite>().spriteName);
	}

	[Fact]
	public void LaunchAddShowsAnInterstitial()
	{
		Press("Load_GameScene");
		// Pressed after the scene is loaded, as the other tests do.
		Press("LaunchAdd");
		Assert.Contains("interstitial shown", log.ToString());
	}
}
