/*
 * Resets PlayerPrefs "rings" to 0 on start and writes its current value into qtd every physics
 * step.
 */
using UnityEngine;
using UnityEngine.UI;

public class scoreHud : MonoBehaviour 
{


	public int record;
	
	public int resultado;
	public int unidade;
	public int provisorio;
	
	public Text qtd;
	

	
	void Start () 
	{

		
		PlayerPrefs.SetInt("rings",0);

	}
	void FixedUpdate()
	{

			qtd.text = PlayerPrefs.GetInt("rings").ToString();

	}

	public virtual void Main()
	{
	
	}
}
