/*
 * Checks the play loop of chapters 1 and 2: growing and releasing a sphere, the fill it adds,
 * revealing a power once the fill passes the power share, clearing a level and starting the next,
 * and ending a chapter when balls run out. ChapterWinTests plays chapter 1 to its end through
 * Session.Live and checks the saved win. Expected numbers come from a play area 20 units high and
 * 20·1280/720 − 2.75 ≈ 32.81 wide.
 */
using System;
using System.Linq;
using System.Text.RegularExpressions;
using Xunit;

public class LevelTests
{
    const string Player = "RunFirstTime=1 ChapterAt=1 coins=10000 diamonds=20 BackgroundMusic=1 Vibration=1";
    /// <summary>
    /// Parses a printed vector such as (1.0, 2.0, 0.0) into its numbers with Session.Number.
    /// </summary>
    static float[] Vec(string s) { return Array.ConvertAll(s.Trim('(', ')').Split(','), Session.Number); }

    [Fact]
    public void HoldGrowsASphereInsideThePlayAreaAndReleaseFillsByItsArea()
    {
        // Screen y grows upward, so holding at (100, 700) for a second grows a sphere in the
        // top-left corner, printed before and after release.
        Session s = Session.Run("load SN_CH01; down 100 700; wait 1; show Sphere0; up; show Sphere0; show \"Label (Balls Count)\"; "
            + "show \"Label (Fill Rate)\"; show \"Foreground (bar)\"", Player);
        // Radius is half the x scale in the second print, after release.
        float r = Vec(s.Field("Sphere0", "scale", 1))[0] / 2;
        float[] pos = Vec(s.Field("Sphere0", "pos", 0));
        // The centre sits r inside the left edge at -(17.78 − 2.75) and r below the top at 10.
        Assert.Equal(-(10f * 1280 / 720 - 2.75f - r), pos[0], 0.1f);
        Assert.Equal(10 - r, pos[1], 0.1f);
        Assert.Equal("29", s.Text("Label (Balls Count)"));
        // Fill is the circle's area over the play area, 20 × 32.81 ≈ 656.1: r = 2 gives
        // 100·12.57/656.1 ≈ 1.9%.
        float fill = 100 * (float)Math.PI * r * r / (20 * (20f * 1280 / 720 - 2.75f));
        Assert.Equal(fill, Session.Number(s.Text("Label (Fill Rate)")), 1);
        // The bar holds the same share as a fraction from 0 to 1.
        Assert.Equal(fill / 100, Session.Number(s.Field("Foreground (bar)", "fill")), 2);
    }

    [Fact]
    public void PassingThePowerShareRevealsOnePowerAndParksTheGreyButton()
    {
        // Ten spheres pass chapter 2's 36% power share.
        Session s = Session.Run("load SN_CH02; " + Session.Fill(10) + "wait 5; show \"Button (1GreyPower)\"; show \"Label (Fill Rate)\"; "
            + "show \"Checkbox (SlowTime)\"; show \"Checkbox (StickyTrap)\"; show \"Checkbox (TimeBomb)\"; show \"Checkbox (TurretRay)\"; show SoundAndVibration", Player);
        Assert.True(Session.Number(s.Text("Label (Fill Rate)")) > 36);
        // The grey button is parked at y -800, and exactly one power checkbox must sit at the slot
        // y -210.
        Assert.Equal("(48.0, -800.0, 0.0)", s.Field("Button (1GreyPower)", "pos"));
        int shown = 0;
        foreach (string box in new[] { "Checkbox (SlowTime)", "Checkbox (StickyTrap)", "Checkbox (TimeBomb)", "Checkbox (TurretRay)" })
            if (s.Field(box, "pos") == "(48.0, -210.0, 0.0)") shown++;
        Assert.Equal(1, shown);
        Assert.Contains("powerDing", s.Show("SoundAndVibration"));
    }

