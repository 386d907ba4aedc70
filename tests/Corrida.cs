using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>The race: riders, track pieces and what the rider touches.</summary>
public class Corrida : Cena
{
	[Fact]
	public void FPSInputController_MovesTheWayItFacesNoFasterOnDiagonalsAndJumps()
	{
		var fps = Add<FPSInputController>();
		fps.transform.rotation = Quaternion.Euler(new Vector3(0, 90, 0));
		Input.axes["Vertical"] = 1;
		Run(1);
		var straight = fps.transform.position;
		Assert.InRange(straight.x, 5.8f, 6.1f);
		Assert.Equal(0, straight.z, 3);
		Input.axes["Horizontal"] = 1;
		Run(1);
		Assert.InRange((fps.transform.position - straight).magnitude, 5.9f, 6.1f);
		Input.axes.Clear();
		Input.buttons.Add("Jump");
		Run(0.2f);
		Assert.True(fps.transform.position.y > 0.5f);
		Input.buttons.Clear();
		Run(2);
		Assert.Equal(0, fps.transform.position.y);
	}

	[Fact]
	public void MovimentarOponente_PassedByTheRiderLowersThePositionShowsItAndGoes()
	{
		var rank = Add<gerenciadorRank>("gerenciadorRank");
		rank.rankText = Add<Text>();
		var oponente = Trigger<movimentar_oponente>(10);
		oponente.ultrapassou = new AudioClip();
		PlayerPrefs.SetInt("posicao_jogador", 100);
		var rider = Rider(-10);
		PlayerLoop.Frame();
		Assert.Equal(10.3f, oponente.transform.position.z, 3);
		rider.transform.position = oponente.transform.position;
		Run(0.05f);
		Assert.Equal(99, PlayerPrefs.GetInt("posicao_jogador"));
		Assert.Equal("99*", rank.rankText.text);
		Assert.Same(oponente.ultrapassou, oponente.audio.lastClip);
		Run(0.9f);
		Assert.True(oponente);
		Run(0.1f);
		Assert.False(oponente);
		Assert.Null(GameObject.Find("gatilho"));
	}

	[Fact]
	public void SpeedEffect_ShowsForAMomentWhenABoostStarts()
	{
		var efeito = Add<SpeedEffect>("efeito", typeof(Renderer));
		efeito.tag = "SpeedEffect";
		var pad = Obj("pad").AddComponent<BoxCollider>();
		pad.isTrigger = true;
		pad.tag = "speed";
		var moto = Rider().AddComponent<movimentoPlayer>();
		moto.deslocamentoMaximoBoost = 1;
		Run(0.1f);
		Assert.True(efeito.initializeEffect);
		Assert.True(efeito.renderer.enabled);
		Run(0.5f);
		Assert.False(efeito.renderer.enabled);
		Assert.False(efeito.initializeEffect);
	}
}
