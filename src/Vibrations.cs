/// <summary>
/// A behaviour whose Start, Update and Main methods are all empty, so it does nothing.
/// </summary>
public class Vibrations : UnityEngine.MonoBehaviour {
	public virtual void Start() {
	}
	
	public virtual void Update() {
	}

	public virtual void Main() {
	}
}
