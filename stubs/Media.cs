// Stand-in for the Unity engine's rendering, audio and animation (UnityEngine.Renderer,
// MeshRenderer, Material, Shader, Sprite, CanvasGroup, AudioSource, AudioClip, Animation): no
// picture and no sound; each sound played is printed as "[sound] CLIP VOLUME" (with "loop" when
// the source's clip repeats), each clip as "[animation] OBJECT CLIP".
using System.Collections.Generic;
using System.Globalization;

namespace UnityEngine
{
    public class Sprite : Object
    {
    }

    public class Material : Object
    {
        internal readonly Dictionary<string, float> floats = new Dictionary<string, float>();

        public void SetFloat(int nameID, float value) => floats[Shader.names[nameID]] = value;
    }

    public static class Shader
    {
        internal static readonly List<string> names = new List<string>();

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
        public AudioClip clip { get; set; }

        public void PlayOneShot(AudioClip clip, float volumeScale = 1f) =>
            Engine.Print("[sound] " + clip.name + " " + volumeScale.ToString(CultureInfo.InvariantCulture) + (mute ? " muted" : ""));

        public void Play() =>
            Engine.Print("[sound] " + clip.name + " " + volume.ToString(CultureInfo.InvariantCulture) + (loop ? " loop" : "") + (mute ? " muted" : ""));

        public void Stop()
        {
        }
    }

    /// <summary>Each clip is placeholder art one second long.</summary>
    public class Animation : Behaviour
    {
        double endsAt = -1;

        public bool isPlaying => Time.now < endsAt;

        public bool Play(string animation)
        {
            Engine.Print("[animation] " + gameObject.name + " " + animation);
            endsAt = Time.now + 1;
            return true;
        }

        public void Stop() => endsAt = -1;
    }
}
