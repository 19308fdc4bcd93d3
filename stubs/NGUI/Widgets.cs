// Stand-in for the NGUI widgets the scripts use (NGUI is not here): UILabel, UISprite, UITexture,
// UICheckbox and SpringPanel. Nothing is drawn; each keeps its state.
using UnityEngine;

public class UIWidget : MonoBehaviour
{
    public Color color = Color.white;
}

public class UILabel : UIWidget
{
    public string text = "";
}

public class UISprite : UIWidget
{
    float fill = 1;
    public float fillAmount { get { return fill; } set { fill = Mathf.Clamp01(value); } }
}

public class UITexture : UIWidget
{
    public Rect uvRect = new Rect(0, 0, 1, 1);
}

// Sends its function name with the new state to its event receiver when the state changes, and once
// when it starts.
public class UICheckbox : MonoBehaviour
{
    public bool startsChecked;
    public GameObject eventReceiver;
    public string functionName = "OnActivate";
    bool isOn, begun;

    public bool isChecked { get { return isOn; } set { Set(value); } }

    void Start()
    {
        if (eventReceiver == null) eventReceiver = gameObject;
        isOn = !startsChecked;
        begun = true;
        Set(startsChecked);
    }

    void Set(bool state)
    {
        if (!begun) { isOn = startsChecked = state; return; }
        if (isOn == state) return;
        isOn = state;
        if (eventReceiver != null && !string.IsNullOrEmpty(functionName))
            eventReceiver.SendMessage(functionName, state, SendMessageOptions.DontRequireReceiver);
    }
}

// Moves its object's local position to target over frames.
public class SpringPanel : MonoBehaviour
{
    public Vector3 target = Vector3.zero;

    void Update()
    {
        Vector3 p = transform.localPosition;
        float t = 1f - Mathf.Clamp01((float)System.Math.Exp(-10f * Time.deltaTime));
        p = Vector3.Lerp(p, target, t);
        if (Vector3.Distance(p, target) < 0.01f) p = target;
        transform.localPosition = p;
    }
}
