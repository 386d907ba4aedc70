/*
 * A terrain chunk that picks one of three follow-on prefabs at Start. When the player enters its
 * trigger, it spawns that prefab at posGer and destroys itself six seconds later.
 */
using System;
using System.Collections;
using Boo.Lang;
using Boo.Lang.Runtime;
using UnityEngine;
using UnityEngine.UI;

[Serializable]
public class geraCenarioFinal : MonoBehaviour
{
    public GameObject terreno2;
    public GameObject terreno3;
    public GameObject terreno4;
    public GameObject posGer;
    public int escolhaFase;

    public virtual void Start()
    {
        // The int overload of Random.Range excludes 31, so values run from 1 to 30: 1–10 picks
        // terreno2, 11–21 picks terreno3 and 22–30 picks terreno4.
        escolhaFase = UnityEngine.Random.Range(1, 31);
    }

    public virtual void OnTriggerEnter(Collider other)
    {
        if (other.tag == "jogador")
        {
            if (escolhaFase <= 10)
                UnityEngine.Object.Instantiate(terreno2, posGer.transform.position, posGer.transform.rotation);
            if (escolhaFase >= 11 && escolhaFase <= 21)
                UnityEngine.Object.Instantiate(terreno3, posGer.transform.position, posGer.transform.rotation);
            if (escolhaFase >= 22 && escolhaFase <= 31)
                UnityEngine.Object.Instantiate(terreno4, posGer.transform.position, posGer.transform.rotation);
            // The coroutine delays destruction, so this chunk stays in place while the new one
            // appears.
            StartCoroutine_Auto(destruirCen());
        }
    }

    public virtual IEnumerator destruirCen()
    {
        yield return new WaitForSeconds(6);
        UnityEngine.Object.Destroy(gameObject);
    }
}
