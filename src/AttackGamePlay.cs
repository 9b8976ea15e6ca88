/*
 * Runs one level of the attack mode with the same frame loop as the assault mode, but driven by
 * LevelSelectionAttack.LevelNo, with smaller enemy counts, smaller coin rewards and its own level
 * keys. Awake picks the spawn pose, level root and enemy total. Start resets flags, reads
 * "TotalScore" and arms at most one owned weapon. Update counts tagged enemies, shows the failed
 * or cleared panel once, and saves coins and a level flag. The button handlers pause, resume,
 * reload or leave the scene.
 */
using UnityEngine;
using UnityEngine.UI;
public class AttackGamePlay : MonoBehaviour {

    /// <summary>
    /// Awake turns on only the root matching LevelNo and leaves the other nine as the scene has
    /// them.
    /// </summary>
    public GameObject lv1,
				 lv2,
				 lv3,
				 lv4,
				 lv5,
				 lv6,
				 lv7,
				 lv8,
				 lv9,
				 lv10;
    public GameObject player2;
    public GameObject playerTag;
	public GameObject Heath;
    public Image healthbar;

    public Text remaining_enemy;

    public GameObject cleared, paused, failed, FpsUI, miniMap, joystick;

    /// <summary>
    /// Cleared in Start because a static survives scene reloads. Nothing in this class sets it to
    /// true, so a loss must be raised by other code.
    /// </summary>
    public static bool lvlfailled;

    GameObject[] enemies;

    bool pause, clear, fail;

    /// <summary>
    /// Only shown beside the live count. Clearing is decided by whether any tagged enemy remains,
    /// not by this total.
    /// </summary>
    int totalenemy;

    int counter;
    int pasuecounter;

    public AudioClip click;
    GameObject ausioSource;

    bool onebool;
    bool checklvl;

    /// <summary>
    /// Kept in statics across scenes. SaveCoins is replaced from PlayerPrefs in Start before any
    /// payout is added.
    /// </summary>
    public static int coin;
    public static int SaveCoins;
    public Text TotalCoin;
    bool goldCheck;
    /// <summary>
    /// One latch for both outcomes: once failure or clear has switched the panels, the other branch
    /// never runs in this scene.
    /// </summary>
    bool mybool;
	
	
	
	
	public GameObject M4;
    public GameObject ShootGun;
    public GameObject M5;
    public GameObject Ak47;
    public GameObject Sniper;
    public GameObject pistol;