    [Fact]
    public void PassingTheTargetShowsTheLevelClearedPanelThenTheNextLevel()
    {
        // Twelve spheres pass chapter 1's 55% target, and the prints after 2.6 s, 3 s and 3.2 s
        // catch the cleared panel with its scores, the radial timer, and the next level.
        Session s = Session.Run("load SN_CH01; " + Session.Fill(12) + "show \"Label (Fill Rate)\"; wait 2.6; show \"Label (LevelNumCleared)\"; show bugFly0; show \"BugBurnt(Clone)\"; "
            + "show \"Label (scoreLvl)\"; show \"Label (scoreBallBonus)\"; show \"Label (scoreChapCal)\"; wait 3; show \"Foreground (Radial360)\"; "
            + "wait 3.2; show \"Label (Chapter Level)\"; show \"Label (Balls Count)\"; show \"Label (percentPower)\"; show \"Label (percentTarget)\"; show LevelOver", Player);
        Assert.True(Session.Number(s.Text("Label (Fill Rate)")) > 55);
        Assert.Equal("Level 1 Cleared.", s.Text("Label (LevelNumCleared)"));
        Assert.Contains("? show bugFly0", s.Output);
        Assert.True(s.Active("BugBurnt(Clone)"));
        Assert.Equal("100", s.Text("Label (scoreLvl)"));
        int bonus = int.Parse(s.Text("Label (scoreBallBonus)"));
        // The bonus is 2 per ball left: 30 balls less the 12 placed leave 18, giving 36.
        Assert.Equal(2 * 18, bonus);
        // The chapter total so far is the level score plus the bonus, 100 + 36 = 136.
        Assert.Equal((100 + bonus).ToString(), s.Text("Label (scoreChapCal)"));
        Assert.InRange(Session.Number(s.Field("Foreground (Radial360)", "fill")), 0.4f, 0.7f);
        Assert.Equal("Chapter 1, Level 2", s.Text("Label (Chapter Level)"));
        // Level 2 starts with 20 balls and the same 55% shares.
        Assert.Equal("20", s.Text("Label (Balls Count)"));
        Assert.Equal("55%", s.Text("Label (percentPower)"));
        Assert.Equal("55%", s.Text("Label (percentTarget)"));
        Assert.False(s.Active("LevelOver"));
    }

    [Fact]
    public void OutOfBallsEndsTheChapterWithTheScoreSaved()
    {
        string taps = "";
        // Twenty taps, one for each of level 2's balls, go 40 px apart from x 300 and alternate
        // between y 200 and 500.
        for (int i = 0; i < 20; i++) taps += "tap " + (300 + 40 * i) + " " + (i % 2 == 0 ? 200 : 500) + "; ";
        Session s = Session.Run("load SN_CH01; " + Session.Fill(12) + "wait 9; " + taps + "wait 1; show \"Label (congrates)\"; show \"Label (chapterScore)\"; "
            + "show \"Label (awarded)\"; click \"Button (Continue)\"", Player);
        Assert.Equal("You ran out of balls.", s.Text("Label (congrates)"));
        int score = int.Parse(s.Text("Label (chapterScore)"));
        // 136 is level 1's 100 plus its 36 bonus, with nothing added by the level that ran out.
        Assert.Equal(136, score);
        // The label holds the score and a second number, separated by a printed backslash-n; 0
        // here, while the win test sees 1 with 21 diamonds.
        Assert.Equal(score + "\\n0", s.Text("Label (awarded)"));
        Assert.Equal(score, s.Pref("CH01_Highscore"));
        Assert.Equal(1, s.Pref("CH01_LevelsCleared"));
        // Coins grow by the chapter score: 10000 + 136.
        Assert.Equal(10000 + score, s.Pref("coins"));
        // Continue returns to the chooser as the last scene.
        Assert.Equal("SN_ChooseChapter", s.Scenes[s.Scenes.Length - 1]);
    }
}

public class ChapterWinTests
{
    [Fact]
    public void ClearingTheTenthLevelWinsTheChapterAndUnlocksTheNext()
    {
        var live = new Session.Live("RunFirstTime=1 ChapterAt=1 coins=10000 diamonds=20 BackgroundMusic=1 Vibration=1");
        live.Do("load SN_CH01");
        // Play stops at either a chapter win or a run-out, and the asserts below require the win.
        live.PlayCarefully(printed => printed.Contains("Chapter Beaten") || printed.Contains("ran out"));
        live.Do("show \"Label (awarded)\"; show \"Label (chapterScore)\"; click \"Button (Continue)\"; show \"Button (Start CH02)\"; show \"ButtonLocked (CH02)\"");
        // the floor's dip at a level's end touches bugs near it, and a bug's trigger code reads a sphere
        // collider from whatever it touches
        Session s = live.End("(at BugsMovement.OnTriggerEnter)");
        Assert.Equal("Chapter Beaten! Congratulation.", s.Text("Label (congrates)", -1));
        int score = int.Parse(s.Text("Label (chapterScore)"));
        Assert.Equal(score + "\\n1", s.Text("Label (awarded)"));
        Assert.Equal(1, s.Pref("CH01_Status"));
        // Ten levels cleared is the whole chapter.
        Assert.Equal(10, s.Pref("CH01_LevelsCleared"));
        Assert.Equal(score, s.Pref("CH01_Highscore"));
        Assert.Equal(10000 + score, s.Pref("coins"));
        // One diamond is awarded, taking the saved 20 to 21.
        Assert.Equal(21, s.Pref("diamonds"));
        Assert.True(s.Active("Button (Start CH02)"));
        Assert.False(s.Active("ButtonLocked (CH02)"));
    }
}
