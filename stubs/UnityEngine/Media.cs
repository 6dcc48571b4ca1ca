// Stand-in for the Unity engine (UnityEngine): sprites, textures, sound, animation and the
// immediate-mode GUI. A plain stand-in that lets the game's scripts run; nothing is rendered or
// played: the host reads what would be shown, and what would sound is printed.
using System;
using System.Collections.Generic;
using System.IO;
using StbImageWriteSharp;

namespace UnityEngine
{
    public class Sprite : Object
    {
    }

    public class SpriteRenderer : Component
    {
        public Sprite sprite;
        public bool enabled = true;
    }

    public class Texture2D : Object
    {
        public int width;
        public int height;
        readonly byte[] pixels;

        /// <summary>A blank texture: every pixel transparent.</summary>
        public Texture2D(int width, int height)
        {
            this.width = width;
            this.height = height;
            pixels = new byte[width * height * 4];
        }

        public byte[] EncodeToPNG()
        {
            var stream = new MemoryStream();
            new ImageWriter().WritePng(pixels, width, height, ColorComponents.RedGreenBlueAlpha, stream);
            return stream.ToArray();
        }
    }

    public class AudioClip : Object
    {
    }

    public class AudioSource : Behaviour
    {
        public float volume = 1;

        public static void PlayClipAtPoint(AudioClip clip, Vector3 position)
        {
            Console.WriteLine("Sound plays: " + clip.name);
        }
    }

    public class AudioListener : Behaviour
    {
    }

    public class Animator : Behaviour
    {
        public readonly Dictionary<string, object> parameters = new Dictionary<string, object>();

        public void SetBool(string name, bool value)
        {
            parameters[name] = value;
        }

        public void SetFloat(string name, float value)
        {
            parameters[name] = value;
        }
    }

    public class Animation : Behaviour
    {
        public string playing;

        public void Play(string animation)
        {
            playing = animation;
        }
    }

    /// <summary>Each frame's draws are kept, placed and clipped by their groups, for the host to show.</summary>
    public static class GUI
    {
        internal static List<(Texture2D texture, Rect rect)> draws = new List<(Texture2D texture, Rect rect)>();
        static readonly Stack<Rect> groups = new Stack<Rect>();

        static Rect Place(Rect rect)
        {
            if (groups.Count == 0)
                return rect;
            Rect group = groups.Peek();
            float x = Math.Max(group.x, group.x + rect.x);
            float y = Math.Max(group.y, group.y + rect.y);
            float right = Math.Min(group.x + group.width, group.x + rect.x + rect.width);
            float bottom = Math.Min(group.y + group.height, group.y + rect.y + rect.height);
            return new Rect(x, y, Math.Max(0, right - x), Math.Max(0, bottom - y));
        }

        public static void BeginGroup(Rect position)
        {
            groups.Push(Place(position));
        }

        public static void EndGroup()
        {
            groups.Pop();
        }

        public static void DrawTexture(Rect position, Texture2D image)
        {
            Rect shown = Place(position);
            if (shown.width > 0 && shown.height > 0)
                draws.Add((image, shown));
        }
    }
}
