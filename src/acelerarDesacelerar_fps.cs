/*
 * Does the same as acelerarDesacelerar but steers a movimentoFP. The speed methods write
 * "acelerando" into PlayerPrefs, and the steering methods call the component found on
 * "jogador_fps(Clone)".
 */
using UnityEngine;
using System.Collections;

public class acelerarDesacelerar_fps : MonoBehaviour {

	public GameObject jogador;
	
	public movimentoFP jogadorCS;
	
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
	
		// The Find happens a second after Start, so jogadorCS keeps its Inspector value until
		// then.
		yield return new WaitForSeconds(1);
		
		jogador = GameObject.Find("jogador_fps(Clone)");
		jogadorCS = (movimentoFP)jogador.GetComponent ("movimentoFP");
	
	}
}
