// The chapter scenes SN_CH01..SN_CH16: one builder, the chapter's own data script and sphere prefab.
using System;
using System.Reflection;
using UnityEngine;

static partial class Scenes
{
    /// <summary>
    /// Registers sixteen scene names, SN_CH01 through SN_CH16, each mapped to a builder that calls
    /// Chapter with that number; the "00" format pads one-digit numbers, so n = 3 gives "SN_CH03".
    /// </summary>
    static void RegisterChapters()
    {
        for (int n = 1; n <= 16; n++)
        {
            // The copy gives each lambda its own value; capturing n itself would share the one
            // loop variable, and every scene, built after the loop has ended, would see 17.
            int chapter = n;
            Engine.RegisterScene("SN_CH" + n.ToString("00"), () => Chapter(chapter));
        }
    }

    /// <summary>
    /// Deactivates the object and hands the same object back, so it can wrap a Make or Child call
    /// in one expression.
    /// </summary>
    static GameObject Hidden(GameObject go) { go.SetActive(false); return go; }
    /// <summary>
    /// Sets the position relative to the parent rather than the world, and returns the object for
    /// chaining; z is 0 unless given.
    /// </summary>
    static GameObject At(GameObject go, float x, float y, float z = 0) { go.transform.localPosition = new Vector3(x, y, z); return go; }

    // every AudioClip field gets a blank clip named after it
    static void Clips(Component c)
    {
        // GetFields with no flags returns public fields only, and the type test is exact, so a
        // field of any other type is left as it is.
        foreach (FieldInfo f in c.GetType().GetFields())
            if (f.FieldType == typeof(AudioClip)) f.SetValue(c, new AudioClip { name = f.Name });
    }

    /// <summary>
    /// Builds one bug prefab whose tag equals its name, with the base bug components first and any
    /// types in more added after them; every bug built here is scaled to 0.8 and shares the burnt
    /// prefab passed in.
    /// </summary>
    static Transform Bug(string tag, Transform burnt, params Type[] more)
    {
        GameObject bug = Prefab(tag, typeof(Renderer), typeof(SphereCollider), typeof(Rigidbody), typeof(BugsMovement));
        foreach (Type t in more) bug.AddComponent(t);
        bug.tag = tag;
        bug.transform.localScale = new Vector3(0.8f, 0.8f, 0.8f);
        // A trigger collider reports overlaps instead of colliding, and the kinematic,
        // gravity-free body keeps the physics step from moving or dropping the bug.
        bug.GetComponent<SphereCollider>().isTrigger = true;
        bug.rigidbody.isKinematic = true;
        bug.rigidbody.useGravity = false;
        bug.GetComponent<BugsMovement>().bugBurnt = burnt;
        return bug.transform;
    }

