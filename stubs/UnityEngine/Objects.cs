// Stand-in for the game engine's object model (UnityEngine): objects, scene objects with their
// transforms, renderers, animations and audio, scripts, and the assets the scripts are handed.
using System;
using System.Collections.Generic;
using N = System.Numerics;

namespace UnityEngine
{
    public class Object
    {
        string _name;
        internal bool destroyed;

        public virtual string name { get => _name; set => _name = value; }

        // A destroyed object compares equal to null, as in the engine.
        public static bool operator ==(Object a, Object b) => ReferenceEquals(Live(a), Live(b));
        public static bool operator !=(Object a, Object b) => !(a == b);
        static Object Live(Object o) => o is null || o.destroyed ? null : o;
        public override bool Equals(object o) => o is Object other ? this == other : o is null && Live(this) is null;
        public override int GetHashCode() => base.GetHashCode();
        public override string ToString() => name;

        // Clones a scene object with its children, named NAME(Clone), at that world pose.
        public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
        {
            // Only names, child poses and renderer.enabled are copied; added scripts are not
            // cloned, unlike Unity.
            GameObject clone = ((GameObject)original).Clone();
            clone.name = original.name + "(Clone)";
            clone.transform.position = position;
            clone.transform.rotation = rotation.q;
            return clone;
        }

        /// <summary>
        /// A GameObject and its children are removed at once, not at the end of the frame as in
        /// Unity. Any other object is only flagged, so a destroyed script stays attached and keeps
        /// being called.
        /// </summary>
        public static void Destroy(Object obj)
        {
            if (obj is GameObject go) Engine.Remove(go, true);
            else if (obj != null) obj.destroyed = true;
        }
    }

    public class GameObject : Object
    {
        public readonly Transform transform;
        public readonly Renderer renderer;
        public readonly Animation animation;
        public readonly AudioSource audio;

        /// <summary>
        /// Each object gets a renderer, animation and audio source, whereas a new Unity GameObject
        /// has only a Transform.
        /// </summary>
        public GameObject(string name)
        {
            this.name = name;
            transform = Attach(new Transform());
            renderer = Attach(new Renderer());
            animation = Attach(new Animation());
            audio = Attach(new AudioSource());
            Engine.objects.Add(this);
        }

        T Attach<T>(T c) where T : Component { c.gameObject = this; return c; }

        public T AddComponent<T>() where T : Component, new()
        {
            T c = Attach(new T());
            // Awake does not run here, unlike Unity; the script first runs Start in the next
            // Engine.Frame.
            if (c is MonoBehaviour script) Engine.scripts.Add(script);
            return c;
        }

        // A live scene object by name, or null.
        public static GameObject Find(string name) => Engine.objects.Find(o => o.name == name);

        internal GameObject Clone()
        {
            var clone = new GameObject(name);
            clone.renderer.enabled = renderer.enabled;
            foreach (Transform child in transform.children)
            {
                GameObject c = child.gameObject.Clone();
                c.transform.localPosition = child.localPosition;
                c.transform.localRotation = child.localRotation;
                c.transform.SetParent(clone.transform, false);
            }
            return clone;
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;
        public Renderer renderer => gameObject.renderer;
        public Animation animation => gameObject.animation;
        public AudioSource audio => gameObject.audio;
        public override string name { get => gameObject.name; set => gameObject.name = value; }
    }

    public class MonoBehaviour : Component
    {
        internal bool started;

        public static void print(object message) => Debug.Log(message);
    }

    // Position and rotation relative to the parent; the world values follow the parent's.
    public class Transform : Component
    {
        Transform _parent;
        internal readonly List<Transform> children = new List<Transform>();
        internal N.Vector3 localPosition;
        internal N.Quaternion localRotation = N.Quaternion.Identity;

        internal N.Quaternion rotation
        {
            get => _parent == null ? localRotation : _parent.rotation * localRotation;
            set => localRotation = _parent == null ? value : N.Quaternion.Inverse(_parent.rotation) * value;
        }

        public Vector3 position
        {
            get => Vector3.From(_parent == null ? localPosition : _parent.position.N + N.Vector3.Transform(localPosition, _parent.rotation));
            set => localPosition = _parent == null ? value.N : N.Vector3.Transform(value.N - _parent.position.N, N.Quaternion.Inverse(_parent.rotation));
        }

        public Vector3 eulerAngles
        {
            get => Quaternion.ToEuler(rotation);
            set => rotation = Quaternion.FromEuler(value);
        }

        // Setting the parent keeps the world pose.
        public Transform parent
        {
            get => _parent;
            set => SetParent(value, true);
        }

        internal void SetParent(Transform p, bool keepWorld)
        {
            Vector3 pos = position;
            N.Quaternion rot = rotation;
            _parent?.children.Remove(this);
            _parent = p;
            p?.children.Add(this);
            if (!keepWorld) return;
            position = pos;
            rotation = rot;
        }

        public Transform FindChild(string name) => children.Find(c => c.name == name);
    }

    public class Renderer : Component
    {
        public bool enabled = true;
    }

    public class Animation : Component
    {
        /// <summary>
        /// Returns true and plays nothing, whatever the clip name.
        /// </summary>
        public bool Play(string animation) => true;
    }

    public class AudioSource : Component
    {
        public void PlayOneShot(AudioClip clip) => Console.WriteLine("sound " + clip.name);
    }

    public class AudioClip : Object { }

    public class Texture : Object { }

    public class GUISkin : Object { }
}
