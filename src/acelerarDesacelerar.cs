/*
 * Connects UI controls to the player. acelerar, desacelerar and freiar store "true", "false" or
 * "freiar" under the PlayerPrefs key "acelerando", and the steering methods forward to the
 * movimentoPlayer found after Start.
 */
using UnityEngine;
using System.Collections;

public class acelerarDesacelerar : MonoBehaviour {

	public GameObject jogador;
	
	public movimentoPlayer jogadorCS;
	
	void Start () {
	
		StartCoroutine("assignarJogador");
		
		
	}

	public void acelerar () {
	
		PlayerPrefs.SetString("acelerando", "true");
		
	}
	
	public void desacelerar () {
	
		PlayerPrefs.SetString("acelerando", "false");
		
	}

	public void freiar () {
	
		PlayerPrefs.SetString("acelerando", "freiar");
		
	}
	
	
	public void direita () {
	
		jogadorCS.direita();

		
	}
	

	public void esquerda () {
	
		jogadorCS.esquerda();
		
	}
	
	public void desarpertar () {
	
		jogadorCS.desapertar();
		
	}

	IEnumerator assignarJogador () {
	
		// The lookup runs one second after Start, so jogadorCS keeps its Inspector value until
		// then.
		yield return new WaitForSeconds(1);
		
		jogador = GameObject.Find("jogador(Clone)");
		jogadorCS = (movimentoPlayer)jogador.GetComponent ("movimentoPlayer");
	
	}
}
