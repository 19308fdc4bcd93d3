/*
 * Moves a blinking marker to the pointer while the fire button is held, and keeps the marker's
 * radius inside the screen bounds. Start derives those bounds from the orthographic camera size
 * and the screen aspect ratio, and sizes four border lines to one pixel. Each Update then pulses
 * the alpha and casts a ray from the pointer. It moves the marker only if the ray is not blocked
 * by the named walls or tagged power objects, the static onButt is false, and
 * ChoiceofPowerTestLevel.powerItem is false.
 */
using System;
using UnityEngine;

[Serializable]
public class CHBlinkPlacementSpot : MonoBehaviour
{
	/// <summary>
	/// Phase wraps at one full sine period, so the alpha pulse repeats about three times a second
	/// at 20 radians per second.
	/// </summary>
	float twoPi = 2 * Mathf.PI;
	float phase;
	public Camera daCamera;
	float orthCamSize;
	float resHeight;
	float resWidth;
	float aspectRatio;
	float screenTop;
	float screenBottom;
	float screenLeft;
	float screenRight;
	float hitTop;
	float hitBottom;
	float hitLeft;
	float hitRight;
	public static bool onButt;
	float placerRadius = 0.5f;
	public GameObject lineLeft;
	public GameObject lineRight;
	public GameObject lineTop;
	public GameObject lineBottom;

	public virtual void Start () {
		orthCamSize = daCamera.orthographicSize;
		resHeight = Screen.height;
		resWidth = Screen.width;
		aspectRatio = resWidth / resHeight;
		// Orthographic size is half the visible height in world units, and the visible width is
		// that height times the aspect ratio.
		screenTop = orthCamSize;
		screenBottom = -orthCamSize;
		screenLeft = -orthCamSize * aspectRatio;
		screenRight = orthCamSize * aspectRatio;
		hitTop = screenTop - placerRadius;
		hitBottom = screenBottom + placerRadius;
		// The left limit sits 2.75 units further in than the screen edge, on top of the marker
		// radius.
		hitLeft = screenLeft + 2.75f + placerRadius;
		hitRight = screenRight - placerRadius;

		// World height divided by pixel height gives one pixel in world units; for example, size 5
		// on an 800-pixel screen gives 10 / 800 = 0.0125.
		float vLineThickness = 2 * screenTop / resHeight;
		Vector3 lineLeftScaleTemp = lineLeft.transform.localScale;
		lineLeftScaleTemp.y = vLineThickness;
		lineLeft.transform.localScale = lineLeftScaleTemp;

		vLineThickness = 2 * screenTop / resHeight;
		Vector3 lineRightScaleTemp = lineRight.transform.localScale;
		lineRightScaleTemp.y = vLineThickness;
		lineRight.transform.localScale = lineRightScaleTemp;

		float hLineThickness = 2 * screenTop / resHeight;
		Vector3 lineTopScaleTemp = lineTop.transform.localScale;
		lineTopScaleTemp.x = hLineThickness;
		lineTop.transform.localScale = lineTopScaleTemp;

		float hLineThickness2 = 2 * screenTop / resHeight;
		Vector3 lineBottomScaleTemp = lineBottom.transform.localScale;
		lineBottomScaleTemp.x = hLineThickness2;
		lineBottom.transform.localScale = lineBottomScaleTemp;
	}

	public virtual void Update () 
	{
		phase += Time.deltaTime * 20;
		if(phase > twoPi)
			phase = 0;
		// Mapping sine from -1..1 to 0..1 keeps the alpha in range.
		renderer.material.color = new Color(1,1,1,(Mathf.Sin(phase)+1)/2);

		RaycastHit hit = new RaycastHit();
		Ray ray = daCamera.ScreenPointToRay(Input.mousePosition);
		// A press that hits no collider within 50 units leaves hit.collider null; nothing is in the
		// way then, so the marker follows.
		Physics.Raycast(ray, out hit, 50);
		if(Input.GetButton("Fire1") && !onButt && (hit.collider == null || hit.collider.gameObject.name != "WallLeft" && hit.collider.gameObject.name != "WallSideBar" 
		   && hit.collider.gameObject.tag != "powerStickyTrap" &&
		   hit.collider.gameObject.tag != "powerTimeBomb" &&
		   hit.collider.gameObject.tag != "powerTurretRay") &&
		   !ChoiceofPowerTestLevel.powerItem)
		{
			// With an orthographic camera the ray origin holds the pointer's world x and y.
			transform.localPosition = new Vector3(ray.origin.x, ray.origin.y, -10);

			// Each axis is clamped on its own, so a corner press snaps to both limits.
			if(ray.origin.y > hitTop)
			{
				Vector3 posnTemp = transform.position;
				posnTemp.y = hitTop;
				transform.position = posnTemp;
			}
			if(ray.origin.y < hitBottom)
			{
				Vector3 posnTemp2 = transform.position;
				posnTemp2.y = hitBottom;
				transform.position = posnTemp2;
			}
			if(ray.origin.x < hitLeft)
			{
				Vector3 posnTemp3 = transform.position;
				posnTemp3.x = hitLeft;
				transform.position = posnTemp3;
			}
			if(ray.origin.x > hitRight)
			{
				Vector3 posnTemp4 = transform.position;
				posnTemp4.x = hitRight;
				transform.position = posnTemp4;
			}

		}
	}
}
