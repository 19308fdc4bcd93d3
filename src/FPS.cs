/*
 * Shows frames per second in the bottom-right corner. It counts frames and, every updateInterval
 * of real time, divides the count by the elapsed time. For example, 30 frames in 0.52 seconds
 * shows 57.69.
 */
using UnityEngine;

[System.Serializable]
public class FPS : MonoBehaviour {

	public float updateInterval = 0.5F;
	
	private double lastInterval;
	private int frames = 0;
	private float fps;

	public GUIStyle guiStyle;

	void Start() {
		lastInterval = Time.realtimeSinceStartup;
		frames = 0;
		
		guiStyle.fontSize = 14;
		
	}
	public void OnGUI() {
		GUI.Label(new Rect(Screen.width - 100, Screen.height - 20, 75, 20), "FPS: " + fps.ToString("f2"), guiStyle);
	}
	
	void Update () {
		++frames;
		// realtimeSinceStartup ignores timeScale, so slow motion does not skew the reading.
		float timeNow = Time.realtimeSinceStartup;
		if (timeNow > lastInterval + updateInterval)
		{
			fps = (float)(frames / (timeNow - lastInterval));
			frames = 0;
			lastInterval = timeNow;
		}
	}
}
