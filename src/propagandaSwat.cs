/*
 * Holds only baixarGame, which opens a market URI; Start does nothing.
 */
using UnityEngine;

public class propagandaSwat : MonoBehaviour 
{



	void Start () 
	{
	
	}
	
	public void baixarGame()
	{
		
		Application.OpenURL("market://details?id=com.elrevel.swat.shooter");
	}

	public virtual void Main()
	{
	
	}

}
