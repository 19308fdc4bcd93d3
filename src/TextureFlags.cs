/*
 * Gives the object a random look at start: either one narrow slice of the first texture, or a
 * whole texture from the array. Awake sets the shared CollisionSphereIsHere.isFlat flag to true.
 */
using System;

public class TextureFlags : UnityEngine.MonoBehaviour {
	public UnityEngine.Texture[] textures;
	public int textureNum;
	
	public virtual void Awake() {
		CollisionSphereIsHere.isFlat = true;
	}
	
	public virtual void Start() {
		// The integer Range excludes its maximum, so 0–15 pick one of 16 slices of textures[0] and
		// 16 or above pick a whole texture.
		textureNum = UnityEngine.Random.Range(0, this.textures.Length + 16);
		if(this.textureNum < 16) {
			this.renderer.material.mainTexture = this.textures[0];
			// Each slice cell is 1/16 = 0.0625 wide, and 0.0225 of it is shown from 0.02 in. For
			// example, slice 3 starts at 0.2075.
			this.renderer.material.mainTextureOffset = new UnityEngine.Vector2((0.0625f * this.textureNum) + 0.02f, 0);
			this.renderer.material.mainTextureScale = new UnityEngine.Vector2(0.0225f, 1);
		} else {
			// Result 16 is moved to 17, so textures[0] is never shown whole and the index below
			// starts at 1.
			if(this.textureNum == 16) {
				this.textureNum++;
			}
			this.renderer.material.mainTexture = this.textures[this.textureNum - 16];
			this.renderer.material.mainTextureOffset = new UnityEngine.Vector2(0, 0);
			this.renderer.material.mainTextureScale = new UnityEngine.Vector2(1, 1);
		}
	}
	
	public virtual void Update() {
	}

	public virtual void Main() {
	}
}
