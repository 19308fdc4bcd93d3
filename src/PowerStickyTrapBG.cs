using UnityEngine;

/// <summary>
/// Scrolls the trap's background texture to make it look like it is moving.
/// </summary>
public class PowerStickyTrapBG : MonoBehaviour {

	float scaleX = 0.08f;		// the moving texture scale
	float scaleY = 0.2f;
	
	float spdHori;						// the moving texture speed
	float spdVert;
	
	// Use this for initialization
	void Start () {
		renderer.material.mainTextureScale = new Vector2(scaleX,scaleY);
		
	}
	
	// Update is called once per frame
	void Update () {
		
		// The offset grows without bound; scrolling depends on the texture wrapping.
		spdHori = spdHori + 6* Time.deltaTime;
		spdVert = spdVert + 0.8f* Time.deltaTime;
		
  		renderer.material.SetTextureOffset ("_MainTex", new Vector2(spdHori,spdVert));
		
	}
}
