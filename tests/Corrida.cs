/*
 * Drives the race scripts one test at a time through the player loop. Each test builds only the
 * riders, trigger boxes and prefabs that a script reads, then steps time with Run or Frame. It
 * then checks positions, PlayerPrefs keys, animations, played clips and loaded levels. Many
 * scripts share state only through PlayerPrefs, so a test sets keys such as "bateu",
 * "posicao_jogador" or "rings" before or between steps and reads them back afterwards. Trigger
 * scripts are reached by putting the rider on the box, and Touch moves it off and back when a
 * second entry is needed.
 */
using System.Linq;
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
		// Turned 90 degrees about y, forward input must move the rider along +x. About six units
		// in a second lands x between 5.8 and 6.1 with z unchanged.
		fps.transform.rotation = Quaternion.Euler(new Vector3(0, 90, 0));
		Input.axes["Vertical"] = 1;
		Run(1);
		var straight = fps.transform.position;
		Assert.InRange(straight.x, 5.8f, 6.1f);
		Assert.Equal(0, straight.z, 3);
		Input.axes["Horizontal"] = 1;
		Run(1);
		// Adding sideways input still covers about six units in the next second, so the diagonal
		// is no faster than straight ahead.
		Assert.InRange((fps.transform.position - straight).magnitude, 5.9f, 6.1f);
		Input.axes.Clear();
		Input.buttons.Add("Jump");
		Run(0.2f);
		Assert.True(fps.transform.position.y > 0.5f);
		Input.buttons.Clear();
		// Two seconds without the button are enough for the jump to come back down to a height of
		// exactly zero.
		Run(2);
		Assert.Equal(0, fps.transform.position.y);
	}

	[Fact]
	public void MovimentarOponente_PassedByTheRiderLowersThePositionShowsItAndGoes()
	{
		var rank = Add<gerenciadorRank>("gerenciadorRank");
		rank.rankText = Add<Text>();
		// The opponent is a trigger box at z 10, and the rider starts twenty units behind it.
		var oponente = Trigger<movimentar_oponente>(10);
		oponente.ultrapassou = new AudioClip();
		PlayerPrefs.SetInt("posicao_jogador", 100);
		var rider = Rider(-10);
		PlayerLoop.Frame();
		// A single frame moves the opponent from z 10 to 10.3.
		Assert.Equal(10.3f, oponente.transform.position.z, 3);
		// Putting the rider on the opponent counts as passing it. Position 100 drops to 99, and
		// the rank text shows it with a star after it.
		rider.transform.position = oponente.transform.position;
		Run(0.05f);
		Assert.Equal(99, PlayerPrefs.GetInt("posicao_jogador"));
		Assert.Equal("99*", rank.rankText.text);
		Assert.Same(oponente.ultrapassou, oponente.audio.lastClip);
		Run(0.9f);
		// The opponent is still there 0.95 s after the pass but gone by 1.05 s. The Find on its
		// name shows that the whole object was destroyed, not only the script.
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
		// The pad sits at the origin where the rider starts, so the boost begins at once.
		var moto = Rider().AddComponent<movimentoPlayer>();
		moto.deslocamentoMaximoBoost = 1;
		// Within 0.1 s the effect is switched on and its renderer shown. By 0.6 s both are off
		// again.
		Run(0.1f);
		Assert.True(efeito.initializeEffect);
		Assert.True(efeito.renderer.enabled);
		Run(0.5f);
		Assert.False(efeito.renderer.enabled);
		Assert.False(efeito.initializeEffect);
	}

	[Fact]
	public void Camera_SpawnsTheRiderFollowsItAndEndsTheRaceAfterACrash()
	{
		var camera = Add<camera>("Main Camera");
		camera.transform.position = new Vector3(0, 3, -6);
		// The test does not build the rider. The camera spawns this prefab at pos, so later
		// lookups use the "(Clone)" name.
		camera.motoAmarela = PlayerLoop.Prefab("jogador");
		camera.pos = Obj("pos");
		camera.pos.transform.position = new Vector3(2, 0, 0);
		camera.clicktocontinue = Obj("clicktocontinue");
		camera.ads = PlayerLoop.Prefab("ads");
		PlayerLoop.Frame();
		var rider = GameObject.Find("jogador(Clone)");
		Near(new Vector3(2, 0, 0), rider.transform.position);
		Assert.False(camera.clicktocontinue.activeSelf);
		rider.transform.position = new Vector3(2, 0, 50);
		PlayerLoop.Frame();
		// With the rider moved to (2, 0, 50), the camera ends at (2, 3, 44), three above and six
		// behind it.
		Near(new Vector3(2, 3, 44), camera.transform.position);
		// Once "bateu" is "true", the ad appears between 1.9 and 2.1 s and "final" loads between
		// 2.9 and 3.1 s. An empty level name means nothing has loaded yet.
		PlayerPrefs.SetString("bateu", "true");
		Run(1.9f);
		Assert.Null(GameObject.Find("ads(Clone)"));
		Run(0.2f);
		Assert.NotNull(GameObject.Find("ads(Clone)"));
		Run(0.8f);
		Assert.Equal("", Application.loadedLevelName);
		Run(0.2f);
		Assert.Equal("final", Application.loadedLevelName);
	}

	[Fact]
	public void CameraFps_SpawnsTheFirstPersonRiderFollowsItAndEndsTheRace()
	{
		// Loading "fase_fps" first gives the camera a level name to store under "faseJogada".
		Application.LoadLevel("fase_fps");
		PlayerLoop.Frame();
		var camera = Add<camera_fps>();
		camera.transform.position = new Vector3(0, 1, 0);
		camera.motoAmarela = PlayerLoop.Prefab("jogador_fps");
		camera.pos = Obj("pos");
		camera.ads = PlayerLoop.Prefab("ads");
		PlayerLoop.Frame();
		GameObject.Find("jogador_fps(Clone)").transform.position = new Vector3(0, 0, 30);
		PlayerLoop.Frame();
		// The first-person camera sits one unit above the rider at (0, 0, 30), with no distance
		// behind it.
		Near(new Vector3(0, 1, 30), camera.transform.position);
		Assert.Equal("fase_fps", PlayerPrefs.GetString("faseJogada"));
		PlayerPrefs.SetString("bateu", "true");
		Run(2.1f);
		Assert.NotNull(GameObject.Find("ads(Clone)"));
		Run(1);
		Assert.Equal("final", Application.loadedLevelName);
	}

	[Fact]
	public void MovimentoPlayer_RunsSpeedsUpSteersByTheButtonsAndStopsAfterACrash()
	{
		var botoes = Add<acelerarDesacelerar>();
		// The rider carries the name a spawned rider would have.
		var moto = Rider(0, "jogador(Clone)").AddComponent<movimentoPlayer>();
		moto.deslocamento = 0.5f;
		moto.deslocamentoMaximo = 1;
		moto.speed = 10;
		Run(1.1f);
		// deslocamento climbs from 0.5 toward its maximum of 1, reaching 0.54 to 0.55 after 1.1 s.
		Assert.InRange(moto.deslocamento, 0.54f, 0.55f);
		// About 55 steps in 1.1 s at 0.5 to 0.55 each give a z between 27.5 and 30.
		Assert.InRange(moto.transform.position.z, 27.5f, 30);
		botoes.direita();
		Run(0.1f);
		// The right button plays the "rigth" clip at speed 1.5 and pushes the body toward +x.
		Assert.Equal("rigth", moto.animation.playing);
		Assert.Equal(1.5f, moto.animation["rigth"].speed);
		Assert.True(moto.rigidbody.velocity.x > 0);
		// Two left presses after one right press turn the rider the other way, so the "left" clip
		// plays.
		botoes.esquerda();
		botoes.esquerda();
		Run(0.1f);
		Assert.Equal("left", moto.animation.playing);
		// desarpertar clears the steering at once, with no frame run.
		botoes.desarpertar();
		Assert.Equal(0, moto.horizontal);
		PlayerPrefs.SetString("bateu", "true");
		var z = moto.transform.position.z;
		// After "bateu" is set, half a second of running leaves z exactly where it was.
		Run(0.5f);
		Assert.Equal(z, moto.transform.position.z);
	}

	[Fact]
	public void MovimentoFP_RunsSteersByTheButtonsStopsAfterACrashAndPlaysItOnAnObstacle()
	{
		var botoes = Add<acelerarDesacelerar_fps>();
		var moto = Rider(0, "jogador_fps(Clone)").AddComponent<movimentoFP>();
		moto.deslocamento = 0.2f;
		moto.speed = 10;
		Run(1.1f);
		// At 0.2 for each of about 55 steps, the rider reaches a z of about 11.
		Assert.InRange(moto.transform.position.z, 10.8f, 11.2f);
		botoes.direita();
		Run(0.1f);
		Assert.True(moto.rigidbody.velocity.x > 0);
		botoes.desarpertar();
		Assert.Equal(0, moto.horizontal);
		PlayerPrefs.SetString("bateu", "true");
		var z = moto.transform.position.z;
		Run(0.5f);
		Assert.Equal(z, moto.transform.position.z);
		// An obstacle tagged "obs" dropped on the stopped rider still plays "crash" when the rider
		// enters it.
		var obstaculo = Obj("obstaculo").AddComponent<BoxCollider>();
		obstaculo.isTrigger = true;
		obstaculo.gameObject.tag = "obs";
		obstaculo.transform.position = moto.transform.position;
		Run(0.05f);
		Assert.Equal("crash", moto.animation.playing);
	}

	[Fact]
	public void SteeringSteps_StopAt1Point2EitherWay()
	{
		var moto = Rider().AddComponent<movimentoPlayer>();
		var fps = Rider().AddComponent<movimentoFP>();
		// Four right presses stop at 1.2 on both rider scripts, and seven left presses then stop
		// at -1.2. The extra presses do not go past either limit.
		for (int i = 0; i < 4; i++) { moto.direita(); fps.direita(); }
		Assert.Equal(1.2f, moto.horizontal, 3);
		Assert.Equal(1.2f, fps.horizontal, 3);
		for (int i = 0; i < 7; i++) { moto.esquerda(); fps.esquerda(); }
		Assert.Equal(-1.2f, moto.horizontal, 3);
		Assert.Equal(-1.2f, fps.horizontal, 3);
	}

	[Fact]
	public void Throttle_ButtonsSpeedUpSlowAndBrakeBothRiders()
	{
		var botoes = Add<acelerarDesacelerar>();
		var botoesFps = Add<acelerarDesacelerar_fps>();
		var moto = Rider(0, "jogador(Clone)").AddComponent<movimentoPlayer>();
		var fps = Rider(0, "jogador_fps(Clone)").AddComponent<movimentoFP>();
		(moto.deslocamento, moto.deslocamentoMaximo, fps.deslocamento, fps.deslocamentoMaximo) = (0.95f, 1, 0.5f, 1);
		PlayerLoop.Frame();
		// One slow-down press acts on both riders. In five seconds 0.95 falls to 0.7 and 0.5 falls
		// to 0.3.
		botoes.desacelerar();
		Run(5);
		Assert.InRange(moto.deslocamento, 0.699f, 0.7f);
		Assert.InRange(fps.deslocamento, 0.299f, 0.3f);
		// Speeding up from the first-person buttons lifts that rider to its maximum of 1 in two
		// seconds, while the other climbs only to about 0.78.
		botoesFps.acelerar();
		Run(2);
		Assert.InRange(moto.deslocamento, 0.77f, 0.79f);
		Assert.InRange(fps.deslocamento, 1, 1.01f);
		// Five seconds of braking take the two riders to 0.6 and 0.1.
		botoes.freiar();
		Run(5);
		Assert.InRange(moto.deslocamento, 0.59f, 0.6f);
		Assert.InRange(fps.deslocamento, 0.09f, 0.1f);
		// Slowing down again leaves the first-person rider at 0.1, a floor it does not go under.
		botoesFps.desacelerar();
		Run(1);
		Assert.InRange(fps.deslocamento, 0.09f, 0.1f);
	}

	[Fact]
	public void Boost_ClimbsToItsMaximumAndEndsTheSlowingDown()
	{
		Obj("efeito", typeof(Renderer), typeof(SpeedEffect)).tag = "SpeedEffect";
		var moto = Rider().AddComponent<movimentoPlayer>();
		(moto.deslocamento, moto.deslocamentoMaximo, moto.deslocamentoMaximoBoost) = (0.9f, 1, 0.95f);
		PlayerLoop.Frame();
		// With "acelerando" set to "false", the rider slows from 0.9 to about 0.87 in half a
		// second.
		PlayerPrefs.SetString("acelerando", "false");
		Run(0.5f);
		Assert.InRange(moto.deslocamento, 0.86f, 0.88f);
		var pad = Obj("pad").AddComponent<BoxCollider>();
		pad.isTrigger = true;
		pad.tag = "speed";
		// A pad tagged "speed" raises deslocamento to the boost maximum of 0.95 and holds it there
		// for the following two seconds instead of letting it slow again.
		pad.transform.position = moto.transform.position;
		Run(2);
		Assert.InRange(moto.deslocamento, 0.95f, 0.951f);
		Run(2);
		Assert.InRange(moto.deslocamento, 0.95f, 0.951f);
	}

	[Fact]
	public void ControlBola_PushesTheBallByTheAxesTimesSpeed()
	{
		var bola = Obj("bola", typeof(Rigidbody)).AddComponent<controlBola>();
		bola.speed = 2;
		Input.axes["Horizontal"] = 1;
		Input.axes["Vertical"] = -1;
		Run(1);
		// Speed 2 with axes (1, -1) gives an x velocity of about 2.35 after a second, and a z
		// velocity that is equal and opposite.
		Assert.InRange(bola.rigidbody.velocity.x, 2.3f, 2.4f);
		Assert.Equal(-bola.rigidbody.velocity.x, bola.rigidbody.velocity.z);
	}

	[Fact]
	public void MovimentoPlayer2_RunsBackwards0Point2AStep()
	{
		var carro = Add<movimentoPlayer2>();
		Run(1);
		// At 0.2 backwards for each step, a z of -10 after one second means fifty steps a second.
		Assert.Equal(-10, carro.transform.position.z, 3);
	}

	[Fact]
	public void Colisao_CrashesTheRiderAndSilencesTheCamera()
	{
		var camera = Obj("Main Camera", typeof(AudioSource));
		// A clip plays on the camera's source so that the test can see the crash stop it.
		camera.audio.PlayOneShot(new AudioClip());
		var obstaculo = Trigger<colisao>(5);
		obstaculo.colisaoAudio = new AudioClip();
		var rider = Rider(-5, "jogador(Clone)");
		Run(1.1f);
		// After 1.1 s the obstacle holds in jog the rider named "jogador(Clone)".
		Assert.Same(rider, obstaculo.jog);
		// Entering the obstacle sets "bateu" to "true", plays "crash" at speed 2, stops the
		// camera's sound and plays colisaoAudio.
		Touch(rider, 5);
		Assert.Equal("true", PlayerPrefs.GetString("bateu"));
		Assert.Equal("crash", rider.animation.playing);
		Assert.Equal(2, rider.animation["crash"].speed);
		Assert.False(camera.audio.isPlaying);
		Assert.Same(obstaculo.colisaoAudio, obstaculo.audio.lastClip);
	}

	[Fact]
	public void FimGame_SwapsTheRaceCameraForTheFinishCamera()
	{
		var fim = Trigger<fimGame>();
		fim.cameraC = Obj("cameraC", typeof(AudioSource));
		fim.cameraC.audio.PlayOneShot(new AudioClip());
		fim.camera2 = Obj("camera2");
		fim.fim = new AudioClip();
		PlayerLoop.Frame();
		// The finish camera is turned off on the first frame, before any rider arrives.
		Assert.False(fim.camera2.active);
		// A rider entering the finish box turns off the race camera and its sound and turns on the
		// finish camera.
		Rider();
		Run(0.05f);
		Assert.False(fim.cameraC.active);
		Assert.False(fim.cameraC.audio.isPlaying);
		Assert.True(fim.camera2.active);
		Assert.Same(fim.fim, fim.audio.lastClip);
	}

	[Fact]
	public void GeraCenario_SpawnsTheNextPieceOnTheFirstTouchAndGoesOnTheNext()
	{
		var peca = Trigger<geraCenario>();
		peca.terreno2 = PlayerLoop.Prefab("terreno");
		peca.posGer = Obj("posGer");
		peca.posGer.transform.position = new Vector3(0, 0, 100);
		var rider = Rider();
		Run(0.05f);
		// The first touch clones the piece at posGer (z 100), and the touched piece stays.
		Near(new Vector3(0, 0, 100), GameObject.Find("terreno(Clone)").transform.position);
		Assert.True(peca);
		// A second touch destroys the piece.
		Touch(rider);
		Assert.False(peca);
	}

	[Fact]
	public void GeraCenarioFinal_SpawnsThePickedPieceAndGoesSixSecondsLater()
	{
		var peca = Trigger<geraCenarioFinal>();
		(peca.terreno2, peca.terreno3, peca.terreno4) = (PlayerLoop.Prefab("t2"), PlayerLoop.Prefab("t3"), PlayerLoop.Prefab("t4"));
		peca.posGer = Obj("posGer");
		PlayerLoop.Frame();
		// The pick is made on the first frame and lies between 1 and 30.
		Assert.InRange(peca.escolhaFase, 1, 30);
		Rider();
		Run(0.05f);
		Assert.Single(new[] { "t2(Clone)", "t3(Clone)", "t4(Clone)" }, n => GameObject.Find(n));
		// The piece is still there 5.85 s after the touch and gone by 6.05 s.
		Run(5.8f);
		Assert.True(peca);
		Run(0.2f);
		Assert.False(peca);
	}

	[Theory]
	[InlineData(10, "t2")]
	[InlineData(11, "t3")]
	[InlineData(21, "t3")]
	[InlineData(22, "t4")]
	[InlineData(30, "t4")]
	public void GeraCenarioFinal_PicksByRange(int pick, string piece)
	{
		// Picks 1 to 10 give t2, 11 to 21 give t3 and 22 to 30 give t4. The data rows test the
		// edges of these ranges.
		var peca = Trigger<geraCenarioFinal>();
		(peca.terreno2, peca.terreno3, peca.terreno4) = (PlayerLoop.Prefab("t2"), PlayerLoop.Prefab("t3"), PlayerLoop.Prefab("t4"));
		peca.posGer = Obj("posGer");
		peca.escolhaFase = pick;
		// OnTriggerEnter is called directly with no frame run, so the pick set just above is the
		// one used.
		peca.OnTriggerEnter(Rider().GetComponent<BoxCollider>());
		Assert.Equal(piece + "(Clone)", Assert.Single(new[] { "t2(Clone)", "t3(Clone)", "t4(Clone)" }, n => GameObject.Find(n)));
	}

	[Fact]
	public void LigarCenario_MovesTheNextPieceAheadOnEveryTouch()
	{
		var liga = Trigger<ligarCenario>();
		liga.novoCenario = Obj("novo");
		liga.posGera = Obj("posGera");
		liga.posGera.transform.position = new Vector3(0, 0, 100);
		var rider = Rider();
		Run(0.05f);
		// Every entry moves novoCenario to posGera. Resetting it to zero between touches shows
		// that the second entry moves it again.
		Near(liga.posGera.transform.position, liga.novoCenario.transform.position);
		liga.novoCenario.transform.position = Vector3.zero;
		Touch(rider);
		Near(liga.posGera.transform.position, liga.novoCenario.transform.position);
	}

	[Fact]
	public void Pontos_Adds100SpeedsWithASoundAndThreeBlinks()
	{
		var pontos = Trigger<pontos>();
		pontos.pontosUI = Obj("ui");
		pontos.pontosUI.SetActive(false);
		pontos.pontosAudio = new AudioClip();
		PlayerPrefs.SetInt("speeds", 200);
		Rider();
		// Three blinks in 1.5 s, ending hidden, and speeds 200 becomes 300.
		Assert.Equal(3, Blinks(pontos.pontosUI, 1.5f));
		Assert.False(pontos.pontosUI.activeSelf);
		Assert.Equal(300, PlayerPrefs.GetInt("speeds"));
		Assert.Same(pontos.pontosAudio, pontos.audio.lastClip);
	}

	[Fact]
	public void Ring_AddsARingAndHidesFor2Seconds()
	{
		var ring = Trigger<ring>();
		ring.gameObject.AddComponent<Renderer>();
		ring.colect = new AudioClip();
		PlayerPrefs.SetInt("rings", 4);
		Rider();
		Run(0.05f);
		// rings 4 becomes 5 and the renderer hides, coming back between 1.95 and 2.05 s.
		Assert.Equal(5, PlayerPrefs.GetInt("rings"));
		Assert.False(ring.renderer.enabled);
		Assert.Same(ring.colect, ring.audio.lastClip);
		Run(1.9f);
		Assert.False(ring.renderer.enabled);
		Run(0.1f);
		Assert.True(ring.renderer.enabled);
	}

	[Fact]
	public void RefreshTempo_Adds70SecondsAndTheRiderWheelies()
	{
		var check = Trigger<refreshTempo>();
		check.checkpoint = Obj("placa");
		check.checkpoint.SetActive(false);
		check.colect = new AudioClip();
		PlayerPrefs.SetInt("tempo_corrida", 5);
		var rider = Rider();
		// Five blinks in 2 s. tempo_corrida 5 becomes 75, the rider plays "empinar" and the clip
		// plays at volume 0.
		Assert.Equal(5, Blinks(check.checkpoint, 2));
		Assert.False(check.checkpoint.activeSelf);
		Assert.Equal(75, PlayerPrefs.GetInt("tempo_corrida"));
		Assert.Equal("empinar", rider.animation.playing);
		Assert.Same(check.colect, check.audio.lastClip);
		Assert.Equal(0, check.audio.lastVolume);
	}

	[Fact]
	public void Sensor_BlinksTheWarningThreeTimesWithTheAlert()
	{
		var sensor = Trigger<sensor>();
		sensor.placa = Obj("placa");
		sensor.placa.SetActive(false);
		sensor.alert = new AudioClip();
		Rider();
		// Three blinks in 2 s, ending hidden.
		Assert.Equal(3, Blinks(sensor.placa, 2));
		Assert.False(sensor.placa.activeSelf);
		Assert.Same(sensor.alert, sensor.audio.lastClip);
	}

	[Fact]
	public void Pause_FreezesAndResumesTheRaceAndLeavesForTheMenuOrTheEnd()
	{
		var pause = Add<pause>("pause", typeof(AudioSource));
		pause.menuPause = Obj("menuPause");
		pause.menuPause.SetActive(false);
		pause.ads = PlayerLoop.Prefab("ads");
		pause.select = new AudioClip();
		var carro = Add<movimentoPlayer2>();
		// One frame lets pause start before the button is pressed.
		PlayerLoop.Frame();
		// The first press sets the time scale to 0, shows the menu, spawns the ad and plays the
		// select clip.
		pause.pauseunpause();
		Assert.Equal(0, Time.timeScale);
		Assert.True(pause.menuPause.activeSelf);
		Assert.NotNull(GameObject.Find("ads(Clone)"));
		Assert.Same(pause.select, pause.audio.lastClip);
		var z = carro.transform.position.z;
		// At time scale 0 the car stays still through a second of frames.
		Run(1);
		Assert.Equal(z, carro.transform.position.z);
		pause.pauseunpause();
		Assert.Equal(1, Time.timeScale);
		Assert.False(pause.menuPause.activeSelf);
		pause.pauseunpause();
		// Pressing menu while paused sets the time scale back to 1. The level loads on the next
		// frame.
		pause.menu();
		Assert.Equal(1, Time.timeScale);
		PlayerLoop.Frame();
		Assert.Equal("menu_novo", Application.loadedLevelName);
		pause.exitgame();
		Assert.True(Application.quitted);
		// continuegame loads "final", also on the next frame.
		pause.continuegame();
		PlayerLoop.Frame();
		Assert.Equal("final", Application.loadedLevelName);
	}
}
