// Stand-in for the Unity engine: assets (Sprite, AudioClip) and engine components that keep
// their state only: AudioSource records what it plays, Animator what it was told.
using System.Collections.Generic;

namespace UnityEngine
{
    public class Sprite : Object
    {
    }

    public class AudioClip : Object
    {
    }

    public class AudioSource : Behaviour
    {
        /// <summary>The names of the clips played since the scene began, in order.</summary>
        public static List<string> played = new List<string>();

        public AudioClip clip;
        public bool loop;
        public bool mute;
        public bool isPlaying;

        public void Play()
        {
            isPlaying = true;
            played.Add(clip.name);
        }

        public void PlayOneShot(AudioClip oneShot)
        {
            played.Add(oneShot.name);
        }
    }

    public class Animator : Behaviour
    {
        /// <summary>Set by Play; the host clears it when it ends the clip.</summary>
        public bool played;
        public int stateHash;
        Dictionary<string, bool> bools = new Dictionary<string, bool>();

        public void Play(int stateNameHash, int layer, float normalizedTime)
        {
            played = true;
            stateHash = stateNameHash;
        }

        public void SetBool(string name, bool value)
        {
            bools[name] = value;
        }
    }

    public class Collider2D : Behaviour
    {
    }

    public class BoxCollider2D : Collider2D
    {
    }

    public class Canvas : Behaviour
    {
    }

    public class Camera : Behaviour
    {
        public static Camera main
        {
            get
            {
                Camera cam = null;
                GameObject.all.Find(p => p.activeInHierarchy && p.TryGetComponent(out cam));
                return cam;
            }
        }
    }
}
