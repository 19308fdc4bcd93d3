// Stand-in for Unity 4's rendering, audio, GUI and device parts (the engine is not here): nothing is
// drawn or played; each keeps its state so that a run can look at it.
using System.Collections.Generic;

namespace UnityEngine
{
    public class Texture : Object
    {
        public int width = 256, height = 256;
    }

    public class Texture2D : Texture
    {
        public Texture2D(int width, int height) { this.width = width; this.height = height; }
    }

    public class Material : Object
    {
        public Color color = Color.white;
        public Texture mainTexture;
        public Vector2 mainTextureOffset;
        public Vector2 mainTextureScale = new Vector2(1, 1);
        public Material() { }
        public Material(Material source)
        {
            name = source.name; color = source.color; mainTexture = source.mainTexture;
            mainTextureOffset = source.mainTextureOffset; mainTextureScale = source.mainTextureScale;
        }
        /// <summary>
        /// The property name is ignored: offsets always go to mainTextureOffset and GetTexture
        /// always returns mainTexture, where Unity uses the named property.
        /// </summary>
        public void SetTextureOffset(string propertyName, Vector2 offset) { mainTextureOffset = offset; }
        public Texture GetTexture(string propertyName) { return mainTexture; }
    }

    public class Renderer : Component
    {
        public bool enabled = true;
        public Material material = new Material();
        internal override Component CloneFor(GameObject target)
        {
            Renderer r = (Renderer)base.CloneFor(target);
            r.material = new Material(material);
            return r;
        }
    }

    public class LineRenderer : Renderer
    {
        public Vector3[] positions = new Vector3[10];
        public void SetPosition(int index, Vector3 position) { positions[index] = position; }
        internal override Component CloneFor(GameObject target)
        {
            LineRenderer r = (LineRenderer)base.CloneFor(target);
            r.positions = (Vector3[])positions.Clone();
            return r;
        }
    }

    public class TextMesh : Component
    {
        public string text = "";
    }

    public class ParticleSystem : Component
    {
        public void Play() { }
        public void Stop() { }
    }

    public class GUITexture : Behaviour
    {
        public Color color = new Color(0.5f, 0.5f, 0.5f, 0.5f);
    }

    public class AudioClip : Object { }

    public class AudioSource : Behaviour
    {
        public float volume = 1;
        public bool mute, isPlaying;
        public List<string> oneShots = new List<string>();
        public void Play() { isPlaying = true; }
        public void Stop() { isPlaying = false; }
        public void Pause() { isPlaying = false; }
        public void PlayOneShot(AudioClip clip, float volumeScale) { oneShots.Add(clip == null ? "(none)" : clip.name); }
        internal override Component CloneFor(GameObject target)
        {
            AudioSource a = (AudioSource)base.CloneFor(target);
            a.oneShots = new List<string>();
            return a;
        }
    }

    public class GUIStyle
    {
        public int fontSize;
    }

    public static class GUI
    {
        public static string lastLabel;
        public static void Label(Rect position, string text, GUIStyle style) { lastLabel = text; }
    }

    public static class Handheld
    {
        public static void Vibrate() { Engine.Output("(the device vibrated)"); }
    }
}
