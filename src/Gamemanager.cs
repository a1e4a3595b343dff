/*
 * Drives a dress-up screen: each OnChange method steps one clothing slot or the window weather to
 * its next sprite, and OnComplete swaps the editing UI for a finished view with a weather
 * background. Every slot keeps its own private counter, incremented before a switch that maps
 * count n to sprite index n - 1; the last case resets the counter to 0 so the next call wraps to
 * index 0. The dress and the shirt and pants hide each other by toggling their GameObjects.
 * OnChangeWeather records its pick in weatherval, which OnComplete reads to choose the background.
 */
using UnityEngine;


public class Gamemanager : MonoBehaviour {
	
	//Arrays that store the different clothing items and background images.

	public GameObject Window_Weather, Hair,Hat , Shirt, Pant, Shoes,bag,Spacs,Dress;
	/// <summary>
	/// The switches index these arrays directly, so each needs at least as many sprites as its
	/// cases use: 17 hair, 10 dress, 20 Spacs, 10 shirt, 10 pant, 14 shoes, 20 hat, 5 window
	/// weather and 9 bag.
	/// </summary>
	public Sprite[] HairSprites, HatSprites, ShirtSprites, PantSprites, ShoesSprites,bagSprites, SpacsSprites,DressSprites, Window_WeatherSprites;
	
	
	
	/// <summary>
	/// Indexed through weatherval in OnComplete, with five cases mapping to indices 0 to 4.
	/// </summary>
	public Sprite[] WeatherBackgroundSprites768;
	public GameObject[] Particles;
	
	public GameObject BackgroundScreen;
	
	
	
	
	//  This includes both the charcters clothes and other extra objects such as weather.
	public GameObject[] GUIObjectsToHide;
	
