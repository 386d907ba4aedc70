/*
 * Sets PlayerPrefs "tempo_corrida" to 70 and lowers it by one each second, starting one second
 * after Start, with no lower bound.
 */
using UnityEngine;

public class cronometro : MonoBehaviour {

	void Start () {

		PlayerPrefs.SetInt("tempo_corrida", 70);


		InvokeRepeating("tempo", 1, 1);	
	
	}
	
	
	public void tempo(){

		PlayerPrefs.SetInt("tempo_corrida",PlayerPrefs.GetInt("tempo_corrida")-1);

		print(PlayerPrefs.GetInt("tempo_corrida"));



	}
}
