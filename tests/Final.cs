/*
 * Sets the race and payout keys in PlayerPrefs, builds the final screen and checks what it shows
 * and stores. It checks the texts it writes, the cash and record it saves, and the levels its
 * buttons load. FinalScreen runs one frame so the screen has read the keys before any check.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>The final screen after a race.</summary>
public class Final : Cena
{
	static final_cena FinalScreen()
	{
		var final = Add<final_cena>("final", typeof(AudioSource));
		(final.rank, final.score, final.bestScore) = (Add<Text>(), Add<Text>(), Add<Text>());
		final.telaLoading = Obj("telaLoading");
		final.telaLoading.SetActive(false);
		final.motoSom = new AudioClip();
		final.sceneLoader = Obj("sceneLoader", typeof(SceneLoader));
		PlayerLoop.Frame();
		return final;
	}

	[Fact]
	public void FinalCena_PaysTheRankAndLoadsTheRaceAgainOrTheMenu()
	{
		// The race is played in "fase3" so that chamarFases can later load it back.
		Application.LoadLevel("fase3");
		PlayerLoop.Frame();
		var camera = Add<camera>();
		camera.motoAmarela = PlayerLoop.Prefab("jogador");
		camera.pos = Obj("pos");
		camera.clicktocontinue = Obj("clicktocontinue");
		camera.ads = PlayerLoop.Prefab("ads");
		PlayerLoop.Frame();
		PlayerPrefs.SetString("bateu", "true");
		Run(3.1f);
		Assert.Equal("final", Application.loadedLevelName);
		PlayerPrefs.SetInt("posicao_jogador", 3);
		PlayerPrefs.SetInt("speeds", 500);
		PlayerPrefs.SetInt("cash", 1000);
		PlayerPrefs.SetInt("record", 20000);
		var final = FinalScreen();
		Assert.Equal("3*", final.rank.text);
		// Rank 3 with 500 speeds pays 10200, which is added to the cash of 1000 for a total of
		// 11200. The stored record of 20000 is higher and stays.
		Assert.Equal("$ 10200", final.score.text);
		Assert.Equal(11200, PlayerPrefs.GetInt("cash"));
		Assert.Equal("Best Score: 20000", final.bestScore.text);
		final.prop1();
		Assert.Equal("market://details?id=com.example.promoapp", Application.openedURL);
		final.chamarFases();
		Assert.True(final.telaLoading.activeSelf);
		Assert.Same(final.motoSom, final.audio.lastClip);
		// The race level loads between 0.8 and 1 s after the button.
		Run(0.8f);
		Assert.Equal("final", Application.loadedLevelName);
		Run(0.2f);
		Assert.Equal("fase3", Application.loadedLevelName);
		FinalScreen().chamarMenu();
		Run(1);
		Assert.Equal("menu_novo", Application.loadedLevelName);
	}

	[Theory]
	[InlineData("moto4", 15300)]
	[InlineData("moto5", 20400)]
	[InlineData("moto1", 10200)]
	public void FinalCena_PaysMoreForMoto4AndMoto5AndKeepsAHigherBest(string moto, int payout)
	{
		// moto4 pays 1.5 times and moto5 twice the 10200 that moto1 gets. Each payout is stored as
		// record and shown as best score.
		PlayerPrefs.SetString("usar", moto);
		PlayerPrefs.SetInt("posicao_jogador", 3);
		PlayerPrefs.SetInt("speeds", 500);
		var final = FinalScreen();
		Assert.Equal("$ " + payout, final.score.text);
		Assert.Equal(payout, PlayerPrefs.GetInt("record"));
		Assert.Equal("Best Score: " + payout, final.bestScore.text);
	}
}
