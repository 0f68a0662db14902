// Stand-in for Unity's built-in components (UnityEngine): Collider, Light, Renderer, Material,
// Animator, AudioSource and AudioClip. They keep the values that src/ sets; there is no physics,
// rendering or sound here, as those are the device's part.
using System.Collections.Generic;

namespace UnityEngine
{
    public class Collider : Component
    {
    }

    public class Light : Component
    {
        public Color color;
    }

    public class Renderer : Component
    {
        Material shared;

        public Material material
        {
            get { return shared ?? (shared = new Material(gameObject)); }
        }
    }

    public class Material : Object
    {
        internal readonly GameObject owner;
        public Color color;

        internal Material(GameObject owner)
        {
            this.owner = owner;
        }
    }

    public class Animator : Component
    {
        public string state;
        readonly Dictionary<string, bool> bools = new Dictionary<string, bool>();

        public void Play(string stateName, int layer, float normalizedTime)
        {
            state = stateName;
        }

        public void SetBool(string name, bool value)
        {
            bools[name] = value;
        }

        public bool GetBool(string name)
        {
            return bools.TryGetValue(name, out bool value) && value;
        }
    }

    public class AudioClip : Object
    {
        public AudioClip(string name)
        {
            this.name = name;
        }
    }

    public class AudioSource : Component
    {
        public AudioClip clip;
        public float volume = 1f;
        public bool mute;
        public float pitch = 1f;

        public void Play()
        {
        }

        public void PlayOneShot(AudioClip clip)
        {
        }
    }
}
