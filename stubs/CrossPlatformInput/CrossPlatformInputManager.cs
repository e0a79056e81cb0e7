// Stand-in for Unity's Standard Assets cross-platform input (an outside asset): holds the virtual axes and buttons.
using System.Collections.Generic;

namespace UnityStandardAssets.CrossPlatformInput
{
    public static class CrossPlatformInputManager
    {
        static Dictionary<string, float> axes = new Dictionary<string, float>();
        static Dictionary<string, bool> buttons = new Dictionary<string, bool>();

        public static float GetAxis(string name)
        {
            return axes.GetValueOrDefault(name);
        }

        public static void SetAxis(string name, float value)
        {
            axes[name] = value;
        }

        public static void SetButtonUp(string name)
        {
            buttons[name] = false;
        }
    }
}
