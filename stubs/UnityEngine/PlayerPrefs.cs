// Stand-in for the engine's PlayerPrefs: ints, floats and strings by key, kept in a file whose path
// the host sets, written on Save.
using System.Collections.Generic;
using System.IO;
using System.Text.Json;

namespace UnityEngine
{
    public static class PlayerPrefs
    {
        sealed class Store
        {
            public Dictionary<string, int> ints { get; set; } = new Dictionary<string, int>();
            public Dictionary<string, float> floats { get; set; } = new Dictionary<string, float>();
            public Dictionary<string, string> strings { get; set; } = new Dictionary<string, string>();
        }

        static Store store = new Store();
        static string path;

        /// <summary>The host names the file; what it holds is read back at once.</summary>
        public static void Open(string file)
        {
            path = file;
            store = File.Exists(file) ? JsonSerializer.Deserialize<Store>(File.ReadAllText(file)) : new Store();
        }

        public static void Save()
        {
            // Until Open has named a file, nothing is written and the values live only in memory,
            // whereas Unity's Save always writes to its own store.
            if (path != null) File.WriteAllText(path, JsonSerializer.Serialize(store));
        }

        public static bool HasKey(string key)
        {
            return store.ints.ContainsKey(key) || store.floats.ContainsKey(key) || store.strings.ContainsKey(key);
        }

        public static void DeleteKey(string key)
        {
            store.ints.Remove(key);
            store.floats.Remove(key);
            store.strings.Remove(key);
        }

        public static void DeleteAll() { store = new Store(); }

        public static int GetInt(string key, int defaultValue = 0) { return store.ints.TryGetValue(key, out var v) ? v : defaultValue; }

        public static float GetFloat(string key, float defaultValue = 0f) { return store.floats.TryGetValue(key, out var v) ? v : defaultValue; }

        public static string GetString(string key, string defaultValue = "") { return store.strings.TryGetValue(key, out var v) ? v : defaultValue; }

        public static void SetInt(string key, int value) { DeleteKey(key); store.ints[key] = value; }

        public static void SetFloat(string key, float value) { DeleteKey(key); store.floats[key] = value; }

        public static void SetString(string key, string value) { DeleteKey(key); store.strings[key] = value; }
    }
}
