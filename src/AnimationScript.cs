/*
 * Drives a character's legacy Animation component and two lights through named gestures. Each
 * animate method cross-fades to a named clip, usually its own name without the animate prefix
 * (animateTapping1Loop plays "tapping1Loop"), and then sets the lights through one of two helpers.
 * The speaking and speaking2 methods, plain and Loop, call startBlinkingLight so both lights
 * flicker, and their Start methods leave the lights alone. Every other gesture, and
 * stopAllAnimations, calls stopBlinkingLight, which ends the flicker and sets both lights to zero.
 * Both lights share one on/off state, so the last gesture called decides it.
 */
using UnityEngine;

public class AnimationScript : MonoBehaviour {
	
	/// <summary>
	/// The two lights are switched together by the helpers below. Each needs a Light component,
	/// because stopBlinkingLight writes light.intensity on both and almost every gesture reaches
	/// it.
	/// </summary>
	public GameObject light1;
	public GameObject light2;
	public float wait = 1f;

	/// <summary>
	/// This one darkens the lights before the cross-fade, while the others do it after. The two
	/// steps touch separate components, so the order changes nothing visible.
	/// </summary>
	void animateIdle ()
	{
		stopBlinkingLight();
		animation.CrossFade ("idle");
	}
		
	/// <summary>
	/// Most gesture groups below have a plain clip plus Start, Loop and End clips. CrossFade blends
	/// from whatever is playing into the named clip over a short fade instead of cutting to it.
	/// </summary>
	void animateWeather ()
	{
		animation.CrossFade ("weather");
		stopBlinkingLight();
	}
		
	void animateWeatherStart ()
	{
		animation.CrossFade ("weatherStart");
		stopBlinkingLight();
	}
		
	void animateWeatherLoop ()
	{
		animation.CrossFade ("weatherLoop");
		stopBlinkingLight();
	}
		
	void animateWeatherEnd ()
	{
		animation.CrossFade ("weatherEnd");
		stopBlinkingLight();
	}
	
	/////////////////////
	
	void animateCounting ()
	{
		animation.CrossFade ("counting");
		stopBlinkingLight();
	}
	
	void animateCountingStart ()
	{
		animation.CrossFade ("countingStart");
		stopBlinkingLight();
	}
		
	void animateCountingLoop ()
	{
		animation.CrossFade ("countingLoop");
		stopBlinkingLight();
	}
		
	void animateCountingEnd ()
	{
		animation.CrossFade ("countingEnd");
		stopBlinkingLight();
	}
	
	/////////////////////
	
	void animateAgreeing ()
	{
		animation.CrossFade ("agreeing");
		stopBlinkingLight();
	}
	
	void animateAgreeingStart ()
	{
		animation.CrossFade ("agreeingStart");
		stopBlinkingLight();
	}
		
	void animateAgreeingLoop ()
	{
		animation.CrossFade ("agreeingLoop");
		stopBlinkingLight();
	}
		
	void animateAgreeingEnd ()
	{
		animation.CrossFade ("agreeingEnd");
		stopBlinkingLight();
	}
	
	/////////////////////
	
	void animateCalculating ()
	{
		animation.CrossFade ("calculating");
		stopBlinkingLight();
	}
	
	/// <summary>
	/// Here and in the next two methods, the method name differs from the clip name. Callers must
	/// use the method name as written, while the clip stays "calculatingStart".
	/// </summary>
	void animateCulatingStart ()
	{
		animation.CrossFade ("calculatingStart");
		stopBlinkingLight();
	}
		
	void animateCulatingLoop ()
	{
		animation.CrossFade ("calculatingLoop");
		stopBlinkingLight();
	}
		
	void animateCulatingEnd ()
	{
		animation.CrossFade ("calculatingEnd");
		stopBlinkingLight();
	}
	
	/////////////////////
	
	void animateDisagreeing ()
	{
		animation.CrossFade ("disagreeing");
		stopBlinkingLight();
	}
	