	//This is that is displayed once the GUI objects are hidden. contains refresh button and weather cicle.
	public GameObject[] GUIObjects;
	
	
	//control button counts.
	private int HairCount = 1;
	/// <summary>
	/// Each counter starts at 1, so the first call of its OnChange method moves it to 2 and shows
	/// index 1; index 0 appears only after a wrap or through the default case.
	/// </summary>
	private int DressCount = 1;
	private int SpacsCount = 1;
	private int ShirtCount = 1;
	private int PantCount = 1;
	private int ShoeCount = 1;
	private int hatCount = 1;
	private int WeatherCount = 1;
	/// <summary>
	/// Copied from WeatherCount before its reset, so after the fifth weather it stays 5 while
	/// WeatherCount becomes 0.
	/// </summary>
	private int weatherval = 1;
	private int BagCount = 1;

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	
	/// <summary>
	/// Example: HairCount 1 becomes 2 and shows HairSprites[1]; at 17 it shows HairSprites[16] and
	/// resets to 0, so the next call makes it 1 and shows HairSprites[0]. The guard increments only
	/// while the count is at most the array length, and any count outside 1 to 17 falls to the
	/// default, which shows index 0.
	/// </summary>
	void OnChangeHair()
	{	
		Hair.SetActive(true);
		
		if (HairCount <= HairSprites.Length) HairCount++;
		
		switch (HairCount)
		{
			case 1:
				Hair.GetComponent<SpriteRenderer>().sprite = HairSprites[0];
				break;
			case 2:
				Hair.GetComponent<SpriteRenderer>().sprite = HairSprites[1];
				break;
			case 3:
				Hair.GetComponent<SpriteRenderer>().sprite = HairSprites[2];
				break;
			case 4:
				Hair.GetComponent<SpriteRenderer>().sprite = HairSprites[3];
				break;
			case 5:
				Hair.GetComponent<SpriteRenderer>().sprite = HairSprites[4];
				break;
			case 6:
				Hair.GetComponent<SpriteRenderer>().sprite = HairSprites[5];
				break;
			case 7:
				Hair.GetComponent<SpriteRenderer>().sprite = HairSprites[6];
				break;
			case 8:
				Hair.GetComponent<SpriteRenderer>().sprite = HairSprites[7];
				break;
			case 9:
				Hair.GetComponent<SpriteRenderer>().sprite = HairSprites[8];
				break;
			case 10:
				Hair.GetComponent<SpriteRenderer>().sprite = HairSprites[9];
				break;
			case 11:
				Hair.GetComponent<SpriteRenderer>().sprite = HairSprites[10];
				break;
			case 12:
				Hair.GetComponent<SpriteRenderer>().sprite = HairSprites[11];
				break;
			case 13:
				Hair.GetComponent<SpriteRenderer>().sprite = HairSprites[12];
				break;
			case 14:
				Hair.GetComponent<SpriteRenderer>().sprite = HairSprites[13];
				break;
			case 15:
				Hair.GetComponent<SpriteRenderer>().sprite = HairSprites[14];
				break;
			case 16:
				Hair.GetComponent<SpriteRenderer>().sprite = HairSprites[15];
				break;
			case 17:
				HairCount = 0;
                Hair.GetComponent<SpriteRenderer>().sprite = HairSprites[16];
				break;
			default:
				Hair.GetComponent<SpriteRenderer>().sprite = HairSprites[0];
				break;
		}
	}
	/// <summary>
	/// Hides the shirt and pants before showing the dress, so the dress is never drawn with either;
	/// counts 1 to 10 map to DressSprites[0] to [9], resetting after 10.
	/// </summary>
	void OnChangeDress()
	{	
		Shirt.SetActive(false);
		Pant.SetActive(false);
		Dress.SetActive(true);
		if (DressCount <= DressSprites.Length) DressCount++;
		
		switch (DressCount)
		{
		case 1:
			Dress.GetComponent<SpriteRenderer>().sprite = DressSprites[0];
			break;
		case 2:
			Dress.GetComponent<SpriteRenderer>().sprite = DressSprites[1];
			break;
		case 3:
			Dress.GetComponent<SpriteRenderer>().sprite = DressSprites[2];
			break;
		case 4:
			Dress.GetComponent<SpriteRenderer>().sprite = DressSprites[3];
			break;
		case 5:
			Dress.GetComponent<SpriteRenderer>().sprite = DressSprites[4];
			break;
		case 6:
			Dress.GetComponent<SpriteRenderer>().sprite = DressSprites[5];
			break;
		case 7:
			Dress.GetComponent<SpriteRenderer>().sprite = DressSprites[6];
			break;
		case 8:
			Dress.GetComponent<SpriteRenderer>().sprite = DressSprites[7];
			break;
		case 9:
			Dress.GetComponent<SpriteRenderer>().sprite = DressSprites[8];
			break;
		case 10:
			DressCount = 0;
			Dress.GetComponent<SpriteRenderer>().sprite = DressSprites[9];
			break;
		default:
			Dress.GetComponent<SpriteRenderer>().sprite = DressSprites[0];
			break;
		}	
	}
	/// <summary>
	/// Counts 1 to 20 map to SpacsSprites[0] to [19]; count 21 disables the renderer instead of
	/// assigning a sprite and resets to 0, adding an empty step to the cycle.
	/// </summary>
	void OnChangeSpacs()
	{	
		
		if (SpacsCount <= SpacsSprites.Length) SpacsCount++;
		// Re-enabled on every call, before the switch, so the step after the hidden state shows
		// SpacsSprites[0] again.
		Spacs.GetComponent<SpriteRenderer>().enabled = true;
		switch (SpacsCount)
		{
		case 1:
			Spacs.GetComponent<SpriteRenderer>().sprite = SpacsSprites[0];
			break;
		case 2:
			Spacs.GetComponent<SpriteRenderer>().sprite = SpacsSprites[1];
			break;
		case 3:
			Spacs.GetComponent<SpriteRenderer>().sprite = SpacsSprites[2];
			break;
		case 4:
			Spacs.GetComponent<SpriteRenderer>().sprite = SpacsSprites[3];
			break;
		case 5:
			Spacs.GetComponent<SpriteRenderer>().sprite = SpacsSprites[4];
			break;
		case 6:
			Spacs.GetComponent<SpriteRenderer>().sprite = SpacsSprites[5];
			break;
		case 7:
			Spacs.GetComponent<SpriteRenderer>().sprite = SpacsSprites[6];
			break;
		case 8:
			Spacs.GetComponent<SpriteRenderer>().sprite = SpacsSprites[7];
			break;
		case 9:
			Spacs.GetComponent<SpriteRenderer>().sprite = SpacsSprites[8];
			break;
		case 10:
			Spacs.GetComponent<SpriteRenderer>().sprite = SpacsSprites[9];
			break;
		case 11:
			Spacs.GetComponent<SpriteRenderer>().sprite = SpacsSprites[10];
			break;
		case 12:
			Spacs.GetComponent<SpriteRenderer>().sprite = SpacsSprites[11];
			break;
		case 13:
			Spacs.GetComponent<SpriteRenderer>().sprite = SpacsSprites[12];
			break;
		case 14:
			Spacs.GetComponent<SpriteRenderer>().sprite = SpacsSprites[13];
			break;
		case 15:
			Spacs.GetComponent<SpriteRenderer>().sprite = SpacsSprites[14];
			break;
		case 16:
			Spacs.GetComponent<SpriteRenderer>().sprite = SpacsSprites[15];
			break;
		case 17:
			Spacs.GetComponent<SpriteRenderer>().sprite = SpacsSprites[16];
			break;
		case 18:
			Spacs.GetComponent<SpriteRenderer>().sprite = SpacsSprites[17];
			break;
		case 19:
			Spacs.GetComponent<SpriteRenderer>().sprite = SpacsSprites[18];
			break;
		case 20:
			Spacs.GetComponent<SpriteRenderer>().sprite = SpacsSprites[19];
			break;
		case 21:
			SpacsCount = 0;
			Spacs.GetComponent<SpriteRenderer>().enabled = false;
			break;
		default:
			Spacs.GetComponent<SpriteRenderer>().sprite = SpacsSprites[0];
			break;
		}
	}


