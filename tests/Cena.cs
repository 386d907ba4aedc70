using System;
using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test starts the game anew on the engine stand-in and builds, as a scene would, only the
/// objects that its scripts look up or are handed.
/// </summary>
public abstract class Cena
{
	protected Cena() => PlayerLoop.Reset();

	protected static void Run(float seconds) => PlayerLoop.Run(seconds);

	protected static GameObject Obj(string name = "objeto", params Type[] components) => new GameObject(name, components);

	protected static T Add<T>(string name = "objeto", params Type[] components) where T : Component =>
		Obj(name, components).AddComponent<T>();

	/// <summary>A rider tagged "jogador" at z, with a body, a box and its animations.</summary>
	protected static GameObject Rider(float z = 0, string name = "jogador")
	{
		var rider = Obj(name, typeof(Rigidbody), typeof(BoxCollider), typeof(Animation), typeof(AudioSource));
		rider.tag = "jogador";
		rider.transform.position = new Vector3(0, 0, z);
		return rider;
	}

	/// <summary>A trigger box at z, with a sound, holding the script T.</summary>
	protected static T Trigger<T>(float z = 0) where T : Component
	{
		var box = Obj("gatilho", typeof(AudioSource)).AddComponent<BoxCollider>();
		box.isTrigger = true;
		box.transform.position = new Vector3(0, 0, z);
		return box.gameObject.AddComponent<T>();
	}

	/// <summary>Moves the rider off and back onto z, so that a trigger there is touched again.</summary>
	protected static void Touch(GameObject rider, float z = 0)
	{
		rider.transform.position = new Vector3(0, 0, -1000);
		Run(0.05f);
		rider.transform.position = new Vector3(0, 0, z);
		Run(0.05f);
	}

	/// <summary>How many times the sign comes on while that many seconds run.</summary>
	protected static int Blinks(GameObject sign, float seconds)
	{
		int shows = 0;
		for (bool was = sign.activeSelf; seconds > 0; seconds -= PlayerLoop.frameTime, was = sign.activeSelf)
		{
			PlayerLoop.Frame();
			if (sign.activeSelf && !was) shows++;
		}
		return shows;
	}

	protected static void Near(Vector3 expected, Vector3 actual) => Assert.True((expected - actual).magnitude < 0.01f, "was " + actual);

	/// <summary>Fills the thirty digit fields c0 to u9 with objects that have a renderer.</summary>
	protected static void Digits(object display)
	{
		foreach (var f in display.GetType().GetFields().Where(f => f.FieldType == typeof(GameObject) && f.Name.Length == 2))
			f.SetValue(display, Obj(f.Name, typeof(Renderer)));
	}

	/// <summary>The digits shown, such as "c0 d7 u0".</summary>
	protected static string Shown(object display) => string.Join(" ", display.GetType().GetFields()
		.Where(f => f.FieldType == typeof(GameObject) && f.Name.Length == 2 && ((GameObject)f.GetValue(display)).renderer.enabled)
		.Select(f => f.Name));
}
