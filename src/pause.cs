/*
 * Toggles a pause: pausing spawns the ads prefab, sets Time.timeScale to 0 and shows menuPause,
 * while unpausing hides it and restores a time scale of 1. The other methods play the select clip
 * and load a scene or quit.
 */
using UnityEngine;
using System;

[Serializable]
public class pause : MonoBehaviour
{
	public bool isPaused;
	public GameObject menuPause;
	public GameObject carro;
	public AudioClip select;
	public GameObject ads;


	void Start()
	{

	}
	
	public  void pauseunpause()
	{
		isPaused = !isPaused;
		
		if (isPaused)
		{
			Instantiate(ads, transform.position, transform.rotation);

			// A zero time scale also halts FixedUpdate and WaitForSeconds in other scripts, so
			// movement and timed coroutines freeze.
			Time.timeScale=0;
			audio.PlayOneShot(select,1);
				
			menuPause.gameObject.SetActive(true);
		}
		
		
		else
			
		{
			audio.PlayOneShot(select,1);
			menuPause.gameObject.SetActive(false);
			Time.timeScale=1;
		}		
		
	}	
	
	public void menu ()		
	{
		audio.PlayOneShot(select,1);
		Time.timeScale=1;
		Application.LoadLevel("menu_novo");
		
	}	
	
	public void exitgame ()
	{
		
		audio.PlayOneShot(select,1);
		Application.Quit();
		
	}

	public void continuegame ()
	{

		Application.LoadLevel("final");
		
	}

	public virtual void Main()
	{
	
	}
	
}
