using UnityEngine;

[System.Serializable]
public class Grow : MonoBehaviour {

    // Update is called once per frame
    void Update () {

		float d = Time.deltaTime*0.5f;

		// maximum limit: 6
		if(Vector3.Distance(new Vector3(0, 0, 0),transform.localScale) < 6)
		transform.localScale += new Vector3(d, d, d);

	}
}