	/// <summary>
	/// Shows the shirt and hides the dress but leaves the pants object as it is, so after a dress
	/// the pants stay hidden until OnChangePant runs.
	/// </summary>
	void OnChangeShirt()
	{	
		Shirt.SetActive(true);
		Dress.SetActive(false);
		if (ShirtCount <= ShirtSprites.Length) ShirtCount++;
		
		switch (ShirtCount) 
		{
		case 1:
			Shirt.GetComponent<SpriteRenderer>().sprite = ShirtSprites[0];
			break;
		case 2:
			Shirt.GetComponent<SpriteRenderer>().sprite = ShirtSprites[1];
			break;
		case 3:
			Shirt.GetComponent<SpriteRenderer>().sprite = ShirtSprites[2];
			break;
		case 4:
			Shirt.GetComponent<SpriteRenderer>().sprite = ShirtSprites[3];
			break;
		case 5:
			Shirt.GetComponent<SpriteRenderer>().sprite = ShirtSprites[4];
			break;
		case 6:
			Shirt.GetComponent<SpriteRenderer>().sprite = ShirtSprites[5];
			break;
		case 7:
			Shirt.GetComponent<SpriteRenderer>().sprite = ShirtSprites[6];
			break;
		case 8:
			Shirt.GetComponent<SpriteRenderer>().sprite = ShirtSprites[7];
			break;
		case 9:
			Shirt.GetComponent<SpriteRenderer>().sprite = ShirtSprites[8];
			break;
		case 10:
			ShirtCount = 0;
			Shirt.GetComponent<SpriteRenderer>().sprite = ShirtSprites[9];
			break;
		default:
			Shirt.GetComponent<SpriteRenderer>().sprite = ShirtSprites[0];
			break;
		}	
	}
	/// <summary>
	/// Shows the pants and hides the dress, leaving the shirt untouched; counts 1 to 10 map to
	/// PantSprites[0] to [9].
	/// </summary>
	void OnChangePant()
	{	
		
		
		Pant.SetActive(true);
		Dress.SetActive(false);
		if (PantCount <= PantSprites.Length) PantCount++;
		
		switch (PantCount) 
		{
		case 1:
			Pant.GetComponent<SpriteRenderer>().sprite = PantSprites[0];
			break;
		case 2:
			Pant.GetComponent<SpriteRenderer>().sprite = PantSprites[1];
			break;
		case 3:
			Pant.GetComponent<SpriteRenderer>().sprite = PantSprites[2];
			break;
		case 4:
			Pant.GetComponent<SpriteRenderer>().sprite = PantSprites[3];
			break;
		case 5:
			Pant.GetComponent<SpriteRenderer>().sprite = PantSprites[4];
			break;
		case 6:
			Pant.GetComponent<SpriteRenderer>().sprite = PantSprites[5];
			break;
		case 7:
			Pant.GetComponent<SpriteRenderer>().sprite = PantSprites[6];
			break;
		case 8:
			Pant.GetComponent<SpriteRenderer>().sprite = PantSprites[7];
			break;
		case 9:
			Pant.GetComponent<SpriteRenderer>().sprite = PantSprites[8];
			break;
		case 10:
			PantCount = 0;
			Pant.GetComponent<SpriteRenderer>().sprite = PantSprites[9];
			break;
		default:
			Pant.GetComponent<SpriteRenderer>().sprite = PantSprites[0];
			break;
		}	
	}

