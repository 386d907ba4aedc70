/*
 * A stored "ads" of 1 spawns the ads prefab and resets the value to 0, while any other value is
 * incremented. Starting from 0, every second start spawns the prefab.
 */
using UnityEngine;

public class controleAds : MonoBehaviour {

	public int controle;
	public GameObject ads;

	void Start () {

		if(	PlayerPrefs.GetInt("ads")==1)
		{

			Instantiate (ads, transform.position, transform.rotation);

			PlayerPrefs.SetInt("ads",0);

		}else
		{
			controle= PlayerPrefs.GetInt("ads");
			controle++;
			PlayerPrefs.SetInt("ads",controle);
		}

		print (PlayerPrefs.GetInt("ads"));
	
	}
	

}
