// Stand-in for XNA 4.0's math types (Vector2, Vector3, Matrix, Color, MathHelper), doing the real maths.
using System;

namespace Microsoft.Xna.Framework
{
    public struct Vector2
    {
        public float X;
        public float Y;

        public Vector2(float x, float y)
        {
            X = x;
            Y = y;
        }

        public static Vector2 operator /(Vector2 value, float divider) => new Vector2(value.X / divider, value.Y / divider);

        public override string ToString() => "{X:" + X + " Y:" + Y + "}";
    }

    public struct Vector3
    {
        public float X;
        public float Y;
        public float Z;

        public Vector3(float x, float y, float z)
        {
            X = x;
            Y = y;
            Z = z;
        }

        public static Vector3 Zero => new Vector3(0, 0, 0);
        public static Vector3 One => new Vector3(1, 1, 1);
        public static Vector3 Up => new Vector3(0, 1, 0);

        public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.X + b.X, a.Y + b.Y, a.Z + b.Z);

        /// <summary>
        /// Internal in this stub, whereas XNA's Vector3.Subtract, Dot, Cross and Normalize are
        /// public, so only code in this assembly can call these four.
        /// </summary>
        internal static Vector3 Subtract(Vector3 a, Vector3 b) => new Vector3(a.X - b.X, a.Y - b.Y, a.Z - b.Z);

        internal static float Dot(Vector3 a, Vector3 b) => a.X * b.X + a.Y * b.Y + a.Z * b.Z;

        internal static Vector3 Cross(Vector3 a, Vector3 b) =>
            new Vector3(a.Y * b.Z - a.Z * b.Y, a.Z * b.X - a.X * b.Z, a.X * b.Y - a.Y * b.X);

        internal static Vector3 Normalize(Vector3 v)
        {
            var length = (float)Math.Sqrt(Dot(v, v));
            return new Vector3(v.X / length, v.Y / length, v.Z / length);
        }

