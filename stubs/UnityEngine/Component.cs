// Stand-in for the engine's Component, Behaviour and Transform: components reach their object's
// lookups; a transform keeps its parent, children and local position, rotation and scale.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public class Component : Object
    {
        GameObject owner;

        public GameObject gameObject { get { return owner; } internal set { owner = value; } }

        public Transform transform { get { return owner.transform; } }

        public override string name { get { return owner.name; } set { owner.name = value; } }

        public string tag { get { return owner.tag; } set { owner.tag = value; } }

        public T GetComponent<T>() { return owner.GetComponent<T>(); }

        public Component GetComponent(string type) { return owner.GetComponent(type); }

        public Component GetComponent(Type type) { return owner.GetComponent(type); }

        public T GetComponentInChildren<T>() { return owner.GetComponentInChildren<T>(); }

        public T[] GetComponentsInChildren<T>() { return owner.GetComponentsInChildren<T>(); }

        public T[] GetComponentsInChildren<T>(bool includeInactive) { return owner.GetComponentsInChildren<T>(includeInactive); }

        public T GetComponentInParent<T>() { return owner.GetComponentInParent<T>(); }

        public void SendMessage(string methodName, object value = null) { owner.SendMessage(methodName, value); }
    }

    public class Behaviour : Component
    {
        bool isEnabled = true;

        public bool enabled
        {
            get { return isEnabled; }
            set
            {
                if (isEnabled == value) return;
                isEnabled = value;
                if (gameObject != null && gameObject.activeInHierarchy) Engine.Call(this, value ? "OnEnable" : "OnDisable");
            }
        }
    }

    public class Transform : Component, IEnumerable<Transform>
    {
        Transform parentTransform;
        internal readonly List<Transform> children = new List<Transform>();

        public Vector3 localPosition;
        public Quaternion localRotation = Quaternion.identity;
        public Vector3 localScale = Vector3.one;

        public Transform parent
        {
            get { return parentTransform; }
            set
            {
                // Only world position and rotation are kept across the change. localScale stays as
                // it is, so world scale follows the new parent, unlike Unity, which keeps world
                // scale too.
                var p = position;
                var r = rotation;
                parentTransform?.children.Remove(this);
                parentTransform = value;
                value?.children.Add(this);
                position = p;
                rotation = r;
            }
        }

        public Transform root { get { return parentTransform == null ? this : parentTransform.root; } }

        public IEnumerator<Transform> GetEnumerator() { return children.ToList().GetEnumerator(); }

        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator() { return GetEnumerator(); }

        /// <summary>Sets the parent and keeps the local values, as the engine does for a scene's own hierarchy.</summary>
        public void SetParent(Transform value, bool worldPositionStays)
        {
            if (worldPositionStays) { parent = value; return; }
            parentTransform?.children.Remove(this);
            parentTransform = value;
            value?.children.Add(this);
        }

        Vector3 lossyScale { get { return parentTransform == null ? localScale : Vector3.Scale(parentTransform.lossyScale, localScale); } }

        public Vector3 position
        {
            get { return parentTransform == null ? localPosition : parentTransform.TransformPoint(localPosition); }
            set { localPosition = parentTransform == null ? value : parentTransform.InverseTransformPoint(value); }
        }

        public Quaternion rotation
        {
            get { return parentTransform == null ? localRotation : parentTransform.rotation * localRotation; }
            set { localRotation = parentTransform == null ? value : Quaternion.Inverse(parentTransform.rotation) * value; }
        }

        public Vector3 eulerAngles { get { return rotation.eulerAngles; } set { rotation = Quaternion.Euler(value.x, value.y, value.z); } }

        public Vector3 localEulerAngles { get { return localRotation.eulerAngles; } set { localRotation = Quaternion.Euler(value.x, value.y, value.z); } }

        public Vector3 forward { get { return rotation * Vector3.forward; } }

        /// <summary>
        /// World scale is multiplied per axis here rather than through full matrices as in Unity.
        /// So a rotated child under an unevenly scaled parent gets other points than Unity gives,
        /// while with uniform scale the two agree.
        /// </summary>
        public Vector3 TransformPoint(Vector3 p) { return position + rotation * Vector3.Scale(lossyScale, p); }

        public Vector3 InverseTransformPoint(Vector3 p)
        {
            var s = lossyScale;
            var q = Quaternion.Inverse(rotation) * (p - position);
            return new Vector3(q.x / s.x, q.y / s.y, q.z / s.z);
        }

        public void LookAt(Vector3 worldPosition)
        {
            var d = worldPosition - position;
            if (d.magnitude > 0f) rotation = Quaternion.LookRotation(d);
        }

        /// <summary>The child at a relative path ("a/b"), active or not.</summary>
        public Transform FindChild(string path)
        {
            var t = this;
            foreach (var part in path.Split('/'))
            {
                t = t.children.FirstOrDefault(c => c.gameObject.name == part);
                if (t == null) return null;
            }
            return t;
        }

        internal IEnumerable<Transform> Descendants()
        {
            yield return this;
            foreach (var c in children.ToList())
                foreach (var d in c.Descendants()) yield return d;
        }

        internal bool PathEndsWith(string[] path, bool fromRoot)
        {
            var t = this;
            for (int i = path.Length - 1; i >= 0; i--)
            {
                if (path[i] == "") continue;
                if (t == null || t.gameObject.name != path[i]) return false;
                t = t.parentTransform;
            }
            return !fromRoot || t == null;
        }
    }
}
