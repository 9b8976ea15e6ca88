/*
 * Runs one level of the assault mode. Awake reads LevelSelectionAssult.LevelNo to place the
 * player, switch on that level's root object and set its enemy total. Start resets the per-run
 * flags, loads the saved coin total and arms at most one purchased weapon. Update then polls every
 * frame: it counts "Enemy"-tagged objects, shows the failed panel once the static lvlfailled is
 * raised, and on a clear pays coins once and writes a level flag. The public methods are button
 * handlers; restart, scene and home set Time.timeScale back to 1 because pausing and the end
 * panels leave it at 0.
 */
using UnityEngine;
using UnityEngine.UI;

public class AssultGamePlay : MonoBehaviour 
{
    /// <summary>
    /// Level roots, one per level number. Awake only ever activates the matching one and never
    /// deactivates the rest.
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

    public GameObject cleared, paused, failed,FpsUI,miniMap,joystick;
    /// <summary>
    /// Public and static, so other code can raise a loss without a reference to this component.
    /// Start clears it because a static keeps its value across scene loads.
    /// </summary>
    public static bool lvlfailled;

    GameObject[] enemies;

    bool pause, clear, fail;

    /// <summary>
    /// Used only as the denominator of the counter text. A clear depends on the live tag count
    /// alone.
    /// </summary>
    int totalenemy;

    int counter;
    int pasuecounter;

    public AudioClip click;
    GameObject ausioSource;
    bool onebool;
    bool checklvl;

    /// <summary>
    /// Statics outlive the scene. Start overwrites SaveCoins from the "TotalScore" key, so the
    /// saved value is the one added to.
    /// </summary>
    public static int coin;
    public static int SaveCoins;
    public Text TotalCoin;
    /// <summary>
    /// Limits the award to one payout, because the clear branch in Update runs again on every frame
    /// after the level is cleared.
    /// </summary>
    bool goldCheck;
    /// <summary>
    /// Shared latch for both end panels. Whichever of failure or clear reaches Update first sets
    /// it, and the other branch is skipped for the rest of the scene.
    /// </summary>
    bool mybool;


