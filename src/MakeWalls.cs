/*
 * Builds a box of wallPrefab copies around what this object's orthographic camera shows, once, in
 * Start. The visible half-height is the orthographic size and the half-width is that times the
 * screen's aspect ratio. Top, bottom and right walls sit just outside those edges. The left wall
 * is pulled inward by leftBarWidth, and a wider sidebar wall fills the space left of it.
 */
using UnityEngine;

public class MakeWalls : MonoBehaviour {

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
	/// <summary>
	/// Distance the left wall moves inward from the screen edge, making room for the sidebar wall.
	/// </summary>
	float leftBarWidth = 2.75f;
	
	
	
	// Use this for initialization
	void Start () {
	
	orthCamSize = camera.orthographicSize;
	resHeight = Screen.height;
	resWidth = Screen.width;
	// Both are floats, so the division keeps its fraction; 1920 by 1080 gives about 1.778.
	aspectRatio = resWidth /  resHeight;
	
	screenTop = orthCamSize;
	screenBottom = -orthCamSize;
	screenLeft = -orthCamSize * aspectRatio;
	screenRight = orthCamSize * aspectRatio;

	
	// Walls are one unit thick and centred 0.5 past each edge, so their inner faces meet the edge;
	// with size 5 and aspect 1.778, wallRight is 9.39 and wallLeft is -6.64.
	wallTop = screenTop + 0.5f;
	wallBottom = screenBottom - 0.5f;
	wallLeft = screenLeft - 0.5f + leftBarWidth;
	wallRight = screenRight + 0.5f;
	
	
	
	wall = Instantiate(wallPrefab, new Vector3(0,wallTop,0), Quaternion.identity) as Transform;
	// Top and bottom walls span the full visible width; the side walls below span the full visible
	// height.
	wall.transform.localScale = new Vector3( orthCamSize*aspectRatio*2 , 1, wallDepth);
	wall.name = "WallTop";
	wall = Instantiate(wallPrefab, new Vector3(0,wallBottom,0), Quaternion.identity) as Transform;
	wall.transform.localScale = new Vector3( orthCamSize*aspectRatio*2 , 1, wallDepth);
	wall.name = "WallBottom";
	wall = Instantiate(wallPrefab, new Vector3(wallLeft,0,0), Quaternion.identity) as Transform;
	wall.transform.localScale = new Vector3( 1 , orthCamSize*2, wallDepth);
	wall.name = "WallLeft";
	wall = Instantiate(wallPrefab, new Vector3(wallRight,0,0), Quaternion.identity) as Transform;
	wall.transform.localScale = new Vector3( 1 , orthCamSize*2, wallDepth);
	wall.name = "WallRight";
	
	// Centred 1.375 left of the left wall and two units wide; with the numbers above it sits at x
	// -8.01.
	wall = Instantiate(wallPrefab, new Vector3(wallLeft-1.375f,0,0), Quaternion.identity) as Transform;	//extra wall used as side icon bar
	wall.transform.localScale = new Vector3( 2 , orthCamSize*2, wallDepth);
	wall.name = "WallSideBar";
	
	
	
	
	
	
	}
	
	
}
