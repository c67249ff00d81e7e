// Stand-in for Unity's Texture2D, Sprite, Renderer, Camera and audio: plain data; a sound played prints "[sound] clip".
using System;
using System.IO;
using System.IO.Compression;
using System.Text;

namespace UnityEngine
{
    public enum TextureFormat { RGB24 = 3, RGBA32 = 4 }

    public class Texture : Object
    {
        internal int w, h;
        public int width { get { return w; } }
        public int height { get { return h; } }
    }

    // Keeps its size; no pixels.
    public class Texture2D : Texture
    {
        public Texture2D(int width, int height) : this(width, height, TextureFormat.RGBA32, true) { }

        /// <summary>
        /// The format and mipmap arguments are ignored and only the size is kept, whereas Unity
        /// allocates a texture of that format, with a mip chain when asked.
        /// </summary>
        public Texture2D(int width, int height, TextureFormat format, bool mipmap)
        {
            w = width;
            h = height;
        }

        // Reads the size from a PNG or JPEG header.
        public bool LoadImage(byte[] data)
        {
            int width, height;
            if (!ImageCodec.Size(data, out width, out height))
                return false;
            w = width;
            h = height;
            return true;
        }

        /// <summary>
        /// Both encoders give a blank image of the stored size (black PNG, grey JPEG), not the
        /// texture's pixels as Unity encodes them.
        /// </summary>
        public byte[] EncodeToPNG() { return ImageCodec.BlankPng(w, h); }
        public byte[] EncodeToJPG() { return ImageCodec.BlankJpeg(w, h); }
        /// <summary>
        /// Both ReadPixels overloads and Apply have empty bodies, so nothing is copied from the
        /// screen or uploaded, unlike Unity.
        /// </summary>
        public void ReadPixels(Rect source, int destX, int destY) { }
        public void ReadPixels(Rect source, int destX, int destY, bool recalculateMipMaps) { }
        public void Apply() { }
    }

    public class Sprite : Object
    {
        public Texture2D texture { get; private set; }
        public Rect rect { get; private set; }
        public float pixelsPerUnit { get; private set; }

        Sprite() { }

        public static Sprite Create(Texture2D texture, Rect rect, Vector2 pivot) { return Create(texture, rect, pivot, 100f); }

        /// <summary>
        /// The pivot is dropped here, while Unity keeps it as the sprite's pivot, which shifts the
        /// sprite's bounds relative to its transform.
        /// </summary>
        public static Sprite Create(Texture2D texture, Rect rect, Vector2 pivot, float pixelsPerUnit)
        {
            return new Sprite { texture = texture, rect = rect, pixelsPerUnit = pixelsPerUnit };
        }

        // In world units, before scaling.
        internal Vector3 size { get { return new Vector3(rect.width / pixelsPerUnit, rect.height / pixelsPerUnit, 0); } }
    }

    public class Renderer : Component
    {
        public string sortingLayerName = "Default";
        public int sortingOrder;

        public virtual Bounds bounds { get { return new Bounds(transform.position, Vector3.zero); } }
    }

    public class SpriteRenderer : Renderer
    {
        public Sprite sprite;
        public Color color = Color.white;

        /// <summary>
        /// These bounds are centred on the transform's position with rotation ignored, while
        /// Unity's world bounds follow the sprite's pivot and rotation.
        /// </summary>
        public override Bounds bounds
        {
            get
            {
                if (sprite == null)
                    return base.bounds;
                Vector3 s = sprite.size, scale = Vector3.one;
                for (Transform t = transform; t != null; t = t.parent)
                    scale = new Vector3(scale.x * t.localScale.x, scale.y * t.localScale.y, scale.z * t.localScale.z);
                return new Bounds(transform.position, new Vector3(Math.Abs(s.x * scale.x), Math.Abs(s.y * scale.y), 0));
            }
        }
    }

    public class Camera : Behaviour
    {
        public float orthographicSize = 5f;
        public Rect rect = new Rect(0, 0, 1, 1);

        // The first enabled camera on an active object.
        public static Camera main
        {
            get
            {
                // No tag is checked, while Unity returns only an enabled camera tagged MainCamera.
                foreach (Component c in Runtime.live)
                    if (c is Camera && ((Camera)c).isActiveAndEnabled)
                        return (Camera)c;
                return null;
            }
        }
    }

    public class AudioClip : Object
    {
        internal AudioClip() { }
    }

    public class AudioSource : Behaviour
    {
        public AudioClip clip;
        public bool mute;
        public float volume = 1f;

        /// <summary>
        /// This stays true until Stop, since nothing tracks clip length, whereas in Unity it turns
        /// false once the clip ends.
        /// </summary>
        public bool isPlaying { get; private set; }

        public void Play() { isPlaying = true; Sound(clip); }
        public void PlayOneShot(AudioClip clip) { Sound(clip); }
        public void Stop() { isPlaying = false; }

        // Heard unless there is no clip, the source is off or muted, or the listener is paused.
        void Sound(AudioClip c)
        {
            if (c != null && !mute && !AudioListener.pause && isActiveAndEnabled)
                Device.Print("sound", c.name);
        }
    }

    public class AudioListener : Behaviour
    {
        public static bool pause;
    }

