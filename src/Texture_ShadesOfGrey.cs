/*
 * Shows the middle half of one of 10 randomly chosen vertical stripes of the main texture and
 * scrolls it vertically at 0.1–0.6 units per second. Start computes the stripe's offset and scale
 * once, and Update advances the vertical offset each frame after that. Awake sets
 * CollisionSphereIsHere.isFlat to false.
 */
using System;

public class Texture_ShadesOfGrey : UnityEngine.MonoBehaviour {
	private float scrollSpeed;
	private float offsetY;
	private float stripeQuantity;
	private int textureNum;
	private float stripeThickness;
	private float stripeLeadIn;
	private float stripeMidThick;
	private float stripeModStart;
	
	public Texture_ShadesOfGrey() {
		this.stripeQuantity = 10;
	}
	
	public virtual void Awake() {
		CollisionSphereIsHere.isFlat = false;
	}
	
	public virtual void Start() {
		textureNum = (int)UnityEngine.Random.Range(0, this.stripeQuantity);
		this.scrollSpeed = 0.1f + (0.1f * (UnityEngine.Random.value * 5));
		this.offsetY = 0;
		this.stripeThickness = 1 / this.stripeQuantity;
		this.stripeLeadIn = this.stripeThickness * 0.25f;
		this.stripeMidThick = this.stripeThickness * 0.5f;
		// For example, stripe 6 has thickness 0.1 and lead-in 0.025, so it starts at 0.625 and
		// shows a width of 0.05.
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
