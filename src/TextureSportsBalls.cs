/// <summary>
/// Holds a texture array, an index and three object references set in the inspector. Its only
/// method is empty.
/// </summary>
public class TextureSportsBalls : UnityEngine.MonoBehaviour {
	public UnityEngine.Texture[] textures;
	public int textureNum;
	public UnityEngine.GameObject bowlingBall;
	public UnityEngine.GameObject poolBall;
	public UnityEngine.GameObject sepakTakaw;
	
	public virtual void Main() {
	}
}
