using UnityEngine;

/// <summary>
/// Sits on final_cena's sceneLoader object and loads the level that its CarregarFase message names.
/// </summary>
public class SceneLoader : MonoBehaviour {

	public void CarregarFase (string nome) {
	
		Application.LoadLevel(nome);
		
	}
}
