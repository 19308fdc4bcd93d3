/*
 * Checks chapter start-up and saving: each of the sixteen chapters opened from the chooser must
 * show its own first-level numbers, bug mix and ball design, and clearing a level then running out
 * of balls must save score and progress under that chapter alone. The first test runs all sixteen
 * chapters in one script and cuts the output at the scene markers. The second replays three
 * chapters one by one through Session.Live, letting PlayCarefully clear level 1 before taps spend
 * the rest of the balls.
 */
using System.Linq;
using Xunit;

public class ChapterTests
{
    // level 1 of each chapter: balls, power %, target %, bugs (fly, fast, forceful, breeder, monster), the ball's design
    static readonly object[][] LevelOne = {
        new object[] { 30, 55, 55, new[] { 2, 0, 0, 0, 0 }, "Texture_SoothingToTheEyes" },
        new object[] { 15, 36, 52, new[] { 2, 1, 0, 0, 0 }, "TexturePoolBalls" },
        new object[] { 24, 36, 55, new[] { 2, 2, 0, 0, 0 }, "Texture_AWalkInTheForest" },
        new object[] { 15, 36, 58, new[] { 0, 0, 3, 0, 0 }, "TextureRoadSigns" },
        new object[] { 5, 30, 42, new[] { 3, 0, 0, 0, 0 }, "Texture_AvengersMeetAutobots" },
        new object[] { 6, 32, 50, new[] { 1, 1, 1, 0, 0 }, "TextureCoins" },
        new object[] { 15, 40, 66, new[] { 0, 0, 0, 2, 0 }, "Texture_ShadesOfGrey" },
        new object[] { 28, 45, 66, new[] { 10, 0, 0, 0, 0 }, "TextureFruits" },
        new object[] { 20, 36, 58, new[] { 1, 1, 1, 1, 0 }, "Texture_Complement" },
        new object[] { 25, 30, 66, new[] { 2, 0, 0, 0, 1 }, "TexturePlanets" },
        new object[] { 28, 30, 62, new[] { 2, 1, 2, 0, 0 }, "Texture_HappyWinterHolidays" },
        new object[] { 50, 50, 66, new[] { 8, 0, 0, 0, 0 }, "TextureClocks" },
        new object[] { 50, 50, 65, new[] { 10, 0, 2, 0, 0 }, "Texture_LetsGoToTheBeach" },
        new object[] { 50, 40, 66, new[] { 0, 5, 0, 0, 0 }, "TextureSportsBalls" },
        new object[] { 42, 42, 70, new[] { 1, 1, 0, 1, 0 }, "Texture_GroovyRainbows" },
        new object[] { 50, 40, 68, new[] { 10, 0, 0, 0, 0 }, "TextureFlags" },
    };
    /// <summary>
    /// Name prefixes in the same order as the bug counts in each LevelOne row, so index k pairs a
    /// count with its kind.
    /// </summary>
    static readonly string[] Kinds = { "bugFly", "bugFast", "bugForceful", "bugBreeder", "bugMonster" };

    [Fact]
    public void EachChapterStartsFromTheChooserWithItsOwnFirstLevel()
    {
        string script = "";
        for (int n = 1; n <= 16; n++)
        {
            // Each round reloads the chooser and sends StartCHnn, so the chooser and a chapter
            // alternate in the scene list.
            script += "load SN_ChooseChapter; send \"Panel (Chapters)\" StartCH" + n.ToString("00") + "; show \"Label (Chapter Level)\"; show \"Label (Balls Count)\"; "
                + "show \"Label (percentPower)\"; show \"Label (percentTarget)\"; ";
            // Eleven objects of each kind are printed; absent ones print a '?' line and are not
            // counted.
            foreach (string kind in Kinds) script += Session.ShowEach(kind, 11);
            // A tap at (1100, 600) is followed by a print of Sphere0, whose scripts list carries
            // the design name checked below.
            script += "tap 1100 600; show Sphere0; ";
        }
        Session s = Session.Run(script, "RunFirstTime=1");
        for (int n = 1; n <= 16; n++)
        {
            object[] row = LevelOne[n - 1];
            // Scenes holds one entry before the first load, then each round adds the chooser and
            // the chapter, so chapter n sits at index 2n: chapter 3 at 6.
            Assert.Equal("SN_CH" + n.ToString("00"), s.Scenes[2 * n]);
            // Text with an index reads the label's n-th print, one print per chapter.
            Assert.Equal("Chapter " + n + ", Level 1", s.Text("Label (Chapter Level)", n - 1));
            Assert.Equal(row[0].ToString(), s.Text("Label (Balls Count)", n - 1));
            Assert.Equal(row[1] + "%", s.Text("Label (percentPower)", n - 1));
            Assert.Equal(row[2] + "%", s.Text("Label (percentTarget)", n - 1));
            // Output between this chapter's scene marker and the next holds only this chapter's
            // prints.
            string part = s.Output.Split("[scene] SN_CH" + n.ToString("00"))[1].Split("[scene]")[0];
            for (int k = 0; k < 5; k++)
                Assert.Equal(((int[])row[3])[k], Enumerable.Range(0, 11).Count(i => part.Contains("\n" + Kinds[k] + i + ": active=True")));
            Assert.Contains("scripts=CollisionSphereIsHere," + row[4], part);
        }
        // ChapterAt ends at 16, the last chapter started.
        Assert.Equal(16, s.Pref("ChapterAt"));
    }

    [Fact]
    public void ClearingALevelThenRunningOutSavesToItsOwnChapter()
    {
        string taps = "";
        // Seventy taps along y 690, 13 px apart from x 300, spend the balls left after level 1.
        for (int i = 0; i < 70; i++) taps += "tap " + (300 + 13 * i) + " 690; wait 0.1; ";
        foreach (string ch in new[] { "03", "09", "14" })
        {
            // coins=0 makes the saved coins equal to the chapter score alone.
            var live = new Session.Live("RunFirstTime=1 ChapterAt=1 coins=0");
            live.Do("load SN_ChooseChapter; send \"Panel (Chapters)\" StartCH" + ch);
            // PlayCarefully is given a test on the printed text; here it waits for the level-1
            // cleared message.
            live.PlayCarefully(p => p.Contains("Level 1 Cleared."));
            live.Do("wait 7; " + taps + "wait 1; show \"Label (congrates)\"; show \"Label (chapterScore)\"");
            Session s = live.End("(at BugsMovement.OnTriggerEnter)");
            Assert.Equal("You ran out of balls.", s.Text("Label (congrates)", -1));
            int score = int.Parse(s.Text("Label (chapterScore)", -1));
            Assert.True(score > 0);
            Assert.Equal(score, s.Pref("CH" + ch + "_Highscore"));
            Assert.Equal(1, s.Pref("CH" + ch + "_LevelsCleared"));
            Assert.Equal(score, s.Pref("coins"));
            // A single highscore key shows nothing was saved under another chapter.
            Assert.Equal(1, s.Prefs.Keys.Count(k => k.EndsWith("_Highscore")));
        }
    }
}
