// Stand-in for the game engine's math types (UnityEngine): vectors, rotations, Mathf, Random and
// Rect, with the members and operators the scripts use.
using System;
using System.Globalization;
using N = System.Numerics;

namespace UnityEngine
{
    public struct Vector2
    {
        public float x, y;

        public Vector2(float x, float y) { this.x = x; this.y = y; }

        public static implicit operator Vector2(Vector3 v) => new Vector2(v.x, v.y);
    }

    public struct Vector3
    {
        public float x, y, z;

        public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }

        public float this[int i]
        {
            get => i == 0 ? x : i == 1 ? y : i == 2 ? z : throw new IndexOutOfRangeException();
            set { if (i == 0) x = value; else if (i == 1) y = value; else if (i == 2) z = value; else throw new IndexOutOfRangeException(); }
        }

        public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
        public static Vector3 operator -(Vector3 a, Vector3 b) => new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
        public static Vector3 operator -(Vector3 a) => new Vector3(-a.x, -a.y, -a.z);
        public static Vector3 operator *(Vector3 a, float d) => new Vector3(a.x * d, a.y * d, a.z * d);
        public static Vector3 operator *(float d, Vector3 a) => a * d;

        // Approximate, as the engine's: equal when the difference is shorter than 1e-5.
        public static bool operator ==(Vector3 a, Vector3 b)
        {
            Vector3 d = a - b;
            return d.x * d.x + d.y * d.y + d.z * d.z < 9.99999944E-11f;
        }
        public static bool operator !=(Vector3 a, Vector3 b) => !(a == b);
        public override bool Equals(object o) => o is Vector3 v && x == v.x && y == v.y && z == v.z;
        public override int GetHashCode() => HashCode.Combine(x, y, z);

        public override string ToString() => "(" + F(x) + ", " + F(y) + ", " + F(z) + ")";

        static string F(float f)
        {
            string s = f.ToString("F1", CultureInfo.InvariantCulture);
            return s == "-0.0" ? "0.0" : s;
        }

        internal N.Vector3 N => new N.Vector3(x, y, z);
        internal static Vector3 From(N.Vector3 v) => new Vector3(v.X, v.Y, v.Z);
    }

    public struct Vector4
    {
        public float x, y, z, w;

        public Vector4(float x, float y, float z, float w) { this.x = x; this.y = y; this.z = z; this.w = w; }

        /// <summary>
        /// This indexer is read-only, whereas Unity's Vector4 indexer can also be set.
        /// </summary>
        public float this[int i] => i == 0 ? x : i == 1 ? y : i == 2 ? z : i == 3 ? w : throw new IndexOutOfRangeException();
    }

    /// <summary>
    /// Only identity is exposed. The rotation is a System.Numerics quaternion used internally, so
    /// scripts cannot read x, y, z, w or call Quaternion.Euler as in Unity.
    /// </summary>
    public struct Quaternion
    {
        internal N.Quaternion q;

        public static Quaternion identity => new Quaternion { q = N.Quaternion.Identity };

        const float Deg = MathF.PI / 180;

        // Degrees applied z, then x, then y.
        internal static N.Quaternion FromEuler(Vector3 e) => N.Quaternion.CreateFromYawPitchRoll(e.y * Deg, e.x * Deg, e.z * Deg);

        // The inverse of FromEuler, each angle in [0, 360).
        internal static Vector3 ToEuler(N.Quaternion q)
        {
            N.Vector3 ex = N.Vector3.Transform(N.Vector3.UnitX, q), ey = N.Vector3.Transform(N.Vector3.UnitY, q), ez = N.Vector3.Transform(N.Vector3.UnitZ, q);
            float sx = Math.Clamp(-ez.Y, -1f, 1f);
            float x = MathF.Asin(sx), y, z;
            if (MathF.Abs(sx) < 0.99999f)
            {
                y = MathF.Atan2(ez.X, ez.Z);
                z = MathF.Atan2(ex.Y, ey.Y);
            }
            else
            {
                y = MathF.Atan2(-ex.Z, ex.X);
                z = 0;
            }
            return new Vector3(Wrap(x / Deg), Wrap(y / Deg), Wrap(z / Deg));
        }

        static float Wrap(float a)
        {
            a %= 360;
            if (a < 0) a += 360;
            return a >= 359.9995f ? 0 : a;
        }
    }

    public static class Mathf
    {
        public static float Sign(float f) => f >= 0 ? 1 : -1;
        public static float Abs(float f) => Math.Abs(f);
        public static float Sqrt(float f) => MathF.Sqrt(f);
    }

    public static class Random
    {
        static readonly System.Random rng = new System.Random();

        // Both ends included.
        public static float Range(float min, float max) => min + (max - min) * rng.Next(0, 1 << 24) / ((1 << 24) - 1);
    }

    public struct Rect
    {
        public float x, y, width, height;

        public Rect(float x, float y, float width, float height) { this.x = x; this.y = y; this.width = width; this.height = height; }

        public bool Contains(Vector2 p) => p.x >= x && p.x < x + width && p.y >= y && p.y < y + height;

        /// <summary>
        /// Prints bare numbers with at most one decimal, unlike Unity's labelled x:, y:, width:,
        /// height: form; the tests match drawn text such as Button (617.6, 197.6 against this.
        /// </summary>
        public override string ToString() => string.Format(CultureInfo.InvariantCulture, "({0:0.#}, {1:0.#}, {2:0.#}, {3:0.#})", x, y, width, height);
    }
}
