/*
 * Lets the mouse drag whatever the camera's ray hits within 50 units. On press it stores the
 * offset between the object and the ray origin, moves the object to keep that offset each frame,
 * and releases it when the button goes up.
 */
using UnityEngine;

[System.Serializable]
public class DragSphere : MonoBehaviour {
	
	Transform obj;
	
	Vector3 offSet = new Vector3(0, 0, 0);

	
    // Update is called once per frame
    void Update () {
	
	// Uses the Camera on this GameObject, so the script must sit on a camera.
	Ray ray = camera.ScreenPointToRay (Input.mousePosition);	
			
	if (Input.GetButtonDown("Fire1")) {
		if (!obj) {
			RaycastHit hit = new RaycastHit();
			if (Physics.Raycast(ray, out hit, 50)) {
				obj = hit.transform;
				offSet = obj.position - ray.origin;

			}
		}		
	} else if (Input.GetButtonUp("Fire1")) {
		obj = null;
	}
		
	if (obj) {
		obj.position = new Vector3(ray.origin.x + offSet.x, ray.origin.y + offSet.y, ray.origin.z + offSet.z);
	}
		
		
    }
}
