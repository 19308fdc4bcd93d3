// The start: plays Unity's part. Builds the first scene, then reads commands from standard input,
// one a line, until end of input, and prints what the game logs, each scene load and quit.
using System;
using System.Globalization;
using UnityEngine;

public static class Program
{
    static int Main(string[] args)
    {
        string prefsFile = null;
        // --prefs takes the next argument as the file; the loop stops one short of the end, so a
        // trailing --prefs with no value is ignored, and a later --prefs overrides an earlier one.
        for (int i = 0; i < args.Length - 1; i++)
            if (args[i] == "--prefs") prefsFile = args[i + 1];
        if (prefsFile != null) PlayerPrefs.LoadFrom(prefsFile);
        Play(Console.In);
        // The prefs are saved only after input runs out or a quit is requested, and the exit code
        // is always 0.
        if (prefsFile != null) PlayerPrefs.SaveTo(prefsFile);
        return 0;
    }

    /// <summary>Builds the first scene and carries out the commands read from input.</summary>
    public static void Play(System.IO.TextReader input)
    {
        // Scene names have to be registered before the first load looks them up; the first scene
        // then gets one frame before any command runs.
        Scenes.Register();
        Engine.LoadScene(Scenes.First);
        Engine.Frame();
        string line;
        while (!Engine.QuitRequested && (line = input.ReadLine()) != null)
        {
            line = line.Trim();
            // Blank lines and lines starting with # are skipped without running a frame.
            if (line.Length == 0 || line.StartsWith("#")) continue;
            // The load count taken before the command is compared afterwards to tell whether the
            // command loaded a scene.
            int loads = Engine.Loads;
            // Bad input, such as a missing word (IndexOutOfRangeException), an unparsable number
            // or bool (FormatException), or an unknown object or key name (ArgumentException), is
            // reported as "? line (message)" and the loop goes on; other exceptions leave Play.
            try { Execute(Words(line)); }
            catch (Exception e) when (e is FormatException || e is IndexOutOfRangeException || e is ArgumentException)
            {
                Engine.Output("? " + line + " (" + e.Message + ")");
            }
            // a scene loaded by the command shows its first frame
            if (Engine.Loads != loads && !Engine.QuitRequested) Engine.Frame();
        }
    }

    /// <summary>
    /// The invariant culture makes "0.5" parse the same way on any machine locale.
    /// </summary>
    static float Num(string s) { return float.Parse(s, CultureInfo.InvariantCulture); }

    // words split at spaces; a name with spaces is written in double quotes
    static string[] Words(string line)
    {
        // For example, click "Button (Start CH02)" gives two words, click and Button (Start CH02);
        // after each word i jumps to its end, the closing quote or space, and the loop's i++ steps
        // past it. An unclosed quote takes the rest of the line, and runs of spaces yield no empty
        // words.
        var words = new System.Collections.Generic.List<string>();
        for (int i = 0; i < line.Length; i++)
        {
            if (line[i] == ' ') continue;
            int end = line[i] == '"' ? line.IndexOf('"', i + 1) : line.IndexOf(' ', i);
            if (end < 0) end = line.Length;
            words.Add(line[i] == '"' ? line.Substring(i + 1, end - i - 1) : line.Substring(i, end - i));
            i = end;
        }
        return words.ToArray();
    }

    static System.Collections.Generic.List<GameObject> All(string name)
    {
        var all = Engine.FindAll(name);
        // ArgumentException is one of the types Play catches, so an unknown name becomes a "?"
        // line.
        if (all.Count == 0) throw new ArgumentException("no object " + name);
        return all;
    }

    /// <summary>
    /// With several matches, the first one found is used.
    /// </summary>
    static GameObject Obj(string name) { return All(name)[0]; }

    static object Arg(string s)
    {
        bool b; int n; float f;
        // The order matters: "true" becomes a bool, "3" an int rather than a float, "2.5" a float,
        // and anything else stays a string.
        if (bool.TryParse(s, out b)) return b;
        if (int.TryParse(s, out n)) return n;
        if (float.TryParse(s, NumberStyles.Float, CultureInfo.InvariantCulture, out f)) return f;
        return s;
    }