    // n = 0 builds the sandbox level: its bugs and balls come from the test settings
    static void Chapter(int n)
    {
        // sound, music and the full-screen flashes
        GameObject sound = Make("SoundAndVibration", typeof(AudioSource), typeof(SoundFXScript));
        // Filling the clips here means every AudioClip field of SoundFXScript holds a named clip
        // before any script starts.
        Clips(sound.GetComponent<SoundFXScript>());
        Make("BackgroundMusic", typeof(AudioSource), typeof(BGMusicInitial));
        Make("BallsWarning", typeof(Renderer), typeof(CHBGBallWarning));
        Make("BlueFlash", typeof(Renderer), typeof(CHBGBlueFlash));
        Make("BackgroundFlash", typeof(Renderer), typeof(CHBGRedFlash));
        Make("YellowFlash", typeof(Renderer), typeof(CHBGYellowFlash));

        // the camera places spheres and builds the walls
        GameObject cam = Camera(10);
        // createcircle goes on the camera so the sphere fields and ScriptHolder can be set on it
        // below; the walls get a fresh prefab from Wall.
        cam.AddComponent<createcircle>();
        cam.AddComponent<MakeWalls>().wallPrefab = Wall();
        // ScriptsHolder later receives every level script and is the event receiver of the power
        // checkboxes, so it has to exist before either.
        GameObject scripts = new GameObject("ScriptsHolder");
        createcircle circles = cam.GetComponent<createcircle>();
        circles.ScriptHolder = scripts.transform;
        // Sphere i gets Designs[i - 1], so all sixteen designs are built in every level, sphere01
        // with the first and sphere16 with the last, whatever the chapter number.
        for (int i = 1; i <= 16; i++)
        {
            GameObject sphere = Prefab("sphere" + i.ToString("00"), typeof(Renderer), typeof(SphereCollider), typeof(Rigidbody), typeof(AudioSource), typeof(CollisionSphereIsHere));
            sphere.tag = "Sphere";
            Design(sphere, Designs[i - 1]);
            sphere.transform.localScale = new Vector3(0.2f, 0.2f, 0.2f);
            // The reflected field name has to match exactly; for example, i = 7 sets
            // createcircle.sphere07 to this sphere's transform.
            typeof(createcircle).GetField("sphere" + i.ToString("00")).SetValue(circles, sphere.transform);
        }

        // the HUD
        Labels("Label (percentPower)", "Label (percentTarget)", "Label (Fill Rate)", "Label (Balls Count)", "Label (diamondYouHave)",
            "Label (AddBalls)", "Label (d_AddBalls)", "Label (d_SlowTime)", "Label (d_StickyTrap)", "Label (d_TimeBomb)", "Label (d_TurretRay)",
            "Label (TimeBomb)", "Label (StickyTrap)", "Label (TurretRay)");
        // The chapter-level label gets its display script only later, in ChapterDecor, which finds
        // it by this name.
        Make("Label (Chapter Level)", typeof(UILabel), typeof(TweenTxtAlpha));
        // Both progress bars start empty.
        foreach (string s in new[] { "Foreground (bar)", "Foreground (smileyBar)" }) Make(s, typeof(UISprite)).GetComponent<UISprite>().fillAmount = 0;
        foreach (string s in new[] { "IndicatorSmiley", "IndicatorPower", "Sprite (d_StickyTrap)", "Sprite (d_TimeBomb)", "Sprite (d_TurretRay)",
            "BackgroundTimeBomb", "BackgroundStickyTrap", "BackgroundTurretRay" }) Make(s);
        // These six sprites share the local position (48, -800) with four of the power checkboxes
        // below.
        foreach (string s in new[] { "Sprite (SlowTime)", "Sprite (StickyTrap)", "Sprite (TimeBomb)", "Sprite (TurretRay)", "Sprite (butUsedPower1)", "Sprite (butUsedPower2)" })
            At(Make(s), 48, -800);
        // The grey-power label starts inactive, and only the button that receives it refers to it.
        GameObject greyLabel = Hidden(Make("Label (GreyPower)", typeof(UILabel)));
        At(Make("Button (1GreyPower)", typeof(CHGreyPowerMsg)), 48, -210).GetComponent<CHGreyPowerMsg>().LabelGreyPower = greyLabel.transform;
        // One not-enough-diamond display is shared by the ADD and SLOW buttons.
        GameObject notEnough = At(Make("GNotEnoughDiamond", typeof(NotEnoughDiamondTimer)), 0, -1000);
        Child(notEnough, "Foreground (notEnoughDiaBar)", typeof(UISprite));

        // the power checkboxes tell ChoiceofPowerTestLevel on ScriptsHolder; add balls and slow time start
        // last, so that no paid power is held when the level begins
        GameObject timeBomb = At(Checkbox("Checkbox (TimeBomb)", scripts, "OnChoiceC", false), 48, -800);
        GameObject stickyTrap = At(Checkbox("Checkbox (StickyTrap)", scripts, "OnChoiceD", false), 48, -800);
        GameObject turretRay = At(Checkbox("Checkbox (TurretRay)", scripts, "OnChoiceE", false), 48, -800);
        // Add balls is the one checkbox placed at y -115 rather than -800, and the only one that
        // gets BallsLeftBlink; all five start unchecked.
        GameObject addBalls = At(Checkbox("Checkbox (AddBalls)", scripts, "OnChoiceA", false), 48, -115);
        addBalls.AddComponent<BallsLeftBlink>();
        GameObject slowTime = At(Checkbox("Checkbox (SlowTime)", scripts, "OnChoiceB", false), 48, -800);
        // The ADD button's label is its own transform, and it holds all five power checkboxes,
        // while SLOW below holds only slow time and add balls.
        PowerAddBalls add = Make("Button (ADD)", typeof(PowerAddBalls)).GetComponent<PowerAddBalls>();
        add.LabelAddBalls = add.transform; add.notEnoughDiamondDisplay = notEnough.transform;
        add.CheckboxAddBalls = addBalls.transform; add.CheckboxSlowTime = slowTime.transform; add.CheckboxStickyTrap = stickyTrap.transform;
        add.CheckboxTimeBomb = timeBomb.transform; add.CheckboxTurretRay = turretRay.transform;
        PowerSlowdown slow = Make("Button (SLOW)", typeof(PowerSlowdown)).GetComponent<PowerSlowdown>();
        slow.LabelSlowTime = slow.transform; slow.notEnoughDiamondDisplay = notEnough.transform;
        slow.CheckboxSlowTime = slowTime.transform; slow.CheckboxAddBalls = addBalls.transform;

        // pause
        GameObject pauseWindow = Make("PauseWindow");
        // The pause and continue buttons share the one window object; its children are attached
        // while it is active, and the whole window is switched off only afterwards.
        Make("Button (Pause)", typeof(CHPause)).GetComponent<CHPause>().pauseWindow = pauseWindow;
        Child(pauseWindow, "Button (paused-continue)", typeof(CHUnpause)).GetComponent<CHUnpause>().pauseWindow = pauseWindow;
        Child(pauseWindow, "Button (Menu)", typeof(CHMenuButton));
        pauseWindow.SetActive(false);

        // the alternative placement: a grow button, a collider behind the play area and a spot
        CHAltGrow grow = Make("Button (AltGrow)", typeof(CHAltGrow)).GetComponent<CHAltGrow>();
        // The grow button holds the same five checkboxes as the ADD button.
        grow.CheckboxAddBalls = addBalls.transform; grow.CheckboxSlowTime = slowTime.transform; grow.CheckboxStickyTrap = stickyTrap.transform;
        grow.CheckboxTimeBomb = timeBomb.transform; grow.CheckboxTurretRay = turretRay.transform;
        // The collider sits at z = 20, scaled to 80 by 40, and the spot sits at z = -10, the same
        // z the camera gets in Camera.
        GameObject background = At(Make("BackgroundCollider", typeof(BoxCollider)), 0, 0, 20);
        background.transform.localScale = new Vector3(80, 40, 1);
        GameObject spot = At(Make("PlacementSpot", typeof(Renderer), typeof(CHBlinkPlacementSpot)), 0, 0, -10);
        CHBlinkPlacementSpot blink = spot.GetComponent<CHBlinkPlacementSpot>();
        blink.daCamera = cam.camera;
        blink.lineLeft = Child(spot, "LineLeft"); blink.lineRight = Child(spot, "LineRight");
        blink.lineTop = Child(spot, "LineTop"); blink.lineBottom = Child(spot, "LineBottom");
        CHAltMethodToggle alt = Make("AltMethod", typeof(CHAltMethodToggle)).GetComponent<CHAltMethodToggle>();
        // The toggle gets the grow button, the collider and the spot, and the _AltMethod checkbox
        // calls OnToggleAlt on the toggle's own object, starting unchecked.
        alt.buttonAltMethodGrow = grow.gameObject; alt.backgroundCollider = background; alt.placementSpot = spot;
        Checkbox("Checkbox (_AltMethod)", alt.gameObject, "OnToggleAlt", false);

        // the level-over and game-over panels
        GameObject levelOver = Make("LevelOver");
        // Each level-over label is a child, so deactivating the panel hides them with it.
        foreach (string s in new[] { "Label (LevelNumCleared)", "Label (scoreBallBonus)", "Label (scoreLvl)", "Label (scoreChapCal)", "Label (LGetReadyForNextLvl)" })
            Child(levelOver, s, typeof(UILabel));
        Child(levelOver, "Foreground (Radial360)", typeof(UISprite)).GetComponent<UISprite>().fillAmount = 0;
        levelOver.SetActive(false);
        GameObject gameOver = Make("GameOver");
        foreach (string s in new[] { "Label (congrates)", "Label (chapterScore)", "Label (awarded)" }) Child(gameOver, s, typeof(UILabel));
        Child(gameOver, "Button (Continue)", typeof(CHGameOverContinueButton));
        // The high-score logo starts hidden inside a game-over panel that is itself deactivated,
        // so it stays inactive in the hierarchy until both are switched on.
        GameObject newHighScore = Hidden(Child(gameOver, "NewHighScore"));
        gameOver.SetActive(false);
        // GameOverGlow is bare here; ChapterDecor finds it by name and adds its script, so in the
        // sandbox it stays without one.
        Make("GameOverGlow");

        // the bugs
        Transform burnt = Prefab("BugBurnt", typeof(Renderer), typeof(BugBurnt_destroyThisTimed)).transform;
        Transform explosion = Prefab("Explosion", typeof(SM_randomRotation), typeof(Grow), typeof(SM_destroyThisTimed)).transform;
        // The child bug is handed only to the breeder, not to the spawner below.
        Transform child = Bug("bugChild", burnt);
        Transform breeder = Bug("bugBreeder", burnt, typeof(ForceBugBreeder), typeof(BugBreed));
        breeder.GetComponent<BugBreed>().bugChildInsp = child;
        breeder.GetComponent<BugBreed>().explodeBreeder = explosion;
        Transform monster = Bug("bugMonster", burnt, typeof(BugMonster));
        // The monster's two extra prefabs are built here and reached only through its fields.
        monster.GetComponent<BugMonster>().dummyMonsterInsp = Prefab("DummyMonster", typeof(Renderer), typeof(BugMonsterEating), typeof(BugMonsterSuicide)).transform;
        monster.GetComponent<BugMonster>().infectionInsp = Prefab("Infection", typeof(Renderer), typeof(AnimateTextureInfection)).transform;

        // the scripts of the level, in an order in which every Start finds what it reads
        Type[] level = n == 0
            ? new[] { typeof(FillCalculation), typeof(InstantiateBug), typeof(ballLeft), typeof(CHTargetsChecks), typeof(CHRandomPower),
                typeof(ChoiceofPowerTestLevel), typeof(PowerSlowdownTimer) }
            : new[] { typeof(FillCalculation), typeof(CH01_data).Assembly.GetType("CH" + n.ToString("00") + "_data"), typeof(ballLeft),
                typeof(CHInstantiateBugs), typeof(CHTargetsChecks), typeof(CHShowLevelOver), typeof(FillSmiley), typeof(CHRandomPower),
                typeof(CHGameOver), typeof(ChoiceofPowerTestLevel), typeof(PowerSlowdownTimer) };
        foreach (Type t in level) scripts.AddComponent(t);
        // FillCalculation gets the camera right after the scripts are added.
        scripts.GetComponent<FillCalculation>().daCam = cam.camera;
        // The cast gives both sides of ?? one type; chapters have CHInstantiateBugs and get it,
        // while in the sandbox that lookup finds nothing and the expression falls to
        // InstantiateBug.
        Component spawner = (Component)scripts.GetComponent<CHInstantiateBugs>() ?? scripts.GetComponent<InstantiateBug>();
        // Each pair names a public field that both spawner classes must declare; the fly, fast and
        // forceful bugs are built here, and the breeder and monster were built above.
        foreach (var prefab in new[] { ("bugFlyInsp", Bug("bugFly", burnt)), ("bugFastInsp", Bug("bugFast", burnt, typeof(ForceBugFast))),
            ("bugForcefulInsp", Bug("bugForceful", burnt, typeof(ForceBugForceful))), ("bugBreederInsp", breeder), ("bugMonsterInsp", monster) })
            spawner.GetType().GetField(prefab.Item1).SetValue(spawner, prefab.Item2);
        // Only the chapter list includes CHShowLevelOver and CHGameOver, so these lookups would
        // find nothing in the sandbox.
        if (n > 0)
        {
            scripts.GetComponent<CHShowLevelOver>().gLevelOver = levelOver.transform;
            scripts.GetComponent<CHGameOver>().gameOverNGUI = gameOver;
            scripts.GetComponent<CHGameOver>().newHighScoreLogo = newHighScore;
        }
        CHRandomPower roulette = scripts.GetComponent<CHRandomPower>();
        // The glow-ray sprite starts active and the glow-rim sprite starts hidden.
        roulette.SpriteGlowRay = Make("Sprite (GlowRay)").transform;
        roulette.SpriteGlowRim = Hidden(Make("Sprite (GlowRim)")).transform;
        ChoiceofPowerTestLevel choice = scripts.GetComponent<ChoiceofPowerTestLevel>();
        choice.daCam = cam.camera;
        // The three paid-power prefabs are built and stored on the choice script, reusing the
        // shared burnt and explosion prefabs.
        PowerPrefabs(choice, burnt, explosion);
        // ChapterDecor finds three objects made above by name, so it has to run after them; the
        // tutorial is built for chapter 1 only and the debug scripts for the sandbox only.
        if (n > 0) ChapterDecor();
        if (n == 1) Tutorial(cam.camera);
        if (n == 0) DebugScripts(cam, circles);
    }

