/*
 * Shows the middle half of one randomly chosen vertical stripe of the main texture and scrolls it
 * upward. Start fixes the stripe, its horizontal offset and its scale once. Update then adds to
 * the vertical offset each frame, so it relies on Start having run. Awake sets the shared
 * CollisionSphereIsHere.isFlat flag to false.
 */
using System;

public class Texture_AWalkInTheForest : UnityEngine.MonoBehaviour {
	private float scrollSpeed;
	private float offsetY;
	private float stripeQuantity;
	private int textureNum;
	private float stripeThickness;
	private float stripeLeadIn;
	private float stripeMidThick;
	private float stripeModStart;
	
	public Texture_AWalkInTheForest() {
		this.stripeQuantity = 12;
	}
	
	public virtual void Awake() {
		CollisionSphereIsHere.isFlat = false;
	}
	
	public virtual void Start() {
		textureNum = (int)UnityEngine.Random.Range(0, this.stripeQuantity + 2);
		// Draws past the 12 stripes are folded back onto stripes 0 and 1, which makes those two
		// more likely.
		if(this.textureNum == 12 || this.textureNum == 13) {
			this.textureNum = 0;
		}
		if(this.textureNum == 14) {
			this.textureNum = 1;
		}
		// The speed falls between 0.1 and 0.5 texture units per second.
		this.scrollSpeed = 0.1f + (0.1f * (UnityEngine.Random.value * 4));
		this.offsetY = 0;
		this.stripeThickness = 1 / this.stripeQuantity;
		this.stripeLeadIn = this.stripeThickness * 0.25f;
		this.stripeMidThick = this.stripeThickness * 0.5f;
		// With 12 stripes, each is about 0.0833 wide. Stripe 3 starts at 0.25 + 0.0208 = 0.2708
		// and shows a width of 0.0417.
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
