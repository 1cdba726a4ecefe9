// Stand-in for Unity (UnityEngine): Transform, vectors, quaternions and the small static helpers
// that the scripts call. Positions and rotations only; there is no scale.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public enum Space { Self }
    public enum KeyCode { Mouse0 }

    public class Transform : Component
    {
        Transform p;
        internal readonly List<Transform> children = new List<Transform>();
        public Vector3 localPosition { get; set; }
        internal Quaternion localRotation { get; set; } = Quaternion.identity;
        /// <summary>
        /// This is write-only here, while Unity's localEulerAngles can also be read.
        /// </summary>
        public Vector3 localEulerAngles { set => localRotation = Quaternion.Euler(value.x, value.y, value.z); }
        public Vector3 forward => rotation * new Vector3(0, 0, 1);

        public Vector3 position
        {
            get => p == null ? localPosition : p.position + p.rotation * localPosition;
            set => localPosition = p == null ? value : Quaternion.Inverse(p.rotation) * (value - p.position);
        }

        public Quaternion rotation
        {
            get => p == null ? localRotation : p.rotation * localRotation;
            set => localRotation = p == null ? value : Quaternion.Inverse(p.rotation) * value;
        }

        // Setting the parent keeps the world position and rotation.
        public Transform parent
        {
            get => p;
            set
            {
                var (pos, rot) = (position, rotation);
                p?.children.Remove(this);
                p = value;
                p?.children.Add(this);
                position = pos;
                rotation = rot;
            }
        }

        public void Translate(float x, float y, float z, Space relativeTo) => position += rotation * new Vector3(x, y, z);
        public void Rotate(float x, float y, float z, Space relativeTo) => localRotation *= Quaternion.Euler(x, y, z);
    }

    public struct Vector2
    {
        public float x, y;
        public Vector2(float x, float y) { this.x = x; this.y = y; }
    }

    public struct Vector3
    {
        public float x, y, z;
        public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
        public static Vector3 up => new Vector3(0, 1, 0);
        public float sqrMagnitude => x * x + y * y + z * z;
        public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
        public static Vector3 operator -(Vector3 a, Vector3 b) => new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
        public static Vector3 operator *(Vector3 a, float d) => new Vector3(a.x * d, a.y * d, a.z * d);
        public static Vector3 operator /(Vector3 a, float d) => new Vector3(a.x / d, a.y / d, a.z / d);
        internal static Vector3 Cross(Vector3 a, Vector3 b) => new Vector3(a.y * b.z - a.z * b.y, a.z * b.x - a.x * b.z, a.x * b.y - a.y * b.x);
        public override string ToString() => $"({x:F2}, {y:F2}, {z:F2})";
    }

    public struct Quaternion
    {
        public float x, y, z, w;
        public Quaternion(float x, float y, float z, float w) { this.x = x; this.y = y; this.z = z; this.w = w; }
        public static Quaternion identity => new Quaternion(0, 0, 0, 1);

        static Quaternion Axis(float degrees, float ax, float ay, float az)
        {
            float h = degrees * MathF.PI / 360, s = MathF.Sin(h);
            return new Quaternion(ax * s, ay * s, az * s, MathF.Cos(h));
        }

        // Unity's order: around Z, then X, then Y.
        public static Quaternion Euler(float x, float y, float z) => Axis(y, 0, 1, 0) * Axis(x, 1, 0, 0) * Axis(z, 0, 0, 1);

        // Looks along forward with the world's up; there is no roll.
        public static Quaternion LookRotation(Vector3 forward) =>
            Euler(-MathF.Asin(forward.y / MathF.Sqrt(forward.sqrMagnitude)) * 180 / MathF.PI, MathF.Atan2(forward.x, forward.z) * 180 / MathF.PI, 0);

        internal static Quaternion Inverse(Quaternion q) => new Quaternion(-q.x, -q.y, -q.z, q.w);

        public static Quaternion Slerp(Quaternion a, Quaternion b, float t)
        {
            t = Mathf.Clamp(t, 0, 1);
            float d = a.x * b.x + a.y * b.y + a.z * b.z + a.w * b.w;
            if (d < 0) { d = -d; b = new Quaternion(-b.x, -b.y, -b.z, -b.w); }
            float angle = MathF.Acos(MathF.Min(d, 1)), s = MathF.Sin(angle);
            float ka = s < 1e-4f ? 1 - t : MathF.Sin((1 - t) * angle) / s, kb = s < 1e-4f ? t : MathF.Sin(t * angle) / s;
            return new Quaternion(ka * a.x + kb * b.x, ka * a.y + kb * b.y, ka * a.z + kb * b.z, ka * a.w + kb * b.w);
        }

        public static Quaternion operator *(Quaternion a, Quaternion b) => new Quaternion(
            a.w * b.x + a.x * b.w + a.y * b.z - a.z * b.y,
            a.w * b.y - a.x * b.z + a.y * b.w + a.z * b.x,
            a.w * b.z + a.x * b.y - a.y * b.x + a.z * b.w,
            a.w * b.w - a.x * b.x - a.y * b.y - a.z * b.z);

        public static Vector3 operator *(Quaternion q, Vector3 v)
        {
            var u = new Vector3(q.x, q.y, q.z);
            var t = Vector3.Cross(u, v) * 2;
            return v + t * q.w + Vector3.Cross(u, t);
        }
    }

    public struct Color
    {
        public float r, g, b, a;
        public Color(float r, float g, float b, float a = 1) { this.r = r; this.g = g; this.b = b; this.a = a; }
        public static Color green => new Color(0, 1, 0);
        public static Color yellow => new Color(1, 0.92f, 0.016f);
        public static Color red => new Color(1, 0, 0);
    }

    public static class Mathf
    {
        public static float MoveTowards(float current, float target, float maxDelta) =>
            MathF.Abs(target - current) <= maxDelta ? target : current + MathF.Sign(target - current) * maxDelta;
        public static float Clamp(float value, float min, float max) => value < min ? min : value > max ? max : value;
    }

    public static class Random
    {
        static readonly System.Random random = new System.Random();
        public static int Range(int min, int max) => random.Next(min, max);
        public static float Range(float min, float max) => min + (float)random.NextDouble() * (max - min);
    }

    public static class Time
    {
        public static float deltaTime { get; internal set; }
        public static float unscaledDeltaTime { get; internal set; }
        /// <summary>
        /// Fixed at 0.02 s here; Unity has the same default but lets settings or scripts change it.
        /// </summary>
        public static float fixedDeltaTime => 0.02f;
        public static float fixedTime { get; internal set; }
    }

    // The host says which keys are down.
    public static class Input
    {
        public static readonly HashSet<KeyCode> held = new HashSet<KeyCode>();
        public static bool GetKey(KeyCode key) => held.Contains(key);
    }

    public static class Application
    {
        // The version set in the game's build file, as Unity reports the one of Player Settings.
        public static string version =>
            Assembly.Load("Game").GetCustomAttribute<AssemblyInformationalVersionAttribute>().InformationalVersion.Split('+')[0];
        public static int targetFrameRate { get; set; } = -1;
        // No browser here: the address goes to standard output.
        public static void OpenURL(string url) => Console.WriteLine(url);
    }

    public class SerializeField : Attribute { }
    public class TooltipAttribute : Attribute { public TooltipAttribute(string tooltip) { } }
    public class MinAttribute : Attribute { public MinAttribute(float min) { } }
}
