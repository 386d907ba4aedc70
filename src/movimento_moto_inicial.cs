/*
 * Moves the object 1.7 units along Z every rendered frame; the step is not scaled by
 * Time.deltaTime, so the speed follows the frame rate.
 */
using UnityEngine;
using System;

[Serializable]
public class movimento_moto_inicial : MonoBehaviour
{
	
	void Start()
	{
		
	}
	
	
	void Update()
	{
        gameObject.transform.position = new Vector3(
			gameObject.transform.position.x,
			gameObject.transform.position.y,
			gameObject.transform.position.z+1.7f);
		
		

    }
	
	public virtual void Main()
	{
		
	}
	
}
