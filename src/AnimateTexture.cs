/*
 * Picks one of the assigned textures at random on start and scrolls it upward at a random speed
 * between 0.1 and 0.6 units per second, but only while the chosen index is below 10.
 */
using UnityEngine;


[System.Serializable]
public class AnimateTexture : MonoBehaviour {

	public float scrollSpeed;
	public float offsetY;
	public Texture[] textures;
	public int textureNum;

 	public virtual void Start() {
 		textureNum = Random.Range(0,textures.Length);
 		scrollSpeed = 0.1f + 0.1f*(Random.value*5);
 		renderer.material.mainTexture = textures[textureNum];
		offsetY = 0;

	} 
	public virtual void Update () {
		if (textureNum<10) {
		offsetY = offsetY + Time.deltaTime * scrollSpeed;
 		renderer.material.SetTextureOffset ("_MainTex", new Vector2(0 ,offsetY) );
		}
	}
}
