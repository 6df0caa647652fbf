// A stand-in for Unity's scene loading.
namespace UnityEngine.SceneManagement;

public static class SceneManager
{
    public static Dictionary<string, Action> scenes = new();
    public static void LoadScene(string name)
    {
        GameObject.scene.Clear();
        scenes[name]();
    }
}
