// The start: plays the engine's part for the game and no more. It builds each scene as the engine
// would load it, loads Splash, runs frames and feeds the player's input, read from standard input
// one command a line:
//   wait SECONDS        run that much game time
//   tap [NAME]          touch an object (its name or path), or the screen, and let go
//   press NAME          touch it and hold;  release NAME   let go
//   move [NAME]         slide the held finger onto an object, or off onto the screen
//   swipe left|right [PIXELS]  drag a finger across the screen (and the scroll view), 600
//                       pixels unless told
//   slide NAME VALUE    drag a slider to VALUE
//   back                the phone's back key
//   show                print the scene: one line per active object and what it shows, then
//                       an empty line
//   quit                end (as does the end of input)
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

namespace Example
{
    public static class Program
    {
        public static void Main()
        {
            Console.OutputEncoding = System.Text.Encoding.UTF8;
            CultureInfo.DefaultThreadCurrentCulture = CultureInfo.InvariantCulture;
            CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
            Application.platform = RuntimePlatform.Android;
            Scenes.Register();
            Host.Load("Splash");
            string line;
            while (!Host.quit && (line = Console.ReadLine()) != null)
            {
                string[] words = line.Trim().Split(' ', 2);
                string arg = words.Length > 1 ? words[1].Trim() : "";
                switch (words[0])
                {
                    case "": break;
                    case "wait": Frames((int)Math.Round(float.Parse(arg) * 60)); break;
                    case "tap": Touch(arg, true, true); break;
                    case "press": Touch(arg, true, false); break;
                    case "release": Touch(arg, false, true); break;
                    case "move": Move(arg); break;
                    case "swipe": Swipe((arg.StartsWith("left") ? -1 : 1) * (arg.Contains(' ') ? float.Parse(arg.Split(' ')[1]) : 600)); break;
                    case "slide": Slide(arg); break;
                    case "back": Input.KeyDown(KeyCode.Escape); Frames(1); break;
                    case "show": Show(); break;
                    case "quit": return;
                    default: Console.WriteLine("unknown command: " + line); break;
                }
            }
            if (Host.quit) Console.WriteLine("quit");
        }

        static void Frames(int count)
        {
            for (int i = 0; i < count && !Host.quit; i++) Host.Frame();
        }

        // Active objects in hierarchy order, with their paths.
        static IEnumerable<(GameObject go, string path)> Objects()
        {
            var stack = new Stack<(Transform, string)>(Host.Roots.Reverse().Select(r => (r, r.name)));
            while (stack.Count > 0)
            {
                var (t, path) = stack.Pop();
                if (!t.gameObject.activeSelf) continue;
                yield return (t.gameObject, path);
                for (int i = t.childCount - 1; i >= 0; i--) stack.Push((t.GetChild(i), path + "/" + t.GetChild(i).name));
            }
        }

        static GameObject Find(string name)
        {
            var all = Objects().ToList();
            GameObject go = all.FirstOrDefault(o => o.path == name).go ?? all.FirstOrDefault(o => o.go.name == name || o.path.EndsWith("/" + name)).go;
            if (go == null) Console.WriteLine("no such object: " + name);
            return go;
        }

        // Where a touch lands: a UI object's position is in screen pixels, a world object is seen
        // through the camera.
        static Vector3 ScreenPoint(GameObject go)
        {
            return go.transform is RectTransform || Camera.main == null ? go.transform.position : Camera.main.WorldToScreenPoint(go.transform.position);
        }

        // The event system's part: the touch goes to the object, or to an overlay that covers it,
        // and each event to the nearest object up the hierarchy that handles it.
        static void Touch(string name, bool down, bool up)
        {
            GameObject go = name == "" ? null : Find(name);
            if (go == null && name != "") return;
            GameObject hit = Hit(go);
            var data = new PointerEventData { position = go == null ? new Vector2(540, 960) : ScreenPoint(go) };
            if (down)
            {
                hovered = hit;
                Input.MouseDown(data.position);
                Send<IPointerEnterHandler>(hit, h => h.OnPointerEnter(data));
                Send<IPointerDownHandler>(hit, h => h.OnPointerDown(data));
                Frames(1);
            }
            if (up)
            {
                Input.MouseUp(data.position);
                Send<IPointerUpHandler>(hit, h => h.OnPointerUp(data));
                Send<IPointerClickHandler>(hit, h => h.OnPointerClick(data));
                Send<IPointerExitHandler>(hit, h => h.OnPointerExit(data));
                hovered = null;
                Frames(1);
            }
        }

