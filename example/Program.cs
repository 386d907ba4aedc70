// Plays the host's part, as Unity would: builds a race scene in code with the game's own scripts,
// presses the buttons as a player would, runs the race to the final screen and prints what the
// player sees there. It runs on the engine stand-in in stubs/UnityEngine.
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

Application.LoadLevel("fase1");
PlayerLoop.Frame();
PlayerPrefs.SetInt("volume", 1);

// The rider prefab that the race camera spawns at pos.
var jogador = PlayerLoop.Prefab("jogador", typeof(Rigidbody), typeof(BoxCollider), typeof(Animation), typeof(AudioSource));
jogador.tag = "jogador";
var moto = jogador.AddComponent<movimentoPlayer>();
moto.deslocamento = 0.5f;
moto.deslocamentoMaximo = 0.8f;
moto.deslocamentoMaximoBoost = 1;
moto.speed = 1;

var mainCamera = new GameObject("Main Camera", typeof(AudioSource)) { tag = "MainCamera" };
mainCamera.transform.position = new Vector3(0, 3, -6);
mainCamera.audio.PlayOneShot(new AudioClip());
var raceCamera = mainCamera.AddComponent<camera>();
raceCamera.motoAmarela = jogador;
raceCamera.pos = new GameObject("pos");
raceCamera.clicktocontinue = new GameObject("clicktocontinue");
raceCamera.ads = PlayerLoop.Prefab("ads");

var botoes = new GameObject("botoes").AddComponent<acelerarDesacelerar>();

var relogio = new GameObject("relogio", typeof(AudioSource)).AddComponent<hudTempo>();
foreach (var digit in typeof(hudTempo).GetFields().Where(f => f.FieldType == typeof(GameObject) && f.Name.Length == 2))
	digit.SetValue(relogio, new GameObject(digit.Name, typeof(Renderer)));
relogio.timesup = new GameObject("timesup");
relogio.timesup.SetActive(false);

// The track ahead: a ring, a speed pad, a checkpoint, an opponent and an obstacle.
T Track<T>(string name, float z) where T : Component
{
	var box = new GameObject(name, typeof(AudioSource), typeof(Renderer)).AddComponent<BoxCollider>();
	box.isTrigger = true;
	box.size = new Vector3(20, 4, 1);
	box.transform.position = new Vector3(0, 0, z);
	return box.gameObject.AddComponent<T>();
}
Track<ring>("ring", 20).colect = new AudioClip();
Track<BoxCollider>("pad", 40).tag = "speed";
new GameObject("efeito", typeof(Renderer), typeof(SpeedEffect)).tag = "SpeedEffect";
var checkpoint = Track<refreshTempo>("checkpoint", 60);
checkpoint.checkpoint = new GameObject("placa");
var rank = new GameObject("gerenciadorRank").AddComponent<gerenciadorRank>();
rank.rankText = new GameObject("rankText").AddComponent<Text>();
Track<movimentar_oponente>("oponente", 80);
Track<colisao>("obstaculo", 400);

PlayerLoop.Run(1.5f);
botoes.acelerar();
PlayerLoop.Run(1);
botoes.direita();
PlayerLoop.Run(0.5f);
botoes.desarpertar();
var rider = GameObject.Find("jogador(Clone)");
while (Application.loadedLevelName != "final") PlayerLoop.Frame();

Console.WriteLine("Race over:");
Console.WriteLine("  distance ridden: " + rider.transform.position.z.ToString("F1"));
Console.WriteLine("  rings: " + PlayerPrefs.GetInt("rings"));
Console.WriteLine("  time left: " + PlayerPrefs.GetInt("tempo_corrida"));
Console.WriteLine("  position: " + rank.rankText.text);
Console.WriteLine("  crashed: " + (PlayerPrefs.GetString("bateu") == "true") + ", playing " + rider.animation.playing);

// The final screen.
var final = new GameObject("final", typeof(AudioSource)).AddComponent<final_cena>();
final.rank = new GameObject("rank").AddComponent<Text>();
final.score = new GameObject("score").AddComponent<Text>();
final.bestScore = new GameObject("bestScore").AddComponent<Text>();
final.telaLoading = new GameObject("telaLoading");
final.telaLoading.SetActive(false);
final.sceneLoader = new GameObject("sceneLoader", typeof(SceneLoader));
PlayerLoop.Frame();

Console.WriteLine("Final screen:");
Console.WriteLine("  rank: " + final.rank.text);
Console.WriteLine("  payout: " + final.score.text);
Console.WriteLine("  cash: " + PlayerPrefs.GetInt("cash"));
Console.WriteLine("  " + final.bestScore.text);
final.chamarFases();
PlayerLoop.Run(1);
Console.WriteLine("Play again loads: " + Application.loadedLevelName);
