/*
 * In Start, gives the object a texture chosen at random from the textures array. Awake sets the
 * shared CollisionSphereIsHere.isFlat flag to true.
 */
using System;

public class TextureFruits : UnityEngine.MonoBehaviour {
	public UnityEngine.Texture[] textures;
	public int textureNum;
	
	public virtual void Awake() {
		CollisionSphereIsHere.isFlat = true;
	}
	
	public virtual void Start() {
		textureNum = UnityEngine.Random.Range(0, this.textures.Length);
		this.renderer.material.mainTexture = this.textures[this.textureNum];
	}
	
	public virtual void Main() {
	}
}
