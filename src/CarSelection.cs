/*
 * Drives a weapon-selection screen in which a static Counter from 1 to 6 picks one of six detail
 * panels and decides whether the locked/buy buttons or the unlocked/next buttons appear. The slot
 * buttons only set Counter. Update re-reads the coin balance and the unlock flags from PlayerPrefs
 * every frame and redraws, so purchases and ad rewards appear without any refresh call. btn_buy
 * takes a fixed price from the "TotalScore" key and sets the slot's flag, and a finished rewarded
 * video adds coins to the same key. Counter is static, so it outlives this scene, and
 * EscapeGamePlay.Start reads it to pick which bought weapon to enable.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SocialPlatforms;
using UnityEngine.SceneManagement;
using UnityEngine.Advertisements;
using ControlFreak2;
public class CarSelection : MonoBehaviour {

    /// <summary>
    /// Only one of these six panels is active at a time, the one matching Counter 1 to 6.
    /// </summary>
    [Space (5)]
    [Header ("Cars Details")]
    [SerializeField]
    public GameObject car1Details;
    public GameObject car2Details;
    public GameObject car3Details;
    public GameObject car4Details;
    public GameObject car5Details;
    public GameObject car6Details;

    /// <summary>
    /// Update always sets these four together: locked and buy for an unowned slot, unlockd and
    /// btnNext for an owned one.
    /// </summary>
    [Space (5)]
    [Header ("Buttons")]
    [SerializeField]
    public GameObject locked;
    public GameObject unlockd;
    public GameObject buy;
    public GameObject btnNext;

    /// <summary>
    /// Popups that a two-second coroutine hides again, or that backToPop closes all at once.
    /// </summary>
    [Space (5)]
    [Header ("Panels")]
    [SerializeField]
    public GameObject interNotAvailable;
    public GameObject pleaseSeeCompleteAdd;
    public GameObject errorToloadAdd;
    public GameObject unAableToPurchase;
    public GameObject purchasesccessfully;

    [Space (5)]
    [Header ("Others")]
    [SerializeField]
    public Text TotalCoins;
    public AudioClip click;
    /// <summary>
    /// Selected slot, 1 to 6. A value outside that range matches no branch in Update, so the panels
    /// keep their last state.
    /// </summary>
    public static int Counter;
    /// <summary>
    /// Set true only by next() and reset to false in Start.
    /// </summary>
    public static bool carNext = false;


    private GameObject ausioSource;
    private int Total;
    /// <summary>
    /// Scratch value for the coin total while a finished ad's reward is added.
    /// </summary>
    private int seeAdd;
    void Start () {
        // Time scale is global and survives scene loads; resetting it to 1 lets the two-second
        // WaitForSeconds popups in this scene run out.
        Time.timeScale = 1.0f;
        ADManager.ShowBanner (1);
        // Every visit starts on slot 1, which has no unlock key, so the next button is usable at
        // once.
        Counter = 1;
        carNext = false;

        ausioSource = GameObject.Find ("Click");
        // Counter was just set to 1, so this block always runs and draws the first frame before
        // Update does.
        if (Counter == 1) {
            car1Details.SetActive (true);
            car2Details.SetActive (false);
            car3Details.SetActive (false);
            car4Details.SetActive (false);
            car5Details.SetActive (false);
            car6Details.SetActive (false);

            unlockd.SetActive (true);
            locked.SetActive (false);
            buy.SetActive (false);
            btnNext.SetActive (true);
        }
    }


	void Update () {

		// Read every frame so the coin label follows changes made by btn_buy or HandleShowResult.
		Total = PlayerPrefs.GetInt ("TotalScore");
		print (Total);
		TotalCoins.text = Total.ToString ();
		// GetKey is true on every frame the key is held, so the click and the scene load can be
		// requested more than once before the scene changes.
		if (Input.GetKey(KeyCode.Escape))
		{
			ausioSource.GetComponent<AudioSource> ().PlayOneShot (click);
			Application.LoadLevel("MainMenu");
			ADManager.BackPress ();
		}
		// Slot 1 has no unlock key and is always shown as owned.
		if (Counter == 1) {
			car1Details.SetActive (true);
			car2Details.SetActive (false);
			car3Details.SetActive (false);
			car4Details.SetActive (false);
			car5Details.SetActive (false);
			car6Details.SetActive (false);

			unlockd.SetActive (true);
			locked.SetActive (false);
			buy.SetActive (false);
			btnNext.SetActive (true);


		}
		// Slots 2 to 6 each check their own key; a missing key reads as 0, so a slot counts as
		// owned only after btn_buy writes 1.
		if (Counter == 2) {
			car2Details.SetActive (true);
			car1Details.SetActive (false);
			car3Details.SetActive (false);
			car4Details.SetActive (false);
			car5Details.SetActive (false);
			car6Details.SetActive (false);


			if (PlayerPrefs.GetInt ("mp5") == 1) {
				unlockd.SetActive (true);
				locked.SetActive (false);
				buy.SetActive (false);
				btnNext.SetActive (true);
			} 
			else 
			{
				unlockd.SetActive (false);
				locked.SetActive (true);
				buy.SetActive (true);
				btnNext.SetActive (false);
			}
		}
		if (Counter == 3) {
			car3Details.SetActive (true);
			car2Details.SetActive (false);
			car1Details.SetActive (false);
			car4Details.SetActive (false);
			car5Details.SetActive (false);
			car6Details.SetActive (false);


			if (PlayerPrefs.GetInt ("m4") == 1) {
				unlockd.SetActive (true);
				locked.SetActive (false);
				buy.SetActive (false);
				btnNext.SetActive (true);

			} else {
				unlockd.SetActive (false);
				locked.SetActive (true);
				buy.SetActive (true);
				btnNext.SetActive (false);
			}
		}
		if (Counter == 4) {
			car4Details.SetActive (true);
			car2Details.SetActive (false);
			car3Details.SetActive (false);
			car1Details.SetActive (false);
			car5Details.SetActive (false);
			car6Details.SetActive (false);

			if (PlayerPrefs.GetInt ("pistol") == 1) {
				unlockd.SetActive (true);
				locked.SetActive (false);
				buy.SetActive (false);
				btnNext.SetActive (true);

			} else {
				unlockd.SetActive (false);
				locked.SetActive (true);
				buy.SetActive (true);
				btnNext.SetActive (false);
			}
		}
		if (Counter == 5) {
			car5Details.SetActive (true);
			car2Details.SetActive (false);
			car3Details.SetActive (false);
			car1Details.SetActive (false);
			car4Details.SetActive (false);
			car6Details.SetActive (false);

			if (PlayerPrefs.GetInt ("sniper") == 1) {
				unlockd.SetActive (true);
				locked.SetActive (false);
				buy.SetActive (false);
				btnNext.SetActive (true);

			} else {
				unlockd.SetActive (false);
				locked.SetActive (true);
				buy.SetActive (true);
				btnNext.SetActive (false);
			}
		}
		if (Counter == 6) {
			car6Details.SetActive (true);
			car2Details.SetActive (false);
			car3Details.SetActive (false);
			car4Details.SetActive (false);
			car5Details.SetActive (false);
			car1Details.SetActive (false);

			if (PlayerPrefs.GetInt ("shotgun") == 1) {
				unlockd.SetActive (true);
				locked.SetActive (false);
				buy.SetActive (false);
				btnNext.SetActive (true);

			} else {
				unlockd.SetActive (false);
				locked.SetActive (true);
				buy.SetActive (true);
				btnNext.SetActive (false);
			}
		}
		 




		
	} 

	/// <summary>
	/// Charges for the slot in Counter: 2 costs 2000, 3 costs 2500, 4 costs 1000, 5 costs 4000 and
	/// 6 costs 3500, with nothing done for slot 1 or an owned slot. For example, 3000 coins on slot
	/// 3 passes 3000 &gt;= 2500, so 500 is stored and "m4" becomes 1; with 2000 coins the refusal
	/// popup shows for two seconds instead.
	/// </summary>
	public void btn_buy()
	{
		ausioSource.GetComponent<AudioSource> ().PlayOneShot (click);
		if (Counter == 2) {
			if (PlayerPrefs.GetInt ("mp5") != 1) {
				int Total = PlayerPrefs.GetInt ("TotalScore");
			
				if (PlayerPrefs.GetInt ("TotalScore") >= 2000) {			
					Total = Total - 2000;
					PlayerPrefs.SetInt ("TotalScore", Total);
					PlayerPrefs.SetInt ("mp5", 1);
					// Coroutines started by name need the string to match the method name exactly;
					// renaming my_method or lessbelance without changing these strings stops the
					// popups from opening or closing.
					StartCoroutine ("my_method");
				} else {
					unAableToPurchase.SetActive (true);
					StartCoroutine ("lessbelance");
				}
			}
		}

		if (Counter == 3) {
			if (PlayerPrefs.GetInt ("m4") != 1) {
				int Total = PlayerPrefs.GetInt ("TotalScore");
				if (PlayerPrefs.GetInt ("TotalScore") >= 2500) {
				
					Total = Total - 2500;
					PlayerPrefs.SetInt ("TotalScore", Total);
					PlayerPrefs.SetInt ("m4", 1);
					StartCoroutine ("my_method");
				} else {
					unAableToPurchase.SetActive (true);
					StartCoroutine ("lessbelance");
				}
			}
		}
		if (Counter == 4) {
			if (PlayerPrefs.GetInt ("pistol") != 1) {
				int Total = PlayerPrefs.GetInt ("TotalScore");
				if (PlayerPrefs.GetInt ("TotalScore") >= 1000) {
				
					Total = Total - 1000;
					PlayerPrefs.SetInt ("TotalScore", Total);
					PlayerPrefs.SetInt ("pistol", 1);
					StartCoroutine ("my_method");
				} else {
					unAableToPurchase.SetActive (true);
					StartCoroutine ("lessbelance");
				}
			}
		}
		if (Counter == 5) {
			if (PlayerPrefs.GetInt ("sniper") != 1) {
				int Total = PlayerPrefs.GetInt ("TotalScore");
				if (PlayerPrefs.GetInt ("TotalScore") >= 4000) {
				
					Total = Total - 4000;
					PlayerPrefs.SetInt ("TotalScore", Total);
					PlayerPrefs.SetInt ("sniper", 1);
					StartCoroutine ("my_method");
				} else {
					unAableToPurchase.SetActive (true);
					StartCoroutine ("lessbelance");
				}
			}
		}
		if (Counter == 6) {
			if (PlayerPrefs.GetInt ("shotgun") != 1) {
				int Total = PlayerPrefs.GetInt ("TotalScore");
				if (PlayerPrefs.GetInt ("TotalScore") >= 3500) {

					Total = Total - 3500;
					PlayerPrefs.SetInt ("TotalScore", Total);
					PlayerPrefs.SetInt ("shotgun", 1);
					StartCoroutine ("my_method");
				} else {
					unAableToPurchase.SetActive (true);
					StartCoroutine ("lessbelance");
				}
			}
		}
	}
	/// <summary>
	/// Hides the refusal popup two seconds after btn_buy shows it.
	/// </summary>
	IEnumerator lessbelance()
	{
		yield return new WaitForSeconds (2);
		unAableToPurchase.SetActive (false);
	}
	/// <summary>
	/// Shows the success popup, then hides it and the buy button after two seconds. Update already
	/// hides buy on the next frame because the slot's flag is now 1.
	/// </summary>
	IEnumerator my_method() 
	{
		purchasesccessfully.SetActive (true);
		yield return new WaitForSeconds (2);
		buy.SetActive (false);
		purchasesccessfully.SetActive (false);
	}

	/// <summary>
	/// Same exit path as the Escape key in Update.
	/// </summary>
	public void back()
	{
		ausioSource.GetComponent<AudioSource> ().PlayOneShot (click);
		Application.LoadLevel("MainMenu");
		ADManager.BackPress ();
	}
	/// <summary>
	/// Closes every popup at once, whichever coroutine would otherwise have closed it.
	/// </summary>
	public void backToPop()
	{
		ausioSource.GetComponent<AudioSource> ().PlayOneShot (click);
		interNotAvailable.SetActive (false);
	unAableToPurchase.SetActive (false);
	errorToloadAdd.SetActive (false);
	purchasesccessfully.SetActive (false);
	pleaseSeeCompleteAdd.SetActive (false);
	}


	/// <summary>
	/// Reachable only when btnNext is shown, that is for an owned slot; Counter carries the choice
	/// across the scene load.
	/// </summary>
	public void next()
	{
		ausioSource.GetComponent<AudioSource> ().PlayOneShot (click);
		carNext = true;
		 Application.LoadLevel ("Selct-Scen");

	}

	/// <summary>
	/// Each slot button only sets Counter; panels and buttons change on the next Update.
	/// </summary>
	public void ak47()
	{
		ausioSource.GetComponent<AudioSource> ().PlayOneShot (click);
		print ("ak47");
		Counter = 1;
		print (Counter);



	}
	public void mp5()
	{
		ausioSource.GetComponent<AudioSource> ().PlayOneShot (click);
		print ("gun2");
		Counter = 2;
	}
	public void m4()
	{
		ausioSource.GetComponent<AudioSource> ().PlayOneShot (click);
		print ("gun3");
		Counter = 3;
	}
	public void pistol()
	{
		ausioSource.GetComponent<AudioSource> ().PlayOneShot (click);
		print ("gun4");
		Counter = 4;
	}
	public void sniper()
	{
		ausioSource.GetComponent<AudioSource> ().PlayOneShot (click);
		print ("gun4");
		Counter = 5;
	}
	public void shotgun()
	{
		ausioSource.GetComponent<AudioSource> ().PlayOneShot (click);
		print ("gun4");
		Counter = 6;
	}

	/// <summary>
	/// With no connection the no-internet popup shows; if the "rewardedVideo" placement is not
	/// ready, nothing happens. Results arrive in HandleShowResult.
	/// </summary>
	public void RewardedAd()
	{
		if (Application.internetReachability == NetworkReachability.NotReachable) 
		{
			interNotAvailable.SetActive (true);
			StartCoroutine ("notinternet");

		} else if (Advertisement.IsReady ("rewardedVideo")) {
			var options = new ShowOptions { resultCallback = HandleShowResult };
			Advertisement.Show ("rewardedVideo",options);

		}
	}
	/// <summary>
	/// Only a finished view pays, adding 300 to TotalScore, so 1200 becomes 1500. Skipped and
	/// failed views show a popup that completeadd or notinternet closes after two seconds.
	/// </summary>
	void HandleShowResult(ShowResult result)
	{
		switch (result) {
		case ShowResult.Finished:
				
				seeAdd = PlayerPrefs.GetInt ("TotalScore");
				seeAdd = seeAdd + 300;
				PlayerPrefs.SetInt ("TotalScore", seeAdd);
			break;
		case ShowResult.Skipped:
			pleaseSeeCompleteAdd.SetActive (true);
			StartCoroutine ("completeadd");
			Debug.Log ("The ad was skipped before reaching the end.");

			break;
		case ShowResult.Failed:

			interNotAvailable.SetActive (true);
			StartCoroutine ("notinternet");
			Debug.LogError("The ad failed to be shown.");
			break;


		}
	}

	IEnumerator completeadd()
	{
		yield return new WaitForSeconds (2);
		pleaseSeeCompleteAdd.SetActive (false);
	}


	IEnumerator notinternet()
	{
		yield return new WaitForSeconds (2);
		interNotAvailable.SetActive (false);
	}

}
