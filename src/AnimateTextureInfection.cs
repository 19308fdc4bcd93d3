/*
 * Jitters the material's texture offset to random values every frame and makes the renderer
 * flicker by running two repeating toggles, one showing and one hiding it, each every 0.1 seconds.
 */
using UnityEngine;

[System.Serializable]
public class AnimateTextureInfection: MonoBehaviour {
	public float offsetX;
	public float offsetY;

	public bool blinkStarted;
	public bool blinkMid;
	public float timeStarted;
	// Use this for initialization
	public virtual void Start () {
		timeStarted = Time.time;
	}
	
	// Update is called once per frame
	public virtual void Update () {
		offsetY = Random.value;
		offsetX = Random.value;
		renderer.material.SetTextureOffset("_MainTex",new Vector2(offsetX,offsetY));

		if (Time.time > 0 && blinkStarted == false){
			InvokeRepeating("BlinkOn",0.001f,0.1f);
			blinkStarted = true;
		}
		// BlinkOff starts 0.05 seconds after Start while BlinkOn starts on the first frame, so the
		// two toggles run about half a period apart and the object flickers.
		if (Time.time-timeStarted > 0.05f && blinkMid ==false){
			InvokeRepeating("BlinkOff",0.001f,0.1f);
			blinkMid = true;
		}

	}

	public virtual void BlinkOn () {
		renderer.enabled = true;
	}
	public virtual void BlinkOff () {
		renderer.enabled = false;
	}
}
