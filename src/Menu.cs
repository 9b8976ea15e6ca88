using UnityEngine;

public class Menu : MonoBehaviour {

	public GameObject buttons,exitPanel;

	public AudioClip click;
	GameObject ausioSource;

	// Use this for initialization
	void Start () {
		
		ausioSource = GameObject.Find ("Click");

		Time.timeScale = 1.0f;

		ADManager.ShowBanner(1);
	}

	// Update is called once per frame
	void Update () {

		#if UNITY_ANDROID
		//for Escape Button
		if(Input.GetKeyDown(KeyCode.Escape))
		{
			ausioSource.GetComponent<AudioSource>().PlayOneShot(click);
			exitPanel.SetActive(true);
			buttons.SetActive(false);
			ADManager.Paused();
		}
		#endif
	}

	public void exited()
	{
		ausioSource.GetComponent<AudioSource>().PlayOneShot(click);
		exitPanel.SetActive(true);
		buttons.SetActive(false);
		ADManager.Paused();
	}
	
	public void yes()
	{
		ausioSource.GetComponent<AudioSource>().PlayOneShot(click);
		Application.Quit();
	}


	public void no()
	{
		ausioSource.GetComponent<AudioSource>().PlayOneShot(click);
		buttons.SetActive(true);
		exitPanel.SetActive(false);
	}


	public void play()
	{
		ausioSource.GetComponent<AudioSource>().PlayOneShot(click);
		Application.LoadLevel("Store-Guns");
	}

	public void more()
	{
		ausioSource.GetComponent<AudioSource>().PlayOneShot(click);
		Application.OpenURL ("https://play.google.com/store/apps/developer?id=Example+Studio");
	}

	public void rate()
	{
		ausioSource.GetComponent<AudioSource>().PlayOneShot(click);
		Application.OpenURL ("https://play.google.com/store/apps/details?id=com.example.combat");
	}
}
