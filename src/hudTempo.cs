/*
 * Shows a race countdown in three digit places, each drawn by ten objects, one per value: the c
 * objects for hundreds, d for tens and u for units. Start hides all thirty, stores 70 under
 * "tempo_corrida" in PlayerPrefs and schedules tempo once a second. Each tempo call lowers the
 * stored time and runs the time-up step once at zero. It then shows a hundreds object and passes
 * the remainder to dezenas, which shows a tens object and passes its own remainder to unidades.
 * Each place hides its ten objects before showing one, so the new digit replaces the old one.
 */
using System;
using Boo.Lang;
using Boo.Lang.Runtime;
using UnityEngine;
using UnityEngine.UI;

[Serializable]
public class hudTempo : MonoBehaviour
{
    public GameObject c0;
    public GameObject c1;
    public GameObject c2;
    public GameObject c3;
    public GameObject c4;
    public GameObject c5;
    public GameObject c6;
    public GameObject c7;
    public GameObject c8;
    public GameObject c9;
    public GameObject d0;
    public GameObject d1;
    public GameObject d2;
    public GameObject d3;
    public GameObject d4;
    public GameObject d5;
    public GameObject d6;
    public GameObject d7;
    public GameObject d8;
    public GameObject d9;
    public GameObject u0;
    public GameObject u1;
    public GameObject u2;
    public GameObject u3;
    public GameObject u4;
    public GameObject u5;
    public GameObject u6;
    public GameObject u7;
    public GameObject u8;
    public GameObject u9;
    public int record;
    /// <summary>
    /// Holds the time read back from PlayerPrefs on each call. The branches for 300 and up
    /// overwrite it with the remainder.
    /// </summary>
    public int resultado;
    public int unidade;
    /// <summary>
    /// Holds the remainder after the hundreds are removed; only the 100–199 and 200–299 branches
    /// use it.
    /// </summary>
    public int provisorio;
    public GameObject timesup;
    public AudioClip gameOver;
    /// <summary>
    /// Set once the time reaches zero, so the time-up sound and panel do not repeat on later calls.
    /// </summary>
    public bool acabou;

    public virtual void Start()
    {
        // All thirty objects start hidden, so no digits show until the first tempo call one second
        // after Start.
        c0.transform.renderer.enabled = false;
        c1.transform.renderer.enabled = false;
        c2.transform.renderer.enabled = false;
        c3.transform.renderer.enabled = false;
        c4.transform.renderer.enabled = false;
        c5.transform.renderer.enabled = false;
        c6.transform.renderer.enabled = false;
        c7.transform.renderer.enabled = false;
        c8.transform.renderer.enabled = false;
        c9.transform.renderer.enabled = false;
        d0.transform.renderer.enabled = false;
        d1.transform.renderer.enabled = false;
        d2.transform.renderer.enabled = false;
        d3.transform.renderer.enabled = false;
        d4.transform.renderer.enabled = false;
        d5.transform.renderer.enabled = false;
        d6.transform.renderer.enabled = false;
        d7.transform.renderer.enabled = false;
        d8.transform.renderer.enabled = false;
        d9.transform.renderer.enabled = false;
        u0.transform.renderer.enabled = false;
        u1.transform.renderer.enabled = false;
        u2.transform.renderer.enabled = false;
        u3.transform.renderer.enabled = false;
        u4.transform.renderer.enabled = false;
        u5.transform.renderer.enabled = false;
        u6.transform.renderer.enabled = false;
        u7.transform.renderer.enabled = false;
        u8.transform.renderer.enabled = false;
        u9.transform.renderer.enabled = false;
        // The count lives in PlayerPrefs rather than in a field, so any script reading
        // "tempo_corrida" sees the same remaining seconds.
        PlayerPrefs.SetInt("tempo_corrida", 70);
        // tempo is first called after one second and then once per second. Nothing in this class
        // cancels it, so the stored time keeps falling below zero.
        InvokeRepeating("tempo", 1, 1);
    }

