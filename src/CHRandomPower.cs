/*
 * Runs a timed random draw among four powers while the static go flag is true. Each pick,
 * RandomPow shows one power sprite chosen at random, never the same as the previous one. Each pick
 * also flashes the rim sprite through Blink and plays a sound, and the wait before the next pick
 * grows by 10%. After the 23rd pick, MoveActualButton raises the checkbox that matches that pick
 * and lowers every sprite. The ray glow, which grows and spins during the draw, then shrinks for a
 * second and is disabled. ResetForNextLevel returns everything to the starting state for another
 * run.
 */
using System;
using System.Collections;
using System.Collections.Generic;

[System.Serializable]
public class CHRandomPower : UnityEngine.MonoBehaviour
{
    /// <summary>
    /// Static start flag shared by all instances: setting it true starts the draw on the next
    /// Update, and Update clears it after the last pick.
    /// </summary>
    [NonSerializedAttribute]
    public static bool go;

    /// <summary>
    /// Seconds to wait before the next pick; it starts at 0.05 and is multiplied by 1.1 after every
    /// pick.
    /// </summary>
    private float timeGap;

    /// <summary>
    /// Time built up since the last pick; it is set to 0 when a pick fires, so any overshoot is
    /// dropped.
    /// </summary>
    private float buildupTime;

    /// <summary>
    /// Number of picks so far. The draw ends on the pick that makes ding exceed dingLimit (22),
    /// which is the 23rd pick.
    /// </summary>
    private int ding;

    private int dingLimit;

    /// <summary>
    /// powChoice is the current pick, 1 to 4, or 0 before the first pick. powChoiceLast keeps the
    /// previous pick for the no-repeat rule.
    /// </summary>
    private int powChoice;

    private int powChoiceLast;

    private float glowExpandTime;

    private float glowShrinkTime;

    private float glowTimer;

    private float glowTimer2;

    private bool glowOn;

    /// <summary>
    /// Set when the draw ends. It drives the one-second shrink and then keeps the ray disabled
    /// until ResetForNextLevel.
    /// </summary>
    private bool countdownToKillGlow;

    public UnityEngine.Transform SpriteGlowRay;

    public UnityEngine.Transform SpriteGlowRim;

    private float blinkLength;

    private float glowGrowthSpd;

    private float glowShrinkSpd;

    /// <summary>
    /// SmoothDamp velocity shared by the grow and shrink animations and carried from frame to
    /// frame.
    /// </summary>
    private UnityEngine.Vector3 expandVelocity;

    /// <summary>
    /// Found by name in Start; its SoundFXScript plays the sound for every pick.
    /// </summary>
    private UnityEngine.GameObject soundAndVibration;

    /// <summary>
    /// Starting timing values. With timeGap at 0.05 and 23 picks, the gaps add up to 0.05 × (1.1^23
    /// − 1) / 0.1, about 4 seconds of scaled time.
    /// </summary>
    public CHRandomPower()
    {
        timeGap = 0.05f;
        dingLimit = 22;
        glowExpandTime = 3;
        glowShrinkTime = 1;
        blinkLength = 0.05f;
        expandVelocity = UnityEngine.Vector3.zero;
    }

    public virtual void  Start()
    {
        soundAndVibration = UnityEngine.GameObject.Find("SoundAndVibration");
    }

