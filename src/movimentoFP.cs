/*
 * Drives the player's bike. Each physics step reads "acelerando" from PlayerPrefs and, when the
 * value changes, swaps which coroutine adjusts deslocamento, the distance added to z per step.
 * While "bateu" is "false", it advances z directly and pushes the rigidbody sideways by horizontal
 * times speed. A "speed" trigger starts boost, which raises deslocamento toward
 * deslocamentoMaximoBoost and switches on SpeedEffect.
 */
using System;
using System.Collections;
using Boo.Lang;
using Boo.Lang.Runtime;
using UnityEngine;
using UnityEngine.UI;

[Serializable]
public class movimentoFP : MonoBehaviour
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
    public string acelerarBool;
    public bool boostBool;
    public GameObject Effect;

    public virtual void Start()
    {
        PlayerPrefs.SetString("bateu", "false");
        // Both positions start at 100. movimentar_oponente lowers "posicao_jogador" by one for
        // each opponent passed.
        PlayerPrefs.SetInt("posicao_oponente", 100);
        PlayerPrefs.SetInt("posicao_jogador", 100);
        PlayerPrefs.SetInt("speeds", 0);
        Effect = GameObject.FindWithTag("SpeedEffect");
    }

    public virtual void FixedUpdate()
    {
        // The throttle buttons store "acelerando"; only the coroutine it names drives deslocamento.
        if (PlayerPrefs.GetString("acelerando") != acelerarBool)
        {
            // StopCoroutine by name stops only coroutines started by name, as these three are.
            // boost is started through StartCoroutine_Auto, so it keeps running.
            StopCoroutine("acelerar");
            StopCoroutine("desacelerar");
            StopCoroutine("freiar");
            acelerarBool = PlayerPrefs.GetString("acelerando");
            if (acelerarBool == "true")
                StartCoroutine("acelerar");
            if (acelerarBool == "false")
                StartCoroutine("desacelerar");
            if (acelerarBool == "freiar")
                StartCoroutine("freiar");
        }
        if (PlayerPrefs.GetString("bateu") == "false")
        {
            posAtual = horizontal;
            // z is set directly from the running total, so forward motion bypasses the rigidbody;
            // only the sideways force goes through physics.
            movimentoZ += deslocamento;
            Vector3 posicao = transform.position;
            posicao.z = movimentoZ;
            transform.position = posicao;
            posAtual += horizontal;
            movimento = new Vector3(horizontal, 0, 0);
            rigidbody.AddForce(movimento * speed);
        }
    }

    public virtual void OntriggerEnter(Collider other)
    {
        if (other.tag == "obs")
            animation.Play("crash");
    }

    public virtual IEnumerator pararCorrida()
    {
        yield return new WaitForSeconds(2);
    }

    public virtual IEnumerator acelerar()
    {
        // WaitForSeconds(0.001f) resumes at most once per frame, so this adds about 0.4 per second
        // of game time until deslocamento reaches deslocamentoMaximo.
        while (deslocamento < deslocamentoMaximo)
        {
            yield return new WaitForSeconds(0.001f);
            deslocamento += 0.4f * Time.deltaTime;
        }
    }

    public virtual IEnumerator desacelerar()
    {
        // Lowers deslocamento by a fixed 0.001 per resume, down to 0.3. The loop ends, rather than
        // pauses, when boostBool is true.
        while (deslocamento > 0.3f && !boostBool)
        {
            yield return new WaitForSeconds(0.001f);
            deslocamento -= 0.001f;
        }
    }

    public virtual IEnumerator freiar()
    {
        while (deslocamento > 0.1f)
        {
            yield return new WaitForSeconds(0.001f);
            deslocamento -= 0.2f * Time.deltaTime;
        }
    }

    public virtual IEnumerator boost()
    {
        ((SpeedEffect)Effect.GetComponent(typeof(SpeedEffect))).initializeEffect = true;
        StartCoroutine_Auto(desligarBoost());
        // boostBool is set on every pass, while desligarBoost clears it one second after the boost
        // starts. If deslocamento is already at the boost limit, the loop never runs.
        while (deslocamento < deslocamentoMaximoBoost)
        {
            boostBool = true;
            yield return new WaitForSeconds(0.003f);
            deslocamento = deslocamento + 0.08f * Time.deltaTime;
        }
    }

    public virtual IEnumerator desligarBoost()
    {
        yield return new WaitForSeconds(1);
        boostBool = false;
    }

    public virtual void OnTriggerEnter(Collider other)
    {
        if (other.tag == "speed")
            StartCoroutine_Auto(boost());
        // The engine calls only this handler, so it hands the touch on to the crash one.
        OntriggerEnter(other);
    }

    public virtual void direita()
    {
        // Steps of 0.4 while below 1: from 0 it goes to 0.4, 0.8 and about 1.2, then stops.
        // esquerda mirrors this down to about −1.2.
        if (horizontal < 1)
            horizontal += 0.4f;
    }

    public virtual void esquerda()
    {
        if (horizontal > -1)
            horizontal -= 0.4f;
    }

    public virtual void desapertar()
    {
        horizontal = 0;
    }
}