    // Use this for initialization
     void Awake()
     {

         player2 = GameObject.FindGameObjectWithTag("Player");
         // Each block copies this component's rotation, replaces only the yaw and applies it to
         // the player, so x and z tilt come from this object. A LevelNo outside 1 to 10 matches no
         // block, leaving no level active and totalenemy at 0.
         if (LevelSelectionAssult.LevelNo == 1)
         {
             playerTag.transform.position = new Vector3(192.12f, 6.2f, -1.05f);
             Vector3 temp = transform.rotation.eulerAngles;
             temp.y = 136.6f;
             playerTag.transform.rotation = Quaternion.Euler(temp);
             lv1.SetActive(true);
             totalenemy = 5;
         }
         if (LevelSelectionAssult.LevelNo == 2)
         {
             playerTag.transform.position = new Vector3(231.7f, 0.6f, -45.81f);
             Vector3 temp = transform.rotation.eulerAngles;
             temp.y = 175.1f;
             playerTag.transform.rotation = Quaternion.Euler(temp);
             lv2.SetActive(true);
             totalenemy = 8;
         }
         if (LevelSelectionAssult.LevelNo == 3)
         {
             playerTag.transform.position = new Vector3(90.8f, 16.6f, -142.7f);
             Vector3 temp = transform.rotation.eulerAngles;
             // Yaw wraps, so 496.6 gives the same rotation as 136.6.
             temp.y = 496.6f;
             playerTag.transform.rotation = Quaternion.Euler(temp);
             lv3.SetActive(true);
             totalenemy = 10;
         }
         if (LevelSelectionAssult.LevelNo == 4)
         {
             playerTag.transform.position = new Vector3(206.5f, 6.2f, -27.1f);
             Vector3 temp = transform.rotation.eulerAngles;
             temp.y = -82f;
             playerTag.transform.rotation = Quaternion.Euler(temp);
             lv4.SetActive(true);
             totalenemy = 11;
         }
         if (LevelSelectionAssult.LevelNo == 5)
         {
             playerTag.transform.position = new Vector3(90.8f, 16.6f, -142.7f);
             Vector3 temp = transform.rotation.eulerAngles;
             temp.y = 496.6f;
             playerTag.transform.rotation = Quaternion.Euler(temp);
             lv5.SetActive(true);
             totalenemy = 12;
         }
         if (LevelSelectionAssult.LevelNo == 6)
         {
             playerTag.transform.position = new Vector3(85.9f, 0.8f, -517.9f);
             Vector3 temp = transform.rotation.eulerAngles;
             temp.y = 534.6f;
             playerTag.transform.rotation = Quaternion.Euler(temp);
             lv6.SetActive(true);
             totalenemy = 14;
         }
         if (LevelSelectionAssult.LevelNo == 7)
         {
             playerTag.transform.position = new Vector3(219.6f, 17.6f, -560f);
             Vector3 temp = transform.rotation.eulerAngles;
             temp.y = -6.6f;
             playerTag.transform.rotation = Quaternion.Euler(temp);
             lv7.SetActive(true);
             totalenemy = 16;
         }
         if (LevelSelectionAssult.LevelNo == 8)
         {
             playerTag.transform.position = new Vector3(219.6f, 17.6f, -560f);
             Vector3 temp = transform.rotation.eulerAngles;
             temp.y = -6.6f;
             playerTag.transform.rotation = Quaternion.Euler(temp);
             lv8.SetActive(true);
             totalenemy = 18;
         }
         if (LevelSelectionAssult.LevelNo == 9)
         {
             playerTag.transform.position = new Vector3(156f, 16.8f, -458.2f);
             Vector3 temp = transform.rotation.eulerAngles;
             temp.y = 77.25f;
             playerTag.transform.rotation = Quaternion.Euler(temp);
             lv9.SetActive(true);
             totalenemy = 20;
         }
         if (LevelSelectionAssult.LevelNo == 10)
         {
             playerTag.transform.position = new Vector3(156f, 16.8f, -458.2f);
             Vector3 temp = transform.rotation.eulerAngles;
             temp.y = 77.25f;
             playerTag.transform.rotation = Quaternion.Euler(temp);
             lv10.SetActive(true);
             totalenemy = 25;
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
        
        ausioSource = GameObject.Find("Click");
        
        pause = false;
        clear =false;
        fail = false;
       
        // Restores normal time, because the pause, fail and clear paths freeze it at 0 and the
        // setting persists into a reloaded scene.
        Time.timeScale = 1;

        // Five weapons are disarmed here; the Ak47 component is fetched but its flag is not
        // changed.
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

        // A weapon is armed only when its PlayerPrefs key is 1 and CarSelection.Counter equals its
        // slot (2 for mp5 up to 6 for shotgun). Counter holds one value, so at most one block
        // fires. For example, "sniper" = 1 with Counter = 5 arms only the sniper, and Counter = 1
        // arms none.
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

    void Update()
    {
        pausePress = ControlFreak2.CF2Input.GetButtonDown("Pause");
        
        // Rebuilt every frame. FindGameObjectsWithTag returns only active objects, so the count
        // drops as soon as an enemy is destroyed or deactivated.
        enemies = GameObject.FindGameObjectsWithTag("Enemy");

	  
        print(enemies.Length);

        // For example, 3 enemies left in level 1 shows "3  / 5".
        remaining_enemy.text = enemies.Length + "  / " + totalenemy;

        // Update still runs while Time.timeScale is 0, so the freeze does not stop these branches
        // from firing every frame. mybool is what keeps them one-shot.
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
        // clear is only set at the bottom of Update, so the cleared panel appears one frame after
        // the last enemy goes.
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
       
        // A clear needs both no tagged enemies and a health bar above empty. With fillAmount at 0,
        // nothing is awarded.
        if (enemies.Length <= 0 && healthbar.fillAmount >0)
        {
            clear = true;
            print("clear");
            if (goldCheck == false)
            {
                // For example, fillAmount 0.72 pays 500 and 0.3 pays 300. With 1200 saved, a 500
                // payout writes 1700 to "TotalScore".
                if (healthbar.fillAmount >= 0.5f)
                {
                    coin = 500;
                }
                else
                {
                    coin = 300;
                }

                TotalCoin.text = "" + coin.ToString();

                SaveCoins = SaveCoins + coin;
                PlayerPrefs.SetInt("TotalScore", SaveCoins);
                goldCheck = true;
            }
            // Writes "lv1" followed by the level number, again on every frame while cleared. Level
            // 10 has no block, so it records no key.
            if (LevelSelectionAssult.LevelNo == 1)
            {
                PlayerPrefs.SetInt("lv11", 1);
                print("pak");
            }
            if (LevelSelectionAssult.LevelNo == 2)
            {
                PlayerPrefs.SetInt("lv12", 1);
            }
            if (LevelSelectionAssult.LevelNo == 3)
            {
                PlayerPrefs.SetInt("lv13", 1);
            }
            if (LevelSelectionAssult.LevelNo == 4)
            {
                PlayerPrefs.SetInt("lv14", 1);
            }
            if (LevelSelectionAssult.LevelNo == 5)
            {
                PlayerPrefs.SetInt("lv15", 1);
            }
            if (LevelSelectionAssult.LevelNo == 6)
            {
                PlayerPrefs.SetInt("lv16", 1);
            }
            if (LevelSelectionAssult.LevelNo == 7)
            {
                PlayerPrefs.SetInt("lv17", 1);
            }
            if (LevelSelectionAssult.LevelNo == 8)
            {
                PlayerPrefs.SetInt("lv18", 1);
            }
            if (LevelSelectionAssult.LevelNo == 9)
            {
                PlayerPrefs.SetInt("lv19", 1);
            }
        }
    }
    public void next()
    {
        ausioSource.GetComponent<AudioSource>().PlayOneShot(click);
        Application.LoadLevel("Assult Levels");
    }
   
    /// <summary>
    /// Reverses Paused: it restores the HUD, player and time. It hides only the pause panel, not
    /// the failed or cleared panels.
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
    /// Also reached from Update on a pause press. Deactivating player2 stops its scripts, and a
    /// time scale of 0 halts time-scaled movement and physics.
    /// </summary>
    public void Paused()
    {
        ausioSource.GetComponent<AudioSource>().PlayOneShot(click);
        FpsUI.SetActive(false);
        pause = false;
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
        // Reloads by the current scene index, so Awake and Start run again and rebuild the level
        // from the same LevelNo.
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
        // Time.timeScale is global, so setting it after the load call still carries into the
        // loaded scene.
        Application.LoadLevel(0);
        Time.timeScale = 1;
    }
    public void rate() {
        ausioSource.GetComponent<AudioSource>().PlayOneShot(click);
		Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.shooter");
    }
    [HideInInspector]
    public bool pausePress;
    bool ad = true;
  
}
