/*
 * On contact with an object tagged "jogador", adds 100 to the PlayerPrefs total "speeds" and
 * blinks pontosUI with a sound.
 */
using UnityEngine;
using System.Collections;

public class pontos : MonoBehaviour 
{

	public GameObject pontosUI;
	public AudioClip pontosAudio;

	void OnTriggerEnter (Collider other)
	{

		if(other.tag=="jogador")
		{
			int speeds = PlayerPrefs.GetInt("speeds");
			speeds = speeds + 100;
			PlayerPrefs.SetInt("speeds",speeds);
			StartCoroutine(piscar());
		}
		
	}

	/// <summary>
	/// Three 0.2 s on/off cycles, 1.2 s in all, ending hidden; a second contact meanwhile runs an
	/// overlapping blink.
	/// </summary>
	IEnumerator piscar ()
	{

		audio.PlayOneShot(pontosAudio);

		pontosUI.SetActive(true);
		yield return new WaitForSeconds(0.2f);
		pontosUI.SetActive(false);
		yield return new WaitForSeconds(0.2f);
		pontosUI.SetActive(true);
		yield return new WaitForSeconds(0.2f);
		pontosUI.SetActive(false);
		yield return new WaitForSeconds(0.2f);
		pontosUI.SetActive(true);
		yield return new WaitForSeconds(0.2f);
		pontosUI.SetActive(false);
		yield return new WaitForSeconds(0.2f);
	}

	public virtual void Main()
	{
	
	}
}
