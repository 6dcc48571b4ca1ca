// Stand-in for the Unity engine (UnityEngine): input, the orthographic camera and 2D ray casts.
// A plain stand-in that lets the game's scripts run; the host sets the input through Engine.
using System.Linq;

namespace UnityEngine
{
    public enum KeyCode
    {
        Escape,
        Menu
    }

    public enum TouchPhase
    {
        Began
    }

    public struct Touch
    {
        public TouchPhase phase;
    }

    public static class Input
    {
        internal static bool buttonDown;
        internal static KeyCode? keyDown;
        internal static KeyCode? keyUp;

        public static Vector3 mousePosition { get; internal set; }

        /// <summary>
        /// No touch is ever reported here, while Unity counts the touches on the screen.
        /// </summary>
        public static int touchCount => 0;

        /// <summary>"Fire1" is the left button.</summary>
        public static bool GetButtonDown(string buttonName)
        {
            return buttonName == "Fire1" && buttonDown;
        }

        public static bool GetMouseButtonDown(int button)
        {
            return button == 0 && buttonDown;
        }

        public static bool GetKeyDown(KeyCode key)
        {
            return keyDown == key;
        }

        public static bool GetKeyUp(KeyCode key)
        {
            return keyUp == key;
        }

        public static Touch GetTouch(int index)
        {
            // Any index gives a blank Touch whose phase is Began, the enum's first value, while
            // Unity gives the touch at that index.
            return new Touch();
        }
    }

    public class Camera : Behaviour
    {
        public float orthographicSize = 5;

        /// <summary>The camera of the object tagged MainCamera.</summary>
        public static Camera main => GameObject.FindGameObjectWithTag("MainCamera")?.GetComponent<Camera>();

        float UnitsPerPixel => 2 * orthographicSize / Screen.height;

        public Vector3 ScreenToWorldPoint(Vector3 point)
        {
            return new Vector3(transform.position.x + (point.x - Screen.width / 2f) * UnitsPerPixel, transform.position.y + (point.y - Screen.height / 2f) * UnitsPerPixel, point.z);
        }

        public Vector3 WorldToScreenPoint(Vector3 point)
        {
            return new Vector3((point.x - transform.position.x) / UnitsPerPixel + Screen.width / 2f, (point.y - transform.position.y) / UnitsPerPixel + Screen.height / 2f, point.z - transform.position.z);
        }
    }

    public class BoxCollider2D : Behaviour
    {
        public Vector2 size = new Vector2(1, 1);
        public Vector2 offset;
    }

    public class BoxCollider : Component
    {
        public Vector3 center;
    }

    public struct RaycastHit2D
    {
        public Transform transform;

        public static implicit operator bool(RaycastHit2D hit)
        {
            return hit.transform != null;
        }
    }

    public struct RaycastHit
    {
    }

    public static class Physics2D
    {
        /// <summary>
        /// The active BoxCollider2D whose box, scaled by localScale, holds the point; where boxes
        /// overlap, the one whose centre is nearest.
        /// </summary>
        public static RaycastHit2D Raycast(Vector2 origin, Vector2 direction)
        {
            // Unlike Unity, the direction is ignored: only colliders whose box holds the origin
            // point can be hit, and the object's rotation is not applied.
            BoxCollider2D hit = Engine.objects.Where(o => o.activeInHierarchy).SelectMany(o => o.components.OfType<BoxCollider2D>())
                .Select(box => (box, dx: origin.x - box.transform.position.x - box.offset.x * box.transform.localScale.x, dy: origin.y - box.transform.position.y - box.offset.y * box.transform.localScale.y))
                .Where(b => b.box.enabled && System.Math.Abs(b.dx) <= System.Math.Abs(b.box.size.x * b.box.transform.localScale.x) / 2 && System.Math.Abs(b.dy) <= System.Math.Abs(b.box.size.y * b.box.transform.localScale.y) / 2)
                .OrderBy(b => b.dx * b.dx + b.dy * b.dy).Select(b => b.box).FirstOrDefault();
            return new RaycastHit2D { transform = hit?.transform };
        }
    }
}
