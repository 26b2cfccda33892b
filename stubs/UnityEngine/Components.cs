// Stand-in for the engine's built-in components: Animator (states and parameters are kept, nothing
// is animated), ParticleSystem, Camera (a plain perspective projection), Collider, BoxCollider,
// Rigidbody and AudioSource.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public class Animator : Behaviour
    {
        static readonly Dictionary<int, string> names = new Dictionary<int, string>();
        readonly Dictionary<int, string> layerStates = new Dictionary<int, string>();
        readonly Dictionary<int, object> parameters = new Dictionary<int, object>();
        readonly Dictionary<int, float> layerWeights = new Dictionary<int, float>();

        /// <summary>The controller's layer names, in order; a state's path starts with its layer's name.</summary>
        public string[] layerNames = { "BaseLayer" };
        public float speed = 1f;

        /// <summary>
        /// These numbers differ from Unity's Animator.StringToHash, so hash literals taken from
        /// Unity will not name the same states or parameters here.
        /// </summary>
        public static int StringToHash(string name)
        {
            int hash = 0;
            foreach (var ch in name) hash = unchecked(hash * 31 + ch);
            names[hash] = name;
            return hash;
        }

        public static string NameOf(int hash) { return names.TryGetValue(hash, out var n) ? n : hash.ToString(); }

        public void Play(int stateNameHash)
        {
            var state = NameOf(stateNameHash);
            int layer = Array.IndexOf(layerNames, state.Split('.')[0]);
            // The state switches at once, so GetCurrentAnimatorStateInfo shows it straight away,
            // whereas Unity applies Play at the Animator's next update.
            layerStates[layer < 0 ? 0 : layer] = state;
        }

        public AnimatorStateInfo GetCurrentAnimatorStateInfo(int layerIndex)
        {
            return new AnimatorStateInfo(layerStates.TryGetValue(layerIndex, out var s) ? s : "");
        }

        /// <summary>The current state of layer 0 and the parameters set true, for the host's show.</summary>
        public string Describe()
        {
            var on = new List<string>();
            foreach (var p in parameters) if (p.Value is bool b && b) on.Add(NameOf(p.Key));
            return GetCurrentAnimatorStateInfo(0).fullName + (on.Count > 0 ? " " + string.Join(" ", on) : "");
        }

        public void SetBool(int id, bool value) { parameters[id] = value; }
        public void SetInteger(int id, int value) { parameters[id] = value; }
        public void SetFloat(int id, float value) { parameters[id] = value; }
        public bool GetBool(int id) { return parameters.TryGetValue(id, out var v) && (bool)v; }
        public int GetInteger(int id) { return parameters.TryGetValue(id, out var v) ? (int)v : 0; }
        public void SetLayerWeight(int layerIndex, float weight) { layerWeights[layerIndex] = weight; }
        public float GetLayerWeight(int layerIndex) { return layerWeights.TryGetValue(layerIndex, out var w) ? w : layerIndex == 0 ? 1f : 0f; }
    }

    public struct AnimatorStateInfo
    {
        readonly string state;

        internal AnimatorStateInfo(string state) { this.state = state; }

        public string fullName { get { return state; } }

        /// <summary>True for the state's full path or for its own name.</summary>
        public bool IsName(string name) { return state == name || state.EndsWith("." + name); }
    }

    public class ParticleSystem : Component
    {
        public bool isPlaying { get; private set; }
        public bool isPaused { get; private set; }
        public void Play() { isPlaying = true; isPaused = false; }
        public void Pause() { if (isPlaying) { isPlaying = false; isPaused = true; } }
        public void Stop() { isPlaying = false; isPaused = false; }
    }

    public class Camera : Behaviour
    {
        public float fieldOfView = 60f;

        float aspect { get { return (float)Screen.width / Screen.height; } }
        float halfHeight { get { return (float)Math.Tan(fieldOfView * Math.PI / 360.0); } }

        public Vector3 WorldToViewportPoint(Vector3 position)
        {
            var p = Quaternion.Inverse(transform.rotation) * (position - transform.position);
            return new Vector3(p.x / (p.z * halfHeight * aspect) * 0.5f + 0.5f, p.y / (p.z * halfHeight) * 0.5f + 0.5f, p.z);
        }

        public Vector3 ViewportToWorldPoint(Vector3 position)
        {
            var p = new Vector3((position.x - 0.5f) * 2f * position.z * halfHeight * aspect, (position.y - 0.5f) * 2f * position.z * halfHeight, position.z);
            return transform.position + transform.rotation * p;
        }
    }

    public class Collider : Component
    {
        public bool enabled = true;
        public bool isTrigger;

        internal virtual Vector3 center { get { return Vector3.zero; } }
        internal virtual Vector3 size { get { return Vector3.one; } }

        internal bool Overlaps(Collider other)
        {
            Vector3 a = transform.TransformPoint(center), b = other.transform.TransformPoint(other.center);
            Vector3 ea = Extent(), eb = other.Extent();
            // This tests world-aligned boxes. The box does not turn with the object and every
            // Collider counts as a box, unlike Unity's oriented shapes, and boxes that only touch
            // count as overlapping.
            return Math.Abs(a.x - b.x) <= ea.x + eb.x && Math.Abs(a.y - b.y) <= ea.y + eb.y && Math.Abs(a.z - b.z) <= ea.z + eb.z;
        }

        Vector3 Extent()
        {
            var s = Vector3.Scale(size, transform.TransformPoint(Vector3.one) - transform.TransformPoint(Vector3.zero));
            return new Vector3(Math.Abs(s.x), Math.Abs(s.y), Math.Abs(s.z)) * 0.5f;
        }
    }

    public class BoxCollider : Collider
    {
        public Vector3 boxCenter = Vector3.zero;
        public Vector3 boxSize = Vector3.one;
        internal override Vector3 center { get { return boxCenter; } }
        internal override Vector3 size { get { return boxSize; } }
    }

    public class Rigidbody : Component
    {
        public bool useGravity = true;
    }

    public class AudioSource : Behaviour
    {
        public string clip = "";
        /// <summary>
        /// This only logs a line: no sound plays, and clip is a name rather than Unity's AudioClip.
        /// </summary>
        public void Play() { Debug.Log("[audio] " + gameObject.name + " plays " + clip); }
    }
}
