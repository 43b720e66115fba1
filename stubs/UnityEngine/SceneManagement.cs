// Stand-in for Unity scenes: the host registers how each is built.
namespace UnityEngine.SceneManagement;

public static class SceneManager
{
    public static Dictionary<string, Action> scenes = new();

    /// <summary>
    /// Builds the scene at once in this stub; Unity finishes loading it only in the next frame.
    /// </summary>
    public static void LoadScene(string name)
    {
        Object.all.Clear();
        scenes[name]();
    }
}
