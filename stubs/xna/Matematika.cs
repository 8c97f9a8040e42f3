// Stand-in for XNA 3.1 (not served here): the math types, real, handed on to System.Numerics where it does the work.
using System;
using System.Globalization;
using N = System.Numerics;

namespace Microsoft.Xna.Framework
{
    public struct Vector2
    {
        public float X, Y;
        public Vector2(float x, float y) { X = x; Y = y; }
        public static Vector2 Transform(Vector2 v, Matrix m)
        {
            N.Vector2 r = N.Vector2.Transform(new N.Vector2(v.X, v.Y), m.m);
            return new Vector2(r.X, r.Y);
        }
        public static Vector2 operator *(float s, Vector2 v) { return new Vector2(s * v.X, s * v.Y); }
    }

    public struct Vector3
    {
        public float X, Y, Z;
        public Vector3(float x, float y, float z) { X = x; Y = y; Z = z; }
        public Vector3(Vector2 v, float z) { X = v.X; Y = v.Y; Z = z; }
        internal Vector3(N.Vector3 v) { X = v.X; Y = v.Y; Z = v.Z; }
        internal N.Vector3 n { get { return new N.Vector3(X, Y, Z); } }

        public static Vector3 Backward { get { return new Vector3(0, 0, 1); } }
        public static Vector3 Up { get { return new Vector3(0, 1, 0); } }
        public float Length() { return n.Length(); }
        public float LengthSquared() { return n.LengthSquared(); }
        // as XNA: multiplied by 1/length
        public void Normalize() { float k = 1f / (float)Math.Sqrt(X * X + Y * Y + Z * Z); X *= k; Y *= k; Z *= k; }
        public static Vector3 Normalize(Vector3 v) { v.Normalize(); return v; }
        public static float Dot(Vector3 a, Vector3 b) { return N.Vector3.Dot(a.n, b.n); }
        public static Vector3 Cross(Vector3 a, Vector3 b) { return new Vector3(N.Vector3.Cross(a.n, b.n)); }
        public static Vector3 Transform(Vector3 v, Matrix m) { return new Vector3(N.Vector3.Transform(v.n, m.m)); }
        public static Vector3 operator +(Vector3 a, Vector3 b) { return new Vector3(a.X + b.X, a.Y + b.Y, a.Z + b.Z); }
        public static Vector3 operator -(Vector3 a, Vector3 b) { return new Vector3(a.X - b.X, a.Y - b.Y, a.Z - b.Z); }
        public static Vector3 operator *(Vector3 a, Vector3 b) { return new Vector3(a.X * b.X, a.Y * b.Y, a.Z * b.Z); }
        public static Vector3 operator *(float s, Vector3 v) { return new Vector3(s * v.X, s * v.Y, s * v.Z); }
        public static bool operator ==(Vector3 a, Vector3 b) { return a.X == b.X && a.Y == b.Y && a.Z == b.Z; }
        public static bool operator !=(Vector3 a, Vector3 b) { return !(a == b); }
        public override bool Equals(object o) { return o is Vector3 && this == (Vector3)o; }
        public override int GetHashCode() { return n.GetHashCode(); }
        public override string ToString() { return string.Format(CultureInfo.CurrentCulture, "{{X:{0} Y:{1} Z:{2}}}", X, Y, Z); }
    }

    public struct Vector4
    {
        public float X, Y, Z, W;
        public Vector4(float x, float y, float z, float w) { X = x; Y = y; Z = z; W = w; }
    }

    public struct Quaternion
    {
        public float X, Y, Z, W;
        /// <summary>
        /// Internal here; XNA also has a public constructor from four components, so outside code
        /// can build a quaternion only through the Create methods.
        /// </summary>
        internal Quaternion(N.Quaternion q) { X = q.X; Y = q.Y; Z = q.Z; W = q.W; }
        public static Quaternion CreateFromAxisAngle(Vector3 axis, float angle) { return new Quaternion(N.Quaternion.CreateFromAxisAngle(axis.n, angle)); }
        public static Quaternion CreateFromYawPitchRoll(float yaw, float pitch, float roll) { return new Quaternion(N.Quaternion.CreateFromYawPitchRoll(yaw, pitch, roll)); }
        public static bool operator ==(Quaternion a, Quaternion b) { return a.X == b.X && a.Y == b.Y && a.Z == b.Z && a.W == b.W; }
        public static bool operator !=(Quaternion a, Quaternion b) { return !(a == b); }
        public override bool Equals(object o) { return o is Quaternion && this == (Quaternion)o; }
        public override int GetHashCode() { return X.GetHashCode() ^ W.GetHashCode(); }
    }

    public struct Matrix
    {
        /// <summary>
        /// XNA exposes the sixteen elements as public fields M11 to M44; this stub keeps them
        /// internal in a System.Numerics matrix.
        /// </summary>
        internal N.Matrix4x4 m;
        internal Matrix(N.Matrix4x4 m) { this.m = m; }

