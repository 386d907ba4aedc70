/*
 * Moves the object 0.2 units toward negative Z each physics step, tracked in movimentoZ rather
 * than read back from the transform.
 */
using UnityEngine;
using System;

[Serializable]
public class movimentoPlayer2 : MonoBehaviour
{

	public float movimentoZ;
	public float speed;

	void FixedUpdate()

       {


				movimentoZ = movimentoZ - 0.2f;


				transform.position = new Vector3 (transform.position.x, transform.position.y, movimentoZ);
		}


	public virtual void Main()
	{
	
	}

}
