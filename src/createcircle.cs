/*
 * Lets the player create sphere prefabs during play, either by pressing Fire1 over empty space or
 * through a grow button at a fixed placement spot. The sphere being created stays in the static
 * @object until it is released. Start works out the visible area and picks the prefab for the
 * saved chapter. Update spawns, moves, clamps and releases the held sphere each frame, and LetGo
 * hands it off and charges one ball. Only one sphere is held at a time, because both spawn paths
 * require @object to be null.
 */
using System;
using UnityEngine;
using Boo.Lang.Runtime;

[Serializable]
public class createcircle : MonoBehaviour
{
	[NonSerialized]
	public static Transform @object;
	/// <summary>
	/// Prefab set by ChooseSpherePrefab. It stays unset when the saved chapter is outside 1 to 16.
	/// </summary>
	private Transform circle;
	public Collision collision;
	/// <summary>
	/// Appended to each new sphere's name, giving Sphere0, Sphere1 and so on in creation order.
	/// </summary>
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
	public GameObject ngui_ScriptsHolder;
	/// <summary>
	/// 1 when the held sphere came from a click and follows the cursor, 2 when it came from the
	/// placement spot and stays where it spawned.
	/// </summary>
	public int placementMethod;
	public GameObject placer;
	/// <summary>
	/// Latch that stops the grow button from spawning again until Fire1 is released.
	/// </summary>
	public bool alreadyPressed;
	private GameObject ballsWarning;
	
	public virtual void Start()
	{
		orthCamSize = camera.orthographicSize;
		resHeight = Screen.height;
		resWidth = Screen.width;
		// Both sizes are floats, so this is a true ratio. A 1920 by 1080 screen gives about 1.78,
		// and with orthographicSize 5 the edges fall near x = ±8.89 and y = ±5.
		aspectRatio = resWidth / resHeight;
		screenTop = orthCamSize;
		screenBottom = -orthCamSize;
		screenLeft = -orthCamSize * aspectRatio;
		screenRight = orthCamSize * aspectRatio;
		levelEnded = CHTargetsChecks.reachedTarget;
		// PlayerPrefs.GetInt returns 0 when the key is absent, and 0 selects no prefab.
		chapAt = PlayerPrefs.GetInt("ChapterAt");
		ChooseSpherePrefab(chapAt);
		placer = GameObject.Find("PlacementSpot");
		ballsWarning = GameObject.Find("BallsWarning");
	}
	
	public virtual void Update()
	{
		// Input is handled only when choice is 0, balls remain, the target is not reached and the
		// game is not paused. Otherwise a held sphere is neither moved nor released.
		if (((ChoiceofPowerTestLevel)ScriptHolder.GetComponent(typeof(ChoiceofPowerTestLevel))).choice == 0 && ballLeft.ballQuantity > 0 && !CHTargetsChecks.reachedTarget && !CHPause.pause)
		{
			Ray ray = camera.ScreenPointToRay(Input.mousePosition);
			RaycastHit raycastHit = default(RaycastHit);
			// ordinarily, we would just need this
			if (Input.GetButtonDown("Fire1"))
			{
				// Spawns only when nothing is held and the cursor ray finds no collider within 50
				// units, so a click on an existing object does nothing.
				if (!@object && !Physics.Raycast(ray, out raycastHit, 50.0f))
				{
					placementMethod = 1;
					@object = (UnityEngine.Transform)UnityEngine.Object.Instantiate(circle, new Vector3(ray.origin.x, ray.origin.y, 0), UnityEngine.Random.rotation);
					@object.name = ("Sphere" + sphereNum);
					sphereNum++;
				}
			}
			
			// but since we need to also place it in a way that is relative to the placement object, this is needed
			
			Ray rayForPlacement = new Ray(placer.transform.position + new Vector3(0, 0, 0.1f), new Vector3(0, 0, 1));
			RaycastHit raycastHit2;
			raycastHit2 = default(RaycastHit);
			// The ray starts just past the marked spot and looks along +z, so the check at the
			// spot tells whether a sphere already sits there; a ray that hits nothing leaves the
			// collider null.
			Physics.Raycast(rayForPlacement, out raycastHit2, 500.0f);
			
			// The spot must hold nothing tagged Sphere, or a second sphere would be stacked on the
			// first.
			if (!@object && CHAltGrow.growButtonPressed && (raycastHit2.collider == null || raycastHit2.collider.gameObject.tag != "Sphere") && !alreadyPressed)
			{
				alreadyPressed = true;
				placementMethod = 2;
				@object = (UnityEngine.Transform)UnityEngine.Object.Instantiate(circle, new Vector3(placer.transform.localPosition.x, placer.transform.localPosition.y, 0), UnityEngine.Random.rotation);
				@object.name = ("Sphere" + sphereNum);
				sphereNum++;
			}
			
			// Letting go of Fire1 releases a sphere from either spawn path.
			if (Input.GetButtonUp("Fire1") && @object)
			{
				LetGo();

			}
			if (Input.GetButtonUp("Fire1"))
			{
				alreadyPressed = false;
			}
			if (@object)
			{
				// Bounds shrink by the radius so the sphere stays inside the view, and the left
				// edge keeps a further 2.75 clear. For example, screenLeft -8.89 with x scale 2
				// gives hitLeft -5.14.
				ballRadius = @object.transform.localScale.x / 2;
				hitTop = screenTop - ballRadius;
				hitBottom = screenBottom + ballRadius;
				hitLeft = screenLeft + 2.75f + ballRadius;
				hitRight = screenRight - ballRadius;
				// Only click-spawned spheres track the cursor.
				if (placementMethod == 1)
				{
					@object.position = new Vector3(ray.origin.x, ray.origin.y, 0);
					// Each test checks the raw cursor and overwrites one axis, so a cursor past a
					// corner is clamped on both axes.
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
					
				}
				
				// Once half the y scale passes 9.9, the sphere is released even with Fire1 held. A
				// y scale of 20 gives 10 and triggers LetGo.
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
	/// Maps chapter 1 to 16 onto sphere01 to sphere16. Any other value returns without changing
	/// circle.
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
