/*
 * On contact with an object tagged "jogador", plays that object's "empinar" animation, adds 70 to
 * the PlayerPrefs value "tempo_corrida", plays colect and blinks checkpoint.
 */
using UnityEngine;
using System.Collections;

public class refreshTempo : MonoBehaviour 
{
	public AudioClip colect;
	public GameObject checkpoint;

	void Start () 
	{
	
	}
	
	void OnTriggerEnter (Collider other)
	{
		if(other.tag=="jogador")
		{
			other.animation.Play("empinar");
			PlayerPrefs.SetInt("tempo_corrida", PlayerPrefs.GetInt("tempo_corrida")+70);
			// The volume scale comes from an integer key, so only whole values are possible and 0
			// is silent.
			audio.PlayOneShot(colect, PlayerPrefs.GetInt("volume"));
			StartCoroutine(piscarCheck());
			
			
		}
		
	}
	
	IEnumerator piscarCheck ()
	{

		// Even steps show and odd steps hide: ten 0.15 s steps, 1.5 s in all, ending hidden.
		for (int i = 0; i < 10; i++)
		{
			
			if(i % 2 == 0)
				checkpoint.gameObject.SetActive(true);
			
			else
				checkpoint.gameObject.SetActive(false);
			
			yield return new WaitForSeconds(0.15f);
		}

	}

	public virtual void Main()
	{
	
	}

}
