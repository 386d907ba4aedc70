/*
 * Counts a pickup into PlayerPrefs "rings" on contact with "jogador", hides the renderer and shows
 * it again 2 seconds later.
 */
using UnityEngine;
using System.Collections;

public class ring : MonoBehaviour 
{
	public AudioClip colect;
	public int rings;

	void Start () 
	{
	
	}
	
	void OnTriggerEnter (Collider other)
	{
		if(other.tag=="jogador")
		{

			rings = PlayerPrefs.GetInt("rings");
			rings = rings +1;
			PlayerPrefs.SetInt("rings", rings);
			// Only rendering is turned off, so touching it again during those 2 seconds still
			// counts.
			transform.renderer.enabled = false;
			StartCoroutine(reaparecer());

		}
		
	}
	
	
	IEnumerator reaparecer ()
	{
		audio.PlayOneShot(colect);

		yield return new WaitForSeconds(2);

		transform.renderer.enabled = true;
	}

	public virtual void Main()
	{
	
	}
}
