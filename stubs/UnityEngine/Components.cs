// Part of the stand-in for the Unity engine: plain components and assets (Camera, Animator, Animation, audio, renderers, TextMesh).
using System.Collections.Generic;

namespace UnityEngine
{
    public enum AnimatorUpdateMode
    {
        Normal = 0,
        UnscaledTime = 2
    }

    public class Camera : Behaviour
    {
        public float fieldOfView { get; set; } = 60f;
        public float nearClipPlane { get; set; } = 0.3f;
        public float farClipPlane { get; set; } = 1000f;
    }

    public class Animator : Behaviour
    {
        readonly Dictionary<string, bool> parameters = new Dictionary<string, bool>();

        public AnimatorUpdateMode updateMode { get; set; }
        public void SetTrigger(string name) => parameters[name] = true;
        public void SetBool(string name, bool value) => parameters[name] = value;
    }

    public class Animation : Behaviour
    {
        string playing;

        public bool IsPlaying(string name) => playing == name;

        public bool Play(string animation)
        {
            playing = animation;
            return true;
        }
    }

    public class AudioClip : Object
    {
    }

    public class AudioSource : Behaviour
    {
        public float volume { get; set; } = 1f;
        public float pitch { get; set; } = 1f;
        public bool isPlaying { get; private set; }
        public void Play() => isPlaying = true;
        public void Stop() => isPlaying = false;
        public static void PlayClipAtPoint(AudioClip clip, Vector3 position, float volume = 1f) { }
    }

    public class Renderer : Component
    {
        public bool enabled { get; set; } = true;
    }

    public class SkinnedMeshRenderer : Renderer
    {
    }

    public class TextMesh : Component
    {
        public string text { get; set; } = "";
    }
}
