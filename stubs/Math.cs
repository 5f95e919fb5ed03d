// Stand-in for the Unity engine: the math types (Vector2, Vector3, Quaternion, Mathf, Random, Color)
// that the game's scripts use. Not Unity itself; System.Numerics does the work.
using System;
using Num = System.Numerics;

namespace UnityEngine {

  public struct Vector2 {
    public float x, y;
    public Vector2(float x, float y) { this.x = x; this.y = y; }

    public static float Distance(Vector2 a, Vector2 b) {
      return Num.Vector2.Distance(new Num.Vector2(a.x, a.y), new Num.Vector2(b.x, b.y));
    }

    public static float Angle(Vector2 from, Vector2 to) {
      return Vector3.Angle(new Vector3(from.x, from.y, 0), new Vector3(to.x, to.y, 0));
    }
  }

  public struct Vector3 {
    public float x, y, z;
    public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }

    public static Vector3 zero { get { return new Vector3(0, 0, 0); } }
    public static Vector3 one { get { return new Vector3(1, 1, 1); } }
    public static Vector3 forward { get { return new Vector3(0, 0, 1); } }
    public static Vector3 up { get { return new Vector3(0, 1, 0); } }

    internal Num.Vector3 N { get { return new Num.Vector3(x, y, z); } }
    internal static Vector3 From(Num.Vector3 v) { return new Vector3(v.X, v.Y, v.Z); }

    public static Vector3 operator +(Vector3 a, Vector3 b) { return From(a.N + b.N); }
    public static Vector3 operator -(Vector3 a, Vector3 b) { return From(a.N - b.N); }
    public static Vector3 operator *(Vector3 a, float d) { return From(a.N * d); }

    public static float Distance(Vector3 a, Vector3 b) { return Num.Vector3.Distance(a.N, b.N); }

    /// <summary>The angle between two directions in degrees, 0 to 180.</summary>
    public static float Angle(Vector3 from, Vector3 to) {
      float lengths = from.N.Length() * to.N.Length();
      if (lengths < 1e-12f) return 0;
      return (float) (Math.Acos(Math.Clamp(Num.Vector3.Dot(from.N, to.N) / lengths, -1f, 1f)) * 180 / Math.PI);
    }
  }

  public struct Quaternion {
    public float x, y, z, w;
    public Quaternion(float x, float y, float z, float w) { this.x = x; this.y = y; this.z = z; this.w = w; }

    public static Quaternion identity { get { return new Quaternion(0, 0, 0, 1); } }

    internal Num.Quaternion N { get { return new Num.Quaternion(x, y, z, w); } }
    static Quaternion From(Num.Quaternion q) { return new Quaternion(q.X, q.Y, q.Z, q.W); }

    public static Quaternion operator *(Quaternion a, Quaternion b) { return From(a.N * b.N); }
    public static Vector3 operator *(Quaternion q, Vector3 v) { return Vector3.From(Num.Vector3.Transform(v.N, q.N)); }

    /// <summary>Unity's order: z about the forward axis, then x, then y.</summary>
    public static Quaternion Euler(Vector3 e) {
      return From(Num.Quaternion.CreateFromYawPitchRoll(e.y * Mathf.Deg2Rad, e.x * Mathf.Deg2Rad, e.z * Mathf.Deg2Rad));
    }

    /// <summary>The angles that Euler turns back into this rotation, each in [0, 360).</summary>
    public Vector3 eulerAngles {
      get {
        Vector3 f = this * Vector3.forward, u = this * Vector3.up, r = this * new Vector3(1, 0, 0);
        float ex = (float) Math.Asin(Math.Clamp(-f.y, -1f, 1f)), ey, ez;
        if (Math.Abs(f.y) > 0.9999f) {
          ey = (float) Math.Atan2(-r.z, r.x);
          ez = 0;
        } else {
          ey = (float) Math.Atan2(f.x, f.z);
          ez = (float) Math.Atan2(r.y, u.y);
        }
        return Transform.Wrap(new Vector3(ex / Mathf.Deg2Rad, ey / Mathf.Deg2Rad, ez / Mathf.Deg2Rad));
      }
    }

    public static Quaternion LookRotation(Vector3 forward, Vector3 upwards) {
      Num.Vector3 f = Num.Vector3.Normalize(forward.N), r = Num.Vector3.Cross(upwards.N, f);
      if (r.LengthSquared() < 1e-12f) return FromToRotation(Vector3.forward, forward);
      r = Num.Vector3.Normalize(r);
      Num.Vector3 u = Num.Vector3.Cross(f, r);
      return From(Num.Quaternion.Normalize(Num.Quaternion.CreateFromRotationMatrix(new Num.Matrix4x4(
        r.X, r.Y, r.Z, 0, u.X, u.Y, u.Z, 0, f.X, f.Y, f.Z, 0, 0, 0, 0, 1))));
    }

    public static Quaternion Slerp(Quaternion a, Quaternion b, float t) {
      return From(Num.Quaternion.Slerp(a.N, b.N, Math.Clamp(t, 0f, 1f)));
    }

    public static Quaternion FromToRotation(Vector3 from, Vector3 to) {
      Num.Vector3 a = Num.Vector3.Normalize(from.N), b = Num.Vector3.Normalize(to.N), axis = Num.Vector3.Cross(a, b);
      float dot = Math.Clamp(Num.Vector3.Dot(a, b), -1f, 1f);
      if (axis.LengthSquared() < 1e-12f) {
        if (dot > 0) return identity;
        axis = Num.Vector3.Cross(a, Math.Abs(a.X) < 0.9f ? Num.Vector3.UnitX : Num.Vector3.UnitY);
      }
      return From(Num.Quaternion.CreateFromAxisAngle(Num.Vector3.Normalize(axis), (float) Math.Acos(dot)));
    }
  }

  public static class Mathf {
    public const float Deg2Rad = (float) (Math.PI / 180);
    public static float Abs(float f) { return Math.Abs(f); }
    public static float Cos(float f) { return (float) Math.Cos(f); }
    public static float Sin(float f) { return (float) Math.Sin(f); }
    public static float Clamp(float value, float min, float max) { return Math.Clamp(value, min, max); }
  }

  public static class Random {
    static System.Random generator = new System.Random();
    static int currentSeed;

    public static int seed {
      get { return currentSeed; }
      set { currentSeed = value; generator = new System.Random(value); }
    }

    /// <summary>A number from 0 to 1.</summary>
    public static float value { get { return (float) generator.NextDouble(); } }

    /// <summary>A whole number from min up to, but not including, max.</summary>
    public static int Range(int min, int max) { return max <= min ? min : generator.Next(min, max); }
  }

  public struct Color {
    public float r, g, b, a;
    public Color(float r, float g, float b, float a = 1) { this.r = r; this.g = g; this.b = b; this.a = a; }
    public static Color red { get { return new Color(1, 0, 0); } }
    public static Color black { get { return new Color(0, 0, 0); } }
    public static Color white { get { return new Color(1, 1, 1); } }
  }
}