    // chapter 1's hints: a skip prompt with a countdown bar, then a hint panel per step
    static void Tutorial(Camera cam)
    {
        // The first panel, L0, holds two box-collider skip buttons, yes at x -2 and no at x 2,
        // both at y -9 and z -5 and stretched to width 2, plus the countdown bar.
        GameObject tutorial = Make("Tutorial");
        AlignmentTutorial hints = tutorial.AddComponent<AlignmentTutorial>();
        hints.daCam = cam;
        hints.L0 = Child(tutorial, "L0");
        At(Child(hints.L0, "skipButtonBG_yes", typeof(BoxCollider)), -2, -9, -5).transform.localScale = new Vector3(2, 1, 1);
        At(Child(hints.L0, "skipButtonBG_no", typeof(BoxCollider)), 2, -9, -5).transform.localScale = new Vector3(2, 1, 1);
        hints.skipTimeBar = Child(hints.L0, "SkipTimeBar").transform;
        // Each of the nine step panels is created hidden and stored in the AlignmentTutorial field
        // of the same name, so "L4S3" fills field L4S3.
        foreach (string panel in new[] { "L1S1", "L1S2", "L2S1", "L2S2", "L3S1", "L3S2", "L4S1", "L4S2", "L4S3" })
            typeof(AlignmentTutorial).GetField(panel).SetValue(hints, Hidden(Child(tutorial, panel)));
    }
}

