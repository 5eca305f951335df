// Stand-in of the Unity engine's UI module, not the engine: the members the scripts call.
using UnityEngine;

namespace UnityEngine.UI
{
    public class Text : Component
    {
        public string text;
    }

    public class InputField : Component
    {
        public string text = "";
    }

    /// <summary>
    /// The host calls a button's handler; the scene's wiring is the host's.
    /// </summary>
    public class Button : Component
    {
    }
}

namespace UnityEngine.SceneManagement
{
    /// <summary>
    /// The scripts import this namespace and call nothing in it.
    /// </summary>
    public static class SceneManager
    {
    }
}