	/// <summary>
	/// Changes only the sprite, never the shoes object's active state or renderer; counts 1 to 14
	/// map to ShoesSprites[0] to [13], resetting after 14.
	/// </summary>
	void OnChangeShoes()
	{	
		
		if (ShoeCount <= ShoesSprites.Length) ShoeCount++;
		
		switch (ShoeCount)
		{
		case 1:
			Shoes.GetComponent<SpriteRenderer>().sprite = ShoesSprites[0];
			break;
		case 2:
			Shoes.GetComponent<SpriteRenderer>().sprite = ShoesSprites[1];
			break;
		case 3:
			Shoes.GetComponent<SpriteRenderer>().sprite = ShoesSprites[2];
			break;
		case 4:
			Shoes.GetComponent<SpriteRenderer>().sprite = ShoesSprites[3];
			break;
		case 5:
			Shoes.GetComponent<SpriteRenderer>().sprite = ShoesSprites[4];
			break;
		case 6:
			Shoes.GetComponent<SpriteRenderer>().sprite = ShoesSprites[5];
			break;
		case 7:
			Shoes.GetComponent<SpriteRenderer>().sprite = ShoesSprites[6];
			break;
		case 8:
			Shoes.GetComponent<SpriteRenderer>().sprite = ShoesSprites[7];
			break;
		case 9:
			Shoes.GetComponent<SpriteRenderer>().sprite = ShoesSprites[8];
			break;
		case 10:
			Shoes.GetComponent<SpriteRenderer>().sprite = ShoesSprites[9];
			break;
		case 11:
			Shoes.GetComponent<SpriteRenderer>().sprite = ShoesSprites[10];
			break;
		case 12:
			Shoes.GetComponent<SpriteRenderer>().sprite = ShoesSprites[11];
			break;
		case 13:
			Shoes.GetComponent<SpriteRenderer>().sprite = ShoesSprites[12];
			break;
		case 14:
			ShoeCount = 0;
			Shoes.GetComponent<SpriteRenderer>().sprite = ShoesSprites[13];
			break;
		default:
			Shoes.GetComponent<SpriteRenderer>().sprite = ShoesSprites[0];
			break;
		}
	}
	
	
	
	
	
	
	
	
	
	
	/// <summary>
	/// Activates the hat, then maps counts 1 to 20 onto HatSprites[0] to [19]; unlike Spacs and the
	/// bag, the hat's cycle has no hidden step.
	/// </summary>
	void OnChangeHat()
	{	
		Hat.SetActive(true);
		
		if (hatCount <= HatSprites.Length) hatCount++;
		
		switch (hatCount)
		{
			case 1:
				Hat.GetComponent<SpriteRenderer>().sprite = HatSprites[0];
				break;
			case 2:
				Hat.GetComponent<SpriteRenderer>().sprite = HatSprites[1];
				break;
			case 3:
				Hat.GetComponent<SpriteRenderer>().sprite = HatSprites[2];
				break;
			case 4:
				Hat.GetComponent<SpriteRenderer>().sprite = HatSprites[3];
				break;
			case 5:
				Hat.GetComponent<SpriteRenderer>().sprite = HatSprites[4];
				break;
			case 6:
				Hat.GetComponent<SpriteRenderer>().sprite = HatSprites[5];
				break;
			case 7:
				Hat.GetComponent<SpriteRenderer>().sprite = HatSprites[6];
				break;
			case 8:
				Hat.GetComponent<SpriteRenderer>().sprite = HatSprites[7];
				break;
			case 9:
				Hat.GetComponent<SpriteRenderer>().sprite = HatSprites[8];
				break;
			case 10:
				Hat.GetComponent<SpriteRenderer>().sprite = HatSprites[9];
				break;
			case 11:
				Hat.GetComponent<SpriteRenderer>().sprite = HatSprites[10];
				break;
			case 12:
				Hat.GetComponent<SpriteRenderer>().sprite = HatSprites[11];
				break;
			case 13:
				Hat.GetComponent<SpriteRenderer>().sprite = HatSprites[12];
				break;
			case 14:
				Hat.GetComponent<SpriteRenderer>().sprite = HatSprites[13];
				break;
			case 15:
				Hat.GetComponent<SpriteRenderer>().sprite = HatSprites[14];
				break;
			case 16:
				Hat.GetComponent<SpriteRenderer>().sprite = HatSprites[15];
				break;
			case 17:
				Hat.GetComponent<SpriteRenderer>().sprite = HatSprites[16];
				break;
			case 18:
				Hat.GetComponent<SpriteRenderer>().sprite = HatSprites[17];
				break;
			case 19:
				Hat.GetComponent<SpriteRenderer>().sprite = HatSprites[18];
				break;
			case 20:
				hatCount = 0;
				Hat.GetComponent<SpriteRenderer>().sprite = HatSprites[19];
				break;
			default:
				Hat.GetComponent<SpriteRenderer>().sprite = HatSprites[0];
				break;
		}
	
	}
	
	
	/// <summary>
	/// Changes only the window sprite, while the background shown by OnComplete comes from
	/// weatherval. Example: at count 4 the call moves to 5, stores weatherval 5, shows
	/// Window_WeatherSprites[4], and resets WeatherCount to 0.
	/// </summary>
	void OnChangeWeather()
	{
		if (WeatherCount <= Window_WeatherSprites.Length) WeatherCount++;
		weatherval = WeatherCount;
		switch (WeatherCount) 
		{
		case 1:
			Window_Weather.GetComponent<SpriteRenderer>().sprite = Window_WeatherSprites[0];
			break;
		case 2:
			Window_Weather.GetComponent<SpriteRenderer>().sprite = Window_WeatherSprites[1];
			break;
		case 3:
			Window_Weather.GetComponent<SpriteRenderer>().sprite = Window_WeatherSprites[2];
			break;
		case 4:
			Window_Weather.GetComponent<SpriteRenderer>().sprite = Window_WeatherSprites[3];
			break;
		case 5:
			WeatherCount = 0;
			Window_Weather.GetComponent<SpriteRenderer>().sprite = Window_WeatherSprites[4];
			break;
		default:
			Window_Weather.GetComponent<SpriteRenderer>().sprite = Window_WeatherSprites[0];
			break;
		}
		
	}


