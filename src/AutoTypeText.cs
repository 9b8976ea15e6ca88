/*
 * Types a UI Text out one letter at a time. OnEnable saves the full text, blanks it and starts a
 * coroutine that appends a letter every letterPause seconds, playing sound when the "Music"
 * PlayerPrefs key is 0. OnDisable puts the full text back. If music is false, the text stays empty
 * while enabled.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;

public class AutoTypeText : MonoBehaviour 
{
	public AudioClip sound;// write an audio clip here.

	private string word;
	
	public float letterPause = 0.05f;

	public bool music = true;

	public void OnEnable()
	{

		word = GetComponent<Text>().text;
		
		GetComponent<Text>().text = "";
		
		StartCoroutine(TypeText());
	}

	public void OnDisable()
	{
		GetComponent<Text>().text = word;
	}	
	IEnumerator TypeText ()
	{

		if (music == true) 
		{
            foreach (char letter in word.ToCharArray())
            {
                gameObject.GetComponent<Text>().text += letter;

                if (PlayerPrefs.GetInt("Music") == 0)
                {
                    if (sound) 
                    {
                        GetComponent<AudioSource>().PlayOneShot(sound);
                    }
                }
                // WaitForSeconds uses scaled time, so typing stalls while Time.timeScale is 0.
                yield return new WaitForSeconds(letterPause);

            }

            
        }
		
    }
}