        // What the finger is over: the object, or an overlay that covers it.
        static GameObject Hit(GameObject go)
        {
            return go == null ? null : Build.Covers.Where(c => c.cover && c.cover.activeInHierarchy && Under(go, c.under)).Select(c => c.cover).FirstOrDefault() ?? go;
        }

        static GameObject hovered;

        // The held finger slides: the object it leaves gets the pointer's exit, the one it reaches
        // the enter.
        static void Move(string name)
        {
            GameObject go = name == "" ? null : Find(name);
            if (go == null && name != "") return;
            GameObject hit = Hit(go);
            var data = new PointerEventData { position = go == null ? new Vector2(540, 960) : ScreenPoint(go) };
            Input.mousePosition = data.position;
            Send<IPointerExitHandler>(hovered, h => h.OnPointerExit(data));
            hovered = hit;
            Send<IPointerEnterHandler>(hit, h => h.OnPointerEnter(data));
            Frames(1);
        }

        static bool Under(GameObject go, GameObject parent)
        {
            for (Transform t = go.transform; t != null; t = t.parent)
                if (t == parent.transform) return true;
            return false;
        }

        static void Send<T>(GameObject go, Action<T> send)
        {
            for (Transform t = go?.transform; t != null; t = t.parent)
            {
                T[] handlers = t.gameObject.GetComponents<T>();
                if (handlers.Length == 0) continue;
                foreach (T h in handlers)
                {
                    try { send(h); }
                    catch (Exception e) { Host.Report(e); }
                }
                return;
            }
        }

        // A finger drag across the middle of the screen, over ten frames; a scroll view on screen
        // is dragged with it.
        static void Swipe(float dx)
        {
            ScrollRect scroll = Objects().Select(o => o.go.GetComponent<ScrollRect>()).FirstOrDefault(s => s != null);
            var data = new PointerEventData { position = new Vector2(540 - dx / 2, 700) };
            Input.MouseDown(data.position);
            scroll?.OnBeginDrag(data);
            Frames(1);
            for (int i = 0; i < 10; i++)
            {
                data.delta = new Vector2(dx / 10, 0);
                data.position += data.delta;
                Input.mousePosition = data.position;
                scroll?.OnDrag(data);
                Frames(1);
            }
            Input.MouseUp(data.position);
            scroll?.OnEndDrag(data);
            Frames(1);
        }

        static void Slide(string arg)
        {
            string[] words = arg.Split(' ');
            Slider slider = Find(words[0])?.GetComponent<Slider>();
            if (slider == null) return;
            slider.value = float.Parse(words[1]);
            Frames(1);
        }

        static void Show()
        {
            Console.WriteLine("scene " + SceneManager.GetActiveScene().name);
            foreach (var (go, path) in Objects())
            {
                var parts = new List<string>();
                foreach (Component c in go.GetComponents<Component>())
                {
                    if (c is Text t) parts.Add("text=\"" + t.text.Replace("\n", "\\n") + "\"" + Alpha(t.color));
                    else if (c is Image i) parts.Add("image=" + Name(i.sprite) + Alpha(i.color) + (i.enabled ? "" : " off"));
                    else if (c is SpriteRenderer r) parts.Add("sprite=" + Name(r.sprite) + Alpha(r.color) + (r.enabled ? "" : " off") + " layer=" + r.sortingLayerName + "/" + r.sortingOrder);
                    else if (c is AudioSource a && a.isPlaying) parts.Add("plays=" + a.clip.name);
                    else if (c is MeshFilter m && m.sharedMesh != null) parts.Add("mesh=" + string.Join(" ", m.sharedMesh.triangles.Select(k => ((Vector2)m.sharedMesh.vertices[k]).ToString())));
                    else if (c is Slider s) parts.Add("value=" + s.value.ToString("0.##"));
                    else if (c is RectTransform rt && (rt.anchorMax.x != 1 || rt.anchorMax.y != 1)) parts.Add("anchorMax=" + rt.anchorMax);
                }
                Console.WriteLine(path + (parts.Count > 0 ? ": " + string.Join("; ", parts) : ""));
            }
            foreach (string p in new[] { "BGMVolume", "SEVolume" })
                if (Build.Mixer.GetFloat(p, out float v)) Console.WriteLine("mixer " + p + "=" + v.ToString("0.##"));
            Console.WriteLine();
        }

        static string Alpha(Color c) { return c.a == 1 ? "" : " a=" + c.a.ToString("0.##"); }

        static string Name(Sprite s) { return s == null ? "none" : s.name != "" ? s.name : s.texture?.name; }
    }
}
