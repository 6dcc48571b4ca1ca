// Stand-in for the Unity engine (UnityEngine): vectors, rectangles, colours, random numbers,
// time, screen and log. A plain stand-in that lets the game's scripts run.
using System;
using System.Globalization;

namespace UnityEngine
{
    public struct Vector2
    {
        public float x;
        public float y;

        public Vector2(float x, float y)
        {
            this.x = x;
            this.y = y;
        }

        public static Vector2 zero => new Vector2(0, 0);
    }

    public struct Vector3
    {
        public float x;
        public float y;
        public float z;

        public Vector3(float x, float y, float z)
        {
            this.x = x;
            this.y = y;
            this.z = z;
        }

        public static Vector3 zero => new Vector3(0, 0, 0);

        public static Vector3 operator +(Vector3 a, Vector3 b)
        {
            return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
        }

        public static Vector3 operator -(Vector3 a, Vector3 b)
        {
            return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
        }

        public static implicit operator Vector2(Vector3 v)
        {
            return new Vector2(v.x, v.y);
        }

        public override string ToString()
        {
            return string.Format(CultureInfo.InvariantCulture, "({0:F1}, {1:F1}, {2:F1})", x, y, z);
        }
    }

    public struct Quaternion
    {
        public float x;
        public float y;
        public float z;
        public float w;

        public Quaternion(float x, float y, float z, float w)
        {
            this.x = x;
            this.y = y;
            this.z = z;
            this.w = w;
        }
    }

    public struct Rect
    {
        public float x;
        public float y;
        public float width;
        public float height;

        public Rect(float x, float y, float width, float height)
        {
            this.x = x;
            this.y = y;
            this.width = width;
            this.height = height;
        }

        public override string ToString()
        {
            return string.Format(CultureInfo.InvariantCulture, "(x:{0:F0}, y:{1:F0}, width:{2:F0}, height:{3:F0})", x, y, width, height);
        }
    }

    public struct Color
    {
        public float r;
        public float g;
        public float b;
        public float a;
    }

    public static class Random
    {
        internal static System.Random generator = new System.Random();

        /// <summary>Both ends included.</summary>
        public static float Range(float min, float max)
        {
            return min + (max - min) * generator.Next(1000001) / 1000000f;
        }

        /// <summary>The maximum excluded.</summary>
        public static int Range(int min, int max)
        {
            return generator.Next(min, max);
        }
    }

    public static class Time
    {
        /// <summary>
        /// A fixed step, unlike Unity, where the time since the last frame varies.
        /// </summary>
        public static float deltaTime => Engine.step;
    }

    public static class Screen
    {
        /// <summary>
        /// Fixed and settable, while Unity's size is read-only and comes from the display.
        /// </summary>
        public static int width = 800;
        public static int height = 480;
    }

    public static class Debug
    {
        public static void Log(object message)
        {
            Console.WriteLine(message);
        }
    }
}
