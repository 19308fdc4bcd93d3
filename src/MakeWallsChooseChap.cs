/*
 * Places five scaled copies of the wall prefab around the orthographic camera's view: a bottom
 * wall, left and right walls half a unit outside the screen edges, and two 45 degree funnel walls
 * rising outward from the tops of the side walls. The bottom copy is named WallBottom, the name
 * ChapterStopAt looks up when the chapter changes.
 */
using UnityEngine;

[System.Serializable]
public class MakeWallsChooseChap : MonoBehaviour
{
	float orthCamSize;
	float resHeight;
	float resWidth;
	float aspectRatio;
	float screenTop;
	float screenBottom;
	float screenLeft;
	float screenRight;
	float wallTop;
	float wallBottom;
	float wallLeft;
	float wallRight;
	public Transform wallPrefab;
	public Transform wall;
	int wallDepth = 5;
	float leftBarWidth;
	float funnelLength = 100;
	
	public virtual void Start()
	{
		// Half the visible height; with size 10 on a 16:9 screen the view spans x from about -17.8
		// to 17.8, so the side walls sit at about ±18.3.
		orthCamSize = camera.orthographicSize;
		resHeight = Screen.height;
		resWidth = Screen.width;
		aspectRatio = resWidth / resHeight;
		screenTop = orthCamSize;
		screenBottom = -orthCamSize;
		screenLeft = -orthCamSize * aspectRatio;
		screenRight = orthCamSize * aspectRatio;
		wallTop = screenTop + 0.5f;
		wallBottom = screenBottom - 0.5f;
		// leftBarWidth is only read here and keeps its default of 0, so the left wall sits at the
		// negative of the right wall's x.
		wallLeft = screenLeft - 0.5f + leftBarWidth;
		wallRight = screenRight + 0.5f;
		wall = (Transform)Instantiate(wallPrefab, new Vector3(0, wallBottom, 0), Quaternion.identity);
		wall.transform.localScale = new Vector3(orthCamSize * aspectRatio * 2, 1, wallDepth);
		wall.name = "WallBottom";
		wall = (Transform)Instantiate(wallPrefab, new Vector3(wallLeft, 0, 0), Quaternion.identity);
		wall.transform.localScale = new Vector3(1, orthCamSize * 2, wallDepth);
		wall.name = "WallLeft";
		wall = (Transform)Instantiate(wallPrefab, new Vector3(wallRight, 0, 0), Quaternion.identity);
		wall.transform.localScale = new Vector3(1, orthCamSize * 2, wallDepth);
		wall.name = "WallRight";
		// 0.7071 is sin 45°. Offsetting the centre by half the length on both axes puts the
		// funnel's lower end at (wallRight, screenTop), the top of the side wall.
		wall = (Transform)Instantiate(wallPrefab, new Vector3(wallRight + funnelLength / 2 * 0.7071f, screenTop + funnelLength / 2 * 0.7071f, 0), Quaternion.identity);
		wall.transform.localScale = new Vector3(1, funnelLength, wallDepth);
		wall.transform.Rotate(0, 0, -45);
		wall.name = "WallRightFunnel";
		wall = (Transform)Instantiate(wallPrefab, new Vector3(wallLeft - funnelLength / 2 * 0.7071f, screenTop + funnelLength / 2 * 0.7071f, 0), Quaternion.identity);
		wall.transform.localScale = new Vector3(1, funnelLength, wallDepth);
		wall.transform.Rotate(0, 0, 45);
		wall.name = "WallLefttFunnel";
	}
}