    public virtual void tempo()
    {
        // The value is read, decremented and written back. The first call turns 70 into 69, so the
        // display first shows 069.
        PlayerPrefs.SetInt("tempo_corrida", PlayerPrefs.GetInt("tempo_corrida") - 1);
        resultado = PlayerPrefs.GetInt("tempo_corrida");
        // acabou guards this branch because resultado stays at or below zero on every later call.
        // Setting "bateu" to "true" stops movimentoFP from advancing the player, since it moves
        // only while the value is "false".
        if (resultado <= 0 && !acabou)
        {
            acabou = true;
            PlayerPrefs.SetString("bateu", "true");
            audio.PlayOneShot(gameOver);
            timesup.gameObject.SetActive(true);
        }
        // At most one range matches a value. At 0 this shows 000. Below zero no range matches, so
        // the display keeps its last state of 000.
        if (resultado >= 0 && resultado <= 99)
        {
            zerarCentenas();
            c0.transform.renderer.enabled = true;
            dezenas(resultado);
        }
        // Example: 157 shows c1 and passes 57 to dezenas, which shows d5 and passes 7 to unidades
        // to show u7.
        if (resultado >= 100 && resultado <= 199)
        {
            zerarCentenas();
            c1.transform.renderer.enabled = true;
            provisorio = resultado - 100;
            dezenas(provisorio);
        }
        if (resultado >= 200 && resultado <= 299)
        {
            zerarCentenas();
            c2.transform.renderer.enabled = true;
            provisorio = resultado - 200;
            dezenas(provisorio);
        }
        // From here on the remainder is written back into resultado. Every test after a given
        // branch starts above its range, so the reduced value of 0–99 cannot enter a second branch
        // in the same call.
        if (resultado >= 300 && resultado <= 399)
        {
            zerarCentenas();
            c3.transform.renderer.enabled = true;
            resultado -= 300;
            dezenas(resultado);
        }
        if (resultado >= 400 && resultado <= 499)
        {
            zerarCentenas();
            c4.transform.renderer.enabled = true;
            resultado -= 400;
            dezenas(resultado);
        }
        if (resultado >= 500 && resultado <= 599)
        {
            zerarCentenas();
            c5.transform.renderer.enabled = true;
            resultado -= 500;
            dezenas(resultado);
        }
        if (resultado >= 600 && resultado <= 699)
        {
            zerarCentenas();
            c6.transform.renderer.enabled = true;
            resultado -= 600;
            dezenas(resultado);
        }
        if (resultado >= 700 && resultado <= 799)
        {
            zerarCentenas();
            c7.transform.renderer.enabled = true;
            resultado -= 700;
            dezenas(resultado);
        }
        if (resultado >= 800 && resultado <= 899)
        {
            zerarCentenas();
            c8.transform.renderer.enabled = true;
            resultado -= 800;
            dezenas(resultado);
        }
        if (resultado >= 900 && resultado <= 999)
        {
            zerarCentenas();
            c9.transform.renderer.enabled = true;
            resultado -= 900;
            dezenas(resultado);
        }
    }

    /// <summary>
    /// Expects a value from 0 to 99. For 47 it shows d4, stores 7 in unidade and hands it to
    /// unidades. A value outside 0–99 matches no branch, and because zerarDezena runs only inside a
    /// branch, the tens place then keeps its old digit.
    /// </summary>
    public virtual void dezenas(int dezena)
    {
        if (dezena >= 0 && dezena <= 9)
        {
            zerarDezena();
            d0.transform.renderer.enabled = true;
            unidade = dezena;
            unidades(unidade);
        }
        if (dezena >= 10 && dezena <= 19)
        {
            zerarDezena();
            d1.transform.renderer.enabled = true;
            unidade = dezena - 10;
            unidades(unidade);
        }
        if (dezena >= 20 && dezena <= 29)
        {
            zerarDezena();
            d2.transform.renderer.enabled = true;
            unidade = dezena - 20;
            unidades(unidade);
        }
        if (dezena >= 30 && dezena <= 39)
        {
            zerarDezena();
            d3.transform.renderer.enabled = true;
            unidade = dezena - 30;
            unidades(unidade);
        }
        if (dezena >= 40 && dezena <= 49)
        {
            zerarDezena();
            d4.transform.renderer.enabled = true;
            unidade = dezena - 40;
            unidades(unidade);
        }
        if (dezena >= 50 && dezena <= 59)
        {
            zerarDezena();
            d5.transform.renderer.enabled = true;
            unidade = dezena - 50;
            unidades(unidade);
        }
        if (dezena >= 60 && dezena <= 69)
        {
            zerarDezena();
            d6.transform.renderer.enabled = true;
            unidade = dezena - 60;
            unidades(unidade);
        }
        if (dezena >= 70 && dezena <= 79)
        {
            zerarDezena();
            d7.transform.renderer.enabled = true;
            unidade = dezena - 70;
            unidades(unidade);
        }
        if (dezena >= 80 && dezena <= 89)
        {
            zerarDezena();
            d8.transform.renderer.enabled = true;
            unidade = dezena - 80;
            unidades(unidade);
        }
        if (dezena >= 90 && dezena <= 99)
        {
            zerarDezena();
            d9.transform.renderer.enabled = true;
            unidade = dezena - 90;
            unidades(unidade);
        }
    }

