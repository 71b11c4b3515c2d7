// The plain Unity stand-in's UI and scene loading.
namespace UnityEngine.UI
{
    public class Image : Component
    {
        private float fill;
        public float fillAmount { get => fill; set => fill = System.Math.Clamp(value, 0, 1); }
    }

    public class Text : Component
    {
        public string text { set => Debug.Log(name + ": " + value); }
    }
}

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        public static void LoadSceneAsync(string sceneName)
        {
            // Clears the scene at once, unlike Unity, which loads over frames.
            Object.scene.Clear();
            Engine.waiting.Clear();
            Debug.Log("Loading scene " + sceneName);
        }
    }
}
