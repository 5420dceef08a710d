// Does the engine's part for AnimationScript: builds the character and its two lights, sends each
// method name given on the command line with SendMessage, and runs 0.3 s of frames after each.
using System;
using UnityEngine;

static class Program {

	static void Main (string[] names)
	{
		var character = new GameObject("character");
		character.AddComponent("Animation");
		var script = (AnimationScript)character.AddComponent("AnimationScript");
		script.light1 = Lamp("light1");
		script.light2 = Lamp("light2");

		foreach (string name in names) {
			Console.WriteLine("SendMessage " + name);
			character.SendMessage(name);
			for (int frame = 0; frame < 6; frame++) {
				Engine.RunFrame(0.05);
				Console.WriteLine("  t={0:F2}s  clip={1}  light1={2}  light2={3}", Engine.time,
					script.animation.currentClip ?? "(none)", script.light1.light.intensity, script.light2.light.intensity);
			}
		}
	}

	static GameObject Lamp (string name)
	{
		var lamp = new GameObject(name);
		lamp.AddComponent("Light");
		return lamp;
	}
}