    /// <summary>
    /// Shows the single object for a value from 0 to 9. As in dezenas, the units are cleared only
    /// when a value matches, so any other input leaves them unchanged.
    /// </summary>
    public virtual void unidades(int unidad)
    {
        if (unidad == 0)
        {
            zerarUnidade();
            u0.transform.renderer.enabled = true;
        }
        if (unidad == 1)
        {
            zerarUnidade();
            u1.transform.renderer.enabled = true;
        }
        if (unidad == 2)
        {
            zerarUnidade();
            u2.transform.renderer.enabled = true;
        }
        if (unidad == 3)
        {
            zerarUnidade();
            u3.transform.renderer.enabled = true;
        }
        if (unidad == 4)
        {
            zerarUnidade();
            u4.transform.renderer.enabled = true;
        }
        if (unidad == 5)
        {
            zerarUnidade();
            u5.transform.renderer.enabled = true;
        }
        if (unidad == 6)
        {
            zerarUnidade();
            u6.transform.renderer.enabled = true;
        }
        if (unidad == 7)
        {
            zerarUnidade();
            u7.transform.renderer.enabled = true;
        }
        if (unidad == 8)
        {
            zerarUnidade();
            u8.transform.renderer.enabled = true;
        }
        if (unidad == 9)
        {
            zerarUnidade();
            u9.transform.renderer.enabled = true;
        }
    }

    /// <summary>
    /// Hides every tens object, so the one dezenas turns on next is the only tens digit visible.
    /// </summary>
    public virtual void zerarDezena()
    {
        d0.transform.renderer.enabled = false;
        d1.transform.renderer.enabled = false;
        d2.transform.renderer.enabled = false;
        d3.transform.renderer.enabled = false;
        d4.transform.renderer.enabled = false;
        d5.transform.renderer.enabled = false;
        d6.transform.renderer.enabled = false;
        d7.transform.renderer.enabled = false;
        d8.transform.renderer.enabled = false;
        d9.transform.renderer.enabled = false;
    }

    /// <summary>
    /// Hides every units object before unidades shows the new units digit.
    /// </summary>
    public virtual void zerarUnidade()
    {
        u0.transform.renderer.enabled = false;
        u1.transform.renderer.enabled = false;
        u2.transform.renderer.enabled = false;
        u3.transform.renderer.enabled = false;
        u4.transform.renderer.enabled = false;
        u5.transform.renderer.enabled = false;
        u6.transform.renderer.enabled = false;
        u7.transform.renderer.enabled = false;
        u8.transform.renderer.enabled = false;
        u9.transform.renderer.enabled = false;
    }

    /// <summary>
    /// Hides every hundreds object before tempo shows the new hundreds digit.
    /// </summary>
    public virtual void zerarCentenas()
    {
        c0.transform.renderer.enabled = false;
        c1.transform.renderer.enabled = false;
        c2.transform.renderer.enabled = false;
        c3.transform.renderer.enabled = false;
        c4.transform.renderer.enabled = false;
        c5.transform.renderer.enabled = false;
        c6.transform.renderer.enabled = false;
        c7.transform.renderer.enabled = false;
        c8.transform.renderer.enabled = false;
        c9.transform.renderer.enabled = false;
    }
}
