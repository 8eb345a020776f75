// Stand-in for Unity's scene manager: the host fills the active scene.
namespace UnityEngine.SceneManagement;

public struct Scene
{
    public string name;
}

public static class SceneManager
{
    static Scene active;

    public static Scene GetActiveScene() => active;

    public static void LoadScene(string sceneName)
    {
        // Unity loads the scene next frame; this clears at once.
        GameObject.scene.Clear();
        active.name = sceneName;
    }
}
