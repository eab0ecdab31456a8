// Stand-in for the Unity engine: 2D colliders as boxes around their objects, and the two queries
// the scripts make.
using System.Linq;

namespace UnityEngine
{
    public class Collider2D : Behaviour
    {
        public Vector2 offset;
        internal virtual Rect Bounds { get { Vector3 p = transform.position; return new Rect(p.x + offset.x, p.y + offset.y, 0, 0); } }
    }

    public class BoxCollider2D : Collider2D
    {
        public Vector2 size = new Vector2(1, 1);

        internal override Rect Bounds
        {
            get
            {
                Vector3 p = transform.position, s = transform.lossyScale;
                float w = size.x * s.x, h = size.y * s.y;
                return new Rect(p.x + offset.x - w / 2, p.y + offset.y - h / 2, w, h);
            }
        }
    }

    public struct RaycastHit2D
    {
        public Collider2D collider { get; internal set; }
        public static implicit operator bool(RaycastHit2D hit) { return hit.collider != null; }
    }

    public static class Physics2D
    {
        static bool Contains(Rect r, float x, float y) { return x >= r.x && x <= r.x + r.width && y >= r.y && y <= r.y + r.height; }

        public static Collider2D OverlapPoint(Vector2 point)
        {
            return Host.Active<Collider2D>().FirstOrDefault(c => Contains(c.Bounds, point.x, point.y));
        }

        // Only straight down is cast: the nearest collider under the origin, or the one it is in.
        public static RaycastHit2D Raycast(Vector2 origin, Vector2 direction)
        {
            Collider2D hit = Host.Active<Collider2D>()
                .Where(c => c.Bounds.x <= origin.x && origin.x <= c.Bounds.x + c.Bounds.width && c.Bounds.y <= origin.y)
                .OrderBy(c => Contains(c.Bounds, origin.x, origin.y) ? 0 : origin.y - (c.Bounds.y + c.Bounds.height))
                .FirstOrDefault();
            return new RaycastHit2D { collider = hit };
        }
    }
}
