/*
 * Builds the end-of-race screen from values that other scripts left in PlayerPrefs. It shows the
 * finishing position, turns position and "speeds" into a cash reward scaled by the selected bike,
 * adds that reward to the saved cash and keeps the best reward as "record". chamarFases and
 * chamarMenu both show the loading screen, play a sound and wait 0.9 seconds. They then ask
 * sceneLoader to load either the last stage played or the menu.
 */
using System;
using System.Collections;
using Boo.Lang;
using Boo.Lang.Runtime;
using UnityEngine;
using UnityEngine.UI;

[Serializable]
public class final_cena : MonoBehaviour
{
    public GameObject telaLoading;
    public AudioClip motoSom;
    public GameObject sceneLoader;
    public Text rank;
    public Text score;
    public Text bestScore;
    public int calcular;
    public string modeloMoto;

    public virtual void Start()
    {
        modeloMoto = PlayerPrefs.GetString("usar");
        // Resets the crash flag that hudTempo sets when time runs out and that movimentoFP checks
        // before moving.
        PlayerPrefs.SetString("bateu", "false");
        rank.text = PlayerPrefs.GetInt("posicao_jogador").ToString() + "*";
        calcular = PlayerPrefs.GetInt("posicao_jogador");
        // Example: position 3 with 250 "speeds" gives (100 − 3) × 100 + 250 = 9950. "moto4" makes
        // it 14925 after the int cast, and "moto5" makes it 19900.
        calcular = 100 - calcular;
        calcular *= 100;
        calcular = PlayerPrefs.GetInt("speeds") + calcular;
        if (modeloMoto == "moto4")
            calcular = (int)(calcular * 1.5f);
        if (modeloMoto == "moto5")
            calcular *= 2;
        score.text = "$ " + calcular.ToString();
        // Every run of Start adds the reward to "cash" again.
        PlayerPrefs.SetInt("cash", PlayerPrefs.GetInt("cash") + calcular);
        calcularBest(calcular);
    }

    public virtual void chamarFases()
    {
        StartCoroutine_Auto(fases());
    }

    public virtual void chamarMenu()
    {
        StartCoroutine_Auto(menus());
    }

    public virtual IEnumerator fases()
    {
        telaLoading.SetActive(true);
        audio.PlayOneShot(motoSom);
        yield return new WaitForSeconds(0.9f);
        carregarFase(PlayerPrefs.GetString("faseJogada"));
    }

    public virtual void carregarFase(string nome)
    {
        // With DontRequireReceiver, nothing happens and no error is raised if no component on
        // sceneLoader has a CarregarFase method.
        sceneLoader.SendMessage("CarregarFase", nome, SendMessageOptions.DontRequireReceiver);
    }

    public virtual IEnumerator menus()
    {
        telaLoading.SetActive(true);
        audio.PlayOneShot(motoSom);
        yield return new WaitForSeconds(0.9f);
        carregarFase("menu_novo");
    }

    public virtual void prop1()
    {
        Application.OpenURL("market://details?id=com.example.promoapp");
    }

    public virtual void prop2()
    {
        Application.OpenURL("market://details?id=com.example.promoapp");
    }

    public virtual void calcularBest(int pontosBest)
    {
        // The comparison is strict, so a score equal to the record leaves the record unchanged.
        if (pontosBest > PlayerPrefs.GetInt("record"))
        {
            PlayerPrefs.SetInt("record", pontosBest);
        }
        bestScore.text = "Best Score: " + PlayerPrefs.GetInt("record").ToString();
    }
}
