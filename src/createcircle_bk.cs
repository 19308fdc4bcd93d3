/*
 * Spawns a sphere prefab where the player presses Fire1 over empty space and drags it with the
 * cursor inside the visible area. The sphere is released when Fire1 is let go or the sphere grows
 * too large, and each sphere costs one ball. Start computes the view bounds and the prefab for the
 * chapter, Update handles input, and LetGo hands the sphere off. The held sphere lives in a static
 * field shared by all instances, and a new one spawns only while that field is null.
 */
using System;
using UnityEngine;
using Boo.Lang.Runtime;

[Serializable]
public class createcircle_bk : MonoBehaviour
{
	[NonSerialized]
	public static Transform @object;
	private Transform circle;
	public Collision collision;
	private int sphereNum;
	public float orthCamSize;
	public float resHeight;
	public float resWidth;
	public float aspectRatio;
	public float screenTop;
	public float screenBottom;
	public float screenLeft;
	public float screenRight;
	public float hitTop;
	public float hitBottom;
	public float hitLeft;
	public float hitRight;
	public float ballRadius;
	public Transform ScriptHolder;
	public float circleArea;
	public bool levelEnded;
	private int chapAt;
	public Transform sphere01;
	public Transform sphere02;
	public Transform sphere03;
	public Transform sphere04;
	public Transform sphere05;
	public Transform sphere06;
	public Transform sphere07;
	public Transform sphere08;
	public Transform sphere09;
	public Transform sphere10;
	public Transform sphere11;
	public Transform sphere12;
	public Transform sphere13;
	public Transform sphere14;
	public Transform sphere15;
	public Transform sphere16;
	
	public virtual void Start()
	{
		orthCamSize = camera.orthographicSize;
		resHeight = Screen.height;
		resWidth = Screen.width;
		// With orthographicSize 5 on a 1920 by 1080 screen, the ratio is about 1.78, which puts
		// the side edges near ±8.89.
		aspectRatio = resWidth / resHeight;
		screenTop = orthCamSize;
		screenBottom = -orthCamSize;
		screenLeft = -orthCamSize * aspectRatio;
		screenRight = orthCamSize * aspectRatio;
		levelEnded = CHTargetsChecks.reachedTarget;
		chapAt = PlayerPrefs.GetInt("ChapterAt");
		// Writes the loaded chapter number to the console.
		print(chapAt);
		ChooseSpherePrefab(chapAt);
	}
	
	public virtual void Update()
	{
		// The same four conditions as in createcircle gate all input and movement.
		if (((ChoiceofPowerTestLevel)ScriptHolder.GetComponent(typeof(ChoiceofPowerTestLevel))).choice == 0 && ballLeft.ballQuantity > 0 && !CHTargetsChecks.reachedTarget && !CHPause.pause)
		{
			Ray ray = camera.ScreenPointToRay(Input.mousePosition);
			RaycastHit raycastHit = default(RaycastHit);
			if (Input.GetButtonDown("Fire1"))
			{
				// A click over any collider within 50 units spawns nothing.
				if (!@object && !Physics.Raycast(ray, out raycastHit, 50.0f))
				{
					@object = (UnityEngine.Transform)UnityEngine.Object.Instantiate(circle, new Vector3(ray.origin.x, ray.origin.y, 0), UnityEngine.Random.rotation);
					@object.name = ("Sphere" + sphereNum);
					sphereNum++;
				}
			}
			else if (Input.GetButtonUp("Fire1") && @object)
			{
				LetGo();

			}
			if (@object)
			{
				ballRadius = @object.transform.localScale.x / 2;
				hitTop = screenTop - ballRadius;
				hitBottom = screenBottom + ballRadius;
				// The radius keeps the sphere inside the view, and the left side keeps 2.75 extra
				// clear. A radius of 1 with screenLeft -8.89 gives -5.14.
				hitLeft = screenLeft + 2.75f + ballRadius;
				hitRight = screenRight - ballRadius;
				// Every held sphere follows the cursor, then is clamped axis by axis.
				@object.position = new Vector3(ray.origin.x, ray.origin.y, 0);
				if (ray.origin.y > hitTop)
				{
					Vector3 objectPosition = @object.position;
					objectPosition.y = hitTop;
					@object.position = objectPosition;
				}
				if (ray.origin.y < hitBottom)
				{
					Vector3 objectPosition = @object.position;
					objectPosition.y = hitBottom;
					@object.position = objectPosition;
				}
				if (ray.origin.x < hitLeft)
				{
					Vector3 objectPosition = @object.position;
					objectPosition.x = hitLeft;
					@object.position = objectPosition;
				}
				if (ray.origin.x > hitRight)
				{
					Vector3 objectPosition = @object.position;
					objectPosition.x = hitRight;
					@object.position = objectPosition;
				}
				// Half the y scale above 9.9 forces a release, so a y scale of 20 ends the hold.
				if (!(@object.transform.localScale.y / 2 <= 9.9f))
				{
					LetGo();
				}
			}
		}
	}
	
	public virtual void LetGo()
	{
		((CollisionSphereIsHere)@object.GetComponent(typeof(CollisionSphereIsHere))).fragile = false;
		ballLeft.ballQuantity -= 1;
		((ballLeft)ScriptHolder.GetComponent(typeof(ballLeft))).BallsCountDisplay();
		@object = null;
	}
	
	/// <summary>
	/// Chapters 1 to 16 select sphere01 to sphere16, and other values leave circle unchanged.
	/// </summary>
	public virtual void ChooseSpherePrefab(object chapterAt)
	{
		if (RuntimeServices.EqualityOperator(chapterAt, 1))
		{
			circle = sphere01;
			return;
		}
		if (RuntimeServices.EqualityOperator(chapterAt, 2))
		{
			circle = sphere02;
			return;
		}
		if (RuntimeServices.EqualityOperator(chapterAt, 3))
		{
			circle = sphere03;
			return;
		}
		if (RuntimeServices.EqualityOperator(chapterAt, 4))
		{
			circle = sphere04;
			return;
		}
		if (RuntimeServices.EqualityOperator(chapterAt, 5))
		{
			circle = sphere05;
			return;
		}
		if (RuntimeServices.EqualityOperator(chapterAt, 6))
		{
			circle = sphere06;
			return;
		}
		if (RuntimeServices.EqualityOperator(chapterAt, 7))
		{
			circle = sphere07;
			return;
		}
		if (RuntimeServices.EqualityOperator(chapterAt, 8))
		{
			circle = sphere08;
			return;
		}
		if (RuntimeServices.EqualityOperator(chapterAt, 9))
		{
			circle = sphere09;
			return;
		}
		if (RuntimeServices.EqualityOperator(chapterAt, 10))
		{
			circle = sphere10;
			return;
		}
		if (RuntimeServices.EqualityOperator(chapterAt, 11))
		{
			circle = sphere11;
			return;
		}
		if (RuntimeServices.EqualityOperator(chapterAt, 12))
		{
			circle = sphere12;
			return;
		}
		if (RuntimeServices.EqualityOperator(chapterAt, 13))
		{
			circle = sphere13;
			return;
		}
		if (RuntimeServices.EqualityOperator(chapterAt, 14))
		{
			circle = sphere14;
			return;
		}
		if (RuntimeServices.EqualityOperator(chapterAt, 15))
		{
			circle = sphere15;
			return;
		}
		if (RuntimeServices.EqualityOperator(chapterAt, 16))
		{
			circle = sphere16;
			return;
		}
	}
	
	public virtual void Main()
	{
	}
}
