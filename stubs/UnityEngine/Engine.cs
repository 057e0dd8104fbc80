// Stand-in for the Unity engine: values, maths, assets and the level loading that the game's
// scripts and the example call.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine {

    public struct Vector2 {
        public float x, y;
        public Vector2(float x, float y) { this.x = x; this.y = y; }
    }

    public struct Vector3 {
        public float x, y, z;
        public static Vector3 zero { get { return new Vector3(); } }
        public static Vector3 one { get { return new Vector3 { x = 1, y = 1, z = 1 }; } }
    }

    public struct Rect {
        public float height;
    }

    public static class Mathf {
        public static int Clamp(int value, int min, int max) { return Math.Min(Math.Max(value, min), max); }
        public static float Clamp(float value, float min, float max) { return Math.Min(Math.Max(value, min), max); }
    }

    public static class Random {
        static readonly System.Random random = new System.Random();

        /// <summary>
        /// The upper bound is exclusive.
        /// </summary>
        public static int Range(int min, int max) { return random.Next(min, max); }
    }

    public static class Resources {
        static readonly Dictionary<string, Object> assets = new Dictionary<string, Object>();

        public static Object Load(string path) { return assets.GetValueOrDefault(path); }

        /// <summary>
        /// Stand-in only: stores a prefab under the path; it leaves the scene, as an asset is in none.
        /// </summary>
        public static void Add(string path, GameObject prefab) {
            assets[path] = prefab;
            foreach (GameObject go in prefab.Tree()) {
                GameObject.all.Remove(go);
                GameObject.pending.RemoveAll(c => c.gameObject == go);
            }
        }
    }

    public static class Application {
        static Dictionary<string, Action> levels;

        public static event Action quitting;

        /// <summary>
        /// Stand-in only: starts the player afresh with the levels of its build settings, each one
        /// built in code, and loads the first.
        /// </summary>
        public static void Boot(Dictionary<string, Action> levels, string firstLevel) {
            GameObject.all.ForEach(go => go.kept = false);
            Application.levels = levels;
            LoadLevel(firstLevel);
        }

        /// <summary>
        /// Unloads the scene's objects but those kept by DontDestroyOnLoad, then builds the level.
        /// </summary>
        public static void LoadLevel(string name) {
            foreach (GameObject go in GameObject.all)
                go.destroyed = !go.transform.root.gameObject.kept;
            GameObject.all.RemoveAll(go => go.destroyed);
            GameObject.loading = true;
            levels[name]();
            GameObject.loading = false;
            List<Component> added = GameObject.pending.ToList();
            GameObject.pending.Clear();
            GameObject.Added(added);
        }

        public static void Quit() { quitting?.Invoke(); }
    }
}
