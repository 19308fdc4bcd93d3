/*
 * Plays scripted sessions against chapter scenes and checks how bugs behave: where a fly stays and
 * when it turns, what a touched bug does to a growing sphere, how forceful bugs push spheres, how
 * breeders multiply, and how a monster eats spheres unless a sticky trap holds it. Each test
 * builds a semicolon-separated command script, runs it with a preference string for the saved
 * player, and reads the printed output back through Session helpers. The monster tests drive a
 * Session.Live step by step and pass a BugsMovement.OnTriggerEnter trace text to End.
 */
using System;
using System.Linq;
using Xunit;

public class BugTests
{
    /// <summary>
    /// Saved player that most tests here start from, with 20 diamonds and music and vibration set
    /// to 1.
    /// </summary>
    const string Player = "RunFirstTime=1 diamonds=20 BackgroundMusic=1 Vibration=1";

    [Fact]
    public void BugsStayInsideTheWallsAndBounceOffThem()
    {
        // A hundred steps of 0.1 s, each followed by a print of bugFly0, give ten seconds of its
        // path.
        Session s = Session.Run("load SN_CH01; " + string.Concat(Enumerable.Repeat("wait 0.1; show bugFly0; ", 100)), Player);
        // The area reaches 10 up and down and 10·1280/720 ≈ 17.78 to each side, less a 2.75 strip
        // on the left, and r = 0.4 is kept from each wall: x must lie in about [-14.68, 17.43] and
        // y in [-9.70, 9.70], with the 0.05 slack included.
        float halfWidth = 10f * 1280 / 720, r = 0.4f;
        // Show(name, i) picks the i-th printed block of bugFly0, and Where maps it to coordinates
        // by name.
        var xs = Enumerable.Range(0, 100).Select(i => Session.Where(s.Show("bugFly0", i))["bugFly0"]).ToList();
        foreach (float[] p in xs)
        {
            Assert.InRange(p[0], -(halfWidth - 2.75f - r) - 0.05f, halfWidth - r + 0.05f);
            Assert.InRange(p[1], -(10 - r) - 0.05f, 10 - r + 0.05f);
        }
        // A turn is a step whose x or y direction is opposite to the step before; a zero step
        // gives sign 0 and counts as neither, and starting at 2 keeps both earlier samples in
        // range.
        int turns = Enumerable.Range(2, 98).Count(i => Math.Sign(xs[i][0] - xs[i - 1][0]) * Math.Sign(xs[i - 1][0] - xs[i - 2][0]) < 0
            || Math.Sign(xs[i][1] - xs[i - 1][1]) * Math.Sign(xs[i - 1][1] - xs[i - 2][1]) < 0);
        // Two or more reversals inside the bounds checked above show the fly turning back at the
        // walls.
        Assert.True(turns >= 2);
        // the rotating-monsters option is off, so the bounces give the bug no spin
        Assert.Equal("(0.0, 0.0, 0.0)", s.Field("bugFly0", "rot", -1));
    }

    [Fact]
    public void ABugBurstsAGrowingSphereAndVibratesOnlyWhenVibrationIsOn()
    {
        // Holding at the screen centre for 3 s grows a sphere there, and the labels and sound
        // object are printed after release.
        const string play = "load SN_CH08; down 640 360; wait 3; up; show \"Label (Balls Count)\"; show \"Label (Fill Rate)\"; show SoundAndVibration";
        Session on = Session.Run(play, Player);
        // 27 shows a ball was spent, and 0% shows the grown sphere added no fill.
        Assert.Equal("27", on.Text("Label (Balls Count)"));
        Assert.Equal("0%", on.Text("Label (Fill Rate)"));
        Assert.Contains("sounds=sphereBurst", on.Show("SoundAndVibration"));
        Assert.Contains("(the device vibrated)", on.Output);
        // Same play with vibration saved as 0: the ball is still spent, but no vibration line is
        // printed.
        Session off = Session.Run(play, "RunFirstTime=1 Vibration=0");
        Assert.Equal("27", off.Text("Label (Balls Count)"));
        Assert.DoesNotContain("vibrated", off.Output);
    }

