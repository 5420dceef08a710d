using UnityEngine;
using Xunit;

// One class, so the tests run one at a time on the stand-in's shared clock.
public class GestureTests {

	AnimationScript character = Character();

	static AnimationScript Character ()
	{
		var body = new GameObject("character");
		body.AddComponent("Animation");
		var script = (AnimationScript)body.AddComponent("AnimationScript");
		script.light1 = Lamp("light1");
		script.light2 = Lamp("light2");
		return script;
	}

	static GameObject Lamp (string name)
	{
		var lamp = new GameObject(name);
		lamp.AddComponent("Light");
		return lamp;
	}

	// The clip of a gesture is its method name without "animate", as in "speakingLoop".
	static string Clip (string gesture)
	{
		return char.ToLower(gesture[7]) + gesture.Substring(8);
	}

	void Send (string gesture)
	{
		character.gameObject.SendMessage(gesture);
	}

	// Runs a frame of 0.04 s, half the flicker's wait, and gives the intensity both lights share.
	float Frame ()
	{
		Engine.RunFrame(0.04);
		Assert.Equal(character.light1.light.intensity, character.light2.light.intensity);
		return character.light1.light.intensity;
	}

	void AssertDark (int frames)
	{
		Assert.Equal(0f, character.light1.light.intensity);
		Assert.Equal(0f, character.light2.light.intensity);
		for (int i = 0; i < frames; i++)
			Assert.Equal(0f, Frame());
	}

	[Fact]
	public void GestureCrossFadesToItsClipAndLeavesTheLightsDark ()
	{
		Send("animateWeatherLoop");
		Assert.Equal(Clip("animateWeatherLoop"), character.animation.currentClip);
		AssertDark(3);

		Send("animateSpeakingLoop");
		Assert.Equal(15f, Frame());
		foreach (var (gesture, clip) in new[] { ("animateCulatingStart", "calculatingStart"), ("animateNothing", "noAnimation"), ("animateIdle", "idle") }) {
			Send(gesture);
			Assert.Equal(clip, character.animation.currentClip);
			AssertDark(3);
		}
	}

	[Theory]
	[InlineData("animateSpeakingStart", "animateSpeakingLoop", "animateSpeakingEnd")]
	[InlineData("animateSpeakingStart", "animateSpeaking", "animateSpeakingEnd")]
	[InlineData("animateSpeaking2Start", "animateSpeaking2Loop", "animateSpeaking2End")]
	[InlineData("animateSpeaking2Start", "animateSpeaking2", "animateSpeaking2End")]
	public void SpeakingFlickersTheLightsUntilItEnds (string start, string speak, string end)
	{
		Send(speak);
		Assert.Equal(Clip(speak), character.animation.currentClip);
		Assert.Equal(0f, character.light1.light.intensity);
		Assert.Equal(new[] { 15f, 15f, 0f, 0f, 15f }, new[] { Frame(), Frame(), Frame(), Frame(), Frame() });

		Send(start);
		Assert.Equal(Clip(start), character.animation.currentClip);
		Assert.Equal(new[] { 15f, 0f, 0f, 15f }, new[] { Frame(), Frame(), Frame(), Frame() });

		Send(end);
		Assert.Equal(Clip(end), character.animation.currentClip);
		AssertDark(6);

		// Sent again before the end, a speaking gesture leaves one flicker, which the end stops.
		Send(speak);
		Assert.Equal(15f, Frame());
		Send(speak);
		Assert.Equal(15f, Frame());
		Send(end);
		AssertDark(6);
	}

	[Fact]
	public void StopAllAnimationsStopsTheClipAndDarkensTheLights ()
	{
		Send("animateSpeakingLoop");
		Assert.Equal(15f, Frame());
		Send("stopAllAnimations");
		Assert.Null(character.animation.currentClip);
		AssertDark(4);

		// Stopped before the flicker's Start ran, the lights never light.
		Send("animateSpeakingLoop");
		Send("stopAllAnimations");
		AssertDark(4);
	}

	[Fact]
	public void FlickeringLightBlinksWithItsWaitUntilDestroyed ()
	{
		GameObject lamp = Lamp("lamp");
		var flicker = (FlickeringLight)lamp.AddComponent("FlickeringLight");
		// Frames of 0.125 s against a wait of 0.24 s: each state lasts two frames.
		flicker.wait = 0.24f;
		var seen = new float[8];
		for (int i = 0; i < seen.Length; i++) {
			Engine.RunFrame(0.125);
			seen[i] = lamp.light.intensity;
		}
		Assert.Equal(new[] { 15f, 15f, 0f, 0f, 15f, 15f, 0f, 0f }, seen);

		Object.Destroy(flicker);
		for (int i = 0; i < 4; i++) {
			Engine.RunFrame(0.125);
			Assert.Equal(0f, lamp.light.intensity);
		}
	}
}
