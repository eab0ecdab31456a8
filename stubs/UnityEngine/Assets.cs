// Stand-in for the Unity engine: assets read from the game's Resources folder, renderers and the
// camera. Nothing is drawn; the host prints what each object shows.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine
{
    public class TextAsset : Object
    {
        public string text { get; internal set; }
    }

    public class Texture2D : Object
    {
        public int width { get; }
        public int height { get; }
        public Texture2D(int width, int height) { this.width = width; this.height = height; }
    }

    public class Sprite : Object
    {
        public Texture2D texture { get; private set; }

        public static Sprite Create(Texture2D texture, Rect rect, Vector2 pivot)
        {
            return new Sprite { texture = texture };
        }
    }

    public static class Resources
    {
        static readonly Dictionary<(string, Type), Object> loaded = new Dictionary<(string, Type), Object>();

        public static string Folder { get; set; } = Path.Combine(AppContext.BaseDirectory, "Resources");

        public static Object Load(string path) { return Load(path, typeof(Object)); }

        // Text files load as TextAsset, PNG files as Texture2D, or as Sprite when a Sprite is asked
        // for; the same asset comes back on every load. Null when nothing is at that path.
        public static Object Load(string path, Type systemTypeInstance)
        {
            if (loaded.TryGetValue((path, systemTypeInstance), out Object asset)) return asset;
            string dir = Path.Combine(Folder, Path.GetDirectoryName(path) ?? "");
            string file = Directory.Exists(dir) ? Directory.GetFiles(dir, Path.GetFileName(path) + ".*").FirstOrDefault() : null;
            if (file == null) return null;
            string name = Path.GetFileName(path);
            if (file.EndsWith(".png"))
            {
                byte[] png = File.ReadAllBytes(file);
                var texture = new Texture2D(BigEndian(png, 16), BigEndian(png, 20)) { name = name };
                asset = systemTypeInstance == typeof(Sprite) ? Sprite.Create(texture, new Rect(0, 0, texture.width, texture.height), Vector2.zero) : texture;
                asset.name = name;
            }
            else
            {
                asset = new TextAsset { name = name, text = File.ReadAllText(file) };
            }
            if (!systemTypeInstance.IsInstanceOfType(asset)) return null;
            return loaded[(path, systemTypeInstance)] = asset;
        }

        static int BigEndian(byte[] b, int at) { return b[at] << 24 | b[at + 1] << 16 | b[at + 2] << 8 | b[at + 3]; }
    }

    public class Material : Object
    {
        public Color color = Color.white;
    }

    public class Renderer : Behaviour
    {
        public Material material { get; set; } = new Material();
        public string sortingLayerName { get; set; } = "Default";
        public int sortingOrder { get; set; }
    }

    public class SpriteRenderer : Renderer
    {
        public Sprite sprite { get; set; }
        public Color color { get; set; } = Color.white;
    }

    public class Mesh : Object
    {
        public Vector3[] vertices { get; set; } = new Vector3[0];
        public Vector2[] uv { get; set; } = new Vector2[0];
        public int[] triangles { get; set; } = new int[0];
        public void RecalculateNormals() { }
        public void RecalculateBounds() { }
    }

    public class MeshFilter : Component
    {
        public Mesh sharedMesh { get; set; }
    }

    // An orthographic camera looking at a portrait phone screen of pixelWidth x pixelHeight.
    public class Camera : Behaviour
    {
        public float orthographicSize = 5;
        public int pixelWidth = 1080;
        public int pixelHeight = 1920;

        public static Camera main
        {
            get { return Host.Active<Camera>().FirstOrDefault(); }
        }

        float PixelsPerUnit { get { return pixelHeight / (2 * orthographicSize); } }

        public Vector3 ScreenToWorldPoint(Vector3 position)
        {
            Vector3 c = transform.position;
            return new Vector3((position.x - pixelWidth / 2f) / PixelsPerUnit + c.x, (position.y - pixelHeight / 2f) / PixelsPerUnit + c.y, position.z + c.z);
        }

        public Vector3 WorldToScreenPoint(Vector3 position)
        {
            Vector3 c = transform.position;
            return new Vector3((position.x - c.x) * PixelsPerUnit + pixelWidth / 2f, (position.y - c.y) * PixelsPerUnit + pixelHeight / 2f, position.z - c.z);
        }
    }
}
