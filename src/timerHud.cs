/*
 * On Start, sets the stored "tempo_corrida" value to 70. After a one-second delay, lowers it by
 * one every second and shows the new value in textTempo.
 */
using UnityEngine;
using UnityEngine.UI;

public class timerHud : MonoBehaviour 
{
	public Text textTempo;
	public int record;
	public int resultado;
	public int unidade;
	public int provisorio;
	public GameObject timesup;
	public AudioClip gameOver;

	public bool acabou;
	
	void Start () 
	{
		PlayerPrefs.SetInt("tempo_corrida", 70);

		InvokeRepeating("tempo",1,1);
	}
	
	public void tempo () 
	{
		PlayerPrefs.SetInt("tempo_corrida", PlayerPrefs.GetInt("tempo_corrida") - 1);

		textTempo.text = PlayerPrefs.GetInt("tempo_corrida").ToString();
	}
}
