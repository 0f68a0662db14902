// Stand-in for Unity's scene manager (UnityEngine.SceneManagement). The load is applied at the end
// of the frame, so calls after LoadScene in the same frame still run in the old scene.
namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        public static void LoadScene(string sceneName)
        {
            Engine.pendingScene = sceneName;
        }
    }
}
