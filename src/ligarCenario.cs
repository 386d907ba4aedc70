/*
 * Moves the scenery object novoCenario to posGera when the player enters this trigger.
 */
using System;
using Boo.Lang;
using Boo.Lang.Runtime;
using UnityEngine;
using UnityEngine.UI;

[Serializable]
public class ligarCenario : MonoBehaviour
{
    public GameObject posGera;
    public GameObject novoCenario;
    public bool podeDestruir;
    public bool podeCriar;

    public ligarCenario()
    {
        podeCriar = true;
    }

    public virtual void Start()
    {
    }

    /// <summary>
    /// The flags alternate on each entry, but every entry ends with a move. When podeDestruir is
    /// set, the first test re-arms podeCriar, and the second test then runs in the same call.
    /// </summary>
    public virtual void OnTriggerEnter(Collider other)
    {
        if (other.tag == "jogador" && podeDestruir)
        {
            podeCriar = true;
            podeDestruir = false;
        }
        if (other.tag == "jogador" && podeCriar)
        {
            podeCriar = false;
            novoCenario.transform.position = posGera.transform.position;
            podeDestruir = true;
        }
    }
}
