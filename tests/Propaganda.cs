/*
 * Checks the ad scripts: controleAds spawning its prefab on every second start, the two small
 * carousels switching between prop1 and prop2, and the buttons that open a store address.
 */
using System;
using UnityEngine;
using Xunit;

/// <summary>The ads.</summary>
public class Propaganda : Cena
{
	[Fact]
	public void ControleAds_SpawnsTheAdOnEveryOtherStart()
	{
		var ad = PlayerLoop.Prefab("ad");
		Add<controleAds>().ads = ad;
		PlayerLoop.Frame();
		Assert.Null(GameObject.Find("ad(Clone)"));
		// The "ads" key toggles. The first start sets it to 1 and spawns no ad; the second spawns
		// the ad and sets the key back to 0.
		Assert.Equal(1, PlayerPrefs.GetInt("ads"));
		Add<controleAds>().ads = ad;
		PlayerLoop.Frame();
		Assert.NotNull(GameObject.Find("ad(Clone)"));
		Assert.Equal(0, PlayerPrefs.GetInt("ads"));
	}

	[Theory]
	[InlineData(typeof(propagandaMenor), 4, "market://details?id=com.elrevel.swat.shooter")]
	[InlineData(typeof(propagandaMenor2), 4.2f, "market://details?id=com.elrevel.racingcar.driving.simulator")]
	public void PropagandaMenor_AlternatesTwoAdsForTenStepsAndOpensTheStore(Type carrossel, float step, string store)
	{
		// dynamic lets one test drive both carousel types through the same member names.
		dynamic propaganda = Obj().AddComponent(carrossel);
		GameObject prop1 = propaganda.prop1 = Obj("prop1"), prop2 = propaganda.prop2 = Obj("prop2");
		prop1.SetActive(false);
		Run(0.1f);
		Assert.True(prop1.activeSelf && !prop2.activeSelf);
		Run(step);
		Assert.True(prop2.activeSelf && !prop1.activeSelf);
		Run(step);
		Assert.True(prop1.activeSelf && !prop2.activeSelf);
		Run(step * 8);
		// Each step swaps the two ads. After ten steps prop2 stays on, and two more steps change
		// nothing.
		Assert.True(prop2.activeSelf && !prop1.activeSelf);
		Run(step * 2);
		Assert.True(prop2.activeSelf && !prop1.activeSelf);
		propaganda.baixarGame();
		Assert.Equal(store, Application.openedURL);
	}

	[Fact]
	public void PropagandaSwat_OpensTheStore()
	{
		Add<propagandaSwat>().baixarGame();
		Assert.Equal("market://details?id=com.elrevel.swat.shooter", Application.openedURL);
	}
}
