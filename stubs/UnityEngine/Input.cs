// Part of the stand-in for the Unity engine: Input (keys and mouse fed by the host; Down/Up hold for one frame) and KeyCode.
using System.Collections.Generic;

namespace UnityEngine
{
    public static class Input
    {
        static readonly HashSet<KeyCode> held = new HashSet<KeyCode>(), down = new HashSet<KeyCode>(), up = new HashSet<KeyCode>();
        static readonly List<KeyValuePair<KeyCode, bool>> pending = new List<KeyValuePair<KeyCode, bool>>();

        public static Vector3 mousePosition { get; internal set; }
        public static bool GetKeyDown(KeyCode key) => down.Contains(key);
        public static bool GetKeyUp(KeyCode key) => up.Contains(key);
        public static bool GetMouseButton(int button) => held.Contains(KeyCode.Mouse0 + button);
        public static bool GetMouseButtonDown(int button) => down.Contains(KeyCode.Mouse0 + button);
        internal static void Queue(KeyCode key, bool isDown) => pending.Add(new KeyValuePair<KeyCode, bool>(key, isDown));

        // a key that changed this frame keeps its later changes for the next frames, so a press and release both show
        internal static void NextFrame()
        {
            down.Clear();
            up.Clear();
            var later = new List<KeyValuePair<KeyCode, bool>>();
            foreach (KeyValuePair<KeyCode, bool> e in pending)
            {
                if (down.Contains(e.Key) || up.Contains(e.Key) || later.Exists(l => l.Key == e.Key))
                {
                    later.Add(e);
                }
                else if (e.Value && held.Add(e.Key))
                {
                    down.Add(e.Key);
                }
                else if (!e.Value && held.Remove(e.Key))
                {
                    up.Add(e.Key);
                }
            }
            pending.Clear();
            pending.AddRange(later);
        }

        internal static void Reset()
        {
            held.Clear();
            down.Clear();
            up.Clear();
            pending.Clear();
            mousePosition = Vector3.zero;
        }
    }

    public enum KeyCode
    {
        Return = 13,
        Escape = 27,
        Space = 32,
        Alpha0 = 48, Alpha1, Alpha2, Alpha3, Alpha4, Alpha5, Alpha6, Alpha7, Alpha8, Alpha9,
        A = 97, B, C, D, E, F, G, H, I, J, K, L, M, N, O, P, Q, R, S, T, U, V, W, X, Y, Z,
        UpArrow = 273, DownArrow, RightArrow, LeftArrow,
        Mouse0 = 323
    }
}
