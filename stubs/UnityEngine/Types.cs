// Stand-in for the Unity engine (UnityEngine): the value types, enums and assets the scripts use.
using System;

namespace UnityEngine
{
    public struct Vector3
    {
        public float x, y, z;

        public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }

        internal static Vector3 Offset(Vector3 a, Vector3 b, float sign) { return new Vector3(a.x + sign * b.x, a.y + sign * b.y, a.z + sign * b.z); }
    }

    public struct Vector2
    {
        public float x, y;

        public Vector2(float x, float y) { this.x = x; this.y = y; }

        public static float Distance(Vector2 a, Vector2 b)
        {
            float dx = a.x - b.x, dy = a.y - b.y;
            return (float)Math.Sqrt(dx * dx + dy * dy);
        }
    }

    public struct Rect
    {
        public float x { get; set; }
        public float y { get; set; }
        public float width { get; set; }
        public float height { get; set; }

        public Rect(float x, float y, float width, float height) : this()
        {
            this.x = x; this.y = y; this.width = width; this.height = height;
        }
    }

    // Keeps the Euler angles it was made from; only z-rotations are used.
    public struct Quaternion
    {
        internal Vector3 eulerAngles;

        public static Quaternion Euler(Vector3 euler) { return new Quaternion { eulerAngles = euler }; }
    }

    public struct Color
    {
        public float r, g, b, a;

        public Color(float r, float g, float b, float a) { this.r = r; this.g = g; this.b = b; this.a = a; }
    }

    public enum KeyCode { Escape = 27 }

    public enum Space { Self }

    public enum CameraClearFlags { Skybox = 1, SolidColor = 2, Nothing = 4 }

    public enum SystemLanguage { English = 10 }

    // Blank placeholder assets: a name and nothing else.
    public class Texture : Object { }

    public class AudioClip : Object { }
}
