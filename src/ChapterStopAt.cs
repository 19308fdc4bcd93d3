/*
 * Turns a panel x offset into a chapter number; on each change it moves WallBottom to y -10, then
 * to -10.5, and plays audio, keeping the last chapter in a static field.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class ChapterStopAt : MonoBehaviour
{
	[System.NonSerialized]
	static public int oldChapterStop;
	int chapterStop;
	
	public virtual void Start()
	{
		Physics.gravity = new Vector3(0, -20, 0);
	}
	
	public virtual void SwapChapterSphere(float panelX)
	{
		panelX = Mathf.Abs(panelX);
		panelX = Mathf.Round(panelX);
		// Each 800 units is one chapter: x = -1650 becomes 1650, 1650/800 ≈ 2.06, plus 1 gives
		// 3.06, truncated to 3.
		chapterStop = (int)(panelX / 800 + 1);
		
		if (chapterStop != oldChapterStop)
		{
			oldChapterStop = chapterStop;
			StartCoroutine(WallBottomJerk());
			if (Time.timeSinceLevelLoad > 1)
				audio.Play();
		}
	}
	
	public virtual IEnumerator WallBottomJerk()
	{
		Vector3 position;
		position = GameObject.Find("WallBottom").transform.localPosition;
		position.y = -10f;
		GameObject.Find("WallBottom").transform.localPosition = position;
		yield return new WaitForSeconds(0.35f);
		position = GameObject.Find("WallBottom").transform.localPosition;
		position.y = -10.5f;
		GameObject.Find("WallBottom").transform.localPosition = position;
	}
}
