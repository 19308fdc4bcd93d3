/*
 * Checks moving decorations and sphere designs. The first test prints the front page's decor
 * twice, two seconds apart, expects scroll offsets, rotations, a colour and a glow scale to
 * change, then checks that a rising ball climbs within half a second. The second plays chapters
 * 12, 5, 6 and 16 and checks one clock face per sphere, the frame's alpha, and which texture or
 * slice each coin or flag sphere uses.
 */
using System.Globalization;
using System.Linq;
using System.Text.RegularExpressions;
using Xunit;

public class DecorTests
{
    const string Player = "RunFirstTime=1 ChapterAt=1 diamonds=20";

    [Fact]
    public void FrontPageDecorationsMoveSpinAndGlow()
    {
        string[] names = { "Background", "Clouds", "Starburst", "BG_starBurst", "EarthCloud", "Ring", "SunGlow" };
        // One show per decoration, printed at 0.1 s and again at 2.1 s, so Field indexes 0 and 1
        // compare the two.
        string look = string.Concat(names.Select(n => "show " + n + "; "));
        const string balls = "show Ball_0_A; show Ball_0_B; show Ball_0_C; show Ball_0_D; show Ball_0_E; ";
        Session s = Session.Run("load SN_FrontPage; wait 0.1; " + look + "wait 2; " + look + "wait 3; " + balls + "wait 0.5; show Starburst; " + balls, Player);
        Assert.NotEqual(s.Field("Background", "offset", 0), s.Field("Background", "offset", 1));
        Assert.NotEqual(s.Field("Clouds", "offset", 0), s.Field("Clouds", "offset", 1));
        foreach (string spin in new[] { "Starburst", "EarthCloud", "Ring", "SunGlow" })
            Assert.NotEqual(s.Field(spin, "rot", 0), s.Field(spin, "rot", 1));
        Assert.NotEqual(s.Field("BG_starBurst", "color", 0), s.Field("BG_starBurst", "color", 1));
        // Field gives a vector text such as (1.32, 1.32, 1.00); the x scale is taken from the part
        // before the first comma.
        Assert.InRange(float.Parse(s.Field("SunGlow", "scale", 1).Trim('(').Split(',')[0], CultureInfo.InvariantCulture), 1.29f, 1.36f);
        // the balls that rise from below: the same ball higher half a second later
        int split = s.Output.LastIndexOf("\nStarburst: active");
        // Match returns only the first active ball line before the split, so a single ball is
        // followed.
        var before = Session.Where(Regex.Match(s.Output.Substring(0, split), @"(^Ball_0_[A-E]: active=True.*\n)", RegexOptions.Multiline).Value);
        var after = Session.Where(s.Output.Substring(split));
        Assert.NotEmpty(before);
        // A greater y in the later print means the ball rose.
        foreach (var ball in before) Assert.True(after[ball.Key][1] > ball.Value[1]);
    }

    [Fact]
    public void DesignsAndBackgroundsFollowTheirRules()
    {
        // every clock sphere shows exactly one of its sixteen faces, the sixteenth among them
        string taps = string.Concat(Enumerable.Range(0, 50).Select(i => "tap " + (320 + 18 * i) + " 700; wait 0.05; "));
        // The taps place up to fifty spheres 18 px apart from x 320 along y 700, and fifty Sphere
        // prints follow.
        string spheres = Session.ShowEach("Sphere", 50);
        Session clocks = Session.Run("load SN_CH12; " + taps + string.Concat(Enumerable.Range(1, 16).Select(k => "show Clock" + k.ToString("00") + "; "))
            + spheres, Player);
        // Active faces must match active spheres, one face each.
        int faces = Regex.Matches(clocks.Output, @"^Clock\d\d: active=True", RegexOptions.Multiline).Count;
        Assert.Equal(Regex.Matches(clocks.Output, @"^Sphere\d+: active=True", RegexOptions.Multiline).Count, faces);
        Assert.Contains("\nClock16: active=True", clocks.Output);

        // the frame is black, more or less see-through by chapter
        Assert.Equal((138 / 255f).ToString("0.000", CultureInfo.InvariantCulture),
            Session.Run("load SN_CH05; show BackgroundFrame", Player).Field("BackgroundFrame", "color").Split(", ")[3].TrimEnd(')'));

        // coins pick one texture; a flag is a sixteenth slice of the first texture or a whole other one
        Session coins = Session.Run("load SN_CH06; tap 640 700; show Sphere0; load SN_CH16; " + taps + spheres, Player);
        // The trailing space keeps names such as blank12 from matching.
        Assert.Matches("texture=blank[0-3] ", coins.Show("Sphere0", 0));
        // Only Sphere lines after the chapter 16 marker are flags.
        foreach (string flag in coins.Output.Split("[scene] SN_CH16")[1].Split('\n').Where(l => l.StartsWith("Sphere")))
        {
            Match m = Regex.Match(flag, @"offset=\(([\d.]+), [\d.]+\) tiling=\(([\d.]+), [\d.]+\) texture=blank(\d)");
            float offset = float.Parse(m.Groups[1].Value, CultureInfo.InvariantCulture);
            if (m.Groups[3].Value == "0")
            {
                Assert.Equal("0.023", m.Groups[2].Value);
                // An offset of 0.02 plus a whole number of 0.0625 steps picks one of sixteen
                // slices: 0.2075 gives slice 3.
                float slice = (offset - 0.02f) / 0.0625f;
                Assert.Equal(System.Math.Round(slice), slice, 1);
            }
            else Assert.Equal("1.000", m.Groups[2].Value);
        }
    }
}
