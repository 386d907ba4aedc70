/*
 * Keeps the screen awake and steps through three images once. imagem2 replaces imagem1 at 15
 * seconds, imagem3 takes over at 30, and imagem1 returns at 45, after which the coroutine ends.
 */
using UnityEngine;
using System.Collections;

public class carrossel_loading : MonoBehaviour {

	public GameObject imagem1;
	public GameObject imagem2;
	public GameObject imagem3;

	void Start () {

		Screen.sleepTimeout=SleepTimeout.NeverSleep;

		StartCoroutine("carrosel");
		
	}
	
	IEnumerator carrosel () {
	
		yield return new WaitForSeconds(15);
	
		imagem1.SetActive(false);
		imagem2.SetActive(true);

		yield return new WaitForSeconds(15);

		imagem3.SetActive(true);
		imagem2.SetActive(false);
		
		yield return new WaitForSeconds(15);

		imagem1.SetActive(true);
		imagem3.SetActive(false);
	
	}
}