    static void Execute(string[] c)
    {
        // Input and message commands run a frame afterwards so scripts see their effect; wait
        // hands its number to Engine.Run, while load, show, time, prefs and unknown commands run
        // no frame here.
        switch (c[0])
        {
            case "wait": Engine.Run(Num(c[1])); break;
            // A tap is a press and a release, each followed by a frame, so scripts see the button
            // down in one frame and up in the next.
            case "tap": Input.Press(Num(c[1]), Num(c[2])); Engine.Frame(); Input.Release(); Engine.Frame(); break;
            case "down": Input.Press(Num(c[1]), Num(c[2])); Engine.Frame(); break;
            case "move": Input.mousePosition = new Vector3(Num(c[1]), Num(c[2]), 0); Engine.Frame(); break;
            case "up": Input.Release(); Engine.Frame(); break;
            case "key": Input.Key((KeyCode)Enum.Parse(typeof(KeyCode), c[1])); Engine.Frame(); break;
            // click and press tolerate objects with no handler; send uses the default options and
            // passes its optional fourth word, converted by Arg.
            case "click": Obj(c[1]).SendMessage("OnClick", null, SendMessageOptions.DontRequireReceiver); Engine.Frame(); break;
            case "press": Obj(c[1]).SendMessage("OnPress", bool.Parse(c[2]), SendMessageOptions.DontRequireReceiver); Engine.Frame(); break;
            case "send": Obj(c[1]).SendMessage(c[2], c.Length > 3 ? Arg(c[3]) : null); Engine.Frame(); break;
            case "check": Obj(c[1]).GetComponent<UICheckbox>().isChecked = bool.Parse(c[2]); Engine.Frame(); break;
            case "drag":
                SpringPanel panel = Obj(c[1]).GetComponent<SpringPanel>();
                // The drag shifts the panel's spring target sideways only, by the given x, leaving
                // y and z unchanged.
                panel.target = panel.target + new Vector3(Num(c[2]), 0, 0);
                Engine.Frame();
                break;
            case "load": Engine.LoadScene(c[1]); break;
            // Every object with that name is printed, one line each.
            case "show": foreach (GameObject go in All(c[1])) Engine.Output(Show(go)); break;
            case "time": Engine.Output("time=" + Time.time.ToString("0.00", CultureInfo.InvariantCulture) + " scale=" + Time.timeScale.ToString("0.00", CultureInfo.InvariantCulture)); break;
            case "prefs": foreach (string kv in PlayerPrefs.Dump()) Engine.Output(kv); break;
            // An unknown command is echoed back with a leading "?".
            default: Engine.Output("? " + string.Join(" ", c)); break;
        }
    }

    /// <summary>
    /// Prints three decimals in the invariant culture, so (0.5, 1) becomes (0.500, 1.000).
    /// </summary>
    static string V2(Vector2 v) { return "(" + v.x.ToString("0.000", CultureInfo.InvariantCulture) + ", " + v.y.ToString("0.000", CultureInfo.InvariantCulture) + ")"; }

    static string Show(GameObject go)
    {
        Transform t = go.transform;
        // Builds one line per object: name, active state and transform first, then a part for each
        // listed component the object has, and the script names last.
        string s = go.name + ": active=" + go.activeInHierarchy + " pos=" + t.localPosition + " rot=" + t.localEulerAngles + " scale=" + t.localScale;
        var scripts = new System.Collections.Generic.List<string>();
        foreach (MonoBehaviour b in go.GetComponents<MonoBehaviour>()) scripts.Add(b.GetType().Name);
        UILabel label = go.GetComponent<UILabel>();
        // Newlines in the label text are written as \n so the output stays on one line; a null
        // text prints as empty.
        if (label != null) s += " text=\"" + (label.text ?? "").Replace("\n", "\\n") + "\"";
        UIWidget widget = go.GetComponent<UIWidget>();
        if (widget != null) s += " color=" + widget.color;
        UISprite sprite = go.GetComponent<UISprite>();
        if (sprite != null) s += " fill=" + sprite.fillAmount.ToString("0.000", CultureInfo.InvariantCulture);
        UICheckbox box = go.GetComponent<UICheckbox>();
        if (box != null) s += " checked=" + box.isChecked;
        UITexture tex = go.GetComponent<UITexture>();
        if (tex != null) s += " uv=" + tex.uvRect;
        Renderer r = go.GetComponent<Renderer>();
        if (r != null) s += " color=" + r.material.color + " offset=" + V2(r.material.mainTextureOffset) + " tiling=" + V2(r.material.mainTextureScale)
            + " texture=" + (r.material.mainTexture == null ? "none" : r.material.mainTexture.name) + " enabled=" + r.enabled;
        // For an FPS object, the last GUI label drawn is shown.
        if (go.GetComponent<FPS>() != null) s += " gui=\"" + GUI.lastLabel + "\"";
        GUITexture gui = go.GetComponent<GUITexture>();
        if (gui != null) s += " tint=" + gui.color;
        Rigidbody body = go.GetComponent<Rigidbody>();
        if (body != null) s += " force=" + body.accumulatedForce;
        AudioSource a = go.GetComponent<AudioSource>();
        if (a != null) s += " playing=" + a.isPlaying + " mute=" + a.mute + (a.oneShots.Count > 0 ? " sounds=" + string.Join(",", a.oneShots) : "");
        return s + " scripts=" + string.Join(",", scripts);
    }
}
