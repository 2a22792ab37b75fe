// Stand-in for the Unity engine's rendering, audio and animation (UnityEngine.Renderer,
// MeshRenderer, Material, Shader, Sprite, CanvasGroup, AudioSource, AudioClip, Animation): no
// picture and no sound; each sound played is printed as "[sound] CLIP VOLUME".
using System.Collections.Generic;
using System.Globalization;

namespace UnityEngine
{
    public class Sprite : Object
    {
    }

    public class Material : Object
    {
        readonly Dictionary<int, float> floats = new Dictionary<int, float>();

        public void SetFloat(int nameID, float value) => floats[nameID] = value;
        public float GetFloat(int nameID) => floats.TryGetValue(nameID, out float value) ? value : 0f;
    }

    public static class Shader
    {
        static readonly List<string> names = new List<string>();

        public static int PropertyToID(string name)
        {
            if (!names.Contains(name)) names.Add(name);
            return names.IndexOf(name);
        }
    }

    public class Renderer : Component
    {
        public bool enabled { get; set; } = true;
        public Material material { get; set; } = new Material { name = "material" };
    }

    public class MeshRenderer : Renderer
    {
    }

    public class CanvasGroup : Component
    {
        public float alpha { get; set; } = 1f;
    }

    public class AudioClip : Object
    {
    }

    public class AudioSource : Behaviour
    {
        public float volume { get; set; } = 1f;
        public bool mute { get; set; }
        public bool loop { get; set; }

        public void PlayOneShot(AudioClip clip, float volumeScale = 1f) =>
            Engine.Print("[sound] " + clip.name + " " + volumeScale.ToString(CultureInfo.InvariantCulture) + (mute ? " muted" : ""));

        public void Stop()
        {
        }
    }

    /// <summary>Each clip is placeholder art one second long.</summary>
    public class Animation : Behaviour
    {
        double endsAt = -1;

        public string lastPlayed { get; private set; }
        public bool isPlaying => Time.now < endsAt;

        public bool Play(string animation)
        {
            lastPlayed = animation;
            endsAt = Time.now + 1;
            return true;
        }

        public void Stop() => endsAt = -1;
    }
}
