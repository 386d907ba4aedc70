/*
 * Handles a crash when an object tagged "jogador" enters this trigger. It sets PlayerPrefs "bateu"
 * to "true", which camera and camera_fps poll, plays jog's "crash" animation and stops the main
 * camera's audio. jog is found by clone name a second after Start.
 */
using UnityEngine;
using System.Collections;

public class colisao : MonoBehaviour {

	public GameObject jog;

	public AudioClip colisaoAudio;

	public GameObject cameraPrinc;

	public int modeloMoto;

	void  Start () {

		// Start sets modeloMoto to 1 before the coroutine reads it, so the first pair of names is
		// searched unless the field changes during that second.
		modeloMoto = 1;

		StartCoroutine ("inicializar");

		cameraPrinc = GameObject.Find("Main Camera");
	}
	

	void OnTriggerEnter (Collider  other)  {
		
		
		if (other.tag == "jogador") {
			
			PlayerPrefs.SetString("bateu", "true");

			// Stopping every clip first lets "crash" take over, and it plays at twice its normal
			// speed.
			jog.animation.Stop();

			jog.animation["crash"].speed = 2;

			jog.animation.Play("crash");

			cameraPrinc.audio.Stop();

			
			// audio here is this object's own AudioSource, not the camera's.
			audio.PlayOneShot(colisaoAudio);
			
			
		}
		
	}
	
	 IEnumerator  inicializar ()  {
				
				yield return new WaitForSeconds(1);
		
		
					if(modeloMoto == 1)
					{
			
						// The fps name is checked second, so if both clones exist, jog ends up as
						// "jogador_fps(Clone)".
						if(GameObject.Find("jogador(Clone)"))	jog = GameObject.Find("jogador(Clone)");
			
						if(GameObject.Find("jogador_fps(Clone)"))	jog = GameObject.Find("jogador_fps(Clone)");
			
					}
		
		
					if(modeloMoto == 2)
					{
			
						if(GameObject.Find("jogador 2(Clone)"))	jog = GameObject.Find("jogador 2(Clone)");
			
						if(GameObject.Find("jogador2_fps(Clone)"))	jog = GameObject.Find("jogador2_fps(Clone)");
			
					}
		
					if(modeloMoto == 3)
					{
			
						if(GameObject.Find("jogador 3(Clone)"))	jog = GameObject.Find("jogador 3(Clone)");
			
						if(GameObject.Find("jogador3_fps(Clone)"))	jog = GameObject.Find("jogador3_fps(Clone)");
			
					}
		
		
					if(modeloMoto == 4)
					{
			
						if(GameObject.Find("jogador 4(Clone)"))	jog = GameObject.Find("jogador 4(Clone)");
			
						if(GameObject.Find("jogador4_fps(Clone)"))	jog = GameObject.Find("jogador4_fps(Clone)");
			
					}
		
					if(modeloMoto == 5)
					{
			
						if(GameObject.Find("jogador 5(Clone)"))	jog = GameObject.Find("jogador 5(Clone)");
			
						if(GameObject.Find("jogador5_fps(Clone)"))	jog = GameObject.Find("jogador5_fps(Clone)");
			
					}
		
		
					if(modeloMoto == 6)
					{
			
						if(GameObject.Find("jogador 6(Clone)"))	jog = GameObject.Find("jogador 6(Clone)");
			
						if(GameObject.Find("jogador6_fps(Clone)"))	jog = GameObject.Find("jogador6_fps(Clone)");
			
					}
		
		
	}
	

}
