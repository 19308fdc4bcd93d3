/// <summary>
/// Holds inspector-set planet textures and cloud, ring and sun objects, with cloudSpeed set to 10
/// by the constructor. No shown method uses them.
/// </summary>
public class TexturePlanets : UnityEngine.MonoBehaviour {
	public float cloudSpeed;
	public UnityEngine.Texture[] textures;
	public int textureNum;
	public UnityEngine.GameObject cloud;
	public UnityEngine.GameObject ringSaturn;
	public UnityEngine.GameObject ringUranus;
	public UnityEngine.GameObject SUN;
	public UnityEngine.GameObject SunGlow;
	
	public TexturePlanets() {
		this.cloudSpeed = 10;
	}
	
	public virtual void Main() {
	}
}
