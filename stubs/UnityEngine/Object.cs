// Stand-in for the Unity engine: objects, components, the hierarchy and the lifecycle of a scene,
// only as far as the game's scripts and the example call them.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine.UI;

namespace UnityEngine {

    public class Object {

        public string name;

        internal virtual bool IsAlive() { return true; }

        static bool IsNull(Object o) { return ReferenceEquals(o, null) || !o.IsAlive(); }

        // As in Unity, an object unloaded by a level load compares equal to null.
        public static bool operator ==(Object a, Object b) { return IsNull(a) ? IsNull(b) : !IsNull(b) && ReferenceEquals(a, b); }
        public static bool operator !=(Object a, Object b) { return !(a == b); }
        public override bool Equals(object other) { return other is Object o && this == o; }
        public override int GetHashCode() { return base.GetHashCode(); }

        public static void DontDestroyOnLoad(Object target) {
            // This stub marks the root of the target's hierarchy as kept, unlike Unity, which
            // keeps only root objects and warns for a child.
            GameObject go = target as GameObject ?? ((Component)target).gameObject;
            go.transform.root.gameObject.kept = true;
        }

        public static T[] FindObjectsOfType<T>() where T : Component {
            return GameObject.InScene().Where(go => go.activeInHierarchy).SelectMany(go => go.components).OfType<T>().ToArray();
        }

        /// <summary>
        /// Copies a GameObject with its components and children; references inside the copy, the
        /// listeners of its events among them, point at the copy.
        /// </summary>
        public static Object Instantiate(Object original) {
            Dictionary<object, object> map = new Dictionary<object, object>(ReferenceEqualityComparer.Instance);
            GameObject copy = CopyTree((GameObject)original, null, map);
            copy.name = original.name + "(Clone)";
            List<Component> added = new List<Component>();
            foreach (KeyValuePair<object, object> pair in map) {
                if (pair.Key is Component source && !(source is Transform)) {
                    // This stub copies every instance field, including private and unserialized
                    // ones, and lets the copy share arrays, unlike Unity, which copies only
                    // serialized fields, arrays included.
                    for (Type t = source.GetType(); t != typeof(Component); t = t.BaseType)
                        foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                            f.SetValue(pair.Value, Remap(f.GetValue(source), map));
                    added.Add((Component)pair.Value);
                }
            }
            GameObject.Added(added);
            return copy;
        }

        static GameObject CopyTree(GameObject source, Transform parent, Dictionary<object, object> map) {
            GameObject copy = new GameObject(source.name, source.transform.GetType());
            copy.SetActive(source.activeSelf);
            copy.transform.SetParent(parent);
            map[source] = copy;
            map[source.transform] = copy.transform;
            foreach (Component c in source.components.Where(c => !(c is Transform)))
                map[c] = copy.Attach((Component)Activator.CreateInstance(c.GetType()));
            foreach (Transform child in source.transform.children)
                CopyTree(child.gameObject, copy.transform, map);
            return copy;
        }

        internal static object Remap(object value, Dictionary<object, object> map) {
            if (value is Object && map.TryGetValue(value, out object copy))
                return copy;
            if (value is UnityEventBase e)
                return e.Remapped(map);
            if (value is IList list && !(value is Array)) {
                IList copies = (IList)Activator.CreateInstance(value.GetType());
                foreach (object item in list)
                    copies.Add(Remap(item, map));
                return copies;
            }
            return value;
        }
    }

    public class Component : Object {

        public GameObject gameObject { get; internal set; }
        public Transform transform { get { return gameObject.transform; } }

        internal override bool IsAlive() { return gameObject.IsAlive(); }

        public T GetComponent<T>() { return gameObject.GetComponent<T>(); }

        /// <summary>
        /// Looks on this object first, then on its children.
        /// </summary>
        public T GetComponentInChildren<T>() {
            // Inactive children count in this stub, unlike Unity, whose default skips inactive
            // objects.
            return gameObject.Tree().SelectMany(go => go.components).OfType<T>().FirstOrDefault();
        }
    }

    public class Behaviour : Component { }

    public class MonoBehaviour : Behaviour { }

    public class Canvas : Behaviour { }

    public class GameObject : Object {

        // Every GameObject of the loaded scenes, in the order of creation.
        internal static List<GameObject> all = new List<GameObject>();
        // While a level loads, the lifecycle of its components waits until all are built.
        internal static bool loading;
        internal static List<Component> pending = new List<Component>();

        internal List<Component> components = new List<Component>();
        internal bool destroyed;
        internal bool kept;

        public Transform transform { get; private set; }
        public bool activeSelf { get; private set; } = true;
        public bool activeInHierarchy {
            get { return activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
        }

        /// <summary>
        /// With RectTransform among the types, as on a UI object, the transform is a RectTransform.
        /// </summary>
        public GameObject(string name, params Type[] types) {
            this.name = name;
            // Every other type passed is ignored in this stub, unlike Unity, which adds a
            // component of each.
            transform = (Transform)Attach(types.Contains(typeof(RectTransform)) ? new RectTransform() : new Transform());
            all.Add(this);
        }

        internal override bool IsAlive() { return !destroyed; }

        public static GameObject Find(string name) {
            return InScene().FirstOrDefault(go => go.name == name && go.activeInHierarchy);
        }

        /// <summary>
        /// This stub only sets the flag, unlike Unity, which also runs OnEnable or OnDisable.
        /// </summary>
        public void SetActive(bool value) { activeSelf = value; }

        public T GetComponent<T>() { return components.OfType<T>().FirstOrDefault(); }

        public T AddComponent<T>() where T : Component, new() {
            T c = (T)Attach(new T());
            Added(new List<Component> { c });
            return c;
        }

        internal Component Attach(Component c) {
            c.gameObject = this;
            components.Add(c);
            return c;
        }

        internal IEnumerable<GameObject> Tree() {
            return new[] { this }.Concat(transform.children.SelectMany(child => child.gameObject.Tree()));
        }

        // The scene's objects in hierarchy order.
        internal static IEnumerable<GameObject> InScene() {
            return all.Where(go => go.transform.parent == null).SelectMany(go => go.Tree());
        }

        /// <summary>
        /// Awake runs on all the components, then Start, in the order they were added.
        /// </summary>
        internal static void Added(List<Component> added) {
            if (loading) {
                pending.AddRange(added);
                return;
            }
            // Outside a level load, this stub runs Start at once and runs Awake even on inactive
            // objects. Unity runs Start before the first Update and runs Awake only on activation.
            foreach (string method in new[] { "Awake", "Start" })
                foreach (Component c in added)
                    c.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)
                        ?.Invoke(c, BindingFlags.DoNotWrapExceptions, null, null, null);
        }
    }

    public class Transform : Component {

        internal List<Transform> children = new List<Transform>();
        public Transform parent { get; private set; }
        public Transform root { get { return parent == null ? this : parent.root; } }
        public Vector3 localScale = Vector3.one;
        public Vector3 localPosition;

        public void SetParent(Transform parent) {
            this.parent?.children.Remove(this);
            this.parent = parent;
            parent?.children.Add(this);
        }
    }

    public class RectTransform : Transform {

        public Vector2 anchoredPosition;
        public Rect rect = new Rect { height = 100 };
    }
}
