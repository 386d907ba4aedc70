/*
 * Drives the player forward along Z each physics step by deslocamento and pushes it sideways with
 * a force scaled from horizontal, which direita, esquerda and desapertar change. deslocamento is
 * changed only by coroutines: FixedUpdate compares the PlayerPrefs string "acelerando" with its
 * cached copy and, when they differ, restarts acelerar, desacelerar or freiar to match. Movement
 * runs only while the PlayerPrefs key "bateu" is "false", which Start sets along with the other
 * shared keys. Entering a "speed"-tagged trigger starts boost, which raises deslocamento further
 * and, through boostBool, ends a running desacelerar.
 */
using UnityEngine;
using System;
using System.Collections;

[Serializable]
public class movimentoPlayer : MonoBehaviour
{

	public float movimentoZ;
	public Vector3 movimento;
	public float horizontal;
	public float vertical;
	public float speed;
	public float deslocamento;
	public float deslocamentoMaximo;
	public float deslocamentoMaximoBoost;
	public bool empinando;
	public float posAtual;

	public GameObject acelerando;
	public AudioClip freiando;
	public AudioClip boostSound;
	public GameObject moto;

	public string acelerarBool;

	public bool boostBool;

	public GameObject Effect;

	public string direcao;

	void Start()
	{
		PlayerPrefs.SetString("bateu", "false");

		PlayerPrefs.SetInt("posicao_oponente", 100);
		PlayerPrefs.SetInt("posicao_jogador", 100);
		PlayerPrefs.SetInt("speeds",0);
		// boost reads a SpeedEffect component from this object, so the scene needs an object
		// tagged "SpeedEffect" that carries one.
		Effect = GameObject.FindWithTag("SpeedEffect");
		// The race starts accelerating; started by name so that the throttle buttons can stop it.
		acelerarBool = "true";
		PlayerPrefs.SetString("acelerando", acelerarBool);
		StartCoroutine("acelerar");

	}

	void FixedUpdate()
	{
		// The throttle buttons store "acelerando"; only the coroutine it names drives deslocamento.
		if(PlayerPrefs.GetString("acelerando") != acelerarBool)
		{
			// Stopping by name affects only coroutines started by name, so a running boost keeps
			// going.
			StopCoroutine("acelerar");
			StopCoroutine("desacelerar");
			StopCoroutine("freiar");
			acelerarBool = PlayerPrefs.GetString("acelerando");
			if(acelerarBool == "true") StartCoroutine("acelerar");
			if(acelerarBool == "false") StartCoroutine("desacelerar");
			if(acelerarBool == "freiar") StartCoroutine("freiar");
		}

		if(PlayerPrefs.GetString("bateu") == "false")
		{
			posAtual = horizontal;
		
				movimentoZ = movimentoZ + deslocamento;
		
			transform.position = new Vector3 (transform.position.x, transform.position.y, movimentoZ);
		
			// posAtual ends as twice horizontal, which is below horizontal only when horizontal is
			// negative; e.g. -0.4 gives -0.8, and since -0.4 < -0.15 the left lean plays.
			posAtual = posAtual + horizontal;
			
			if(posAtual < horizontal)
			{
				if(horizontal < -0.15f)
				{
					animation["left"].speed = 1.5f;
					animation.Play("left");
				}
			
			}
			
			if(posAtual > horizontal)
			{
				if(horizontal > 0.15f)
				{
					animation["rigth"].speed = 1.5f;
					animation.Play("rigth");
					
				}
			}
		
		
			
			
			movimento = new Vector3(horizontal, 0.0f, 0.0f);
			
			rigidbody.AddForce(movimento*speed);
		}

	}


	
	public void direita() 
	{
		// From 0, presses give 0.4, 0.8 and then 1.2, after which this check blocks further steps;
		// esquerda mirrors this down to -1.2.
		if(horizontal < 1)
		horizontal = horizontal + 0.4f;
	}	
	
	
	public void esquerda() 
	{
		if(horizontal > -1)
		horizontal = horizontal - 0.4f;
	}	

	
	public void desapertar ()
	{
		print("desapertei");
		horizontal = 0;
	}

	IEnumerator acelerar()
	{


		// The 0.006 s wait resumes about once per frame, so deslocamento grows by about 0.04 per
		// second and can pass deslocamentoMaximo by one step.
		while(deslocamento < deslocamentoMaximo)
		{

		//	Primeiro movimento de aumento da velocidade
			yield return new WaitForSeconds(0.006f);
			
			deslocamento = deslocamento + 0.04f*Time.deltaTime;
			

		}

	
	}

	IEnumerator desacelerar()
	{
		
		// The step below is fixed, not scaled by time, so the drop rate follows the frame rate;
		// the loop ends at 0.7 or once boostBool is true.
		while(deslocamento > 0.7f && !boostBool)
		{
			//Desaceleração por conta do tempo
			yield return new WaitForSeconds(0.001f);
		 
			deslocamento = deslocamento - 0.001f;
		}

	}

	IEnumerator freiar()
	{

		while(deslocamento > 0.6f)
		{

		//Desaceleração acentuada
			yield return new WaitForSeconds(0.001f);
			
			deslocamento = deslocamento - 0.5f*Time.deltaTime;
			
		}
		
	}

	IEnumerator pararCorrida()
	{

		yield return new WaitForSeconds(4);

		
	}

	IEnumerator boost()
	{


		((SpeedEffect)Effect.GetComponent(typeof(SpeedEffect))).initializeEffect = true;
		
		StartCoroutine(desligarBoost());
		

		// Adds to deslocamento alongside any running acelerar; boostBool is set only inside the
		// loop, so if deslocamento already reached deslocamentoMaximoBoost it is not set.
		while(deslocamento < deslocamentoMaximoBoost)
		{
			boostBool = true;
			//Primeiro movimento de aumento da velocidade
			yield return new WaitForSeconds(0.003f);

			deslocamento = deslocamento + 0.08f*Time.deltaTime;
			
		}

	}

	IEnumerator desligarBoost()
	{

		yield return new WaitForSeconds(1);
		boostBool = false;

		
	}

	void OnTriggerEnter (Collider other)
	{
		if(other.tag == "speed")
		{
			StartCoroutine(boost());
		}
	}

	public virtual void Main()
	{
	
	}
	
}
