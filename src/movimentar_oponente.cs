/*
 * Moves an opponent forward and counts it as overtaken when the player enters its trigger. The
 * player's stored position drops by one, gerenciadorRank refreshes, a sound plays and the opponent
 * is destroyed a second later.
 */
using System;
using System.Collections;
using Boo.Lang;
using Boo.Lang.Runtime;
using UnityEngine;
using UnityEngine.UI;

[Serializable]
public class movimentar_oponente : MonoBehaviour
{
    public GameObject rank;
    public gerenciadorRank rankCS;
    public Text rankText;
    public int indicePos;
    public AudioClip ultrapassou;

    public virtual void Start()
    {
        rank = GameObject.Find("gerenciadorRank");
        // Needs a scene object named gerenciadorRank that carries that component.
        rankCS = (gerenciadorRank)rank.GetComponent("gerenciadorRank");
    }

    public virtual void Update()
    {
        Vector3 posicao = gameObject.transform.position;
        // Moves 0.3 units per frame, not scaled by time. At 60 frames per second that is 18 units
        // a second.
        posicao.z += 0.3f;
        gameObject.transform.position = posicao;
    }

    public virtual IEnumerator OnTriggerEnter(Collider other)
    {
        if (other.tag == "jogador")
        {
            // A lower number means a better place. final_cena pays (100 − position) × 100.
            PlayerPrefs.SetInt("posicao_jogador", PlayerPrefs.GetInt("posicao_jogador") - 1);
            rankCS.atualizarRank();
            audio.PlayOneShot(ultrapassou);
            yield return new WaitForSeconds(1);
            UnityEngine.Object.Destroy(gameObject);
        }
    }
}
