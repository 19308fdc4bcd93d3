/// <summary>
/// Start makes the UILabel on this object fully transparent. The FadeInOutIntro coroutine, run
/// after Start has found the label, waits half a second, shows the label opaque white for three
/// seconds, then hides it again.
/// </summary>
public class TweenTxtAlpha : UnityEngine.MonoBehaviour {
	private UILabel lvlIntro;
	
	public virtual void Start() {
		this.lvlIntro = (UILabel)this.GetComponent(typeof(UILabel));
		this.lvlIntro.color = new UnityEngine.Color(1, 1, 1, 0);
	}
	
	public virtual void Update() {
	}
	
	public virtual System.Collections.IEnumerator FadeInOutIntro() {
		yield return new UnityEngine.WaitForSeconds(0.5f);
		this.lvlIntro.color = new UnityEngine.Color(1, 1, 1, 1);
		yield return new UnityEngine.WaitForSeconds(3.0f);
		this.lvlIntro.color = new UnityEngine.Color(1, 1, 1, 0);
	}

	public virtual void Main() {
	}
}
