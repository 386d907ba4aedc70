using UnityEngine;
using System.Collections;

/// <summary>
/// The boost effect on the object tagged "SpeedEffect". movimentoPlayer and movimentoFP set
/// initializeEffect when a boost starts; the effect then shows for half a second, hides again and
/// clears the flag.
/// </summary>
public class SpeedEffect : MonoBehaviour {

	public bool initializeEffect;

	void Start () {
	
		renderer.enabled = false;
		
	}
	
	void Update () {
	
		if(initializeEffect && !renderer.enabled)
			StartCoroutine(mostrar());
		
	}

	IEnumerator mostrar () {
	
		renderer.enabled = true;

		yield return new WaitForSeconds(0.5f);

		renderer.enabled = false;
		initializeEffect = false;
	
	}
}
