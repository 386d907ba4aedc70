/*
 * When a collider tagged "jogador" enters the trigger, a coroutine blinks placa on and off three
 * times in steps of 0.3 seconds and plays alert each time placa turns on. Each entry starts its
 * own coroutine, so entries that overlap blink at the same time.
 */
using UnityEngine;
using System.Collections;

public class sensor : MonoBehaviour {

  public GameObject placa;

  public AudioClip alert;

	void OnTriggerEnter(Collider other) { 
	  if(other.tag == "jogador") StartCoroutine(piscar());
	}	

  IEnumerator piscar() {
    placa.SetActive(true);
    audio.PlayOneShot(alert); 
    yield return new WaitForSeconds(.3F);
    placa.SetActive(false); 
    yield return new WaitForSeconds(.3F);
    placa.SetActive(true); 
    audio.PlayOneShot(alert); 
    yield return new WaitForSeconds(.3F);
    placa.SetActive(false); 
    yield return new WaitForSeconds(.3F);
    placa.SetActive(true);
    audio.PlayOneShot(alert); 
    yield return new WaitForSeconds(.3F);
    placa.SetActive(false); 
    yield return new WaitForSeconds(.3F);
  }

}
