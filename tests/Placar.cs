/*
 * Checks the race clock and the number displays, which read PlayerPrefs keys such as
 * "tempo_corrida", "rings", "cash" and "records". Each display shows its value by enabling one
 * hundreds, one tens and one units digit object. Digits fills the display's digit fields before
 * the first frame, and Shown lists which of them are on.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>The race clock and the score displays.</summary>
public class Placar : Cena
{
	[Fact]
	public void Cronometro_StartsAt70AndDropsASecond()
	{
		Add<cronometro>();
		PlayerLoop.Frame();
		// The first frame sets tempo_corrida to 70. Each whole second takes one off, giving 68 at
		// 2.1 s.
		Assert.Equal(70, PlayerPrefs.GetInt("tempo_corrida"));
		Run(2.1f);
		Assert.Equal(68, PlayerPrefs.GetInt("tempo_corrida"));
	}

	[Fact]
	public void TimerHud_ShowsTheDroppingTimeInAText()
	{
		var hud = Add<timerHud>();
		hud.textTempo = Add<Text>();
		Run(1.1f);
		// timerHud counts down itself, writing 69 to both its text and the key after 1.1 s.
		Assert.Equal("69", hud.textTempo.text);
		Assert.Equal(69, PlayerPrefs.GetInt("tempo_corrida"));
	}

	[Fact]
	public void HudTempo_ShowsTheTimeAsDigitsAndEndsTheRaceOnceAtZero()
	{
		var hud = Add<hudTempo>("hud", typeof(AudioSource));
		Digits(hud);
		hud.timesup = Obj("timesup");
		hud.timesup.SetActive(false);
		hud.gameOver = new AudioClip();
		PlayerLoop.Frame();
		// Nothing is shown on the first frame. After a second, 69 shows as "c0 d6 u9".
		Assert.Equal("", Shown(hud));
		Run(1.1f);
		Assert.Equal("c0 d6 u9", Shown(hud));
		PlayerPrefs.SetInt("tempo_corrida", 1);
		Run(1);
		// Starting from 1, one second reaches 0. Every digit shows zero, "bateu" is set, the
		// game-over clip plays and timesup shows.
		Assert.Equal("c0 d0 u0", Shown(hud));
		Assert.Equal("true", PlayerPrefs.GetString("bateu"));
		Assert.Same(hud.gameOver, hud.audio.lastClip);
		Assert.True(hud.timesup.activeSelf);
		hud.audio.lastClip = null;
		hud.timesup.SetActive(false);
		// Two more seconds at zero repeat none of this.
		Run(2);
		Assert.Null(hud.audio.lastClip);
		Assert.False(hud.timesup.activeSelf);
		Assert.Equal("c0 d0 u0", Shown(hud));
	}

	[Fact]
	public void HudTempo_ShowsHundredsFrom300AndNothingNewPast999()
	{
		var hud = Add<hudTempo>("hud", typeof(AudioSource));
		Digits(hud);
		PlayerLoop.Frame();
		PlayerPrefs.SetInt("tempo_corrida", 348);
		Run(1.1f);
		// 348 ticks to 347. Then 1001 ticks to 1000 and the display keeps showing 347.
		Assert.Equal("c3 d4 u7", Shown(hud));
		PlayerPrefs.SetInt("tempo_corrida", 1001);
		Run(1);
		Assert.Equal("c3 d4 u7", Shown(hud));
	}

	[Fact]
	public void Time_CountsDownIntoItsText()
	{
		var time = Add<time>();
		time.text = Add<GUIText>();
		time.tempo = 100;
		Run(2.1f);
		Assert.Equal(98, time.tempo);
		Assert.Equal("98", time.text.text);
	}

	[Fact]
	public void ScoreHud_ShowsTheRingsFromZero()
	{
		PlayerPrefs.SetInt("rings", 9);
		var hud = Add<scoreHud>();
		hud.qtd = Add<Text>();
		Run(0.05f);
		// The 9 set beforehand is not shown. The display starts from 0 and then follows the key.
		Assert.Equal("0", hud.qtd.text);
		PlayerPrefs.SetInt("rings", 3);
		Run(0.05f);
		Assert.Equal("3", hud.qtd.text);
	}

	[Fact]
	public void ScoreAtivar_ShowsTheRingsAsDigitsFromZeroAsTheyRiseOrDrop()
	{
		PlayerPrefs.SetInt("rings", 9);
		var score = Add<score_ativar>();
		Digits(score);
		Run(0.05f);
		Assert.Equal("c0 d0 u0", Shown(score));
		for (int rings = 1; rings <= 12; rings++)
		{
			PlayerPrefs.SetInt("rings", rings);
			Run(0.05f);
		}
		// Raising rings one at a time up to 12 leaves only c0 d1 u2 on, so the earlier digits are
		// switched off as the count moves.
		Assert.Equal("c0 d1 u2", Shown(score));
		PlayerPrefs.SetInt("rings", 247);
		Run(0.05f);
		Assert.Equal("c2 d4 u7", Shown(score));
		PlayerPrefs.SetInt("rings", 0);
		Run(0.05f);
		Assert.Equal("c0 d0 u0", Shown(score));
	}

	[Fact]
	public void ScoreGameOver_AddsTheRingsToCashAndShowsThem()
	{
		PlayerPrefs.SetInt("rings", 47);
		PlayerPrefs.SetInt("cash", 100);
		var score = Add<score_gameOver>();
		Digits(score);
		Run(0.05f);
		// The 47 rings are added to the cash of 100, giving 147, and the rings are shown.
		Assert.Equal(147, PlayerPrefs.GetInt("cash"));
		Assert.Equal("c0 d4 u7", Shown(score));
	}

	[Fact]
	public void ScoreRecord_KeepsTheHighestRingsAndShowsIt()
	{
		PlayerPrefs.SetInt("records", 30);
		PlayerPrefs.SetInt("rings", 12);
		var score = Add<score_record>();
		Digits(score);
		Run(0.05f);
		// The record of 30 beats the 12 rings and is kept. 31 rings then replace it.
		Assert.Equal(30, PlayerPrefs.GetInt("records"));
		Assert.Equal("c0 d3 u0", Shown(score));
		PlayerPrefs.SetInt("rings", 31);
		Run(0.05f);
		Assert.Equal(31, PlayerPrefs.GetInt("records"));
		Assert.Equal("c0 d3 u1", Shown(score));
	}

	[Fact]
	public void ScoreTotal_ShowsTheCash()
	{
		PlayerPrefs.SetInt("cash", 205);
		var score = Add<scoreTotal>();
		Digits(score);
		Run(0.05f);
		Assert.Equal("c2 d0 u5", Shown(score));
	}

	[Theory]
	[InlineData(typeof(score_ativar), "rings", "c3 d4 u7")]
	[InlineData(typeof(score_gameOver), "rings", "c3 d4 u7")]
	[InlineData(typeof(score_record), "rings", "c3 d4 u7")]
	[InlineData(typeof(scoreTotal), "cash", "")]
	public void ScoreDisplays_ShowHundredsFrom300AndPast999KeepOrClear(Type display, string key, string past999)
	{
		var score = Obj().AddComponent(display);
		Digits(score);
		PlayerLoop.Frame();
		PlayerPrefs.SetInt(key, 347);
		Run(0.05f);
		Assert.Equal("c3 d4 u7", Shown(score));
		PlayerPrefs.SetInt(key, 1000);
		Run(0.05f);
		// At 1000 the three ring displays keep showing 347, while scoreTotal clears every digit.
		Assert.Equal(past999, Shown(score));
	}
}
