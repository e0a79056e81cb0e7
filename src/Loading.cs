using UnityEngine;
using UnityEngine.SceneManagement;

//lives in the loading scene, which then loads the target scene
public class Loading : MonoBehaviour
{
    private static string targetScene;

    public static void LoadScene(string scene, string loadingScene)
    {
        targetScene = scene;
        SceneManager.LoadScene(loadingScene);
    }

    void Start()
    {
        SceneManager.LoadScene(targetScene);
    }
}
