// Stand-in for Unity's Resources and TextAsset: assets are files under the resources folder set by Runtime.Configure.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;

namespace UnityEngine
{
    public class TextAsset : Object
    {
        readonly byte[] data;

        internal TextAsset(string name, byte[] data)
        {
            this.name = name;
            this.data = data;
        }

        public byte[] bytes { get { return data; } }

        public string text { get { return new UTF8Encoding(false).GetString(data).TrimStart('\uFEFF'); } }

        public override string ToString() { return text; }
    }

    public class Resources
    {
        static readonly string[] images = { ".png", ".jpg", ".jpeg" };
        static readonly string[] sounds = { ".wav", ".mp3", ".ogg" };
        static readonly Dictionary<string, Object> loaded = new Dictionary<string, Object>();

        internal static void Clear() { loaded.Clear(); }

        public static Object Load(string path) { return Load(path, typeof(Object)); }

        public static T Load<T>(string path) where T : Object { return (T)Load(path, typeof(T)); }

        // A .prefab file gives a blank GameObject template (with a SpriteRenderer showing a blank
        // sprite when a line of the file says SpriteRenderer), an image a Sprite (or Texture2D), a sound
        // an AudioClip, anything else a TextAsset; null when absent or not of that type.
        public static Object Load(string path, Type type)
        {
            foreach (string file in Candidates(path)) {
                Object asset = Asset(file, type);
                if (asset != null)
                    return asset;
            }
            return null;
        }

        // A folder gives every asset of that type beneath it; a file gives its own asset.
        public static T[] LoadAll<T>(string path) where T : Object
        {
            string dir = Locate(Runtime.resourcesDir, path);
            IEnumerable<string> files = dir != null
                ? Directory.GetFiles(dir, "*", SearchOption.AllDirectories).OrderBy(f => f, StringComparer.Ordinal)
                : Candidates(path);
            return files.Select(f => Asset(f, typeof(T))).OfType<T>().ToArray();
        }

        static List<string> Candidates(string path)
        {
            List<string> files = new List<string>();
            string dir = Locate(Runtime.resourcesDir, Path.GetDirectoryName(path));
            if (dir == null)
                return files;
            string name = Path.GetFileName(path);
            foreach (string f in Directory.GetFiles(dir).OrderBy(f => f, StringComparer.Ordinal)) {
                string fileName = Path.GetFileName(f);
                // A name given with its extension also matches here, placed ahead of the
                // extensionless matches, whereas Unity expects paths without an extension.
                if (string.Equals(fileName, name, StringComparison.OrdinalIgnoreCase))
                    files.Insert(0, f);
                else if (string.Equals(Path.GetFileNameWithoutExtension(fileName), name, StringComparison.OrdinalIgnoreCase))
                    files.Add(f);
            }
            return files;
        }

        // The folder at a relative path, matching each part case-insensitively.
        static string Locate(string dir, string relative)
        {
            if (!Directory.Exists(dir))
                return null;
            foreach (string part in (relative ?? "").Split(new[] { '/', '\\' }, StringSplitOptions.RemoveEmptyEntries)) {
                dir = Directory.GetDirectories(dir).FirstOrDefault(d => string.Equals(Path.GetFileName(d), part, StringComparison.OrdinalIgnoreCase));
                if (dir == null)
                    return null;
            }
            return dir;
        }

        static Object Asset(string file, Type type)
        {
            string ext = Path.GetExtension(file).ToLowerInvariant();
            string name = Path.GetFileNameWithoutExtension(file);
            if (ext == ".meta")
                return null;
            bool image = images.Contains(ext);
            bool texture = image && typeof(Texture).IsAssignableFrom(type);
            string key = file + (texture ? "|texture" : "");
            Object asset;
            if (!loaded.TryGetValue(key, out asset)) {
                if (ext == ".prefab") {
                    GameObject go = new GameObject(name, false);
                    if (File.ReadLines(file).Contains("SpriteRenderer"))
                        go.AddComponent<SpriteRenderer>().sprite = Sprite.Create(new Texture2D(8, 8), new Rect(0, 0, 8, 8), new Vector2(0.5f, 0.5f));
                    asset = go;
                } else if (image) {
                    Texture2D tex = new Texture2D(2, 2);
                    tex.LoadImage(File.ReadAllBytes(file));
                    tex.name = name;
                    // The sprite here always covers the whole texture with a centred pivot,
                    // whereas Unity takes its rect and pivot from the texture's import settings.
                    asset = texture ? tex : (Object)Sprite.Create(tex, new Rect(0, 0, tex.width, tex.height), new Vector2(0.5f, 0.5f));
                    asset.name = name;
                } else if (sounds.Contains(ext)) {
                    // The clip carries only its name and no sound data is read, whereas Unity
                    // gives an imported clip with its samples and length.
                    asset = new AudioClip { name = name };
                } else {
                    asset = new TextAsset(name, File.ReadAllBytes(file));
                }
                loaded[key] = asset;
            }
            return type.IsInstanceOfType(asset) ? asset : null;
        }
    }
}