        public static Matrix Identity { get { return new Matrix(N.Matrix4x4.Identity); } }
        public Vector3 Forward { get { return new Vector3(-m.M31, -m.M32, -m.M33); } set { m.M31 = -value.X; m.M32 = -value.Y; m.M33 = -value.Z; } }
        public Vector3 Right { get { return new Vector3(m.M11, m.M12, m.M13); } set { m.M11 = value.X; m.M12 = value.Y; m.M13 = value.Z; } }
        public Vector3 Up { get { return new Vector3(m.M21, m.M22, m.M23); } set { m.M21 = value.X; m.M22 = value.Y; m.M23 = value.Z; } }

        public static Matrix CreateLookAt(Vector3 pozice, Vector3 cil, Vector3 nahoru) { return new Matrix(N.Matrix4x4.CreateLookAt(pozice.n, cil.n, nahoru.n)); }
        public static Matrix CreatePerspectiveFieldOfView(float fov, float pomer, float blizko, float daleko) { return new Matrix(N.Matrix4x4.CreatePerspectiveFieldOfView(fov, pomer, blizko, daleko)); }
        public static Matrix CreateRotationZ(float uhel) { return new Matrix(N.Matrix4x4.CreateRotationZ(uhel)); }
        public static Matrix CreateFromAxisAngle(Vector3 osa, float uhel) { return new Matrix(N.Matrix4x4.CreateFromAxisAngle(osa.n, uhel)); }
        public static Matrix CreateFromQuaternion(Quaternion q) { return new Matrix(N.Matrix4x4.CreateFromQuaternion(new N.Quaternion(q.X, q.Y, q.Z, q.W))); }
        public static Matrix CreateTranslation(Vector3 v) { return new Matrix(N.Matrix4x4.CreateTranslation(v.n)); }
        public static Matrix CreateScale(float s) { return new Matrix(N.Matrix4x4.CreateScale(s)); }
        public static Matrix CreateScale(float x, float y, float z) { return new Matrix(N.Matrix4x4.CreateScale(x, y, z)); }
        public static Matrix operator *(Matrix a, Matrix b) { return new Matrix(a.m * b.m); }
    }

    public struct Ray
    {
        /// <summary>
        /// Internal here but public fields in XNA, so outside code can build a ray but not read it
        /// back.
        /// </summary>
        internal Vector3 Position, Direction;
        public Ray(Vector3 position, Vector3 direction) { Position = position; Direction = direction; }
    }

    public struct BoundingSphere
    {
        public Vector3 Center;
        /// <summary>
        /// Radius and the constructor are internal, unlike XNA, where both are public, so outside
        /// code gets spheres only from a ModelMesh or through CreateMerged and Transform.
        /// </summary>
        internal float Radius;
        internal BoundingSphere(Vector3 center, float radius) { Center = center; Radius = radius; }

        public static BoundingSphere CreateMerged(BoundingSphere a, BoundingSphere b)
        {
            Vector3 d = b.Center - a.Center;
            float delka = d.Length();
            if (delka + b.Radius <= a.Radius) return a;
            if (delka + a.Radius <= b.Radius) return b;
            float r = (delka + a.Radius + b.Radius) / 2;
            return new BoundingSphere(a.Center + ((r - a.Radius) / delka) * d, r);
        }

        // the radius grows by the largest scale of the matrix, as in XNA
        public BoundingSphere Transform(Matrix t)
        {
            N.Matrix4x4 m = t.m;
            float k = Math.Max(m.M11 * m.M11 + m.M12 * m.M12 + m.M13 * m.M13,
                Math.Max(m.M21 * m.M21 + m.M22 * m.M22 + m.M23 * m.M23, m.M31 * m.M31 + m.M32 * m.M32 + m.M33 * m.M33));
            return new BoundingSphere(Vector3.Transform(Center, t), Radius * (float)Math.Sqrt(k));
        }

        public bool Intersects(BoundingSphere s)
        {
            float r = Radius + s.Radius;
            return (s.Center - Center).LengthSquared() <= r * r;
        }

        // distance along the ray to the sphere, null on a miss (0 when the ray starts inside)
        public float? Intersects(Ray ray)
        {
            Vector3 d = Center - ray.Position;
            float dd = d.LengthSquared(), rr = Radius * Radius;
            if (dd < rr) return 0f;
            float t = Vector3.Dot(ray.Direction, d);
            if (t < 0) return null;
            float x = rr + t * t - dd;
            if (x < 0) return null;
            return t - (float)Math.Sqrt(x);
        }
    }

    public struct Point
    {
        public int X, Y;
        public Point(int x, int y) { X = x; Y = y; }
    }

    /// <summary>
    /// Empty in this stub; XNA's Rectangle has X, Y, Width and Height, so here it can only be
    /// passed as a source rectangle that SpriteBatch ignores.
    /// </summary>
    public struct Rectangle { }

    public static class MathHelper
    {
        public const float TwoPi = 6.283185f;
        public static float ToRadians(float degrees) { return degrees * 0.01745329f; }
        public static float Clamp(float value, float min, float max) { return value > max ? max : value < min ? min : value; }
    }
}
