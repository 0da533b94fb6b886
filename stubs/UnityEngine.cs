// A plain stand-in for the Unity engine: the members that the scripts call, and a frame loop (Engine.Frame).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public record struct Vector3 (float x, float y, float z);

	public record struct Color (float r, float g, float b);

	public class Sprite { public string name; }

	public class Transform { public Vector3 localScale; }

	public class GameObject
	{
		public Transform transform = new ();
		List<Component> components = new ();

		public T AddComponent<T> () where T : Component, new ()
		{
			var component = new T { gameObject = this };
			components.Add (component);
			if (component is MonoBehaviour behaviour)
				behaviour.StartCoroutine (Engine.Start (behaviour));
			return component;
		}

		public T GetComponent<T> () => components.OfType<T> ().FirstOrDefault ();
	}

	public class Component
	{
		public GameObject gameObject;
		public T GetComponent<T> () => gameObject.GetComponent<T> ();
	}

	public class SpriteRenderer : Component { public Color color; }

	public class MonoBehaviour : Component { public void StartCoroutine (IEnumerator routine) => Engine.Resume (routine); }

	public class WaitForEndOfFrame { }

	public record WaitForSeconds (float seconds);

	public static class Time { public static float deltaTime, time; }

	public static class Random { public static int Range (int min, int max) => System.Random.Shared.Next (min, max); }

	// No browser or store is reached: the URL is written out.
	public static class Application { public static void OpenURL (string url) => Console.WriteLine (url); }

	public static class Engine
	{
		static List<(IEnumerator routine, float due)> waiting = new ();

		public static void Frame (float deltaTime)
		{
			Time.deltaTime = deltaTime;
			Time.time += deltaTime;
			var due = waiting.FindAll (wait => wait.due <= Time.time);
			waiting.RemoveAll (due.Contains);
			due.ForEach (wait => Resume (wait.routine));
		}

		// Runs a routine to its next yield; it goes on next frame, or after a WaitForSeconds.
		internal static void Resume (IEnumerator routine)
		{
			if (routine.MoveNext ())
				waiting.Add ((routine, Time.time + (routine.Current is WaitForSeconds wait ? wait.seconds : 0.0f)));
		}

		// Calls Start on the frame after the behaviour is added.
		internal static IEnumerator Start (MonoBehaviour behaviour)
		{
			yield return null;
			behaviour.GetType ().GetMethod ("Start", BindingFlags.Instance | BindingFlags.NonPublic).Invoke (behaviour, null);
		}
	}
}

namespace UnityEngine.UI
{
	public class Image : Component { public Sprite sprite; }
}
