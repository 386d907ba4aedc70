/*
 * Starting one second after Start, lowers tempo by one each second, prints it, writes it to text
 * and logs "game Over" while it is below 90.
 */
using UnityEngine;

public class time : MonoBehaviour {

	public int tempo;
	public GUIText text;


	void Start () 
	{		
		InvokeRepeating ("contadorTempo", 1, 1);		
	}

	public void contadorTempo()
	{
		tempo--;
		print (tempo);
		text.text = tempo.ToString ();

		if (tempo < 90) print ("game Over");
	}
}
