/*
 * Runs one level of an escape mode. Awake reads the chosen level number, places the player at that
 * level's spawn point, enables that level's group and sets the enemy total. Start grants at most
 * one bought weapon based on CarSelection.Counter. Update counts Enemy-tagged objects every frame
 * and switches once to the failed or cleared screen; clearing pays 100 or 50 coins into the shared
 * TotalScore key and writes a per-level key. The remaining methods are buttons that pause, resume
 * or load other scenes, and some of them reset the global time scale before loading.
 */
using UnityEngine;
using UnityEngine.UI;

using ControlFreak2;

public class EscapeGamePlay : MonoBehaviour
{
	/// <summary>
	/// Level roots; Awake enables at most one of them, chosen by LevelNo 1 to 10.
	/// </summary>
	public GameObject lv1;
	public GameObject lv2;
	public GameObject lv3;
	public GameObject lv4;
	public GameObject lv5;
	public GameObject lv6;
	public GameObject lv7;
	public GameObject lv8;
	public GameObject lv9;
	public GameObject lv10;
	public GameObject player2;
	public GameObject playerTag;
	public GameObject Heath;
	public Image healthbar;
	public Text remaining_enemy;
	public GameObject cleared;
	public GameObject paused;
	public GameObject failed;
	public GameObject FpsUI;
	public GameObject miniMap;
	public GameObject joystick;
	/// <summary>
	/// Reset in Start; once it is true, the next Update shows the failed screen.
	/// </summary>
	public static bool lvlfailled;

