// Stand-in for Unity's value types and math helpers (UnityEngine): Vector3, Quaternion, Color,
// Mathf and Random, with the members that src/ calls.
using System;

namespace UnityEngine
{
    public struct Vector3
    {
        public float x, y, z;

        public Vector3(float x, float y, float z)
        {
            this.x = x;
            this.y = y;
            this.z = z;
        }

        public static Vector3 operator +(Vector3 a, Vector3 b)
        {
            return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
        }

        public static Vector3 operator *(Vector3 a, float d)
        {
            return new Vector3(a.x * d, a.y * d, a.z * d);
        }
    }

    public struct Quaternion
    {
        /// <summary>
        /// The struct holds no components here, so identity is just the default value; Unity's
        /// identity has w = 1.
        /// </summary>
        public static Quaternion identity { get { return new Quaternion(); } }
    }

    public struct Color
    {
        public float r, g, b, a;

        public Color(float r, float g, float b, float a = 1f)
        {
            this.r = r;
            this.g = g;
            this.b = b;
            this.a = a;
        }
    }

    public static class Mathf
    {
        public static float Clamp(float value, float min, float max)
        {
            return value < min ? min : value > max ? max : value;
        }

        public static int Clamp(int value, int min, int max)
        {
            return value < min ? min : value > max ? max : value;
        }

        public static int FloorToInt(float f)
        {
            return (int)Math.Floor(f);
        }

        public static float Round(float f)
        {
            return (float)Math.Round(f);
        }
    }

    public static class Random
    {
        /// <summary>
        /// A fixed seed of 1 makes every run draw the same numbers, unlike Unity, which seeds its
        /// generator from an arbitrary value at startup.
        /// </summary>
        internal static System.Random source = new System.Random(1);

        // The upper bound is excluded, as in Unity's int Range.
        public static int Range(int min, int max)
        {
            return source.Next(min, max);
        }

        public static Vector3 insideUnitSphere
        {
            get
            {
                Vector3 v;
                do
                {
                    v = new Vector3(Next(), Next(), Next());
                } while (v.x * v.x + v.y * v.y + v.z * v.z > 1f);
                return v;
            }
        }

        static float Next()
        {
            return (float)(source.NextDouble() * 2 - 1);
        }
    }
}
