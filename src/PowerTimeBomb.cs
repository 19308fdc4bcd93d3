/*
 * Picks a blast radius from the level stored in PlayerPrefs and spawns a spoon object beside the
 * bomb. After a 0.3 s delay it counts down and shows the count, rounded up, on a TextMesh. When
 * the count passes zero, every collider inside the radius that has one of the six bug tags is
 * replaced by a burnt prefab. The explosion sound then plays, and the spoon and the bomb are
 * destroyed.
 */
using UnityEngine;
public class PowerTimeBomb : MonoBehaviour
{
	private float timeLeft = 20;
	private string  timeLeftTxt ;
	private Transform explode ;
	public  Transform explodeInsp ;

	public  TextMesh  textMesh ;

	private float  radiusExplode ;

	public  Transform bugBurnt ;

	private int  powTimeBombLevel ;

	private float timeToLiveGrenade = 0.3f;

	public Transform spoonInsp ;
	private Transform spoon ;
	private bool spoonJumped = false;

	
	public virtual void  Start (){
		powTimeBombLevel = PlayerPrefs.GetInt ("PowerTimeBombLvl");
		// A missing key reads as 0, which gives the 3.8 radius; levels outside 0 to 9 leave
		// radiusExplode at 0.
		switch (powTimeBombLevel) {
		case 0:
			radiusExplode = 3.8f;
			break;
		case 1:
			radiusExplode = 4.2f;
			break;
		case 2:
			radiusExplode = 4.5f;
			break;
		case 3:
			radiusExplode = 4.8f;
			break;
		case 4:
			radiusExplode = 5.1f;
			break;
		case 5:
			radiusExplode = 5.4f;
			break;
		case 6:
			radiusExplode = 5.6f;
			break;
		case 7:
			radiusExplode = 5.8f;
			break;
		case 8:
			radiusExplode = 6.0f;
			break;
		case 9:
			radiusExplode = 7.0f;
			break;
		}

		// The spoon is placed at a fixed offset up and to the right of the bomb, at z -10.
		spoon = (Transform)Instantiate(spoonInsp, new Vector3(this.transform.position.x + 0.3496f, this.transform.position.y + 0.2042f, -10), Quaternion.identity);
		spoon.transform.Rotate (0f, 0f, 31.6f);
		spoon.name = "grenadeSpoon";
	}
	
	public virtual void  Update (){
		timeToLiveGrenade -= Time.deltaTime;
		if(timeToLiveGrenade < 0){
			// timeLeft starts at 20 and falls by 20 per second, so the counter shows 20 down to 1
			// over about one second. For example, CeilToInt(0.4) displays 1.
			timeLeft -= 20 * Time.deltaTime;
			textMesh.text = Mathf.CeilToInt(timeLeft).ToString();
			if(timeLeft < 0){
				explode = (Transform)Instantiate(explodeInsp,this.transform.position + new Vector3(0,0,-1), Quaternion.identity);
		
				// Other objects caught by the sphere are skipped; only the listed bug tags are
				// removed.
				Collider[] hitColliders = Physics.OverlapSphere(this.transform.position, radiusExplode);
				var i = 0;
				while (i < hitColliders.Length) {
					if(hitColliders[i].tag == "bugFly" || hitColliders[i].tag == "bugFast" || hitColliders[i].tag == "bugForceful" || hitColliders[i].tag == "bugBreeder" || hitColliders[i].tag == "bugMonster" || hitColliders[i].tag == "bugChild"){
						// The position is read before Destroy so that the burnt prefab lands where
						// the bug was.
						Vector3 posBugBurnt = hitColliders[i].gameObject.transform.position;
						Destroy(hitColliders[i].gameObject);
						Instantiate(bugBurnt, posBugBurnt, Quaternion.identity);
					}
					i++;
				}

				((SoundFXScript)GameObject.Find("SoundAndVibration").GetComponent(typeof(SoundFXScript))).TimeBombExplode();
				Destroy(spoon.gameObject);
				Destroy(this.gameObject);
		
			}

			// spoonJumped makes SpoonJumps run only once, on the first frame after the delay.
			if(!spoonJumped){
				((CHGrenadeSpoon)spoon.GetComponent(typeof(CHGrenadeSpoon))).SpoonJumps();
				spoonJumped = true;
			}
		}
	}
	
}
