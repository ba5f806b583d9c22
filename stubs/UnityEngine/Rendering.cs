// Stand-in for Unity's engine: rendering state holders (renderers, materials, textures with a real PNG encoder, meshes, camera, particles).
using System;
using System.IO;
using System.IO.Compression;

namespace UnityEngine
{
    public class Renderer : Component
    {
        public bool enabled = true;
        Material[] mats;
        public Material material
        {
            // Unity's getter gives each renderer its own copy of the shared material on first use,
            // but this stub returns the stored object itself, and puts in a new material with a
            // null shader when none is set.
            get { if (mats == null || mats.Length == 0 || mats[0] == null) mats = new[] { new Material((Shader)null) }; return mats[0]; }
            set { if (mats == null || mats.Length == 0) mats = new Material[1]; mats[0] = value; }
        }
        public Material[] materials { get { if (mats == null) mats = new[] { material }; return (Material[])mats.Clone(); } set { mats = value == null ? null : (Material[])value.Clone(); } }
    }
    public class MeshRenderer : Renderer { }
    public class SkinnedMeshRenderer : Renderer { }
    public sealed class TrailRenderer : Renderer { }

    public class Shader : Object { }

    public class Material : Object
    {
        public Shader shader;
        public Color color = Color.white;
        public Texture mainTexture;
        public Vector2 mainTextureOffset, mainTextureScale = Vector2.one;
        public Material(Shader shader) { this.shader = shader; }
        /// <summary>
        /// Only "_MainTex" is kept here and any other property name is ignored, whereas Unity
        /// stores the offset for each named texture property.
        /// </summary>
        public void SetTextureOffset(string propertyName, Vector2 offset) { if (propertyName == "_MainTex") mainTextureOffset = offset; }
        public void SetTextureScale(string propertyName, Vector2 scale) { if (propertyName == "_MainTex") mainTextureScale = scale; }
    }

    public enum TextureFormat { Alpha8 = 1, ARGB4444 = 2, RGB24 = 3, RGBA32 = 4, ARGB32 = 5 }

    public class Texture : Object
    {
        public int width { get; set; }
        public int height { get; set; }
    }

    public sealed class Texture2D : Texture
    {
        Color[] pixels;
        public TextureFormat format { get; private set; }
        public Texture2D(int width, int height) : this(width, height, TextureFormat.ARGB32, true) { }
        public Texture2D(int width, int height, TextureFormat format, bool mipmap)
        {
            this.width = width; this.height = height; this.format = format;
            pixels = new Color[Math.Max(0, width * height)];
        }
        int Index(int x, int y)
        {
            x = Math.Min(Math.Max(x, 0), width - 1); y = Math.Min(Math.Max(y, 0), height - 1);
            return y * width + x;
        }
        public Color GetPixel(int x, int y) { return pixels.Length == 0 ? Color.clear : pixels[Index(x, y)]; }
        public void SetPixel(int x, int y, Color color) { if (x >= 0 && y >= 0 && x < width && y < height) pixels[y * width + x] = color; }
        /// <summary>
        /// An empty body: the pixels live only in the array, while Unity uploads the changes to the
        /// GPU here.
        /// </summary>
        public void Apply() { }
        // The screen is blank (opaque black) in the stand-in.
        public void ReadPixels(Rect source, int destX, int destY)
        {
            for (int y = 0; y < (int)source.height; y++)
                for (int x = 0; x < (int)source.width; x++) SetPixel(destX + x, destY + y, Color.black);
        }
        // A real PNG (8-bit RGBA), rows top first (texture row 0 is the bottom).
        public byte[] EncodeToPNG()
        {
            MemoryStream raw = new MemoryStream();
            using (ZLibStream z = new ZLibStream(raw, CompressionLevel.Optimal, true))
                for (int y = height - 1; y >= 0; y--)
                {
                    z.WriteByte(0);
                    for (int x = 0; x < width; x++)
                    {
                        Color c = pixels[y * width + x];
                        z.WriteByte(B(c.r)); z.WriteByte(B(c.g)); z.WriteByte(B(c.b)); z.WriteByte(B(c.a));
                    }
                }
            MemoryStream png = new MemoryStream();
            png.Write(new byte[] { 137, 80, 78, 71, 13, 10, 26, 10 }, 0, 8);
            byte[] hdr = new byte[13];
            BE(hdr, 0, width); BE(hdr, 4, height);
            hdr[8] = 8; hdr[9] = 6;
            Chunk(png, "IHDR", hdr);
            Chunk(png, "IDAT", raw.ToArray());
            Chunk(png, "IEND", new byte[0]);
            return png.ToArray();
        }
        static byte B(float v) { return (byte)Math.Round(Mathf.Clamp01(v) * 255f); }
        static void BE(byte[] b, int at, int v) { b[at] = (byte)(v >> 24); b[at + 1] = (byte)(v >> 16); b[at + 2] = (byte)(v >> 8); b[at + 3] = (byte)v; }
        static void Chunk(Stream s, string type, byte[] data)
        {
            byte[] head = new byte[8];
            BE(head, 0, data.Length);
            for (int i = 0; i < 4; i++) head[4 + i] = (byte)type[i];
            s.Write(head, 0, 8);
            s.Write(data, 0, data.Length);
            uint crc = Crc(Crc(0xFFFFFFFF, head, 4, 4), data, 0, data.Length) ^ 0xFFFFFFFF;
            byte[] c = new byte[4];
            BE(c, 0, (int)crc);
            s.Write(c, 0, 4);
        }
        static uint[] table;
        static uint Crc(uint crc, byte[] b, int from, int count)
        {
            if (table == null)
            {
                table = new uint[256];
                for (uint n = 0; n < 256; n++) { uint c = n; for (int k = 0; k < 8; k++) c = (c & 1) != 0 ? 0xEDB88320 ^ (c >> 1) : c >> 1; table[n] = c; }
            }
            for (int i = from; i < from + count; i++) crc = table[(crc ^ b[i]) & 0xFF] ^ (crc >> 8);
            return crc;
        }
    }