	void animateDisagreeingStart ()
	{
		animation.CrossFade ("disagreeingStart");
		stopBlinkingLight();
	}
		
	void animateDisagreeingLoop ()
	{
		animation.CrossFade ("disagreeingLoop");
		stopBlinkingLight();
	}
		
	void animateDisagreeingEnd ()
	{
		animation.CrossFade ("disagreeingEnd");
		stopBlinkingLight();
	}
	
	/////////////////////
	
	void animateLocal ()
	{
		animation.CrossFade ("local");
		stopBlinkingLight();
	}
		
	void animateLocalStart ()
	{
		animation.CrossFade ("localStart");
		stopBlinkingLight();
	}
		
	void animateLocalLoop ()
	{
		animation.CrossFade ("localLoop");
		stopBlinkingLight();
	}
		
	void animateLocalEnd ()
	{
		animation.CrossFade ("localEnd");
		stopBlinkingLight();
	}
	
	/////////////////////
	
	void animateArtistic ()
	{
		animation.CrossFade ("artistic");
		stopBlinkingLight();
	}
		
	void animateArtisticStart ()
	{
		animation.CrossFade ("artisticStart");
		stopBlinkingLight();
	}
		
	void animateArtisticLoop ()
	{
		animation.CrossFade ("artisticLoop");
		stopBlinkingLight();
	}
		
	void animateArtisticEnd ()
	{
		animation.CrossFade ("artisticEnd");
		stopBlinkingLight();
	}
	
	/////////////////////
	
	void animateLaughing ()
	{
		animation.CrossFade ("laughing");
		stopBlinkingLight();
	}
	
	void animateLaughingStart ()
	{
		animation.CrossFade ("laughingStart");
		stopBlinkingLight();
	}
		
	void animateLaughingLoop ()
	{
		animation.CrossFade ("laughingLoop");
		stopBlinkingLight();
	}
		
	void animateLaughingEnd ()
	{
		animation.CrossFade ("laughingEnd");
		stopBlinkingLight();
	}
	
	/////////////////////
	
	void animateSpeaking ()
	{
		// Unlike the gestures above, this turns flicker on. It keeps running through speakingStart
		// and speakingLoop until speakingEnd or any other gesture darkens the lights.
		animation.CrossFade ("speaking");
		startBlinkingLight();
	}
	
	/// <summary>
	/// This touches no light, so the lights keep their state from the previous gesture: still
	/// flickering after speaking or speakingLoop, dark after anything else.
	/// </summary>
	void animateSpeakingStart ()
	{
		animation.CrossFade ("speakingStart");
	}
		
	/// <summary>
	/// This restarts the flicker rather than keeping it, so each call puts both lights back at the
	/// on half of their cycle once the new component starts.
	/// </summary>
	void animateSpeakingLoop ()
	{
		animation.CrossFade ("speakingLoop");
		startBlinkingLight();
	}
		
	/// <summary>
	/// Ends speech by darkening both lights, the same path every non-speaking gesture takes.
	/// </summary>
	void animateSpeakingEnd ()
	{
		animation.CrossFade ("speakingEnd");
		stopBlinkingLight();
	}
	
	/////////////////////
	
	void animateTapping1 ()
	{
		animation.CrossFade ("tapping1");
		stopBlinkingLight();
	}
	
	void animateTapping1Start ()
	{
		animation.CrossFade ("tapping1Start");
		stopBlinkingLight();
	}
		
	void animateTapping1Loop ()
	{
		animation.CrossFade ("tapping1Loop");
		stopBlinkingLight();
	}
		
	void animateTapping1End ()
	{
		animation.CrossFade ("tapping1End");
		stopBlinkingLight();
	}
	
	/////////////////////
	
	void animateTapping2 ()
	{
		animation.CrossFade ("tapping2");
		stopBlinkingLight();
	}
	
	void animateTapping2Start ()
	{
		animation.CrossFade ("tapping2Start");
		stopBlinkingLight();
	}
		
	void animateTapping2Loop ()
	{
		animation.CrossFade ("tapping2Loop");
		stopBlinkingLight();
	}
		
