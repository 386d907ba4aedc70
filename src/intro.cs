/*
 * Sends the game to one of three menu scenes, chosen at random once in Start and loaded from
 * Update.
 */
using System;
using Boo.Lang;
using Boo.Lang.Runtime;
using UnityEngine;
using UnityEngine.UI;

[Serializable]
public class intro : MonoBehaviour
{
    public int escolhaFase;

    public virtual void Start()
    {
        // The int overload of Range excludes 150: 1–50 loads menu1, 51–100 loads menu2 and 101–149
        // loads menu3.
        escolhaFase = UnityEngine.Random.Range(1, 150);
    }

    public virtual void Update()
    {
        if (escolhaFase <= 50)
            Application.LoadLevel("menu1");
        if (escolhaFase >= 51 && escolhaFase <= 100)
            Application.LoadLevel("menu2");
        if (escolhaFase >= 101 && escolhaFase <= 150)
            Application.LoadLevel("menu3");
    }
}
