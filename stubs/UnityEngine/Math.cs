// Stand-in for Unity's Vector3, Quaternion and Rect; rotations go through System.Numerics in Unity's Euler order (Z, then X, then Y).
using System;

namespace UnityEngine
{
    public struct Vector3
    {
        public float x, y, z;
        public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
        public override string ToString() => $"({x:F1}, {y:F1}, {z:F1})";
    }

    public struct Quaternion
    {
        const float Degree = MathF.PI / 180;
        System.Numerics.Quaternion q;

        public static Quaternion identity => new Quaternion { q = System.Numerics.Quaternion.Identity };

        public static Quaternion Euler(float x, float y, float z) =>
            new Quaternion { q = System.Numerics.Quaternion.CreateFromYawPitchRoll(y * Degree, x * Degree, z * Degree) };

        public static Quaternion operator *(Quaternion a, Quaternion b) => new Quaternion { q = a.q * b.q };

        public Vector3 eulerAngles
        {
            get
            {
                float Angle(float radians) => (radians / Degree + 360) % 360;
                return new Vector3(
                    Angle(MathF.Asin(Math.Clamp(2 * (q.W * q.X - q.Y * q.Z), -1, 1))),
                    Angle(MathF.Atan2(2 * (q.W * q.Y + q.X * q.Z), 1 - 2 * (q.X * q.X + q.Y * q.Y))),
                    Angle(MathF.Atan2(2 * (q.W * q.Z + q.X * q.Y), 1 - 2 * (q.X * q.X + q.Z * q.Z))));
            }
        }
    }

    public struct Rect
    {
        readonly float x, y, width, height;
        public Rect(float x, float y, float width, float height) { this.x = x; this.y = y; this.width = width; this.height = height; }
        internal bool Contains(float px, float py) => px >= x && px < x + width && py >= y && py < y + height;
    }
}
