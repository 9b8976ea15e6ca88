using UnityEngine;
using System.Collections;

public class LevelSelectionAttack : MonoBehaviour {

	public GameObject loading;
	public GameObject Instruction;
	
	public static int LevelNo;
	
	public GameObject l2,l3,l4,l5,l6,l7,l8,l9,l10;
	
	
	public GameObject Text1,Text2,Text3,Text4,Text5,Text6,Text7,Text8,Text9,Text10;

	
	public AudioClip click;
	GameObject ausioSource;

	// Use this for initialization
	void Start () {

		Time.timeScale = 1.0f;
		LevelNo = 0;

		ADManager.ShowBanner(1);
		ausioSource = GameObject.Find ("Click");

	}
	
	// Update is called once per frame
	void Update () {

		#if UNITY_ANDROID
		//for Escape Button
		if(Input.GetKey(KeyCode.Escape))
		{
			ausioSource.GetComponent<AudioSource>().PlayOneShot(click);
			Application.LoadLevel("Selct-Scen");
			ADManager.BackPress();
		}
		#endif

		if(PlayerPrefs.GetInt("lv21") == 1)
		{
			l2.SetActive(false);
		}
		if(PlayerPrefs.GetInt("lv22") == 1)
		{
			l3.SetActive(false);
		}
		if(PlayerPrefs.GetInt("lv23") == 1)
		{
			l4.SetActive(false);
		}
		if(PlayerPrefs.GetInt("lv24") == 1)
		{
			l5.SetActive(false);
		}
		if(PlayerPrefs.GetInt("lv25") == 1)
		{
			l6.SetActive(false);
		}
		if(PlayerPrefs.GetInt("lv26") == 1)
		{
			l7.SetActive(false);
		}
		if(PlayerPrefs.GetInt("lv27") == 1)
		{
			l8.SetActive(false);
		}
		if(PlayerPrefs.GetInt("lv28") == 1)
		{
			l9.SetActive(false);
		}
		if(PlayerPrefs.GetInt("lv29") == 1)
		{
			l10.SetActive(false);
		}
	}
	
	public void lv1(){
		ausioSource.GetComponent<AudioSource>().PlayOneShot(click);
		Instruction.SetActive(true);
		Text1.SetActive(true);
		LevelNo = 1;
		
	}
	public void lv2(){
		ausioSource.GetComponent<AudioSource>().PlayOneShot(click);
		Instruction.SetActive(true);
		Text2.SetActive(true);
		LevelNo = 2;
		
	}
	public void lv3(){
		ausioSource.GetComponent<AudioSource>().PlayOneShot(click);
		Instruction.SetActive(true);
		Text3.SetActive(true);
		LevelNo = 3;
		
	}
	public void lv4(){
		ausioSource.GetComponent<AudioSource>().PlayOneShot(click);
		Instruction.SetActive(true);
		Text4.SetActive(true);
		LevelNo = 4;
		
	}
	public void lv5(){
		ausioSource.GetComponent<AudioSource>().PlayOneShot(click);
		Instruction.SetActive(true);
		Text5.SetActive(true);
		LevelNo = 5;
		
	}

	public void lv6(){
		ausioSource.GetComponent<AudioSource>().PlayOneShot(click);
		Instruction.SetActive(true);
		Text6.SetActive(true);
		LevelNo = 6;
		
	}
	public void lv7(){
		ausioSource.GetComponent<AudioSource>().PlayOneShot(click);
		Instruction.SetActive(true);
		Text7.SetActive(true);
		LevelNo = 7;
		
	}
	public void lv8(){
		ausioSource.GetComponent<AudioSource>().PlayOneShot(click);
		Instruction.SetActive(true);
		Text8.SetActive(true);
		LevelNo = 8;
		
	}
	public void lv9(){
		ausioSource.GetComponent<AudioSource>().PlayOneShot(click);
		Instruction.SetActive(true);
		Text9.SetActive(true);
		LevelNo = 9;
		
	}
	public void lv10(){
		ausioSource.GetComponent<AudioSource>().PlayOneShot(click);
		Instruction.SetActive(true);
		Text10.SetActive(true);
		LevelNo = 10;
		
	}
	
	public void back(){
		ausioSource.GetComponent<AudioSource>().PlayOneShot(click);
		Application.LoadLevel("Selct-Scen");
		ADManager.BackPress();
	}
	
	public void Ok(){
		ausioSource.GetComponent<AudioSource>().PlayOneShot(click);
		StartCoroutine("gameplay");
		loading.SetActive(true);
		Instruction.SetActive(false);
	}
	
	IEnumerator gameplay()
	{
		yield return new WaitForSeconds(2.0f);
		ADManager.ShowInterstitial();
		yield return new WaitForSeconds(5.0f);
		Application.LoadLevel("AttackingGamPlay");
		
	}
}
