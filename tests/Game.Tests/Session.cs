// Runs the host as a player would: a prefs file for the device's storage, commands on standard input.
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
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
    public static string Fill(int presses)
    {
        string s = "";
        for (int i = 0; i < presses; i++) s += Grow(Grid[i % Grid.Length][0], Grid[i % Grid.Length][1], 1.7f);
        return s;
    }

    public int Pref(string key) { int v; return Prefs.TryGetValue(key, out v) ? v : 0; }

    // the n-th "show" line of an object (0 = first), and one field of it
    public string Show(string name, int n = 0)
    {
        return Output.Split('\n').Where(l => l.StartsWith(name + ": active=")).ElementAt(n);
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