    WeaponBehavior M41;
    WeaponBehavior ShootGun1;
    WeaponBehavior M51;
    WeaponBehavior Ak471;
    WeaponBehavior Sniper1;
    WeaponBehavior pistol1;
	
	
    // Use this for initialization
     void Awake()
     {

         player2 = GameObject.FindGameObjectWithTag("Player");
         // For each level number, the player is moved, given this object's rotation with only the
         // yaw replaced, and that level root is activated. Any other number changes nothing and
         // leaves totalenemy at 0.
         if (LevelSelectionAttack.LevelNo == 1)
         {
             playerTag.transform.position = new Vector3(167.1f, 8.6f, 37.19f);
             Vector3 temp = transform.rotation.eulerAngles;
             temp.y = 0f;
             playerTag.transform.rotation = Quaternion.Euler(temp);
             lv1.SetActive(true);
             totalenemy = 3;

         }
         if (LevelSelectionAttack.LevelNo == 2)
         {
             playerTag.transform.position = new Vector3(229.88f, 5.4f, -13f);
             Vector3 temp = transform.rotation.eulerAngles;
             temp.y = 0f;
             playerTag.transform.rotation = Quaternion.Euler(temp);
             lv2.SetActive(true);
             totalenemy = 4;

         }
         if (LevelSelectionAttack.LevelNo == 3)
         {
             playerTag.transform.position = new Vector3(245.5f, -4.15f, -61.29f);
             Vector3 temp = transform.rotation.eulerAngles;
             // A negative yaw is valid; -162.32 is the same heading as 197.68.
             temp.y = -162.32f;
             playerTag.transform.rotation = Quaternion.Euler(temp);
             lv3.SetActive(true);
             totalenemy = 5;

         }
         if (LevelSelectionAttack.LevelNo == 4)
         {
             playerTag.transform.position = new Vector3(224.6f, -4.15f, -98f);
             Vector3 temp = transform.rotation.eulerAngles;
             temp.y = -162.32f;
             playerTag.transform.rotation = Quaternion.Euler(temp);
             lv4.SetActive(true);
             totalenemy = 6;

         }
         if (LevelSelectionAttack.LevelNo == 5)
         {
             playerTag.transform.position = new Vector3(250.7f, 5.38f, -91.5f);
             Vector3 temp = transform.rotation.eulerAngles;
             temp.y = -53.1f;
             playerTag.transform.rotation = Quaternion.Euler(temp);
             lv5.SetActive(true);
             totalenemy = 8;

         }
         if (LevelSelectionAttack.LevelNo == 6)
         {
             playerTag.transform.position = new Vector3(226.97f, -4.2f, -108.3f);
             Vector3 temp = transform.rotation.eulerAngles;
             temp.y = -73.9f;
             playerTag.transform.rotation = Quaternion.Euler(temp);
             lv6.SetActive(true);
             totalenemy = 9;

         }
         if (LevelSelectionAttack.LevelNo == 7)
         {
             playerTag.transform.position = new Vector3(226.97f, 5.4f, -212f);
             Vector3 temp = transform.rotation.eulerAngles;
             temp.y = -73.9f;
             playerTag.transform.rotation = Quaternion.Euler(temp);
             lv7.SetActive(true);
             totalenemy = 10;

         }
         if (LevelSelectionAttack.LevelNo == 8)
         {
             playerTag.transform.position = new Vector3(199.3f, -4.2f, -126.5f);
             Vector3 temp = transform.rotation.eulerAngles;
             temp.y = 60f;
             playerTag.transform.rotation = Quaternion.Euler(temp);
             lv8.SetActive(true);
             totalenemy = 11;

         }
         if (LevelSelectionAttack.LevelNo == 9)
         {
             playerTag.transform.position = new Vector3(202.13f, 5.38f, -55.4f);
             Vector3 temp = transform.rotation.eulerAngles;
             temp.y = 102.5f;
             playerTag.transform.rotation = Quaternion.Euler(temp);
             lv9.SetActive(true);
             totalenemy = 12;

         }
         if (LevelSelectionAttack.LevelNo == 10)
         {
             playerTag.transform.position = new Vector3(202.13f, 5.38f, -55.4f);
             Vector3 temp = transform.rotation.eulerAngles;
             temp.y = 102.5f;
             playerTag.transform.rotation = Quaternion.Euler(temp);
             lv10.SetActive(true);
             totalenemy = 13;

         }
     }

	 
	 
