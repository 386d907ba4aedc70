/*
 * Activates go two seconds after Start and deactivates it three seconds later, all in one
 * coroutine.
 */
using UnityEngine;
using System.Collections;

public class ativar : MonoBehaviour {


	public GameObject acelerar;
	public GameObject freiar;

	public GameObject go;

	void Start () {

		StartCoroutine ("ligar");
	
	}

	IEnumerator ligar () {
	
		yield return new WaitForSeconds(2);

		go.SetActive(true);


		yield return new WaitForSeconds(3);

		go.SetActive(false);
		
	}

}