	GameObject[] enemies;
	bool pause;
	bool clear;
	bool fail;
	/// <summary>
	/// Number shown after the slash in the enemy counter; Awake fixes it per level rather than
	/// counting the scene.
	/// </summary>
	int totalenemy;
	int counter;
	int pasuecounter;
	public AudioClip click;
	GameObject ausioSource;
	bool onebool;
	bool checklvl;
	public static int coin;
	public static int SaveCoins;
	public Text TotalCoin;
	/// <summary>
	/// Makes sure the clear reward is paid only once.
	/// </summary>
	bool goldCheck;
	/// <summary>
	/// Guard that makes the failed or cleared transition happen once; whichever comes first blocks
	/// the other.
	/// </summary>
	bool mybool;
	public GameObject M4;
	public GameObject ShootGun;
	public GameObject M5;
	public GameObject Ak47;
	public GameObject Sniper;
	public GameObject pistol;
	private WeaponBehavior M41;
	private WeaponBehavior ShootGun1;
	private WeaponBehavior M51;
	private WeaponBehavior Ak471;
	private WeaponBehavior Sniper1;
	private WeaponBehavior pistol1;
	[HideInInspector]
	public bool pausePress;
	/// <summary>
	/// If LevelNo matches no branch, no level group is enabled and totalenemy stays 0.
	/// </summary>
	void Awake()
	{
		player2=GameObject.FindGameObjectWithTag ("Player");
		if (LevelSelectionEscape.LevelNo == 1) {
			playerTag.transform.position = new Vector3 (251.7f,
				32.13f, -118.7f);
			// Keeps this object's own x and z euler angles and replaces only y with the level's
			// heading before applying it to playerTag.
			Vector3 myRot = transform.rotation.eulerAngles;
			myRot.y = 109.5f;
			playerTag.transform.rotation = Quaternion.Euler (myRot);
			lv1.SetActive (true);
			totalenemy = 3;

		}
		if (LevelSelectionEscape.LevelNo==2) 
		{
			playerTag.transform.position = new Vector3 (253.3f,
				38.47f,-113f);
			Vector3 myRot = transform.rotation.eulerAngles;
			myRot.y = 67.1f;
			playerTag.transform.rotation = Quaternion.Euler (myRot);
			lv2.SetActive (true);
			totalenemy = 4;

		}
		if (LevelSelectionEscape.LevelNo==3) 
		{
			playerTag.transform.position = new Vector3 (31f, 25.65f, -107.2f);
			Vector3 myRot = transform.rotation.eulerAngles;
			myRot.y = 90f;
			playerTag.transform.rotation = Quaternion.Euler (myRot);
			lv3.SetActive (true);
			totalenemy = 5;
		}
		if (LevelSelectionEscape.LevelNo==4) 
		{
			playerTag.transform.position = new Vector3(	36f, 12.88f, -79.1f);
			Vector3 myRot = transform.rotation.eulerAngles;
			myRot.y = 168.5f;
			playerTag.transform.rotation = Quaternion.Euler (myRot);
			lv4.SetActive (true);
			totalenemy = 6;
		}
		if (LevelSelectionEscape.LevelNo==5) 
		{
			playerTag.transform.position = new Vector3 (279.91f, 12.88f, -132.1f);
			Vector3 myRot = transform.rotation.eulerAngles;
			myRot.y = 315f;
			playerTag.transform.rotation = Quaternion.Euler (myRot);
			lv5.SetActive (true);
			totalenemy = 8;
		}
		if (LevelSelectionEscape.LevelNo==6) 
		{
			playerTag.transform.position = new Vector3 (245.6f, 26.88f, -82.5f);
			Vector3 myRot = transform.rotation.eulerAngles;
			myRot.y = 341f;
			playerTag.transform.rotation = Quaternion.Euler (myRot);
			lv6.SetActive (true);
			totalenemy = 9;
		}
		// Levels 7 to 10 reuse earlier spawn points (7 as 6, 8 and 9 as 5, 10 as 2) with higher
		// enemy totals.
		if (LevelSelectionEscape.LevelNo==7) 
		{
			playerTag.transform.position = new Vector3 (245.6f, 26.88f, -82.5f);
			Vector3 myRot = transform.rotation.eulerAngles;
			myRot.y = 341f;
			playerTag.transform.rotation = Quaternion.Euler (myRot);
			lv7.SetActive (true);
			totalenemy = 10;
		}
		if (LevelSelectionEscape.LevelNo==8) 
		{
			playerTag.transform.position = new Vector3 (279.91f, 12.88f, -132.1f);
			Vector3 myRot = transform.rotation.eulerAngles;
			myRot.y = 315f;
			playerTag.transform.rotation = Quaternion.Euler (myRot);
			lv8.SetActive (true);
			totalenemy = 12;
		}
		if (LevelSelectionEscape.LevelNo==9) 
		{
			playerTag.transform.position = new Vector3 (279.91f, 12.88f, -132.1f);
			Vector3 myRot = transform.rotation.eulerAngles;
			myRot.y = 315f;
			playerTag.transform.rotation = Quaternion.Euler (myRot);
			lv9.SetActive (true);
			totalenemy = 14;
		}
		if (LevelSelectionEscape.LevelNo==10) 
		{
			playerTag.transform.position = new Vector3 (253.3f, 38.47f, -113f);
			Vector3 myRot = transform.rotation.eulerAngles;
			myRot.y = 67.1f;
			playerTag.transform.rotation = Quaternion.Euler (myRot);
			lv10.SetActive (true);
			totalenemy = 15;
		}
	}
		// Use this for initialization
		private bool ad = true;
		void Start ()
	{
		ADManager.ShowBanner (1);

		goldCheck = false;
		// The balance is read once here; the clear reward later adds to this copy and writes it
		// back.
		SaveCoins = PlayerPrefs.GetInt ("TotalScore");
		onebool = false;
		mybool = false;
		onebool = false;
		checklvl = false;
		lvlfailled = false;
		ausioSource = GameObject.Find ("Click");
		pause = false;
		clear = false;
		fail = false;
		Time.timeScale = 1.0f;
		M41 = M4.GetComponent<WeaponBehavior> ();
		ShootGun1 = ShootGun.GetComponent<WeaponBehavior> ();
		M51 = M5.GetComponent<WeaponBehavior> ();
		Ak471 = Ak47.GetComponent<WeaponBehavior> ();
		Sniper1 = Sniper.GetComponent <WeaponBehavior> ();
		pistol1 = pistol.GetComponent<WeaponBehavior> ();

		// Purchasable weapons start ungranted, and Ak47's flag stays as set on its component. At
		// most one is then granted, the one whose slot equals CarSelection.Counter and whose key
		// is 1; for example, Counter 5 with "sniper" at 1 enables only Sniper.
		ShootGun1.haveWeapon = false;
		M51.haveWeapon = false;
		M41.haveWeapon = false;

		Sniper1.haveWeapon = false;
		pistol1.haveWeapon = false;
		if (PlayerPrefs.GetInt ("mp5") == 1 && CarSelection.Counter == 2) {
			M51 = M5.GetComponent<WeaponBehavior> ();
			M51.haveWeapon = true;

		}
		if (PlayerPrefs.GetInt ("m4") == 1 && CarSelection.Counter == 3) 
		{
			M41 = M4.GetComponent<WeaponBehavior> ();
			M41.haveWeapon = true;

		}
		if (PlayerPrefs.GetInt ("pistol") == 1 && CarSelection.Counter == 4) {
			pistol1 = pistol.GetComponent<WeaponBehavior> ();
			pistol1.haveWeapon = true;
		}
		if (PlayerPrefs.GetInt ("sniper") == 1 && CarSelection.Counter == 5) {
			Sniper1 = Sniper.GetComponent <WeaponBehavior> ();
			Sniper1.haveWeapon = true;
		}
		if (PlayerPrefs.GetInt ("shotgun") == 1 && CarSelection.Counter == 6) {
			ShootGun1 = ShootGun.GetComponent<WeaponBehavior> ();
			ShootGun1.haveWeapon = true;
		}
		player2=GameObject.FindGameObjectWithTag ("Player");
	}

