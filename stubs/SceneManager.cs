// Stands in for the Unity engine's scene manager.
namespace UnityEngine.SceneManagement;

public static class SceneManager
{
    public static void LoadScene(int sceneBuildIndex)
    {
        System.Console.WriteLine($"Loading scene {sceneBuildIndex}");
        GameObject.scene.Clear();
    }
}