    public sealed class Mesh : Object
    {
        public Vector3[] vertices = new Vector3[0];
        public Vector2[] uv = new Vector2[0];
        /// <summary>
        /// Does nothing, unlike Unity, which computes normals from the mesh's triangles; this stub
        /// mesh holds no normals or triangles.
        /// </summary>
        public void RecalculateNormals() { }
    }

    public class MeshFilter : Component
    {
        Mesh m;
        public Mesh mesh { get { return m ?? (m = new Mesh()); } set { m = value; } }
        public Mesh sharedMesh { get { return mesh; } set { m = value; } }
    }

    public sealed class TextMesh : Component
    {
        public string text = "";
    }

    public sealed class Camera : Behaviour
    {
        public float depth, fieldOfView = 60f, orthographicSize = 5f;
        public bool orthographic;
        public int cullingMask = -1;
        // The first enabled camera tagged MainCamera.
        public static Camera main
        {
            get
            {
                foreach (GameObject g in Player.objects)
                    if (g.live && g.tag == "MainCamera") { Camera c = g.GetComponent<Camera>(); if (c != null && c.enabled) return c; }
                return null;
            }
        }
        public float aspect { get { return Screen.height > 0 ? (float)Screen.width / Screen.height : 1f; } }
        public Ray ViewportPointToRay(Vector3 position)
        {
            Transform t = transform;
            float nx = position.x * 2 - 1, ny = position.y * 2 - 1;
            if (orthographic)
                return new Ray(t.TransformPoint(new Vector3(nx * orthographicSize * aspect, ny * orthographicSize, 0)), t.forward);
            float tan = (float)Math.Tan(fieldOfView * Mathf.Deg2Rad / 2);
            return new Ray(t.position, t.TransformDirection(new Vector3(nx * tan * aspect, ny * tan, 1)));
        }
        public Ray ScreenPointToRay(Vector3 position) { return ViewportPointToRay(new Vector3(position.x / Screen.width, position.y / Screen.height, 0)); }
        // Screen pixels (origin bottom-left) of a world point seen through a perspective camera; z: its depth in front of it.
        public Vector3 WorldToScreenPoint(Vector3 position)
        {
            Vector3 l = transform.InverseTransformPoint(position);
            float tan = (float)Math.Tan(fieldOfView * Mathf.Deg2Rad / 2);
            return new Vector3((l.x / l.z / (tan * aspect) + 1) / 2 * Screen.width, (l.y / l.z / tan + 1) / 2 * Screen.height, l.z);
        }
    }

    public sealed class ParticleSystem : Component
    {
        public bool enableEmission = true;
        bool playing;
        public bool isPlaying { get { return playing; } }
        public void Play() { playing = true; }
        public void Stop() { playing = false; }
    }
}
