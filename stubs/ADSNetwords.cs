// Plain stand-in of the ad networks: ads are not rebuilt here, so it only logs what would be shown.
using UnityEngine;

public class ADSNetwords
{
	public static ADSNetwords instance = new ADSNetwords();

	public void ShowInterstitial()
	{
		Debug.Log("interstitial shown");
	}
}