		// Update is called once per frame
		void Update ()
	{
		// GetButtonDown is true only on the frame the button is pressed.
		pausePress = CF2Input.GetButtonDown ("Pause");
		// Searched every frame; FindGameObjectsWithTag returns only active objects, so an enemy
		// drops from the count once it is destroyed, disabled or untagged.
		enemies = GameObject.FindGameObjectsWithTag ("Enemy");
		print (enemies.Length);
		// For example, two enemies left on level 3 shows "2  / 5".
		remaining_enemy.text = enemies.Length.ToString () + "  / " + totalenemy.ToString ();

		if (lvlfailled && !mybool) {
			Time.timeScale = 0;
			FpsUI.SetActive (false);
			failed.SetActive (true);
			cleared.SetActive (false);
			paused.SetActive (false);
			miniMap.SetActive (false);
			Heath.SetActive (false);
			joystick.SetActive (false);
			mybool=true;
			ADManager.Failed ();

		}
		// clear is set near the end of Update, so this screen appears one frame after the last
		// enemy is gone.
		if (clear && !mybool) {
			checklvl = true;
			FpsUI.SetActive (false);
			cleared.SetActive (true);
			failed.SetActive (false);
			paused.SetActive (false);
			miniMap.SetActive (false);
			Heath.SetActive (false);
			joystick.SetActive (false);
			Time.timeScale = 0;
			mybool = true;
			ADManager.Paused ();

		}
		if (pausePress) {
			Paused ();
		}
		// A win needs zero enemies and some health left; at zero fill this branch is skipped.
		if (enemies.Length<=0 && healthbar.fillAmount>0) {
			clear = true;
			print ("clear");
			// Health fill of at least 0.5 earns 100, anything less earns 50. For example, fill 0.4
			// with 1000 saved stores 1050.
			if (!goldCheck) {
				if (healthbar.fillAmount >= .5f ) {
					coin = 100;
				}
				else{
					coin = 50;
				}
				TotalCoin.text = "" + (coin.ToString ());
				SaveCoins = SaveCoins + coin;
				PlayerPrefs.SetInt ("TotalScore", SaveCoins);
				goldCheck = true;
			}
			// These keys are written on every frame while the level stays cleared; only levels 1
			// to 9 have a key here.
			if (LevelSelectionEscape.LevelNo==1) 
			{
				PlayerPrefs.SetInt ("lv31", 1);


			}
			if (LevelSelectionEscape.LevelNo==2) 
			{
				PlayerPrefs.SetInt ("lv32", 1);


			}
			if (LevelSelectionEscape.LevelNo==3) 
			{
				PlayerPrefs.SetInt ("lv33", 1);

			}
			if (LevelSelectionEscape.LevelNo==4) 
			{
				PlayerPrefs.SetInt ("lv34", 1);

			}
			if (LevelSelectionEscape.LevelNo==5) 
			{
				PlayerPrefs.SetInt ("lv35", 1);

			}
			if (LevelSelectionEscape.LevelNo==6) 
			{
				PlayerPrefs.SetInt ("lv36", 1);

			}
			if (LevelSelectionEscape.LevelNo==7) 
			{
				PlayerPrefs.SetInt ("lv37", 1);

			}
			if (LevelSelectionEscape.LevelNo==8) 
			{
				PlayerPrefs.SetInt ("lv38", 1);

			}
			if (LevelSelectionEscape.LevelNo==9) 
			{
				PlayerPrefs.SetInt ("lv39", 1);

			}

		
		}
	}

