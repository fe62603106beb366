// Part of the stand-in for the Unity engine: Color and Rect.
using System;

namespace UnityEngine
{
    public struct Color : IEquatable<Color>
    {
        public float r;
        public float g;
        public float b;
        public float a;

        public Color(float r, float g, float b, float a = 1f)
        {
            this.r = r;
            this.g = g;
            this.b = b;
            this.a = a;
        }

        public static Color red => new Color(1f, 0f, 0f);
        public static Color white => new Color(1f, 1f, 1f);
        public static Color yellow => new Color(1f, 0.92156863f, 0.015686275f);

        public bool Equals(Color other) => r == other.r && g == other.g && b == other.b && a == other.a;
    }

    public struct Rect
    {
        public Rect(float x, float y, float width, float height)
        {
        }
    }
}
