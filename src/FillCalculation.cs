/*
 * Tracks what percentage of the play area is covered. Start measures the area from the
 * orthographic camera, and each call adds a share to the static fillPercentage, updating the label
 * and bar. fillUpdate also passes the value to CHTargetsChecks.
 */
using UnityEngine;

[System.Serializable]
public class FillCalculation : MonoBehaviour {

	static public float area;

	static public float fillPercentage;
	
	public Camera daCam;
	float orthCamSize;
	float resHeight;
	float resWidth;
	float aspectRatio;

	UILabel fillRateLabel;

	UISprite fillBarSprite;

	float screenHeight; 
	float screenWidth;
	float areaWidth;

    // Use this for initialization
    public void Start () {

		orthCamSize = daCam.orthographicSize;
		resHeight = Screen.height;
		resWidth = Screen.width;
		aspectRatio = resWidth / resHeight;

		screenHeight = orthCamSize * 2;
		screenWidth = orthCamSize * aspectRatio * 2;

		// 2.75 world units of width are excluded. For example, size 5 on 800x480 gives width
		// 16.67, areaWidth 13.92 and area 139.2.
		areaWidth = screenWidth - 2.75f;

		area = screenHeight * areaWidth;

		
		//label
		fillRateLabel = (UILabel)GameObject.Find("Label (Fill Rate)").GetComponent(typeof(UILabel));
		fillRateLabel.text = "0%";
		
		//bar
		fillBarSprite = (UISprite)GameObject.Find("Foreground (bar)").GetComponent(typeof(UISprite));
		fillBarSprite.fillAmount = 0;
	}
	

	public void fillUpdate(float circleArea) {
		
		// A circle of area 3.14 in that 139.2 area adds about 2.26 percent.
		fillPercentage = fillPercentage + 100 * (circleArea/area);
		
		//num in label
		fillRateLabel.text =  fillPercentage.ToString("#.##") + "%";

		// "#.##" drops a leading zero, so 0.5 would print ".5". Prefixing "0" gives "0.5%".
		if (fillPercentage < 1)
		fillRateLabel.text =  "0" + fillPercentage.ToString("#.##") + "%";
		
		//bar
		fillBarSprite.fillAmount = fillPercentage/100;

		CHTargetsChecks.percentNow = fillPercentage;

		//colour nums as it's done
		((CHTargetsChecks)GetComponent(typeof(CHTargetsChecks))).CheckPercent();

	}

	public void fillUpdateForMonster (float percentDiff) {
		
		// percentDiff is a fraction of the area, not a percentage: 0.01 adds 1 percent.
		fillPercentage = fillPercentage + 100 * percentDiff;
		
		//num low left
		fillRateLabel.text =  fillPercentage.ToString("#.##") + "%";
		
		if (fillPercentage < 1)
			fillRateLabel.text =  "0" + fillPercentage.ToString("#.##") + "%";
		
		//bar
		fillBarSprite.fillAmount = fillPercentage/100;
		
	}
	
	
	public void ResetForNextLevel () {
		fillPercentage = 0;
		fillBarSprite.fillAmount = 0;
		fillRateLabel.text = "0%";
	}
	
}