    void Start () {


        ADManager.ShowBanner(1);
        goldCheck = false;

        SaveCoins = PlayerPrefs.GetInt("TotalScore");

        onebool = false;
        mybool = false;
        onebool = false;
        checklvl = false;
        lvlfailled = false;
       
        

        ausioSource =   GameObject.Find("Click");

        pause = false;
        clear = false;
        fail = false;

        // Undoes a 0 time scale that a previous pause or end panel may have left, since the
        // setting outlives scene loads.
        Time.timeScale = 1;

        // Five flags are cleared before any owned weapon is re-armed; Ak471 is fetched but its
        // flag is left as is.
        M41 = M4.GetComponent<WeaponBehavior>();
        ShootGun1 = ShootGun.GetComponent<WeaponBehavior>();
        M51 = M5.GetComponent<WeaponBehavior>();
        Ak471 = Ak47.GetComponent<WeaponBehavior>();
        Sniper1 = Sniper.GetComponent<WeaponBehavior>();
        pistol1 = pistol.GetComponent<WeaponBehavior>();

        ShootGun1.haveWeapon = false;
        M51.haveWeapon = false;
        M41.haveWeapon = false;
        Sniper1.haveWeapon = false;
        pistol1.haveWeapon = false;

        // Each weapon needs both its PlayerPrefs key at 1 and CarSelection.Counter on its slot, 2
        // for mp5 through 6 for shotgun. Because Counter has one value, two owned weapons are
        // never armed together.
        if (PlayerPrefs.GetInt("mp5") == 1)
        {
            if (CarSelection.Counter == 2)
            {
                M51 = M5.GetComponent<WeaponBehavior>();
                M51.haveWeapon = true;
            }
        }

        if (PlayerPrefs.GetInt("m4") == 1)
        {
            if (CarSelection.Counter == 3)
            {
                M41 = M4.GetComponent<WeaponBehavior>();
                M41.haveWeapon = true;
            }
        }

        if (PlayerPrefs.GetInt("pistol") == 1)
        {
            if (CarSelection.Counter == 4)
            {
                pistol1 = pistol.GetComponent<WeaponBehavior>();
                pistol1.haveWeapon = true;
            }

        }

        if (PlayerPrefs.GetInt("sniper") == 1)
        {
            if (CarSelection.Counter == 5)
            {
                Sniper1 = Sniper.GetComponent<WeaponBehavior>();
                Sniper1.haveWeapon = true;
            }

        }

        if (PlayerPrefs.GetInt("shotgun") == 1)
        {
            if (CarSelection.Counter == 6)
            {
                ShootGun1 = ShootGun.GetComponent<WeaponBehavior>();
                ShootGun1.haveWeapon = true;
            }

        }

        player2 = GameObject.FindGameObjectWithTag("Player");
    }
    

    // Update is called once per frame
    void Update()
    {
        // A press-frame read; the value is overwritten on every Update call.
        pausePress = ControlFreak2.CF2Input.GetButtonDown("Pause");

        // Only active tagged objects are found, so disabling or destroying an enemy removes it
        // from the count on the next frame.
        enemies = GameObject.FindGameObjectsWithTag("Enemy");

	
        print(enemies.Length);

        // For example, level 1 with 2 enemies left reads "2  / 3".
        remaining_enemy.text = enemies.Length + "  / " + totalenemy;

        // Time.timeScale 0 does not stop Update, so without the mybool check this would re-run,
        // and call ADManager.Failed, every frame.
        if (lvlfailled == true)
        {
            if (mybool == false)
            {
                Time.timeScale = 0;
                FpsUI.SetActive(false);
                failed.SetActive(true);
                cleared.SetActive(false);
                paused.SetActive(false);
                miniMap.SetActive(false);
                Heath.SetActive(false);
                joystick.SetActive(false);
                mybool = true;
                ADManager.Failed();
            }
        }

        // Runs from the frame after the clear test below first sets clear.
        if (clear == true)
        {
            if (mybool == false)
            {
                checklvl = true;

                FpsUI.SetActive(false);
                cleared.SetActive(true);
                failed.SetActive(false);
                paused.SetActive(false);
                miniMap.SetActive(false);
                Heath.SetActive(false);
                joystick.SetActive(false);
                Time.timeScale = 0;

                mybool = true;
                ADManager.Paused();
            }
        }

        if (pausePress)
        {
            Paused();
        }

        // Health must be above 0, so a frame with no enemies and an empty bar is not a clear.
        if (enemies.Length <= 0 && healthbar.fillAmount > 0)
        {
            clear = true;
            print("clear");
            if (goldCheck == false)
            {
                // Half health or more pays 100, otherwise 50. For example, fillAmount 0.5 pays
                // 100; with 400 saved, "TotalScore" becomes 500.
                if (healthbar.fillAmount >= 0.5f)
                {
                    coin = 100;
                }
                else
                {
                    coin = 50;
                }

                TotalCoin.text = "" + coin.ToString();

                SaveCoins = SaveCoins + coin;
                PlayerPrefs.SetInt("TotalScore", SaveCoins);
                goldCheck = true;
            }
            // The key is "lv2" followed by the level number, written again on each cleared frame.
            // Level 10 writes none.
            if (LevelSelectionAttack.LevelNo == 1)
            {
                PlayerPrefs.SetInt("lv21", 1);
            }
            if (LevelSelectionAttack.LevelNo == 2)
            {
                PlayerPrefs.SetInt("lv22", 1);
            }
            if (LevelSelectionAttack.LevelNo == 3)
            {
                PlayerPrefs.SetInt("lv23", 1);
            }
            if (LevelSelectionAttack.LevelNo == 4)
            {
                PlayerPrefs.SetInt("lv24", 1);
            }
            if (LevelSelectionAttack.LevelNo == 5)
            {
                PlayerPrefs.SetInt("lv25", 1);
            }
            if (LevelSelectionAttack.LevelNo == 6)
            {
                PlayerPrefs.SetInt("lv26", 1);
            }
            if (LevelSelectionAttack.LevelNo == 7)
            {
                PlayerPrefs.SetInt("lv27", 1);
            }
            if (LevelSelectionAttack.LevelNo == 8)
            {
                PlayerPrefs.SetInt("lv28", 1);
            }
            if (LevelSelectionAttack.LevelNo == 9)
            {
                PlayerPrefs.SetInt("lv29", 1);
            }
        }
    }
    public void next()
    {
        ausioSource.GetComponent<AudioSource>().PlayOneShot(click);
        Application.LoadLevel("Attacking Levels");
    }

