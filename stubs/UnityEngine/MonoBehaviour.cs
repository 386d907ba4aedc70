// Stand-in for Unity's engine, not the engine itself: the script base class, its coroutines and
// repeated invokes, all run by the PlayerLoop.
using System.Collections;

namespace UnityEngine
{
	public class MonoBehaviour : Component
	{
		internal bool awoken, started;

		public void StartCoroutine(IEnumerator routine) => PlayerLoop.StartRoutine(this, routine, null);

		public void StartCoroutine_Auto(IEnumerator routine) => StartCoroutine(routine);

		/// <summary>Starts the method of that name, whatever its access; StopCoroutine stops it by that name.</summary>
		public void StartCoroutine(string methodName) =>
			PlayerLoop.StartRoutine(this, (IEnumerator)PlayerLoop.Method(GetType(), methodName).Invoke(this, null), methodName);

		/// <summary>Stops the coroutines that were started by this method name, as in Unity.</summary>
		public void StopCoroutine(string methodName) => PlayerLoop.routines.RemoveAll(r => r.owner == this && r.name == methodName);

		/// <summary>Calls the method after time seconds, then every repeatRate seconds, of scaled time.</summary>
		public void InvokeRepeating(string methodName, float time, float repeatRate) =>
			PlayerLoop.repeats.Add(new PlayerLoop.Repeat { owner = this, name = methodName, next = PlayerLoop.time + time, rate = repeatRate });

		public static void print(object message) => System.Console.WriteLine(message);

		internal override Component Copy()
		{
			var copy = (MonoBehaviour)base.Copy();
			copy.awoken = copy.started = false;
			return copy;
		}
	}

	/// <summary>Resumes a coroutine once that much scaled time has passed, and no sooner than the next frame.</summary>
	public sealed class WaitForSeconds
	{
		internal readonly float seconds;
		public WaitForSeconds(float seconds) => this.seconds = seconds;
	}
}
