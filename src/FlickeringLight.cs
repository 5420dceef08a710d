/*
 * Flickers this object's light from Start until the component is destroyed: intensity 15 for wait
 * seconds, then 0 for wait seconds.
 */
using UnityEngine; 
using System.Collections; 

public class FlickeringLight : MonoBehaviour {		
		
	public float wait = 0.08f;
		
	void Start () 
	{
		StartCoroutine("LightFlicker", wait);
	} 
		
	IEnumerator LightFlicker (float wait) 
	{
		while (true) {
			gameObject.light.intensity = 15.0f;
			yield return new WaitForSeconds (wait);
			gameObject.light.intensity = 0.0f;
			yield return new WaitForSeconds (wait);
		}
	}
}
