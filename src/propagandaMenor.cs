/*
 * Alternates prop1 and prop2 every 4 seconds for ten steps, prop1 on even steps, so the cycle
 * stops after 40 seconds with prop2 showing; baixarGame opens a market URI.
 */
using UnityEngine;
using System.Collections;

public class propagandaMenor : MonoBehaviour 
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

			yield return new WaitForSeconds(4);
		}
	}

	public virtual void Main()
	{
	
	}

	public void baixarGame()
	{

		Application.OpenURL("market://details?id=com.elrevel.swat.shooter");
	}
}