    /// <summary>
    /// Shows the HUD and player again and clears only the pause panel; end panels stay as they are.
    /// </summary>
    public void resume()
    {
        Time.timeScale = 1;
        FpsUI.SetActive(true);
        paused.SetActive(false);
        miniMap.SetActive(true);
		player2.SetActive(true);
		joystick.SetActive(true);
		Heath.SetActive(true);
    }
    /// <summary>
    /// Freezes scaled time and hides the player object, which stops its scripts until resume
    /// reactivates it.
    /// </summary>
    public void Paused()
    {
        ausioSource.GetComponent<AudioSource>().PlayOneShot(click);
        pause = false;
        FpsUI.SetActive(false);
        paused.SetActive(true);
        player2.SetActive(false);
        miniMap.SetActive(false);
        Heath.SetActive(false);
        joystick.SetActive(false);
        Time.timeScale = 0;
        ADManager.Paused();
    }
    public void restart()
    {
        ausioSource.GetComponent<AudioSource>().PlayOneShot(click);
        Time.timeScale = 1;
        // Reloading by index reruns Awake and Start with the same LevelNo, so the level restarts
        // from its spawn.
        Application.LoadLevel(Application.loadedLevel);
    }
    public void scene()
    {
        ausioSource.GetComponent<AudioSource>().PlayOneShot(click);
        Time.timeScale = 1;
        Application.LoadLevel("Scenes");
    }
    public void home()
    {
        ausioSource.GetComponent<AudioSource>().PlayOneShot(click);
        // Time scale is global and survives the scene change, so setting it after the load call
        // still takes effect.
        Application.LoadLevel(0);
        Time.timeScale = 1;
    }
    public void rate()
    {
        ausioSource.GetComponent<AudioSource>().PlayOneShot(click);
		Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.shooter");
    }
    /// <summary>
    /// Public but hidden from the Inspector; Update overwrites it each frame from input.
    /// </summary>
    [HideInInspector]
    public bool pausePress;
    bool ad = true;
	
}
