// A plain stand-in for the Unity engine, not the engine. It holds only the engine members that
// src/AnimationScript.cs and src/FlickeringLight.cs call, plus Engine and Animation.currentClip,
// through which the example and the tests do the engine's part: a simulated clock whose RunFrame
// runs one frame. No rendering, no fade weights, no real-time waiting.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine {

	public class Object {

		internal bool destroyed;

		// Takes a component off its object at once, which also ends its coroutines. Destroying
		// null does nothing, as in the engine.
		public static void Destroy (Object obj)
		{
			if (obj is Component component) {
				component.destroyed = true;
				component.gameObject.components.Remove(component);
			}
		}
	}

	public class GameObject : Object {

		public string name;
		internal readonly List<Component> components = new List<Component>();

		public GameObject (string name)
		{
			this.name = name;
		}

		public Light light {
			get { return components.OfType<Light>().FirstOrDefault(); }
		}

		// Finds the type by name in the engine and in the assemblies built against it. A script
		// added here gets its Start called in the next frame.
		public Component AddComponent (string className)
		{
			Assembly engine = typeof(Component).Assembly;
			Type type = AppDomain.CurrentDomain.GetAssemblies()
				.Where(a => a == engine || a.GetReferencedAssemblies().Any(r => r.Name == engine.GetName().Name))
				.SelectMany(a => a.GetTypes())
				.First(t => t.Name == className && t.IsSubclassOf(typeof(Component)));
			var component = (Component)Activator.CreateInstance(type);
			component.gameObject = this;
			components.Add(component);
			if (component is MonoBehaviour script)
				Engine.pendingStart.Add(script);
			return component;
		}

		public Component GetComponent (string type)
		{
			return components.FirstOrDefault(c => c.GetType().Name == type);
		}

		// Calls the parameterless method of that name on every script of this object.
		public void SendMessage (string methodName)
		{
			bool received = false;
			foreach (MonoBehaviour script in components.OfType<MonoBehaviour>().ToList())
				received |= Engine.Call(script, methodName);
			if (!received)
				Console.Error.WriteLine("SendMessage " + methodName + " has no receiver on " + name + "!");
		}
	}

	public class Component : Object {

		public GameObject gameObject { get; internal set; }

		public Light light {
			get { return gameObject.light; }
		}

		public Animation animation {
			get { return gameObject.components.OfType<Animation>().FirstOrDefault(); }
		}
	}

	public class Light : Component {

		public float intensity;
	}

	public class Animation : Component {

		// The clip last cross-faded to, null after Stop. No clip is really played.
		public string currentClip { get; private set; }

		public void CrossFade (string animation)
		{
			currentClip = animation;
		}

		public void Stop ()
		{
			currentClip = null;
		}
	}

	public class WaitForSeconds {

		internal readonly float seconds;

		public WaitForSeconds (float seconds)
		{
			this.seconds = seconds;
		}
	}

	public class MonoBehaviour : Component {

		// Runs the coroutine method to its first yield now; the clock resumes it from then on.
		public void StartCoroutine (string methodName, object value)
		{
			MethodInfo method = GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			Engine.Resume(this, (IEnumerator)method.Invoke(this, BindingFlags.DoNotWrapExceptions, null, new[] { value }, null));
		}
	}

	/// <summary>
	/// The stand-in's clock and frame loop, which the real engine runs by itself.
	/// </summary>
	public static class Engine {

		public static double time { get; private set; }

		internal static readonly List<MonoBehaviour> pendingStart = new List<MonoBehaviour>();
		static readonly List<(MonoBehaviour owner, IEnumerator routine, double due)> coroutines = new List<(MonoBehaviour, IEnumerator, double)>();

		// Advances the clock by deltaTime seconds and runs one frame: Start of every script added
		// since the last frame and still there, then each coroutine whose wait is over.
		public static void RunFrame (double deltaTime)
		{
			time += deltaTime;
			List<MonoBehaviour> starting = pendingStart.ToList();
			pendingStart.Clear();
			foreach (MonoBehaviour script in starting.Where(s => !s.destroyed))
				Call(script, "Start");
			foreach (var coroutine in coroutines.Where(c => c.due <= time).ToList()) {
				coroutines.Remove(coroutine);
				Resume(coroutine.owner, coroutine.routine);
			}
		}

		internal static void Resume (MonoBehaviour owner, IEnumerator routine)
		{
			if (!owner.destroyed && routine.MoveNext())
				coroutines.Add((owner, routine, time + ((WaitForSeconds)routine.Current).seconds));
		}

		internal static bool Call (MonoBehaviour script, string methodName)
		{
			MethodInfo method = script.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, Type.EmptyTypes);
			method?.Invoke(script, BindingFlags.DoNotWrapExceptions, null, null, null);
			return method != null;
		}
	}
}
