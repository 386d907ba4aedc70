using UnityEngine;

/// <summary>
/// Keeps the camera at offset posicao from carro. Both must be set in the inspector.
/// </summary>
public class cameraMenu : MonoBehaviour {

	public GameObject carro;
	
	public Vector3 posicao;


	
	void Start () {
	
		

	
	}
	
	// Update is called once per frame
	void Update () {
	
		transform.position = carro.transform.position + posicao;
	
	}
}
