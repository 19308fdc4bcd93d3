/*
 * Spawns randomly sized copies of the circle prefab row by row from y 20 upward until their summed
 * disc areas reach 80% of an estimated screen area. Each new row is one sphere wider, six units
 * higher and shifted half a spacing further left; the static field holds the last copy spawned.
 */
using UnityEngine;

[System.Serializable]
public class MakeBGBalls : MonoBehaviour
{
	[System.NonSerialized]
	static public Transform @object;
	public Transform circle;
	int sphereNum;
	float maxSize = 6.8f;
	float minSize = 1.5f;
	int rowSize = 5;
	float rowHeight = 20;
	float rowHtIncrease = 6;
	float rowStartAdjust = 2.0f;
	bool filled;
	float resWidth;
	float resHeight;
	float aspectRatio;
	float screenTopToBottom;
	float screenLeftToRight;
	float screenArea;
	float sphereArea;
	float spheresArea;
	int i;
	
	public virtual void Start()
	{
		resHeight = Screen.height;
		resWidth = Screen.width;
		aspectRatio = resWidth / resHeight;
		screenTopToBottom = 20;
		screenLeftToRight = 20 * aspectRatio;
		// The height is fixed at 20 units, so a 1920×1080 screen gives 20 × 35.56 ≈ 711 units² and
		// spawning stops once the total area passes about 569.
		screenArea = screenTopToBottom * screenLeftToRight;
		while (!filled)
		{
			i = 0;
			for (; i < rowSize; i++)
			{
				@object = (Transform)Instantiate(circle, new Vector3(i * maxSize - rowStartAdjust * maxSize, rowHeight, 0), Quaternion.identity);
				float size;
				size = Random.Range(minSize, maxSize);
				@object.transform.localScale = new Vector3(size, size, size);
				@object.name = "Sphere" + sphereNum;
				sphereNum++;
				// Disc area for diameter size works out to pi·size²/4; size 2 gives pi·2/2·2/2 =
				// pi.
				sphereArea = 3.1415927f * size / 2 * size / 2;
				spheresArea += sphereArea;
			}
			if (spheresArea < 0.8f * screenArea)
			{
				rowSize++;
				rowHeight += rowHtIncrease;
				rowStartAdjust += 0.5f;
			}
			else
			{
				filled = true;
			}
		}
	}
	
	public virtual void Update()
	{
	}
}