	/// <summary>
	/// Counts 1 to 9 show bagSprites[0] to [8]; count 10 disables the renderer and resets to 0. The
	/// renderer is enabled first on every call, so the step after the hidden state shows
	/// bagSprites[0] again.
	/// </summary>
	void OnChangeBag()
	{	
		if (BagCount <= bagSprites.Length) BagCount++;
		bag.GetComponent<SpriteRenderer>().enabled = true;
		switch (BagCount) 
		{
		case 1:
			bag.GetComponent<SpriteRenderer>().sprite = bagSprites[0];
			break;
		case 2:
			bag.GetComponent<SpriteRenderer>().sprite = bagSprites[1];
			break;
		case 3:
			bag.GetComponent<SpriteRenderer>().sprite = bagSprites[2];
			break;
		case 4:
			bag.GetComponent<SpriteRenderer>().sprite = bagSprites[3];
			break;
		case 5:
			bag.GetComponent<SpriteRenderer>().sprite = bagSprites[4];
			break;
		case 6:
			bag.GetComponent<SpriteRenderer>().sprite = bagSprites[5];
			break;
		case 7:
			bag.GetComponent<SpriteRenderer>().sprite = bagSprites[6];
			break;
		case 8:
			bag.GetComponent<SpriteRenderer>().sprite = bagSprites[7];
			break;
		case 9:
			bag.GetComponent<SpriteRenderer>().sprite = bagSprites[8];
			break;
		case 10:
			BagCount = 0;
			bag.GetComponent<SpriteRenderer>().enabled = false;
			break;
		default:
			bag.GetComponent<SpriteRenderer>().sprite = bagSprites[0];
			break;
		}	
	}
	
	
	
	
	/// <summary>
	/// Turns the editing screen into a finished picture: it hides GUIObjectsToHide, shows
	/// GUIObjects, then hides GUIObjects[0] again, and shows BackgroundScreen with the sprite that
	/// weatherval selects.
	/// </summary>
	void OnComplete()
	{
		//Prevents white background from showing if weather is left to display weather 1.
		if (WeatherCount == 0)
		{
			// WeatherCount is 0 only right after the fifth weather step, which showed
			// Window_WeatherSprites[4]; this puts the window back to index 0.
			Window_Weather.GetComponent<SpriteRenderer>().sprite = Window_WeatherSprites[0];
		}
		
		// This loop runs before the GUIObjects loop, so an object listed in both arrays ends up
		// active.
		foreach (GameObject obj in GUIObjectsToHide) {
            obj.SetActive (false);
        }
		
		// GUIObjects needs at least one entry, because its first element is hidden again right
		// after this loop.
		foreach (GameObject obj in GUIObjects) {
            obj.SetActive (true);
        }

		
		//refresh button
		GUIObjects[0].SetActive(false);
		
		BackgroundScreen.SetActive(true);
		
		
		// Example: weatherval 3 selects WeatherBackgroundSprites768[2]; if the weather was never
		// changed, weatherval is still 1 and selects index 0.
		switch (weatherval)
		{
		case 1:
				BackgroundScreen.GetComponent<SpriteRenderer>().sprite = WeatherBackgroundSprites768[0];
				break;
		case 2:
				BackgroundScreen.GetComponent<SpriteRenderer>().sprite = WeatherBackgroundSprites768[1];
				break;
		case 3:
				BackgroundScreen.GetComponent<SpriteRenderer>().sprite = WeatherBackgroundSprites768[2];
				break;
		case 4:
				BackgroundScreen.GetComponent<SpriteRenderer>().sprite = WeatherBackgroundSprites768[3];
				break;
		case 5:
				BackgroundScreen.GetComponent<SpriteRenderer>().sprite = WeatherBackgroundSprites768[4];
				break;
		default:
				BackgroundScreen.GetComponent<SpriteRenderer>().sprite = WeatherBackgroundSprites768[0];
				break;
		}
		
	}
	
}