        public override string ToString() => "{X:" + X + " Y:" + Y + " Z:" + Z + "}";
    }

    // Row-vector 4x4 matrix (v' = v * M), right-handed, as in XNA.
    public struct Matrix
    {
        public float M11, M12, M13, M14;
        public float M21, M22, M23, M24;
        public float M31, M32, M33, M34;
        public float M41, M42, M43, M44;

        public static Matrix Identity => new Matrix { M11 = 1, M22 = 1, M33 = 1, M44 = 1 };

        public static Matrix CreateTranslation(Vector3 position)
        {
            var m = Identity;
            m.M41 = position.X;
            m.M42 = position.Y;
            m.M43 = position.Z;
            return m;
        }

        public static Matrix CreateScale(Vector3 scales) =>
            new Matrix { M11 = scales.X, M22 = scales.Y, M33 = scales.Z, M44 = 1 };

        public static Matrix CreateRotationX(float radians)
        {
            float c = (float)Math.Cos(radians), s = (float)Math.Sin(radians);
            var m = Identity;
            m.M22 = c; m.M23 = s;
            m.M32 = -s; m.M33 = c;
            return m;
        }

        public static Matrix CreateRotationY(float radians)
        {
            float c = (float)Math.Cos(radians), s = (float)Math.Sin(radians);
            var m = Identity;
            m.M11 = c; m.M13 = -s;
            m.M31 = s; m.M33 = c;
            return m;
        }

        public static Matrix CreateRotationZ(float radians)
        {
            float c = (float)Math.Cos(radians), s = (float)Math.Sin(radians);
            var m = Identity;
            m.M11 = c; m.M12 = s;
            m.M21 = -s; m.M22 = c;
            return m;
        }

        /// <summary>
        /// No argument checks here: XNA throws ArgumentOutOfRangeException when the field of view
        /// is not between 0 and π, or when the near and far distances are not positive with near
        /// below far. This stub returns whatever the formulas give, such as infinities when near
        /// equals far.
        /// </summary>
        public static Matrix CreatePerspectiveFieldOfView(float fieldOfView, float aspectRatio, float nearPlaneDistance, float farPlaneDistance)
        {
            var yScale = 1f / (float)Math.Tan(fieldOfView * 0.5f);
            return new Matrix
            {
                M11 = yScale / aspectRatio,
                M22 = yScale,
                M33 = farPlaneDistance / (nearPlaneDistance - farPlaneDistance),
                M34 = -1,
                M43 = nearPlaneDistance * farPlaneDistance / (nearPlaneDistance - farPlaneDistance),
            };
        }

        public static Matrix CreateOrthographic(float width, float height, float zNearPlane, float zFarPlane) =>
            new Matrix
            {
                M11 = 2f / width,
                M22 = 2f / height,
                M33 = 1f / (zNearPlane - zFarPlane),
                M43 = zNearPlane / (zNearPlane - zFarPlane),
                M44 = 1,
            };

        public static Matrix CreateLookAt(Vector3 cameraPosition, Vector3 cameraTarget, Vector3 cameraUpVector)
        {
            var z = Vector3.Normalize(Vector3.Subtract(cameraPosition, cameraTarget));
            var x = Vector3.Normalize(Vector3.Cross(cameraUpVector, z));
            var y = Vector3.Cross(z, x);
            return new Matrix
            {
                M11 = x.X, M12 = y.X, M13 = z.X,
                M21 = x.Y, M22 = y.Y, M23 = z.Y,
                M31 = x.Z, M32 = y.Z, M33 = z.Z,
                M41 = -Vector3.Dot(x, cameraPosition),
                M42 = -Vector3.Dot(y, cameraPosition),
                M43 = -Vector3.Dot(z, cameraPosition),
                M44 = 1,
            };
        }

        public static Matrix Multiply(Matrix a, Matrix b) => new Matrix
        {
            M11 = a.M11 * b.M11 + a.M12 * b.M21 + a.M13 * b.M31 + a.M14 * b.M41,
            M12 = a.M11 * b.M12 + a.M12 * b.M22 + a.M13 * b.M32 + a.M14 * b.M42,
            M13 = a.M11 * b.M13 + a.M12 * b.M23 + a.M13 * b.M33 + a.M14 * b.M43,
            M14 = a.M11 * b.M14 + a.M12 * b.M24 + a.M13 * b.M34 + a.M14 * b.M44,
            M21 = a.M21 * b.M11 + a.M22 * b.M21 + a.M23 * b.M31 + a.M24 * b.M41,
            M22 = a.M21 * b.M12 + a.M22 * b.M22 + a.M23 * b.M32 + a.M24 * b.M42,
            M23 = a.M21 * b.M13 + a.M22 * b.M23 + a.M23 * b.M33 + a.M24 * b.M43,
            M24 = a.M21 * b.M14 + a.M22 * b.M24 + a.M23 * b.M34 + a.M24 * b.M44,
            M31 = a.M31 * b.M11 + a.M32 * b.M21 + a.M33 * b.M31 + a.M34 * b.M41,
            M32 = a.M31 * b.M12 + a.M32 * b.M22 + a.M33 * b.M32 + a.M34 * b.M42,
            M33 = a.M31 * b.M13 + a.M32 * b.M23 + a.M33 * b.M33 + a.M34 * b.M43,
            M34 = a.M31 * b.M14 + a.M32 * b.M24 + a.M33 * b.M34 + a.M34 * b.M44,
            M41 = a.M41 * b.M11 + a.M42 * b.M21 + a.M43 * b.M31 + a.M44 * b.M41,
            M42 = a.M41 * b.M12 + a.M42 * b.M22 + a.M43 * b.M32 + a.M44 * b.M42,
            M43 = a.M41 * b.M13 + a.M42 * b.M23 + a.M43 * b.M33 + a.M44 * b.M43,
            M44 = a.M41 * b.M14 + a.M42 * b.M24 + a.M43 * b.M34 + a.M44 * b.M44,
        };

        public static Matrix operator *(Matrix a, Matrix b) => Multiply(a, b);
    }

    // Packed RGBA in 4 bytes: R in the low byte, A in the high byte.
    public struct Color
    {
        private uint packedValue;

        public Color(int r, int g, int b, int a)
        {
            packedValue = (uint)(ClampByte(r) | ClampByte(g) << 8 | ClampByte(b) << 16 | ClampByte(a) << 24);
        }

        public Color(int r, int g, int b) : this(r, g, b, 255) { }

        public byte R => (byte)packedValue;
        public byte G => (byte)(packedValue >> 8);
        public byte B => (byte)(packedValue >> 16);
        public byte A => (byte)(packedValue >> 24);

        public static Color Black => new Color(0, 0, 0, 255);
        public static Color Transparent => new Color(0, 0, 0, 0);

        private static int ClampByte(int value) => value < 0 ? 0 : value > 255 ? 255 : value;

        public override string ToString() => "{R:" + R + " G:" + G + " B:" + B + " A:" + A + "}";
    }

    public static class MathHelper
    {
        public static float Lerp(float value1, float value2, float amount) => value1 + (value2 - value1) * amount;

        public static float Clamp(float value, float min, float max)
        {
            value = value > max ? max : value;
            return value < min ? min : value;
        }
    }
}
