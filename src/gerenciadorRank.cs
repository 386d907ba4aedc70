using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Shows the player's race position. movimentar_oponente lowers "posicao_jogador" on each overtake
/// and then calls atualizarRank, which shows it as final_cena does ("N*").
/// </summary>
public class gerenciadorRank : MonoBehaviour {

	public Text rankText;

	public void atualizarRank () {
	
		rankText.text = PlayerPrefs.GetInt("posicao_jogador").ToString() + "*";
		
	}
}
