/*
 * Waits two seconds, shows banner and interstitial ads, then loads MainMenu five seconds later.
 */
using UnityEngine;
using System.Collections;

public class Loading : MonoBehaviour {

	// Use this for initialization
	void Start () {

		// Normal time scale is needed, since WaitForSeconds uses scaled time and would stall at
		// zero.
		Time.timeScale = 1.0f;
		StartCoroutine("Main");

	}

	IEnumerator Main()
	{
		yield return new WaitForSeconds(2.0f);
		ADManager.ShowBanner(1);
		ADManager.ShowInterstitial();
		yield return new WaitForSeconds(5.0f);
		Application.LoadLevel("MainMenu");
	}
}
