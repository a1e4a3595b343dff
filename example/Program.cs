// The start: the host's part that Unity's scenes and NGUI's buttons play in the game. It builds the levels'
// objects with blank placeholder art, sends each typed line as a button's message, lets frames pass and
// prints the state. `wait S` lets S seconds pass.
using System;
using System.Globalization;
using System.Linq;
using UnityEngine;

public static class Program
{
	public static void Main()
	{
		// Registers the levels and shows the title level before any input is read.
		Start();
		// ReadLine returns null at the end of input, which ends the loop.
		for (string line; (line = Console.ReadLine()) != null; )
		{
			// The seconds are parsed with the invariant culture, so "wait 0.5" works under any
			// locale; Pass rounds seconds times 30 to whole frames, so "wait 1" runs 30 frames and
			// "wait 0.01" runs none.
			if (line.StartsWith("wait ")) Engine.Pass(float.Parse(line.Substring(5), CultureInfo.InvariantCulture));
			else Press(line.Trim());
			Print();
		}
	}

	public static void Start()
	{
		// The order of this array is the build order: LoadLevel(0) builds the title and
		// LoadLevel(1) the scene. It must be set before any level loads.
		Application.levels = new (string, Action)[] { ("Title", BuildTitle), ("Scene", BuildScene) };
		Application.LoadLevel(0);
		// One frame runs the Start methods of the title's behaviours.
		Engine.Frame();
		Print();
	}

	// A button's message, sent to the level's objects as NGUI's buttons send it; then one frame passes.
	public static void Press(string message)
	{
		// Works on a snapshot because a handler may load a level, which clears the list; the
		// Contains check skips objects removed meanwhile, and objects built during the loop don't
		// get this message.
		foreach (GameObject obj in Engine.objects.ToArray())
			if (Engine.objects.Contains(obj)) obj.SendMessage(message);
		// This frame runs Start on any newly built behaviours and steps the waiting coroutines.
		Engine.Frame();
	}

	public static GameObject Named(string name)
	{
		// Finds inactive objects too, unlike GameObject.Find. It throws if no object has the name.
		return Engine.objects.First(o => o.name == name);
	}

	// What a part shows: its sprite, or that it is off or hidden.
	public static string Shows(string name)
	{
		GameObject part = Named(name);
		SpriteRenderer renderer = part.GetComponent<SpriteRenderer>();
		// A hidden object reports "hidden" even when its renderer is also off. Only objects with a
		// SpriteRenderer may be passed.
		return !part.activeSelf ? "hidden" : !renderer.enabled ? "off" : renderer.sprite.name;
	}

	static void Print()
	{
		Console.WriteLine("level " + Application.levels[Application.loadedLevel].name);
		// The title level has none of the scene objects named below, and Named would throw on
		// them.
		if (Application.loadedLevel == 0) return;
		// Only the parts built by Part carry a SpriteRenderer.
		Console.WriteLine("  " + string.Join(", ", Engine.objects.Where(o => o.GetComponent<SpriteRenderer>() != null).Select(o => o.name + ": " + Shows(o.name))));
		Console.WriteLine("  buttons: " + string.Join(", ", Engine.objects.Where(o => o.name.EndsWith("Button") && o.activeSelf).Select(o => o.name)));
		Console.WriteLine("  camera " + (Named("Main Camera").GetComponent<Camera>().enabled ? "on" : "off") + ", save button \"" + Named("SaveButton").GetComponent<UISprite>().spriteName
			+ "\", share sheet " + (Named("ShareSheet").activeSelf ? "shows" : "hidden") + ", error label " + (Named("ErrorLabel").activeSelf ? "shows" : "hidden"));
	}

	static void BuildTitle()
	{
		new GameObject("PlayButton").AddComponent<GamePlay>();
	}

	static void BuildScene()
	{
		Gamemanager game = new GameObject("Gamemanager").AddComponent<Gamemanager>();
		// Each part starts on its first sprite. Hat and Dress start hidden.
		game.Hair = Part("Hair", game.HairSprites = Sprites("Hair", 17), true);
		game.Hat = Part("Hat", game.HatSprites = Sprites("Hat", 20), false);
		game.Shirt = Part("Shirt", game.ShirtSprites = Sprites("Shirt", 10), true);
		game.Pant = Part("Pant", game.PantSprites = Sprites("Pant", 10), true);
		game.Dress = Part("Dress", game.DressSprites = Sprites("Dress", 10), false);
		game.Shoes = Part("Shoes", game.ShoesSprites = Sprites("Shoes", 14), true);
		game.Spacs = Part("Spacs", game.SpacsSprites = Sprites("Spacs", 20), true);
		game.bag = Part("bag", game.bagSprites = Sprites("bag", 9), true);
		// Spacs and bag stay active but with their renderers off, so they show "off" rather than
		// "hidden".
		game.Spacs.GetComponent<SpriteRenderer>().enabled = game.bag.GetComponent<SpriteRenderer>().enabled = false;
		game.Window_Weather = Part("Window_Weather", game.Window_WeatherSprites = Sprites("Window_Weather", 5), true);
		game.BackgroundScreen = Part("BackgroundScreen", game.WeatherBackgroundSprites768 = Sprites("Weather", 5), false);
		// These ten buttons start active; the word Bag gives BagButton.
		game.GUIObjectsToHide = "Hair Hat Shirt Pant Dress Shoes Spacs Bag Weather Complete".Split(' ').Select(n => new GameObject(n + "Button")).ToArray();
		// These five start hidden.
		game.GUIObjects = "Refresh Save Share Mail Restart".Split(' ').Select(n => Hidden(n + "Button")).ToArray();

		GameComplete complete = new GameObject("GameComplete").AddComponent<GameComplete>();
		complete.cam = new GameObject("Main Camera").AddComponent<Camera>();
		// SaveButton comes from the line above; Named finds it although it is inactive.
		complete.saveButton = Named("SaveButton").AddComponent<UISprite>();
		complete.saveButton.spriteName = "save";
		complete.ShareSheet = new GameObject("ShareSheet");
		// ErrorLabel starts hidden, while ShareSheet above starts active.
		complete.screenshotSavingErrorLabel = Hidden("ErrorLabel");

		GameObject sound = new GameObject("Soundmanager");
		sound.AddComponent<AudioSource>();
		sound.AddComponent<Soundmanager>().CaptureSound = new AudioClip { name = "capture" };
	}

	static Sprite[] Sprites(string part, int count)
	{
		// Names count from 1: Sprites("Hat", 3) gives "Hat 1", "Hat 2" and "Hat 3".
		return Enumerable.Range(1, count).Select(n => new Sprite { name = part + " " + n }).ToArray();
	}

	static GameObject Part(string name, Sprite[] sprites, bool shown)
	{
		GameObject part = new GameObject(name);
		// Needs at least one sprite.
		part.AddComponent<SpriteRenderer>().sprite = sprites[0];
		part.SetActive(shown);
		return part;
	}

	static GameObject Hidden(string name)
	{
		// The constructor already adds the object to the live list; it is only deactivated here.
		GameObject obj = new GameObject(name);
		obj.SetActive(false);
		return obj;
	}
}