static partial class Scenes
{
    // the three paid powers, named as CHTargetsChecks finds their clones
    static void PowerPrefabs(ChoiceofPowerTestLevel choice, Transform burnt, Transform explosion)
    {
        // The bomb's sphere collider is solid rather than a trigger, and its kinematic body keeps
        // physics from moving it; its countdown text is a TextMesh on a child.
        GameObject bomb = Prefab("PowerTimeBomb", typeof(Renderer), typeof(SphereCollider), typeof(Rigidbody), typeof(PowerTimeBomb));
        bomb.tag = "powerTimeBomb";
        bomb.rigidbody.isKinematic = true;
        PowerTimeBomb b = bomb.GetComponent<PowerTimeBomb>();
        b.textMesh = Child(bomb, "Countdown", typeof(TextMesh)).GetComponent<TextMesh>();
        b.bugBurnt = burnt;
        b.explodeInsp = explosion;
        // The spoon prefab is made here and is reachable only through the bomb's field.
        b.spoonInsp = Prefab("Spoon", typeof(Renderer), typeof(Rigidbody), typeof(AudioSource), typeof(CHGrenadeSpoon)).transform;
        choice.PowerTimeBomb = bomb.transform;

        // The trap's root has no renderer: the visible ball and background are children with their
        // own scripts, and the StickyTimer child carries no components.
        GameObject trap = Prefab("PowerStickyTrap", typeof(SphereCollider), typeof(Rigidbody), typeof(PowerStickyTrap));
        trap.tag = "powerStickyTrap";
        trap.GetComponent<SphereCollider>().isTrigger = true;
        trap.rigidbody.isKinematic = true;
        Child(trap, "StickyTimer");
        Child(trap, "StickyBall", typeof(Renderer), typeof(PowerStickTrapSpinBall));
        Child(trap, "StickyBG", typeof(Renderer), typeof(PowerStickyTrapBG));
        choice.PowerStickyTrap = trap.transform;

        // The turret's root carries no script; PowerTurretRay sits on the Ray child with the line
        // and particle components, and its hit spot is another child of the turret.
        GameObject turret = Prefab("PowerTurretRay", typeof(Renderer), typeof(SphereCollider), typeof(Rigidbody));
        turret.tag = "powerTurretRay";
        turret.rigidbody.isKinematic = true;
        PowerTurretRay ray = Child(turret, "Ray", typeof(LineRenderer), typeof(ParticleSystem), typeof(PowerTurretRay)).GetComponent<PowerTurretRay>();
        ray.hitSpot = Child(turret, "HitSpot").transform;
        ray.bugExplosionBase = explosion;
        choice.PowerTurretRay = turret.transform;
    }
}
