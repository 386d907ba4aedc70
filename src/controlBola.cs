/*
 * Each frame pushes the rigidbody by the input axes times speed; full right and forward with speed
 * 10 adds a force of (10, 0, 10).
 */
using UnityEngine;

public class controlBola : MonoBehaviour {

	public float horizontal;
	
	public float vertical;
	
	public Vector3 movimento;
	
	public int speed;
	
	
	
	void Start () {
		
	
	}
	
	void Update () {
		
		
		horizontal = Input.GetAxis ("Horizontal");
		
		vertical = Input.GetAxis ("Vertical");
		
		movimento = new Vector3(horizontal,0f, vertical);
		
		rigidbody.AddForce(movimento * speed);
		
		
		
	}
	
	
}
