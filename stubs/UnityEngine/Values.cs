// A stand-in for the Unity engine: the value types and maths that the scripts use.
namespace UnityEngine
  {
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

        public static Vector3 forward => new Vector3(0.0f, 0.0f, 1f);

        public static Vector3 operator *(Vector3 a, float d) => new Vector3(a.x * d, a.y * d, a.z * d);

        public static Vector3 operator -(Vector3 a, Vector3 b) => new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
      }

    /// <summary>
    /// Has no == operator, while Unity's Color defines one with a small tolerance; comparisons here
    /// go through the default exact field-by-field Equals.
    /// </summary>
    public struct Color
      {
        public float r;
        public float g;
        public float b;
        public float a;

        public Color(float r, float g, float b, float a)
          {
            this.r = r;
            this.g = g;
            this.b = b;
            this.a = a;
          }

        public static Color white => new Color(1f, 1f, 1f, 1f);
        public static Color black => new Color(0.0f, 0.0f, 0.0f, 1f);
        public static Color red => new Color(1f, 0.0f, 0.0f, 1f);
        public static Color yellow => new Color(1f, 0.92f, 0.016f, 1f);
        public static Color green => new Color(0.0f, 1f, 0.0f, 1f);
        public static Color blue => new Color(0.0f, 0.0f, 1f, 1f);

        public override string ToString()
          {
            return System.FormattableString.Invariant($"RGBA({this.r:F3}, {this.g:F3}, {this.b:F3}, {this.a:F3})");
          }
      }

    public static class Mathf
      {
        public static float Round(float f)
          {
            return (float) System.Math.Round(f);
          }
      }
  }
