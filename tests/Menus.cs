/*
 * Checks the menu and loading scripts: level picks, the ad panel and its buttons, the fade drawn
 * over the screen, and objects that move, turn or switch on a timer. Level loads take effect on
 * the frame after the call, so tests run a frame before reading loadedLevelName.
 */
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>The menus, the loading screens and their small movers.</summary>
public class Menus : Cena
{
	[Fact]
	public void Intro_LoadsMenu1To3ByItsRandomPick()
	{
		var intro = Add<intro>();
		PlayerLoop.Frame();
		Assert.Contains(Application.loadedLevelName, new[] { "menu1", "menu2", "menu3" });
		// Each pick is set and Update called directly. The pairs test the edges: up to 50 loads
		// menu1, 51 to 100 loads menu2, and above 100 loads menu3.
		foreach (var (pick, menu) in new[] { (50, "menu1"), (51, "menu2"), (100, "menu2"), (101, "menu3"), (149, "menu3") })
		{
			intro.escolhaFase = pick;
			intro.Update();
			PlayerLoop.Frame();
			Assert.Equal(menu, Application.loadedLevelName);
		}
	}

	[Fact]
	public void CarraegarEscolha_LoadsMenuNovo()
	{
		Add<carraegarEscolha>();
		PlayerLoop.Frame();
		Assert.Equal("menu_novo", Application.loadedLevelName);
	}

	[Fact]
	public void Menu_ShowsTheAdAndAnswersClicksOnPlayStoreAndClose()
	{
		Obj("Main Camera", typeof(Camera)).tag = "MainCamera";
		var botao = Obj("botao").AddComponent<BoxCollider>();
		botao.transform.position = new Vector3(0, 0, 10);
		var menu = Add<menu>();
		menu.propaganda = Obj("propaganda");
		menu.propaganda.SetActive(false);
		menu.fade = PlayerLoop.Prefab("fade");
		// The ad panel comes on between 0.4 and 0.6 s.
		Run(0.4f);
		Assert.False(menu.propaganda.activeSelf);
		Run(0.2f);
		Assert.True(menu.propaganda.activeSelf);
		// A click casts from the middle of the screen through the main camera and hits the button
		// box ten units ahead. The box's tag chooses the action.
		void Click(string tag)
		{
			botao.tag = tag;
			Input.mousePosition = new Vector3(Screen.width / 2, Screen.height / 2, 0);
			Input.mouseButtonsDown.Add(0);
			PlayerLoop.Frame();
		}
		Click("fecha");
		Assert.False(menu.propaganda.activeSelf);
		menu.propaganda.SetActive(true);
		Click("carparking");
		Assert.Equal("market://details?id=com.example.rallygame", Application.openedURL);
		// After the store click the panel stays on for 0.9 s and is off by 1.1 s.
		Run(0.9f);
		Assert.True(menu.propaganda.activeSelf);
		Run(0.2f);
		Assert.False(menu.propaganda.activeSelf);
		Click("play");
		Assert.NotNull(GameObject.Find("fade(Clone)"));
		// "play" spawns the fade, and "menuEscolha" loads between 1.9 and 2.1 s later.
		Run(1.9f);
		Assert.Equal("", Application.loadedLevelName);
		Run(0.2f);
		Assert.Equal("menuEscolha", Application.loadedLevelName);
	}

	[Fact]
	public void Fade_DrawsItsTextureOverTheScreenEverMoreOpaque()
	{
		var fade = Add<fade>();
		fade.fadeTexture = new Texture2D();
		Run(1);
		// Opacity climbs by 0.2 a second and then holds at 1.
		Assert.Equal(0.2f, GUI.color.a, 2);
		Assert.Same(fade.fadeTexture, GUI.lastTexture);
		Assert.Equal(new Rect(0, 0, Screen.width, Screen.height), GUI.lastRect);
		Assert.Equal(-1000, GUI.depth);
		Run(5);
		Assert.Equal(1, GUI.color.a);
	}

	[Fact]
	public void CameraMenu_KeepsItsOffsetFromTheBike()
	{
		var camera = Add<cameraMenu>();
		camera.carro = Obj("carro");
		camera.carro.transform.position = new Vector3(1, 0, 10);
		camera.posicao = new Vector3(0, 2, -5);
		PlayerLoop.Frame();
		// The camera sits at the bike's position plus posicao: (1, 0, 10) + (0, 2, -5) = (1, 2,
		// 5).
		Near(new Vector3(1, 2, 5), camera.transform.position);
	}

	[Fact]
	public void MovimentoMotoInicial_Rolls1Point7AFrame()
	{
		var moto = Add<movimento_moto_inicial>();
		Run(1);
		Assert.Equal(60 * 1.7f, moto.transform.position.z, 2);
	}

	[Fact]
	public void CarrosselLoading_KeepsTheScreenAwakeAndTurnsImagesEvery15Seconds()
	{
		var carrossel = Add<carrossel_loading>();
		var imagens = new[] { Obj("1"), Obj("2"), Obj("3") };
		(carrossel.imagem1, carrossel.imagem2, carrossel.imagem3) = (imagens[0], imagens[1], imagens[2]);
		imagens[1].SetActive(false);
		imagens[2].SetActive(false);
		string Showing() => imagens.Single(i => i.activeSelf).name;
		// The first image shows until 15 s. After that the next one shows every 15 s, going back
		// to the first after the third.
		Run(14.9f);
		Assert.Equal(SleepTimeout.NeverSleep, Screen.sleepTimeout);
		Assert.Equal("1", Showing());
		Run(0.2f);
		Assert.Equal("2", Showing());
		Run(15);
		Assert.Equal("3", Showing());
		Run(15);
		Assert.Equal("1", Showing());
	}

	[Fact]
	public void Ativar_ShowsGoFrom2To5Seconds()
	{
		var ativar = Add<ativar>();
		ativar.go = Obj("go");
		ativar.go.SetActive(false);
		Run(1.9f);
		Assert.False(ativar.go.activeSelf);
		Run(0.2f);
		Assert.True(ativar.go.activeSelf);
		Run(2.8f);
		Assert.True(ativar.go.activeSelf);
		Run(0.2f);
		Assert.False(ativar.go.activeSelf);
	}

	[Fact]
	public void Rotate_SpinsMinus40DegreesASecondAboutZ()
	{
		var rotate = Add<rotate>();
		Run(1);
		// Turning -40 degrees takes (1, 0, 0) to (cos 40, -sin 40, 0), about (0.766, -0.643, 0).
		Near(new Vector3(0.766f, -0.643f, 0), rotate.transform.rotation * new Vector3(1, 0, 0));
	}
}
