/*
 * Spins the object about its local Z axis at 40 degrees per second, in the negative direction.
 */
using UnityEngine;

public class rotate : MonoBehaviour 
{

	void Start () 
	{

		

	}
	
	void Update () 
	{
		transform.Rotate(Vector3.forward * -40 * Time.deltaTime);
	}

	public virtual void Main()
	{
	
	}
}