    /// <summary>
    /// This must run every frame: it paces the picks, grows and spins the ray while go is true, and
    /// shrinks and then disables the ray afterwards.
    /// </summary>
    public virtual void  Update()
    {
        if (go)
        {
            buildupTime += UnityEngine.Time.deltaTime;
            // Example: the first pick fires once more than 0.05 s has built up; the next waits
            // 0.055 s, then 0.0605 s, and so on.
            if (buildupTime > timeGap)
            {
                RandomPow();
                timeGap *= 1.1f;
                buildupTime = 0;
                ding++;
                StartCoroutine_Auto(Blink());
                ((SoundFXScript)(soundAndVibration.GetComponent(typeof(SoundFXScript)))).PowerDing();
                // ding > 22 first holds after the 23rd pick, so that pick's powChoice is the one
                // MoveActualButton acts on.
                if (ding > dingLimit)
                {
                    MoveActualButton();
                    go = false;
                    countdownToKillGlow = true;
                    blinkLength = 0.05f;
                }

            }

            // glowOn makes turning on the ray and setting CHBGBlueFlash.changeTime to 0 happen
            // only once per run.
            if (!glowOn)
            {
                SpriteGlowRay.gameObject.SetActive(true);
                glowOn = true;
                CHBGBlueFlash.changeTime = 0;
            }

            // Eases the ray's scale toward 600 on each axis with a 0.4 s smoothing time, and turns
            // it 88 degrees per second around the negative z axis.
            SpriteGlowRay.gameObject.transform.localScale = UnityEngine.Vector3.SmoothDamp(SpriteGlowRay.gameObject.transform.localScale, new UnityEngine.Vector3(600f, 600f, 600f), ref  expandVelocity, 0.4f);
            SpriteGlowRay.gameObject.transform.Rotate(UnityEngine.Vector3.back * 88 * UnityEngine.Time.deltaTime);
        }

        // For one second of glowTimer2 after the draw ends, the ray eases toward scale 70 with 0.1
        // s smoothing. After that, every frame keeps it inactive.
        if (countdownToKillGlow && glowShrinkTime > glowTimer2)
        {
            glowTimer2 += UnityEngine.Time.deltaTime;
            SpriteGlowRay.gameObject.transform.localScale = UnityEngine.Vector3.SmoothDamp(SpriteGlowRay.gameObject.transform.localScale, new UnityEngine.Vector3(70f, 70f, 70f), ref  expandVelocity, 0.1f);
        }
        else if (countdownToKillGlow)
            SpriteGlowRay.gameObject.SetActive(false);
    }

    /// <summary>
    /// Every call first puts all four sprites at y = -800 and then raises only the picked one to y
    /// = -210, so at most one sprite is shown at a time.
    /// </summary>
    public virtual void  RandomPow()
    {
        int powerChoice;
        UnityEngine.Vector3 pos;
        pos = UnityEngine.GameObject.Find("Sprite (SlowTime)").transform.localPosition;
        pos.y = -800;
        UnityEngine.GameObject.Find("Sprite (SlowTime)").transform.localPosition = pos;
        pos = UnityEngine.GameObject.Find("Sprite (StickyTrap)").transform.localPosition;
        pos.y = -800;
        UnityEngine.GameObject.Find("Sprite (StickyTrap)").transform.localPosition = pos;
        pos = UnityEngine.GameObject.Find("Sprite (TimeBomb)").transform.localPosition;
        pos.y = -800;
        UnityEngine.GameObject.Find("Sprite (TimeBomb)").transform.localPosition = pos;
        pos = UnityEngine.GameObject.Find("Sprite (TurretRay)").transform.localPosition;
        pos.y = -800;
        UnityEngine.GameObject.Find("Sprite (TurretRay)").transform.localPosition = pos;
        // Repeats until the pick differs from the last one. Both start at 0, so the first call
        // always draws. Range(1, 5) on ints returns 1 to 4.
        while (powChoice == powChoiceLast)
        {
            powChoice = UnityEngine.Random.Range(1, 5);
        }

        powerChoice = powChoice;
        if (powerChoice == 1)
        {
            pos = UnityEngine.GameObject.Find("Sprite (SlowTime)").transform.localPosition;
            pos.y = -210;
            UnityEngine.GameObject.Find("Sprite (SlowTime)").transform.localPosition = pos;
        }
        else if (powerChoice == 2)
        {
            pos = UnityEngine.GameObject.Find("Sprite (StickyTrap)").transform.localPosition;
            pos.y = -210;
            UnityEngine.GameObject.Find("Sprite (StickyTrap)").transform.localPosition = pos;
        }
        else if (powerChoice == 3)
        {
            pos = UnityEngine.GameObject.Find("Sprite (TimeBomb)").transform.localPosition;
            pos.y = -210;
            UnityEngine.GameObject.Find("Sprite (TimeBomb)").transform.localPosition = pos;
        }
        else if (powerChoice == 4)
        {
            pos = UnityEngine.GameObject.Find("Sprite (TurretRay)").transform.localPosition;
            pos.y = -210;
            UnityEngine.GameObject.Find("Sprite (TurretRay)").transform.localPosition = pos;
        }

        powChoiceLast = powChoice;
    }

