// Stand-in for the Unity engine (not Unity's code): the engine's components keep the values they are
// given and record what they are told to play. No animation, sound or picture is produced.
// Physics.Raycast hits the nearest enabled Collider of an active object: a box at its transform's
// position, its size the transform's scale.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public class AudioClip : Object { }
    public class AnimationClip : Object { }
    public class Sprite : Object { }

    public struct AnimatorStateInfo
    {
        internal string state;
        public bool IsName(string name) => state == name;
    }

    public class Animator : Behaviour
    {
        readonly Dictionary<string, object> parameters = new Dictionary<string, object>();
        string state = "";
        public float speed = 1f;
        public RuntimeAnimatorController runtimeAnimatorController;

        public void SetBool(string name, bool value) => parameters[name] = value;
        public bool GetBool(string name) => parameters.TryGetValue(name, out object v) && v is bool b && b;
        public void SetFloat(string name, float value) => parameters[name] = value;
        public float GetFloat(string name) => parameters.TryGetValue(name, out object v) && v is float f ? f : 0f;
        public void SetInteger(string name, int value) => parameters[name] = value;
        public int GetInteger(string name) => parameters.TryGetValue(name, out object v) && v is int i ? i : 0;
        /// <summary>
        /// A trigger is kept as a plain true that nothing clears, whereas Unity resets a trigger
        /// once a transition uses it.
        /// </summary>
        public void SetTrigger(string name) => parameters[name] = true;
        public void Play(string stateName) => state = stateName;
        /// <summary>
        /// The state changes only through Play here, while Unity's animator also moves between
        /// states by its own transitions.
        /// </summary>
        public AnimatorStateInfo GetCurrentAnimatorStateInfo(int layerIndex) => new AnimatorStateInfo { state = state };
    }

    public class AnimationState
    {
        public float speed = 1f;
    }

    // Legacy Animation: records the clip it plays.
    public class Animation : Behaviour
    {
        readonly Dictionary<string, AnimationState> states = new Dictionary<string, AnimationState>();
        string playing;
        /// <summary>Host side: every clip it was told to play, in order.</summary>
        public readonly List<string> played = new List<string>();
        public AnimationState this[string name] => states.TryGetValue(name, out var s) ? s : states[name] = new AnimationState();
        public bool Play(string animation) { playing = animation; played.Add(animation); return true; }
        public void CrossFade(string animation, float fadeLength) { playing = animation; played.Add(animation); }
        /// <summary>
        /// Stays true for the last clip played, whereas Unity's IsPlaying turns false when a
        /// non-looping clip ends.
        /// </summary>
        public bool IsPlaying(string name) => playing == name;
    }

    public class AudioSource : Behaviour
    {
        public AudioClip clip;
        public float volume = 1f;
        public bool loop;
        bool playing;
        readonly List<AudioClip> oneShots = new List<AudioClip>();
        public bool isPlaying => playing;
        /// <summary>
        /// isPlaying stays true from here on, whereas in Unity it turns false when a non-looping
        /// clip ends.
        /// </summary>
        public void Play() => playing = true;
        public void PlayOneShot(AudioClip clip, float volumeScale) => oneShots.Add(clip);
    }

    public static class AudioListener
    {
        public static float volume { get; set; } = 1f;
    }

    public class ParticleSystem : Component
    {
        public struct MainModule
        {
            internal ParticleSystem system;
            public float duration => system.duration;
        }
        public struct Particle { }
        public float duration = 5f;
        public MainModule main => new MainModule { system = this };
    }

    public class Light : Behaviour { }

    public class Camera : Behaviour
    {
        public float fieldOfView = 60f;
    }

    public class Renderer : Component
    {
        public bool enabled = true;
    }

    public class SpriteRenderer : Renderer
    {
        public Color color = Color.white;
        public Sprite sprite;
    }

    public class TrailRenderer : Renderer
    {
        public float time = 5f;
    }

    public class Mesh : Object
    {
        public Vector3[] vertices = new Vector3[0];
        /// <summary>
        /// Both do nothing here, where Unity recomputes the mesh's bounds and normals.
        /// </summary>
        public void RecalculateBounds() { }
        public void RecalculateNormals() { }
    }

    public class MeshFilter : Component
    {
        public Mesh mesh;
    }

    public class Rigidbody : Component
    {
        public Vector3 velocity;
        /// <summary>
        /// Adds the force straight to velocity, ignoring mass and frame time, unlike Unity's
        /// default force mode.
        /// </summary>
        public void AddForce(float x, float y, float z) => velocity += new Vector3(x, y, z);
    }

    public class Collider : Component
    {
        public bool enabled = true;
    }

    public struct RaycastHit
    {
        public Vector3 point;
        public Vector3 normal;
        public Collider collider;
    }

    public static class Physics
    {
        public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hitInfo) =>
            Raycast(origin, direction, out hitInfo, float.PositiveInfinity);

        public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hitInfo, float maxDistance)
        {
            hitInfo = default;
            Vector3 d = direction.normalized;
            float best = maxDistance;
            foreach (Collider c in Object.FindObjectsOfType(typeof(Collider)).Cast<Collider>().Where(c => c.enabled))
            {
                Vector3 centre = c.transform.position, half = c.transform.lossyScale * 0.5f;
                half = new Vector3(Math.Abs(half.x), Math.Abs(half.y), Math.Abs(half.z));
                if (!Slab(origin.x, d.x, centre.x - half.x, centre.x + half.x, out float n0, out float f0)) continue;
                if (!Slab(origin.y, d.y, centre.y - half.y, centre.y + half.y, out float n1, out float f1)) continue;
                if (!Slab(origin.z, d.z, centre.z - half.z, centre.z + half.z, out float n2, out float f2)) continue;
                float near = Math.Max(n0, Math.Max(n1, n2)), far = Math.Min(f0, Math.Min(f1, f2));
                if (near > far || far < 0) continue;
                // A ray starting inside a box hits it at distance zero here, whereas Unity's
                // raycast does not report a collider that contains its origin.
                float t = Math.Max(near, 0);
                if (t > best) continue;
                best = t;
                Vector3 p = origin + d * t;
                hitInfo = new RaycastHit { point = p, collider = c, normal = FaceNormal(p - centre, half) };
            }
            return hitInfo.collider != null;
        }

        static bool Slab(float o, float d, float min, float max, out float near, out float far)
        {
            if (Math.Abs(d) < 1e-8f) { near = float.NegativeInfinity; far = float.PositiveInfinity; return o >= min && o <= max; }
            float a = (min - o) / d, b = (max - o) / d;
            near = Math.Min(a, b); far = Math.Max(a, b);
            return true;
        }

        static Vector3 FaceNormal(Vector3 local, Vector3 half)
        {
            float x = half.x > 0 ? Math.Abs(local.x / half.x) : 0, y = half.y > 0 ? Math.Abs(local.y / half.y) : 0, z = half.z > 0 ? Math.Abs(local.z / half.z) : 0;
            if (x >= y && x >= z) return new Vector3(Math.Sign(local.x), 0, 0);
            if (y >= z) return new Vector3(0, Math.Sign(local.y), 0);
            return new Vector3(0, 0, Math.Sign(local.z));
        }
    }
}
