using UnityEngine;
/// <summary>
/// Scrolls the cloud texture, with x moving at a fifth of the y speed.
/// </summary>
public class AnimatedCloud : MonoBehaviour
{
	private float scrollSpeed = 0.05f;
	private float offsetY;

	// Use this for initialization
	public virtual void  Start (){
	
	}
	
	// Update is called once per frame
	public virtual void  Update (){
		offsetY += Time.deltaTime * scrollSpeed;
		// x starts at 0.5, so the texture begins half a tile across.
		renderer.material.SetTextureOffset ("_MainTex",new Vector2(0.5f + offsetY * 0.2f,offsetY));
	}
}
