// Part of the stand-in for the Unity engine: the host API that the example and the tests drive it with.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public static class Host
    {
        public static Action<string> Log = Console.WriteLine;

        public static List<GameObject> Objects
        {
            get { return new List<GameObject>(Engine.Objects); }
        }

        public static void Reset()
        {
            Engine.Reset();
            GameServer.Reset();
            AppStoreBilling.Reset();
            AdNetwork.Reset();
            LeaderboardService.Reset();
            GameAnalyticsSDK.GameAnalytics.Events.Clear();
        }

        public static void RegisterScene(string name, Action build)
        {
            Engine.Scenes[name] = build;
        }

        public static void LoadScene(string name)
        {
            Engine.LoadScene(name);
        }

        public static void Step(float dt = 1f / 30f)
        {
            Engine.Step(dt);
        }

        public static void Run(float seconds)
        {
            int frames = (int)Math.Round(seconds * 30.0, MidpointRounding.AwayFromZero);
            for (int i = 0; i < frames; i++)
            {
                Engine.Step(1f / 30f);
            }
        }

        public static void KeyDown(KeyCode key)
        {
            Input.Queue(key, true);
        }

        public static void KeyUp(KeyCode key)
        {
            Input.Queue(key, false);
        }

        public static void SetMouse(Vector3 position, bool buttonDown)
        {
            Input.mousePosition = position;
            Input.Queue(KeyCode.Mouse0, buttonDown);
        }
    }
}
