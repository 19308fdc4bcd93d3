// Runs the host as a player would: a prefs file for the device's storage, commands on standard input.
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System;
using System.Globalization;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using Xunit;

sealed class Session
{
    public string Output;
    public Dictionary<string, int> Prefs = new Dictionary<string, int>();

    public static Session Run(string commands, string prefs = "")
    {
        Live live = new Live(prefs);
        live.Write(commands);
        return live.End();
    }

    // a running host that a test plays step by step
    public sealed class Live
    {
        readonly Process process;
        readonly string file = Path.GetTempFileName();
        readonly StringBuilder output = new StringBuilder();

        public Live(string prefs)
        {
            File.WriteAllText(file, prefs.Replace(' ', '\n'));
            var start = new ProcessStartInfo("dotnet", "\"" + Path.Combine(System.AppContext.BaseDirectory, "Host.dll") + "\" --prefs \"" + file + "\"")
            {
                RedirectStandardInput = true, RedirectStandardOutput = true, UseShellExecute = false,
            };
            process = Process.Start(start);
        }

        public void Write(string commands) { process.StandardInput.Write(commands.Replace("; ", "\n").Replace(";", "\n") + "\n"); }

        // carries out the commands and returns what they printed
        public string Do(string commands)
        {
            Write(commands + "; show MainCamera");
            var printed = new StringBuilder();
            string line;
            while ((line = process.StandardOutput.ReadLine()) != null && !line.StartsWith("MainCamera: active="))
                printed.AppendLine(line);
            output.Append(printed);
            return printed.ToString();
        }

        static readonly Regex Place = new Regex(@"^(bug\w+|Sphere\d+): active=True pos=\(([-\d.]+), ([-\d.]+), [-\d.]+\) rot=\S+ \S+ \S+ scale=\(([-\d.]+)", RegexOptions.Multiline);
        static readonly float[][] Spots = Enumerable.Range(0, 15 * 9).Select(i => new[] { -13f + 2 * (i % 15), -8f + 2 * (i / 15) }).ToArray();
        int sphere;

        string Look()
        {
            string s = "show Sphere" + sphere;
            for (int i = Math.Max(0, sphere - 25); i < sphere; i++) s += "; show Sphere" + i;
            foreach (string kind in new[] { "bugFly", "bugFast", "bugForceful", "bugBreeder", "bugMonster" })
                for (int i = 0; i < 12; i++) s += "; show " + kind + i;
            return s;
        }

        // the room a sphere of radius r at (x, y) has before it meets a bug; inside another sphere there is none
        static float Gap(string printed, float x, float y, float r)
        {
            float gap = 99;
            foreach (Match m in Place.Matches(printed))
            {
                float d = (float)Math.Sqrt(Math.Pow(float.Parse(m.Groups[2].Value, CultureInfo.InvariantCulture) - x, 2)
                    + Math.Pow(float.Parse(m.Groups[3].Value, CultureInfo.InvariantCulture) - y, 2));
                if (m.Groups[1].Value.StartsWith("bug")) gap = Math.Min(gap, d - r);
                else if (d < float.Parse(m.Groups[4].Value, CultureInfo.InvariantCulture) / 2 + 1) gap = -1;
            }
            return gap;
        }

        // plays as a careful player: presses where the bugs are farthest, lets go before one comes near,
        // and waits out each cleared level, until done says so
        public string PlayCarefully(Func<string, bool> done)
        {
            string printed = "";
            for (int steps = 0; steps < 600 && !done(printed); steps++)
            {
                string seen = Do(Look());
                float[] best = Spots.OrderByDescending(p => Gap(seen, p[0], p[1], 0)).First();
                string grow = Do(Grow(best[0], best[1], 0).Replace("up; ", "") + Look());
                if (grow.Contains("Sphere" + sphere + ": active=True"))
                {
                    string me = "Sphere" + sphere++ + ":";
                    for (int held = 0; held < 9 && Gap(grow.Replace(me, ""), best[0], best[1], 0.5f + 0.4f * held) > 2.5f; held++)
                        grow = Do("wait 0.2; " + Look());
                }
                printed = Do("up; show \"Sprite (butUsedPower1)\"; show \"Label (congrates)\"; show \"Label (LevelNumCleared)\"");
                if (printed.Contains("Sprite (butUsedPower1): active=True pos=(48.0, -115.0"))
                    printed += Do("wait 2.6; show \"Label (LevelNumCleared)\"; wait 6.6; show \"Label (congrates)\"; show \"Label (Chapter Level)\"");
            }
            return printed;
        }