	void animateTapping2End ()
	{
		animation.CrossFade ("tapping2End");
		stopBlinkingLight();
	}
	
	/////////////////////
	
	void animateListening1 ()
	{
		animation.CrossFade ("listening1");
		stopBlinkingLight();
	}
	
	void animateListening1Start ()
	{
		animation.CrossFade ("listening1Start");
		stopBlinkingLight();
	}
		
	void animateListening1Loop ()
	{
		animation.CrossFade ("listening1Loop");
		stopBlinkingLight();
	}
		
	void animateListening1End ()
	{
		animation.CrossFade ("listening1End");
		stopBlinkingLight();
	}
	
	/////////////////////
	
	void animateListening2 ()
	{
		animation.CrossFade ("listening2");
		stopBlinkingLight();
	}
	
	void animateListening2Start ()
	{
		animation.CrossFade ("listening2Start");
		stopBlinkingLight();
	}
		
	void animateListening2Loop ()
	{
		animation.CrossFade ("listening2Loop");
		stopBlinkingLight();
	}
		
	void animateListening2End ()
	{
		animation.CrossFade ("listening2End");
		stopBlinkingLight();
	}
	
	/////////////////////
	
	void animateThinking1 ()
	{
		animation.CrossFade ("thinking1");
		stopBlinkingLight();
	}
	
	void animateThinking1Start ()
	{
		animation.CrossFade ("thinking1Start");
		stopBlinkingLight();
	}
		
	void animateThinking1Loop ()
	{
		animation.CrossFade ("thinking1Loop");
		stopBlinkingLight();
	}
		
	void animateThinking1End ()
	{
		animation.CrossFade ("thinking1End");
		stopBlinkingLight();
	}
	
	/////////////////////
	
	void animateThinking2 ()
	{
		animation.CrossFade ("thinking2");
		stopBlinkingLight();
	}
	
	void animateThinking2Start ()
	{
		animation.CrossFade ("thinking2Start");
		stopBlinkingLight();
	}
		
	void animateThinking2Loop ()
	{
		animation.CrossFade ("thinking2Loop");
		stopBlinkingLight();
	}
		
	void animateThinking2End ()
	{
		animation.CrossFade ("thinking2End");
		stopBlinkingLight();
	}
	
	/////////////////////
	
	void animateThinking3 ()
	{
		animation.CrossFade ("thinking3");
		stopBlinkingLight();
	}
	
	void animateThinking3Start ()
	{
		animation.CrossFade ("thinking3Start");
		stopBlinkingLight();
	}
		
	void animateThinking3Loop ()
	{
		animation.CrossFade ("thinking3Loop");
		stopBlinkingLight();
	}
		
	void animateThinking3End ()
	{
		animation.CrossFade ("thinking3End");
		stopBlinkingLight();
	}
	
	////////////////////////
	
	void animateNothing ()
	{
		// Plays a clip named "noAnimation" rather than stopping the Animation component, unlike
		// stopAllAnimations, which halts playback.
		animation.CrossFade ("noAnimation");
		stopBlinkingLight();
	}
	
	/////////////////////
	
	void animateSliding ()
	{
		// Sliding has only this single clip, with no Start, Loop or End variants.
		animation.CrossFade ("sliding");
		stopBlinkingLight();
	}
	
	/////////////////////
	
	void animateBlowkiss ()
	{
		animation.CrossFade ("blowkiss");
		stopBlinkingLight();
	}
	
	void animateBlowkissStart ()
	{
		animation.CrossFade ("blowkissStart");
		stopBlinkingLight();
	}
		
	void animateBlowkissLoop ()
	{
		animation.CrossFade ("blowkissLoop");
		stopBlinkingLight();
	}
		
	void animateBlowkissEnd ()
	{
		animation.CrossFade ("blowkissEnd");
		stopBlinkingLight();
	}
	
	/////////////////////
	
	void animateScratchear ()
	{
		animation.CrossFade ("scratchear");
		stopBlinkingLight();
	}
	
