/*
 * Freezes time at start; disableSplash hides the splash UI, resumes time and starts the music.
 */
using UnityEngine;

public class Splash : MonoBehaviour
{
	public GameObject ui;

	public AudioSource bgm;

	// Use this for initialization
	void Start ()
	{
		Time.timeScale = 0;

	}
	
	public void disableSplash(){
		ui.SetActive(false);
		Time.timeScale = 1;
		bgm.Play();
	}
}
