/*
 * Keeps the camera at a fixed offset from "jogador(Clone)" and ends the level after a crash. Start
 * saves the scene name, spawns motoAmarela and uses the camera's start position as the offset.
 * Once PlayerPrefs "bateu" reads "true", terminarfase spawns ads after two seconds and loads
 * "final" one second later.
 */
using UnityEngine;
using System.Collections;

public class camera : MonoBehaviour {

	public GameObject carro;
	
	public Vector3 posicao;
	
	public GameObject pos;
	public GameObject posHarley;

	public GameObject motoAmarela;

	public int modeloMoto;

	public GameObject clicktocontinue;

	public GameObject ads;

	public bool viuPropaganda;

	void Start () {

		// final_cena's "play again" loads the level stored here.
		PlayerPrefs.SetString("faseJogada", Application.loadedLevelName);
	
		clicktocontinue.gameObject.SetActive(false);

		modeloMoto = PlayerPrefs.GetInt("moto");


		Instantiate (motoAmarela, pos.transform.position, pos.transform.rotation);


		posicao = transform.position;
		carro = GameObject.Find("jogador(Clone)");

	
	}

	 public void Update () {

		 transform.position = carro.transform.position + posicao;



		 if(PlayerPrefs.GetString("bateu") =="true" && viuPropaganda == false)
		{

			// Setting this flag makes the coroutine start only once, even though "bateu" stays
			// "true" on later frames.
			viuPropaganda = true;

			StartCoroutine ("terminarfase"); 

		}

	 }


	 public IEnumerator terminarfase(){

		yield return new WaitForSeconds(2);

		Instantiate (ads, transform.position, transform.rotation);

		yield return new WaitForSeconds(1);

		
		Application.LoadLevel("final");

		
		}
		
}