	void animateScratchearStart ()
	{
		animation.CrossFade ("scratchearStart");
		stopBlinkingLight();
	}
		
	void animateScratchearLoop ()
	{
		animation.CrossFade ("scratchearLoop");
		stopBlinkingLight();
	}
		
	void animateScratchearEnd ()
	{
		animation.CrossFade ("scratchearEnd");
		stopBlinkingLight();
	}
	
	/////////////////////
	
	void animatePointsky ()
	{
		animation.CrossFade ("pointsky");
		stopBlinkingLight();
	}
	
	void animatePointskyStart ()
	{
		animation.CrossFade ("pointskyStart");
		stopBlinkingLight();
	}
		
	void animatePointskyLoop ()
	{
		animation.CrossFade ("pointskyLoop");
		stopBlinkingLight();
	}
		
	void animatePointskyEnd ()
	{
		animation.CrossFade ("pointskyEnd");
		stopBlinkingLight();
	}
	
	/////////////////////
	
	void animateClapping ()
	{
		animation.CrossFade ("clapping");
		stopBlinkingLight();
	}
	
	void animateClappingStart ()
	{
		animation.CrossFade ("clappingStart");
		stopBlinkingLight();
	}
		
	void animateClappingLoop ()
	{
		animation.CrossFade ("clappingLoop");
		stopBlinkingLight();
	}
		
	void animateClappingEnd ()
	{
		animation.CrossFade ("clappingEnd");
		stopBlinkingLight();
	}
	
	/////////////////////
	
	void animateSpeaking2 ()
	{
		// Uses the same light pattern as the speaking group: this method and speaking2Loop
		// flicker, speaking2Start leaves the lights as they are, and speaking2End darkens them.
		animation.CrossFade ("speaking2");
		startBlinkingLight();
	}
	
	void animateSpeaking2Start ()
	{
		animation.CrossFade ("speaking2Start");
	}
		
	void animateSpeaking2Loop ()
	{
		animation.CrossFade ("speaking2Loop");
		startBlinkingLight();
	}
		
	void animateSpeaking2End ()
	{
		animation.CrossFade ("speaking2End");
		stopBlinkingLight();
	}
	
	/////////////////////
	
	void stopAllAnimations ()
	{
		// Stop with no clip name halts every playing clip at once with no fade, unlike the
		// CrossFade calls above. The lights are then darkened as well.
		animation.Stop();
		stopBlinkingLight();
	}
	
	/////////////////////
	
	void startBlinkingLight()
	{
		// Ends any flicker already running, so a speaking gesture sent again leaves one flicker, then
		// adds a fresh FlickeringLight to each light by type name. Its Start begins the on/off
		// loop, so the flicker runs from the next frame on. light1 and light2 must be assigned in
		// the inspector, or this call has no object to add to.
		stopBlinkingLight();
		// Both components are added in the same call, so they start on the same frame with
		// FlickeringLight's default wait of 0.08 seconds and blink in step.
		light1.AddComponent("FlickeringLight");
		light2.AddComponent("FlickeringLight");
	}
	
	/// <summary>
	/// Turns flicker off and forces both lights dark. Called by every gesture except the two
	/// speakingStart/speaking2Start methods (by the speaking ones through startBlinkingLight, before
	/// the new flicker), so any non-speaking clip leaves the lights at zero intensity.
	/// </summary>
	void stopBlinkingLight()
	{
		// Destroying the FlickeringLight also ends the flicker coroutine running on that
		// component.
		Destroy(light1.GetComponent("FlickeringLight"));
		Destroy(light2.GetComponent("FlickeringLight"));
		
		// This is needed because removing the flicker leaves each light at its last value, which
		// is 15 if it was in the on half of its cycle. Zeroing here makes every stop end dark.
		light1.light.intensity = 0.0f;
		light2.light.intensity = 0.0f;
	}

	// Use this for initialization
	void Start () 
	{
	}
	
	// Update is called once per frame
	void Update () 
	{
	}
}