    // Image file headers, and blank images that decoders accept.
    internal static class ImageCodec
    {
        internal static bool Size(byte[] d, out int width, out int height)
        {
            width = height = 0;
            if (d == null)
                return false;
            if (d.Length >= 24 && d[0] == 0x89 && d[1] == 'P' && d[2] == 'N' && d[3] == 'G') {
                width = BigEndian(d, 16, 4);
                height = BigEndian(d, 20, 4);
                return true;
            }
            if (d.Length < 4 || d[0] != 0xFF || d[1] != 0xD8)
                return false;
            int i = 2;
            while (i + 3 < d.Length) {
                if (d[i] != 0xFF) {
                    i++;
                    continue;
                }
                int marker = d[i + 1];
                if (marker == 0xFF) {
                    i++;
                    continue;
                }
                if (marker == 0xDA || marker == 0xD9)
                    return false;
                bool sof = marker >= 0xC0 && marker <= 0xCF && marker != 0xC4 && marker != 0xC8 && marker != 0xCC;
                if (sof && i + 8 < d.Length) {
                    height = BigEndian(d, i + 5, 2);
                    width = BigEndian(d, i + 7, 2);
                    return true;
                }
                i += 2 + BigEndian(d, i + 2, 2);
            }
            return false;
        }

        static int BigEndian(byte[] d, int at, int count)
        {
            int v = 0;
            for (int k = 0; k < count; k++)
                v = v << 8 | d[at + k];
            return v;
        }

        // Black RGB pixels.
        internal static byte[] BlankPng(int width, int height)
        {
            width = Math.Max(1, width);
            height = Math.Max(1, height);
            MemoryStream pixels = new MemoryStream();
            using (ZLibStream z = new ZLibStream(pixels, CompressionLevel.Fastest, true)) {
                byte[] row = new byte[1 + 3 * width];
                for (int y = 0; y < height; y++)
                    z.Write(row, 0, row.Length);
            }
            MemoryStream png = new MemoryStream();
            png.Write(new byte[] { 0x89, (byte)'P', (byte)'N', (byte)'G', 13, 10, 26, 10 }, 0, 8);
            byte[] header = new byte[13];
            Put(header, 0, width, 4);
            Put(header, 4, height, 4);
            header[8] = 8;      // bit depth
            header[9] = 2;      // RGB
            Chunk(png, "IHDR", header);
            Chunk(png, "IDAT", pixels.ToArray());
            Chunk(png, "IEND", new byte[0]);
            return png.ToArray();
        }

        static void Chunk(Stream s, string type, byte[] data)
        {
            byte[] head = new byte[8];
            Put(head, 0, data.Length, 4);
            Encoding.ASCII.GetBytes(type, 0, 4, head, 4);
            s.Write(head, 0, 8);
            s.Write(data, 0, data.Length);
            uint crc = Crc(Crc(0xFFFFFFFF, head, 4, 4), data, 0, data.Length) ^ 0xFFFFFFFF;
            byte[] tail = new byte[4];
            Put(tail, 0, (int)crc, 4);
            s.Write(tail, 0, 4);
        }

        static uint Crc(uint crc, byte[] d, int from, int count)
        {
            for (int i = from; i < from + count; i++) {
                crc ^= d[i];
                for (int k = 0; k < 8; k++)
                    crc = (crc & 1) != 0 ? 0xEDB88320 ^ (crc >> 1) : crc >> 1;
            }
            return crc;
        }

        static void Put(byte[] d, int at, int value, int count)
        {
            for (int k = 0; k < count; k++)
                d[at + k] = (byte)(value >> 8 * (count - 1 - k));
        }

        // Mid-grey baseline greyscale JPEG: every 8x8 block is "no change, end of block", two bits
        // with one-code Huffman tables.
        internal static byte[] BlankJpeg(int width, int height)
        {
            width = Math.Clamp(width, 1, 65535);
            height = Math.Clamp(height, 1, 65535);
            MemoryStream s = new MemoryStream();
            s.Write(new byte[] { 0xFF, 0xD8 }, 0, 2);
            byte[] dqt = new byte[69];
            dqt[0] = 0xFF; dqt[1] = 0xDB; dqt[3] = 67;
            for (int i = 5; i < 69; i++)
                dqt[i] = 1;
            s.Write(dqt, 0, dqt.Length);
            byte[] sof = { 0xFF, 0xC0, 0, 11, 8, 0, 0, 0, 0, 1, 1, 0x11, 0 };
            Put(sof, 5, height, 2);
            Put(sof, 7, width, 2);
            s.Write(sof, 0, sof.Length);
            byte[] dht = new byte[40];
            dht[0] = 0xFF; dht[1] = 0xC4; dht[3] = 38;
            dht[4] = 0x00; dht[5] = 1;      // DC table 0: one code of length 1, category 0
            dht[22] = 0x10; dht[23] = 1;    // AC table 0: one code of length 1, end of block
            s.Write(dht, 0, dht.Length);
            s.Write(new byte[] { 0xFF, 0xDA, 0, 8, 1, 1, 0x00, 0, 63, 0 }, 0, 10);
            long bits = 2L * ((width + 7) / 8) * ((height + 7) / 8);
            byte[] scan = new byte[(bits + 7) / 8];
            if (bits % 8 != 0)
                scan[scan.Length - 1] = (byte)(0xFF >> (int)(bits % 8));
            s.Write(scan, 0, scan.Length);
            s.Write(new byte[] { 0xFF, 0xD9 }, 0, 2);
            return s.ToArray();
        }
    }
}
