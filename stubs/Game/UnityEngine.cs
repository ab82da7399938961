// Stand-in for UnityEngine: the engine is not rebuilt. Textures hold real RGBA pixels (rows top-down), and
// Resources reads the game's assets from a folder that the host names: a prefab is a folder of PNG files.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using UnhollowerBaseLib;

namespace UnityEngine
{
    public class Object
    {
        public string name;
    }

    public class GameObject : Object
    {
        internal readonly List<Object> components = new List<Object>();

        public Il2CppArrayBase<T> GetComponentsInChildren<T>() => new Il2CppArrayBase<T>(components.OfType<T>());
    }

    public class SpriteRenderer : Object
    {
        public Sprite sprite;
    }

    public class Sprite : Object
    {
        public Texture2D texture;
    }

    public class Texture : Object
    {
        public int width, height;
        internal byte[] pixels;
    }

    public enum TextureFormat { RGBA32 = 4 }

    public class Texture2D : Texture
    {
        public TextureFormat format;

        public Texture2D(int width, int height) : this(width, height, TextureFormat.RGBA32, false) { }

        public Texture2D(int width, int height, TextureFormat textureFormat, bool mipChain)
        {
            this.width = width;
            this.height = height;
            format = textureFormat;
            pixels = new byte[width * height * 4];
        }

        public byte[] GetRawTextureData() => (byte[])pixels.Clone();

        public void LoadRawTextureData(byte[] data) => pixels = (byte[])data.Clone();

        public void ReadPixels(Rect source, int destX, int destY)
        {
            RenderTexture active = RenderTexture.active;
            for (int y = 0; y < (int)source.height; y++)
            {
                Buffer.BlockCopy(active.pixels, (((int)source.y + y) * active.width + (int)source.x) * 4,
                    pixels, ((destY + y) * width + destX) * 4, (int)source.width * 4);
            }
        }

        /// <summary>
        /// Does nothing in this stub, whereas Unity's Apply uploads the changed pixels to the GPU.
        /// </summary>
        public void Apply() { }
    }

    public enum RenderTextureFormat { Default }

    public enum RenderTextureReadWrite { Default, Linear }

    public class RenderTexture : Texture
    {
        public static RenderTexture active;

        public static RenderTexture GetTemporary(int width, int height, int depthBuffer, RenderTextureFormat format, RenderTextureReadWrite readWrite)
            => new RenderTexture { width = width, height = height, pixels = new byte[width * height * 4] };

        /// <summary>
        /// Does nothing here, whereas Unity hands the texture back to its pool of temporary render
        /// textures.
        /// </summary>
        public static void ReleaseTemporary(RenderTexture temp) { }
    }

    public static class Graphics
    {
        /// <summary>
        /// Copies the source bytes as they are, as many as the destination holds, without scaling,
        /// while Unity renders the source into the destination through a shader and stretches it to
        /// fit.
        /// </summary>
        public static void Blit(Texture source, RenderTexture dest) => Buffer.BlockCopy(source.pixels, 0, dest.pixels, 0, dest.pixels.Length);
    }

    public struct Rect
    {
        public float x, y, width, height;

        public Rect(float x, float y, float width, float height)
        {
            this.x = x;
            this.y = y;
            this.width = width;
            this.height = height;
        }
    }

    public static class ImageConversion
    {
        public static byte[] EncodeToPNG(Texture2D tex)
        {
            using var bmp = new Bitmap(tex.width, tex.height, PixelFormat.Format32bppArgb);
            byte[] p = tex.pixels;
            for (int i = 0; i < tex.width * tex.height; i++)
            {
                bmp.SetPixel(i % tex.width, i / tex.width, System.Drawing.Color.FromArgb(p[i * 4 + 3], p[i * 4], p[i * 4 + 1], p[i * 4 + 2]));
            }
            using var ms = new MemoryStream();
            bmp.Save(ms, ImageFormat.Png);
            return ms.ToArray();
        }

        public static bool LoadImage(Texture2D tex, byte[] data)
        {
            try
            {
                using var bmp = new Bitmap(new MemoryStream(data));
                byte[] pixels = new byte[bmp.Width * bmp.Height * 4];
                for (int i = 0; i < bmp.Width * bmp.Height; i++)
                {
                    System.Drawing.Color c = bmp.GetPixel(i % bmp.Width, i / bmp.Width);
                    pixels[i * 4] = c.R;
                    pixels[i * 4 + 1] = c.G;
                    pixels[i * 4 + 2] = c.B;
                    pixels[i * 4 + 3] = c.A;
                }
                tex.width = bmp.Width;
                tex.height = bmp.Height;
                tex.pixels = pixels;
                return true;
            }
            catch (ArgumentException)
            {
                return false;
            }
        }
    }

    public static class Resources
    {
        /// <summary>The game's assets folder, named by the host.</summary>
        public static string root = "";

        private static readonly Dictionary<string, GameObject> loaded = new Dictionary<string, GameObject>();

        public static Il2CppArrayBase<Object> LoadAll(string path)
        {
            string dir = Path.Combine(root, path);
            IEnumerable<string> prefabs = Directory.Exists(dir) ? Directory.GetDirectories(dir).OrderBy(d => d) : Enumerable.Empty<string>();
            return new Il2CppArrayBase<Object>(prefabs.Select(d => Load<GameObject>(Path.Combine(path, Path.GetFileName(d)))));
        }

        public static T Load<T>(string path) where T : Object
        {
            string dir = Path.GetFullPath(Path.Combine(root, path));
            if (!Directory.Exists(dir)) return null;
            if (!loaded.TryGetValue(dir, out GameObject prefab))
            {
                prefab = new GameObject { name = Path.GetFileName(dir) };
                foreach (string file in Directory.GetFiles(dir, "*.png").OrderBy(f => f))
                {
                    var texture = new Texture2D(1, 1) { name = Path.GetFileNameWithoutExtension(file) };
                    ImageConversion.LoadImage(texture, File.ReadAllBytes(file));
                    prefab.components.Add(new SpriteRenderer { name = texture.name, sprite = new Sprite { name = texture.name, texture = texture } });
                }
                loaded[dir] = prefab;
            }
            return prefab as T;
        }
    }

    public enum KeyCode { DownArrow = 274 }

    public static class Input
    {
        private static readonly HashSet<KeyCode> down = new HashSet<KeyCode>();

        /// <summary>The host presses a key; it is down until the frame ends.</summary>
        public static void Press(KeyCode key) => down.Add(key);

        internal static void EndFrame() => down.Clear();

        public static bool GetKeyDown(KeyCode key) => down.Contains(key);
    }
}
