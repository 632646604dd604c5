// Stand-in for the Unity engine: the player loop that a host drives, frame by frame, and the
// engine's static state (time, screen, application, log).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Net.NetworkInformation;
using System.Reflection;

namespace UnityEngine
{
	public static class PlayerLoop
	{
		internal static readonly List<Object> destroyed = new List<Object>();
		static readonly Dictionary<IEnumerator, Func<bool>> waiting = new Dictionary<IEnumerator, Func<bool>>();
		static int frame;

		// One frame of the given seconds: Start once, Update, the coroutines that may go on, OnGUI,
		// then the objects destroyed in it are gone.
		public static void Frame(float seconds)
		{
			frame++;
			Time.deltaTime = seconds * Time.timeScale;
			Time.time += Time.deltaTime;
			foreach (MonoBehaviour b in Behaviours())
			{
				if (!b.started) { b.started = true; Send(b, "Start"); }
			}
			foreach (MonoBehaviour b in Behaviours()) Send(b, "Update");
			foreach (KeyValuePair<IEnumerator, Func<bool>> routine in waiting.ToArray())
			{
				if (routine.Value()) Step(routine.Key);
			}
			GUI.labels.Clear();
			foreach (MonoBehaviour b in Behaviours()) Send(b, "OnGUI");
			foreach (Object obj in destroyed) GameObject.live.Remove(obj as GameObject);
			destroyed.Clear();
		}

		// A click reaches OnMouseDown only through an enabled collider.
		public static void Click(GameObject target)
		{
			if (!target.collider.enabled) return;
			foreach (MonoBehaviour b in target.GetComponents<MonoBehaviour>()) Send(b, "OnMouseDown");
		}

		// An empty scene at time 0, as a new player has it.
		public static void Reset()
		{
			GameObject.live.Clear();
			destroyed.Clear();
			waiting.Clear();
			Time.time = 0;
			Time.timeScale = 1;
			GUI.labels.Clear();
			Application.loadedLevelName = null;
			Application.quitRequested = false;
		}

		// Runs a coroutine to its next yield, which says when it may go on.
		internal static void Step(IEnumerator routine)
		{
			waiting.Remove(routine);
			if (!routine.MoveNext()) return;
			WaitForSeconds wait = routine.Current as WaitForSeconds;
			WWW www = routine.Current as WWW;
			float at = Time.time + (wait != null ? wait.seconds : 0);
			int yielded = frame;
			waiting[routine] = () => frame > yielded && Time.time >= at && (www == null || www.isDone);
		}

		static MonoBehaviour[] Behaviours()
		{
			return GameObject.live.SelectMany(g => g.GetComponents<MonoBehaviour>()).ToArray();
		}

		static void Send(MonoBehaviour b, string message)
		{
			MethodInfo method = b.GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			if (method != null) method.Invoke(b, BindingFlags.DoNotWrapExceptions, null, null, null);
		}
	}

	public class WaitForSeconds
	{
		internal readonly float seconds;

		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}

	public static class Time
	{
		public static float deltaTime, time;
		public static float timeScale = 1;
	}

	public static class Screen
	{
		public static int width { get; private set; } = 1024;
		public static int height { get; private set; } = 768;

		public static void SetResolution(int width, int height, bool fullscreen)
		{
			Screen.width = width;
			Screen.height = height;
		}
	}

	public enum RuntimePlatform { LinuxPlayer, IPhonePlayer }

	public enum NetworkReachability { NotReachable, ReachableViaCarrierDataNetwork, ReachableViaLocalAreaNetwork }

	public static class Application
	{
		public static RuntimePlatform platform { get { return RuntimePlatform.LinuxPlayer; } }
		public static string loadedLevelName;
		public static bool quitRequested;

		public static NetworkReachability internetReachability
		{
			get { return NetworkInterface.GetIsNetworkAvailable() ? NetworkReachability.ReachableViaLocalAreaNetwork : NetworkReachability.NotReachable; }
		}

		public static void LoadLevel(string name) { loadedLevelName = name; }

		public static void Quit() { quitRequested = true; }
	}

	public static class Debug
	{
		public static void Log(object message) { Console.WriteLine(message); }
	}
}