	/// <summary>
	/// Loads the level list scene.
	/// </summary>
	public void next()
	{
		ausioSource.GetComponent<AudioSource> ().PlayOneShot (click);
		Application.LoadLevel ("Escape Levels");

	}
	/// <summary>
	/// Undoes Paused: restores time and re-enables the player and the HUD pieces that Paused hid.
	/// </summary>
	public void resume()
	{
		Time.timeScale = 1.0f;

		FpsUI.SetActive (true);
		paused.SetActive (false);
		miniMap.SetActive (true);
		player2.SetActive (true);
		joystick.SetActive (true);
		Heath.SetActive (true);
	}

	/// <summary>
	/// Setting timeScale to 0 stops physics and scaled-time updates; the player object is
	/// deactivated as well.
	/// </summary>
	public void Paused()
	{
		ausioSource.GetComponent<AudioSource> ().PlayOneShot (click);

		pause = false;

		FpsUI.SetActive (false);
		paused.SetActive (true);
		player2.SetActive (false);
		miniMap.SetActive (false);
		Heath.SetActive (false);
		joystick.SetActive (false);
		Time.timeScale = 0;
		ADManager.Paused ();

	}

	/// <summary>
	/// Time scale survives scene loads, so it is set back to 1 before the current scene reloads.
	/// </summary>
	public void restart()
	{
		ausioSource.GetComponent<AudioSource> ().PlayOneShot (click);

		Time.timeScale = 1.0f;

		Application.LoadLevel (Application.loadedLevel);
	}
	public void scene()
	{
		ausioSource.GetComponent<AudioSource> ().PlayOneShot (click);

		Time.timeScale = 1.0f;
		Application.LoadLevel ("Scenes");
	}

	/// <summary>
	/// Loads build index 0; the time-scale reset still runs because the load is not immediate.
	/// </summary>
	public void home()
	{
		ausioSource.GetComponent<AudioSource> ().PlayOneShot (click);
		Application.LoadLevel (0);
		Time.timeScale = 1.0f;

	}

	/// <summary>
	/// Opens the game's store page in an external app or browser.
	/// </summary>
	public void rate()
	{
		ausioSource.GetComponent<AudioSource> ().PlayOneShot (click);
		Application.OpenURL ("https://play.google.com/store/apps/details?id=com.example.app");
	}

}
