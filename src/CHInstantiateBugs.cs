/*
 * Spawns a level's bugs from static per-type counts. InstantiateBugs clones each of five prefabs
 * assigned in the Inspector as many times as that type's count says. Every clone is placed at the
 * world origin with identity rotation and named by its type plus an index that restarts at 0 for
 * each type. The counts are static, so they are shared by every instance, and they must be set
 * before InstantiateBugs is called.
 */
using System;

[System.Serializable]
public class CHInstantiateBugs : UnityEngine.MonoBehaviour
{
    /// <summary>
    /// These counts are static, so one value is shared by all instances; InstantiateBugs reads only
    /// the five numBug* counts.
    /// </summary>
    [NonSerializedAttribute]
    public static int numBalls;

    [NonSerializedAttribute]
    public static int numBugFly;

    [NonSerializedAttribute]
    public static int numBugFast;

    [NonSerializedAttribute]
    public static int numBugForceful;

    [NonSerializedAttribute]
    public static int numBugBreeder;

    [NonSerializedAttribute]
    public static int numBugMonster;

    [NonSerializedAttribute]
    public static float percentRequired;

    /// <summary>
    /// Each Insp prefab is the one that gets cloned; its private partner holds only the most
    /// recently spawned clone of that type.
    /// </summary>
    public UnityEngine.Transform bugFlyInsp;

    private UnityEngine.Transform bugFly;

    public UnityEngine.Transform bugFastInsp;

    private UnityEngine.Transform bugFast;

    public UnityEngine.Transform bugForcefulInsp;

    private UnityEngine.Transform bugForceful;

    public UnityEngine.Transform bugBreederInsp;

    private UnityEngine.Transform bugBreeder;

    public UnityEngine.Transform bugMonsterInsp;

    private UnityEngine.Transform bugMonster;

    /// <summary>
    /// bugNum is the numeric suffix for the next clone's name.
    /// </summary>
    private int bugNum;

    /// <summary>
    /// Loop counter kept as a field and set back to 0 after each type's loop.
    /// </summary>
    private int i;

    [NonSerializedAttribute]
    public static string dataScriptName;

    public virtual void  Start()
    {
    }

    public virtual void  Update()
    {
    }

    /// <summary>
    /// Types spawn in a fixed order: fly, fast, forceful, breeder, monster. A count of zero or less
    /// skips that type. Example: numBugFast = 3 gives bugFast0, bugFast1 and bugFast2, all at (0,
    /// 0, 0).
    /// </summary>
    public virtual void  InstantiateBugs()
    {
        if (numBugFly > 0)
        {
            for (i = 0; i < numBugFly; i++)
            {
                // Instantiate called with a Transform returns the clone's Transform, which is why
                // the result is cast.
                bugFly = ((UnityEngine.Transform)(UnityEngine.Object.Instantiate(bugFlyInsp, new UnityEngine.Vector3(0, 0, 0), UnityEngine.Quaternion.identity)));
                bugFly.name = "bugFly" + bugNum;
                bugNum++;
            }
            // Resetting here makes the next type's names start again from 0 instead of continuing
            // this type's count.
            bugNum = 0;
            i = 0;
        }

        if (numBugFast > 0)
        {
            for (i = 0; i < numBugFast; i++)
            {
                bugFast = ((UnityEngine.Transform)(UnityEngine.Object.Instantiate(bugFastInsp, new UnityEngine.Vector3(0, 0, 0), UnityEngine.Quaternion.identity)));
                bugFast.name = "bugFast" + bugNum;
                bugNum++;
            }
            bugNum = 0;
            i = 0;
        }

        if (numBugForceful > 0)
        {
            for (i = 0; i < numBugForceful; i++)
            {
                bugForceful = ((UnityEngine.Transform)(UnityEngine.Object.Instantiate(bugForcefulInsp, new UnityEngine.Vector3(0, 0, 0), UnityEngine.Quaternion.identity)));
                bugForceful.name = "bugForceful" + bugNum;
                bugNum++;
            }
            bugNum = 0;
            i = 0;
        }

        if (numBugBreeder > 0)
        {
            for (i = 0; i < numBugBreeder; i++)
            {
                bugBreeder = ((UnityEngine.Transform)(UnityEngine.Object.Instantiate(bugBreederInsp, new UnityEngine.Vector3(0, 0, 0), UnityEngine.Quaternion.identity)));
                bugBreeder.name = "bugBreeder" + bugNum;
                bugNum++;
            }
            bugNum = 0;
            i = 0;
        }

        if (numBugMonster > 0)
        {
            for (i = 0; i < numBugMonster; i++)
            {
                bugMonster = ((UnityEngine.Transform)(UnityEngine.Object.Instantiate(bugMonsterInsp, new UnityEngine.Vector3(0, 0, 0), UnityEngine.Quaternion.identity)));
                bugMonster.name = "bugMonster" + bugNum;
                bugNum++;
            }
            bugNum = 0;
            i = 0;
        }
    }
}