    /// <summary>
    /// Acts on powChoice from the latest RandomPow call. Example: powChoice 3 puts Checkbox
    /// (TimeBomb) at y = -210. With powChoice 0, no checkbox moves, but the sprites are still
    /// lowered.
    /// </summary>
    public virtual void  MoveActualButton()
    {
        int powerChoice;
        UnityEngine.Vector3 pos;

        powerChoice = powChoice;
        if (powerChoice == 1)
        {
            pos = UnityEngine.GameObject.Find("Checkbox (SlowTime)").transform.localPosition;
            pos.y = -210;
            UnityEngine.GameObject.Find("Checkbox (SlowTime)").transform.localPosition = pos;
        }
        else if (powerChoice == 2)
        {
            pos = UnityEngine.GameObject.Find("Checkbox (StickyTrap)").transform.localPosition;
            pos.y = -210;
            UnityEngine.GameObject.Find("Checkbox (StickyTrap)").transform.localPosition = pos;
        }
        else if (powerChoice == 3)
        {
            pos = UnityEngine.GameObject.Find("Checkbox (TimeBomb)").transform.localPosition;
            pos.y = -210;
            UnityEngine.GameObject.Find("Checkbox (TimeBomb)").transform.localPosition = pos;
        }
        else if (powerChoice == 4)
        {
            pos = UnityEngine.GameObject.Find("Checkbox (TurretRay)").transform.localPosition;
            pos.y = -210;
            UnityEngine.GameObject.Find("Checkbox (TurretRay)").transform.localPosition = pos;
        }

        pos = UnityEngine.GameObject.Find("Sprite (SlowTime)").transform.localPosition;
        pos.y = -800;
        UnityEngine.GameObject.Find("Sprite (SlowTime)").transform.localPosition = pos;
        pos = UnityEngine.GameObject.Find("Sprite (StickyTrap)").transform.localPosition;
        pos.y = -800;
        UnityEngine.GameObject.Find("Sprite (StickyTrap)").transform.localPosition = pos;
        pos = UnityEngine.GameObject.Find("Sprite (TimeBomb)").transform.localPosition;
        pos.y = -800;
        UnityEngine.GameObject.Find("Sprite (TimeBomb)").transform.localPosition = pos;
        pos = UnityEngine.GameObject.Find("Sprite (TurretRay)").transform.localPosition;
        pos.y = -800;
        UnityEngine.GameObject.Find("Sprite (TurretRay)").transform.localPosition = pos;
    }

    /// <summary>
    /// Started once per pick from Update. It shows the rim sprite for blinkLength seconds of scaled
    /// time and then hides it.
    /// </summary>
    public virtual IEnumerator Blink()
    {
        SpriteGlowRim.gameObject.SetActive(true);
        yield return new UnityEngine.WaitForSeconds(blinkLength);
        SpriteGlowRim.gameObject.SetActive(false);
    }

    /// <summary>
    /// Clears the shared go flag and all counters so the next run starts with a fresh first pick
    /// and 0.05 s gaps. It also sets the ray back to scale (100, 100, 1), makes it inactive, and
    /// lowers all four sprites to y = -800.
    /// </summary>
    public virtual void  ResetForNextLevel()
    {
        UnityEngine.Vector3 pos;

        go = false;
        timeGap = 0.05f;
        buildupTime = 0;
        ding = 0;
        powChoice = 0;
        powChoiceLast = 0;
        glowTimer = 0;
        glowTimer2 = 0;
        glowOn = false;
        countdownToKillGlow = false;
        SpriteGlowRay.gameObject.transform.localScale = new UnityEngine.Vector3(100, 100, 1);
        SpriteGlowRay.gameObject.SetActive(false);
        pos = UnityEngine.GameObject.Find("Sprite (SlowTime)").transform.localPosition;
        pos.y = -800;
        UnityEngine.GameObject.Find("Sprite (SlowTime)").transform.localPosition = pos;
        pos = UnityEngine.GameObject.Find("Sprite (StickyTrap)").transform.localPosition;
        pos.y = -800;
        UnityEngine.GameObject.Find("Sprite (StickyTrap)").transform.localPosition = pos;
        pos = UnityEngine.GameObject.Find("Sprite (TimeBomb)").transform.localPosition;
        pos.y = -800;
        UnityEngine.GameObject.Find("Sprite (TimeBomb)").transform.localPosition = pos;
        pos = UnityEngine.GameObject.Find("Sprite (TurretRay)").transform.localPosition;
        pos.y = -800;
        UnityEngine.GameObject.Find("Sprite (TurretRay)").transform.localPosition = pos;
    }
}
