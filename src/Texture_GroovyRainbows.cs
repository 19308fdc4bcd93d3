/*
 * Shows the middle half of one of 8 randomly chosen vertical stripes of the main texture and
 * scrolls it vertically at 0.25–0.75 units per second. Start computes the stripe's offset and
 * scale once, and Update advances the vertical offset each frame after that. Awake sets
 * CollisionSphereIsHere.isFlat to false.
 */
using System;

public class Texture_GroovyRainbows : UnityEngine.MonoBehaviour {
	private float scrollSpeed;
	private float offsetY;
	private float stripeQuantity;
	private int textureNum;
	private float stripeThickness;
	private float stripeLeadIn;
	private float stripeMidThick;
	private float stripeModStart;
	
	public Texture_GroovyRainbows() {
		this.stripeQuantity = 8;
	}
	
	public virtual void Awake() {
		CollisionSphereIsHere.isFlat = false;
	}
	
	public virtual void Start() {
		textureNum = (int)UnityEngine.Random.Range(0, this.stripeQuantity);
		this.scrollSpeed = 0.25f + (0.1f * (UnityEngine.Random.value * 5));
		this.offsetY = 0;
		this.stripeThickness = 1 / this.stripeQuantity;
		this.stripeLeadIn = this.stripeThickness * 0.25f;
		this.stripeMidThick = this.stripeThickness * 0.5f;
		// For example, stripe 2 has thickness 0.125 and lead-in 0.03125, so it starts at 0.28125
		// and shows a width of 0.0625.
		this.stripeModStart = (this.stripeThickness * this.textureNum) + this.stripeLeadIn;
		this.renderer.material.mainTextureScale = new UnityEngine.Vector2(this.stripeMidThick, 1);
	}
	
	public virtual void Update() {
		this.offsetY += UnityEngine.Time.deltaTime * this.scrollSpeed;
		this.renderer.material.SetTextureOffset("_MainTex", new UnityEngine.Vector2(this.stripeModStart, this.offsetY));
	}

	public virtual void Main() {
	}
}
