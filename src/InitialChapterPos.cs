using UnityEngine;

[System.Serializable]
public class InitialChapterPos : MonoBehaviour
{
	public virtual void Start()
	{
		// PlayerPrefs.GetInt returns 0 for a missing key, so a first run starts on chapter 1.
		if (PlayerPrefs.GetInt("ChapterAt") == 0)
			PlayerPrefs.SetInt("ChapterAt", 1);
		
		int chapterWidth = -800;
		// Chapter N targets x = (N-1) * -800. For example, chapter 3 targets -1600, which is the
		// same spacing SwapChapterSphere divides by.
		int chapterAt = PlayerPrefs.GetInt("ChapterAt");
		((SpringPanel)GetComponent(typeof(SpringPanel))).target = new Vector3(((chapterAt - 1) * chapterWidth), 0, 0);
	}
	
	public virtual void Update()
	{
		// The panel hands its x to ChapterStopAt as it moves, so a swipe swaps the chapter spheres.
		((ChapterStopAt)GetComponent(typeof(ChapterStopAt))).SwapChapterSphere(transform.localPosition.x);
	}
}
