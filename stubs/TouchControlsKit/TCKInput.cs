// Stand-in for TouchControlsKit (not its code): the on-screen touch buttons are a device, so
// GetAction answers from the button states that the host (a test or the example) sets.
// SetActive(false) switches the controls off.
using System.Collections.Generic;
using UnityEngine;

namespace TouchControlsKit
{
    public enum EActionEvent { Down, Press, Up, Click }

    public static class TCKInput
    {
        static readonly HashSet<string> down = new HashSet<string>(), now = new HashSet<string>(), before = new HashSet<string>();
        static bool active = true;

        static TCKInput() { Engine.FrameStarted += () => { before.Clear(); before.UnionWith(now); now.Clear(); now.UnionWith(down); }; }

        /// <summary>Host side: the player's finger holds a button down, or lifts it (seen from the next frame).</summary>
        public static void SetButton(string name, bool held) { if (held) down.Add(name); else down.Remove(name); }
        /// <summary>Host side: no finger on any button, controls on.</summary>
        public static void ResetButtons() { down.Clear(); now.Clear(); before.Clear(); active = true; }

        public static bool isActive => active;
        public static void SetActive(bool value) => active = value;

        public static bool GetAction(string name, EActionEvent action)
        {
            if (!active) return false;
            bool held = now.Contains(name), was = before.Contains(name);
            switch (action)
            {
                case EActionEvent.Press: return held;
                case EActionEvent.Down: return held && !was;
                default: return !held && was; // Up and Click: the finger was lifted this frame
            }
        }
    }
}
