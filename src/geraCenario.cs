/*
 * A terrain chunk that spawns terreno2 at posGer's position and rotation on the player's first
 * entry into its trigger, and destroys itself on the next entry.
 */
using System;
using Boo.Lang;
using Boo.Lang.Runtime;
using UnityEngine;
using UnityEngine.UI;

[Serializable]
public class geraCenario : MonoBehaviour
{
    public GameObject terreno2;
    public GameObject posGer;
    public bool podeDestruir;

    public virtual void Start()
    {
    }

    public virtual void OnTriggerEnter(Collider other)
    {
        // The destroy test comes before the spawn test. In the reverse order, the flag set by
        // spawning would destroy the chunk in the same call.
        if (other.tag == "jogador" && podeDestruir)
            UnityEngine.Object.Destroy(gameObject);
        if (other.tag == "jogador" && !podeDestruir)
        {
            UnityEngine.Object.Instantiate(terreno2, posGer.transform.position, posGer.transform.rotation);
            podeDestruir = true;
        }
    }

    public virtual void destruirCen()
    {
        UnityEngine.Object.Destroy(gameObject);
    }
}
