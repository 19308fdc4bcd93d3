/*
 * Fills the smiley bar once CHTargetsChecks.reachedTarget is set.
 */
using UnityEngine;

[System.Serializable]
public class FillSmiley : MonoBehaviour {
	
	UISprite fillSmileySprite;

	GameObject ScriptsHolder;
	
	float fill;
	
	// Use this for initialization
	void Start () {

		ScriptsHolder = GameObject.Find("ScriptsHolder");
		fillSmileySprite = (UISprite)GameObject.Find("Foreground (smileyBar)").GetComponent(typeof(UISprite));
	}
	
	// Update is called once per frame
	void Update () {
		
		if (CHTargetsChecks.reachedTarget)
			if (fill < 1) {
			// Grows by 2 per second until it reaches 1, which takes about half a second at normal
			// timeScale.
			fill += Time.deltaTime * 2;
			fillSmileySprite.fillAmount = fill;
		}
	}
	
	public void ResetForNextLevel() {
		fill = 0;
		// Looks the sprite up again, so the reset works even if Start has not run.
		fillSmileySprite = (UISprite)GameObject.Find("Foreground (smileyBar)").GetComponent(typeof(UISprite));
		fillSmileySprite.fillAmount = fill;
	}
}