    [Fact]
    public void ForcefulBugsPushTheSolidSpheresTheyTouch()
    {
        Session s = Session.Run("load SN_CH04; " + Session.Fill(6) + "wait 10; " + Session.ShowEach("Sphere", 6), Player);
        // Only spheres that still print a line count, and at least one of them must carry a force
        // other than zero.
        Assert.Contains(Enumerable.Range(0, 6).Where(i => s.Output.Contains("\nSphere" + i + ": ")), i => s.Field("Sphere" + i, "force") != "(0.0, 0.0, 0.0)");
    }

    [Fact]
    public void BreedersBreedNineChildrenWithinThirtySeconds()
    {
        // 31 s covers the thirty-second window; the breeder's '?' line shows it is gone, and
        // bugChild8 is the ninth child.
        Session s = Session.Run("load SN_CH07; wait 31; show bugBreeder0; show bugChild0; show bugChild8; show SoundAndVibration; show Explosion(Clone)", Player);
        Assert.Contains("? show bugBreeder0", s.Output);
        Assert.True(s.Active("bugChild0"));
        Assert.True(s.Active("bugChild8"));
        Assert.Contains("breederExplode", s.Show("SoundAndVibration"));
    }

    [Fact]
    public void TheMonsterEatsASolidSphereAndTheFillDrops()
    {
        // Twenty one-second looks at the fill and at Inf3ction follow the bite over time.
        string look = string.Concat(Enumerable.Repeat("wait 1; show \"Label (Fill Rate)\"; show Inf3ction; ", 20));
        var live = new Session.Live(Player);
        // Waiting 12 s lets the monster move before Fill(5) places five spheres, and the fill is
        // printed once before the looks.
        live.Do("load SN_CH10; wait 12; " + Session.Fill(5) + "show \"Label (Fill Rate)\"; " + look + "show SoundAndVibration");
        // the monster is set down where it ate, and a bug's trigger code reads a sphere collider from whatever it touches
        Session s = live.End("(at BugsMovement.OnTriggerEnter)");
        // Text without an index reads the first fill print, right after the spheres; index -1
        // reads the last, which must be lower.
        float filled = Session.Number(s.Text("Label (Fill Rate)"));
        Assert.True(filled > 0);
        Assert.True(Session.Number(s.Text("Label (Fill Rate)", -1)) < filled);
        Assert.True(s.Active("Inf3ction"));
        Assert.Contains("monsterBite", s.Show("SoundAndVibration"));
    }

    [Fact]
    public void AMonsterTouchedByTheStickyTrapDoesNotBiteWhileTheTrapLasts()
    {
        var live = new Session.Live("RunFirstTime=1 diamonds=20 PowerStickyTrapLvl=9");
        live.Do("load SN_CH10; wait 1; check \"Checkbox (StickyTrap)\" true");
        // Two positions one 0.016 s frame apart give the monster's step per frame, and the trap is
        // set six steps ahead: a monster at x 2.0 moving 0.1 per frame gets the trap at x 2.6.
        float[] was = Session.Where(live.Do("show bugMonster0"))["bugMonster0"], now = Session.Where(live.Do("wait 0.016; show bugMonster0"))["bugMonster0"];
        // a press on the bug itself places nothing, so the trap goes just ahead of it
        live.Do(Session.Grow(now[0] + 6 * (now[0] - was[0]), now[1] + 6 * (now[1] - was[1]), 0).Replace("wait 0; ", "") + "wait 11; " + Session.Fill(5)
            + string.Concat(Enumerable.Repeat("wait 1; show Inf3ction; ", 20)) + "show SoundAndVibration; show PowerStickyTrap");
        Session s = live.End("(at BugsMovement.OnTriggerEnter)");
        Assert.True(s.Active("PowerStickyTrap"));
        // No active Inf3ction line across twenty seconds and no bite sound show that the held
        // monster never ate.
        Assert.DoesNotContain("Inf3ction: active=True", s.Output);
        Assert.DoesNotContain("monsterBite", s.Show("SoundAndVibration"));
    }
}