        // tolerated: a failure the game's own code logs that a test expects
        public Session End(string tolerated = null)
        {
            process.StandardInput.Close();
            var s = new Session { Output = output + process.StandardOutput.ReadToEnd() };
            process.WaitForExit();
            foreach (string line in File.ReadAllLines(file).Where(l => l.Contains('=')))
                s.Prefs[line.Split('=')[0]] = int.Parse(line.Split('=')[1]);
            File.Delete(file);
            string bad = s.Output.Split('\n').FirstOrDefault(l => (l.Contains("Exception") || l.StartsWith("Error:")) && (tolerated == null || !l.Contains(tolerated)));
            Assert.True(bad == null, bad);
            return s;
        }
    }

    // a press held at a point of the play area (world units; the screen is 1280 x 720 over 20 units of height)
    public static string Grow(float x, float y, float seconds)
    {
        return string.Format(System.Globalization.CultureInfo.InvariantCulture, "down {0:0} {1:0}; wait {2}; up; ",
            (x / (10f * 1280 / 720) + 1) / 2 * 1280, (y / 10 + 1) / 2 * 720, seconds);
    }

    // the level's grid of presses: three rows of four, then the gaps between them
    public static readonly float[][] Grid = {
        new[] { -11f, -6.5f }, new[] { -3f, -6.5f }, new[] { 5f, -6.5f }, new[] { 13f, -6.5f }, new[] { -11f, 0f }, new[] { -3f, 0f },
        new[] { 5f, 0f }, new[] { 13f, 0f }, new[] { -11f, 6.5f }, new[] { -3f, 6.5f }, new[] { 5f, 6.5f }, new[] { 13f, 6.5f },
        new[] { -7f, -3.25f }, new[] { 1f, -3.25f }, new[] { 9f, -3.25f }, new[] { -7f, 3.25f }, new[] { 1f, 3.25f }, new[] { 9f, 3.25f } };
    // "show NAME0; show NAME1; ..." for the first count objects of that name
    public static string ShowEach(string name, int count) { return string.Concat(Enumerable.Range(0, count).Select(i => "show " + name + i + "; ")); }

    // a label's number, without its percent sign
    public static float Number(string label) { return float.Parse(label.TrimEnd('%'), CultureInfo.InvariantCulture); }

    public static string Fill(int presses)
    {
        string s = "";
        for (int i = 0; i < presses; i++) s += Grow(Grid[i % Grid.Length][0], Grid[i % Grid.Length][1], 1.7f);
        return s;
    }

    // where each shown object stands, by name: the last "show" of each in the text
    public static Dictionary<string, float[]> Where(string printed)
    {
        var at = new Dictionary<string, float[]>();
        foreach (Match m in new Regex(@"^(\S+): active=True pos=\(([-\d.]+), ([-\d.]+)", RegexOptions.Multiline).Matches(printed))
            at[m.Groups[1].Value] = new[] { float.Parse(m.Groups[2].Value, CultureInfo.InvariantCulture), float.Parse(m.Groups[3].Value, CultureInfo.InvariantCulture) };
        return at;
    }

    public int Pref(string key) { int v; return Prefs.TryGetValue(key, out v) ? v : 0; }

    // the n-th "show" line of an object (0 = first, -1 = last), and one field of it
    public string Show(string name, int n = 0)
    {
        var lines = Output.Split('\n').Where(l => l.StartsWith(name + ": active=")).ToList();
        return lines[n < 0 ? lines.Count + n : n];
    }
    public string Field(string name, string field, int n = 0)
    {
        Match m = Regex.Match(Show(name, n), " " + field + "=(\"[^\"]*\"|\\([^)]*\\)|RGBA\\([^)]*\\)|\\S+)");
        return m.Groups[1].Value.Trim('"');
    }
    public string Text(string name, int n = 0) { return Field(name, "text", n); }
    public bool Active(string name, int n = 0) { return Field(name, "active", n) == "True"; }
    public string[] Scenes { get { return Regex.Matches(Output, @"\[scene\] (\S+)").Select(m => m.Groups[1].Value).ToArray(); } }
}
