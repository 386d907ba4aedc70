/*
 * Loads the scene "menu_novo" as soon as this object starts.
 */
using UnityEngine;

public class carraegarEscolha : MonoBehaviour {

	void Start () {
	
		Application.LoadLevel ("menu_novo");
	
	}
	

}
