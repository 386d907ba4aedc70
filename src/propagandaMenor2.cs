/*
 * Alternates prop1 and prop2 every 4.2 seconds for ten steps, prop1 on even steps, so the cycle
 * stops after 42 seconds leaving prop2 shown; baixarGame opens a market URI.
 */
using UnityEngine;
using System.Collections;

public class propagandaMenor2 : MonoBehaviour 
{
	
	public GameObject prop1;
	public GameObject prop2;
	
	void Start () 
	{
		prop1.gameObject.SetActive(true);
		StartCoroutine(carrosel());
	}
	
	public virtual IEnumerator carrosel() 
	{
		
		for (int i = 0; i < 10; i++)
		{
			
			if(i % 2 == 0)
			{
				
				
				prop1.gameObject.SetActive(true);
				prop2.gameObject.SetActive(false);
				
				
				
			}
			
			else
			{
				prop2.gameObject.SetActive(true);
				prop1.gameObject.SetActive(false);
			}
			
			yield return new WaitForSeconds(4.2f);
		}
	}
	
	public virtual void Main()
	{
		
	}

	public void baixarGame()
	{
		
		Application.OpenURL("market://details?id=com.elrevel.racingcar.driving.simulator");
	}
	
}
