// Stand-in for the game's glue to its ad network (banners and interstitials): no network is
// reached, each call is only written to the log.
using UnityEngine;

public static class ADManager {
	public static void ShowBanner (int position)
	{
		Debug.Log ("ADManager.ShowBanner " + position);
	}

	public static void ShowInterstitial ()
	{
		Debug.Log ("ADManager.ShowInterstitial");
	}

	public static void Paused ()
	{
		Debug.Log ("ADManager.Paused");
	}

	public static void Failed ()
	{
		Debug.Log ("ADManager.Failed");
	}

	public static void BackPress ()
	{
		Debug.Log ("ADManager.BackPress");
	}
}
