// A plain stand-in for the Unity engine's scenes and UI.
namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        public static System.Action<int> build;

        public static void LoadScene(int index)
        {
            Component.scene.Clear();
            build(index);
        }
    }
}

namespace UnityEngine.UI
{
    public class Slider : Component
    {
        public float value;
    }

    public class Text : Component
    {
        public string text;
    }
}
