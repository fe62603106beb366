// Part of the stand-in for the Unity engine: Time (scaled and unscaled clocks, advanced by Host.Step).
using System;

namespace UnityEngine
{
    public static class Time
    {
        internal static double timeD;
        static float scale = 1f;

        public static float time => (float)timeD;
        public static float deltaTime { get; private set; }
        public static float unscaledDeltaTime { get; private set; }
        public static int frameCount { get; private set; }
        public static float fixedDeltaTime { get; set; } = 0.02f;

        public static float timeScale
        {
            get { return scale; }
            set { scale = Math.Max(0f, value); }
        }

        internal static void Advance(float dt)
        {
            frameCount++;
            unscaledDeltaTime = dt;
            deltaTime = dt * scale;
            timeD += deltaTime;
        }

        internal static void Reset()
        {
            timeD = 0;
            scale = 1f;
            deltaTime = unscaledDeltaTime = 0f;
            frameCount = 0;
            fixedDeltaTime = 0.02f;
        }
    }
}
