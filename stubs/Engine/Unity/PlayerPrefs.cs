// Stand-in for Unity's PlayerPrefs: kept in PlayerPrefs.json in persistentDataPath, written on each change.
using System.Collections.Generic;
using System.IO;
using System.Text.Json;

namespace UnityEngine
{
    public class PlayerPrefs
    {
        class Store
        {
            public Dictionary<string, int> Ints { get; set; } = new Dictionary<string, int>();
            public Dictionary<string, string> Strings { get; set; } = new Dictionary<string, string>();
        }

        static Store store;
        static readonly JsonSerializerOptions indented = new JsonSerializerOptions { WriteIndented = true };

        static string FilePath { get { return Path.Combine(Runtime.dataDir, "PlayerPrefs.json"); } }

        // Read again from the data dir on next use (Runtime.Configure and Reset).
        internal static void Reload() { store = null; }

        static Store Prefs
        {
            get
            {
                if (store == null)
                    store = File.Exists(FilePath) ? JsonSerializer.Deserialize<Store>(File.ReadAllText(FilePath)) : new Store();
                return store;
            }
        }

        public static int GetInt(string key, int defaultValue)
        {
            int v;
            return Prefs.Ints.TryGetValue(key, out v) ? v : defaultValue;
        }

        public static string GetString(string key, string defaultValue)
        {
            string v;
            return Prefs.Strings.TryGetValue(key, out v) ? v : defaultValue;
        }

        /// <summary>
        /// Each set writes the file at once here, whereas Unity keeps changes in memory until Save
        /// is called or the application quits.
        /// </summary>
        public static void SetInt(string key, int value) { Remove(key); Prefs.Ints[key] = value; Save(); }
        public static void SetString(string key, string value) { Remove(key); Prefs.Strings[key] = value; Save(); }

        public static void DeleteKey(string key) { Remove(key); Save(); }

        public static void Save()
        {
            Directory.CreateDirectory(Runtime.dataDir);
            File.WriteAllText(FilePath, JsonSerializer.Serialize(Prefs, indented));
        }

        static void Remove(string key)
        {
            Prefs.Ints.Remove(key);
            Prefs.Strings.Remove(key);
        }
    }
}
