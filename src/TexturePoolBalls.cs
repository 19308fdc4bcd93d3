/*
 * In Start, gives the object a texture chosen at random from the textures array. Awake sets the
 * shared CollisionSphereIsHere.isFlat flag to false.
 */
using System;

public class TexturePoolBalls : UnityEngine.MonoBehaviour {
	public UnityEngine.Texture[] textures;
	public int textureNum;
	
	public virtual void Awake() {
		CollisionSphereIsHere.isFlat = false;
	}
	
	public virtual void Start() {
		textureNum = UnityEngine.Random.Range(0, this.textures.Length);
		this.renderer.material.mainTexture = this.textures[this.textureNum];
	}
	
	public virtual void Main() {
	}
}
