using UnityEngine;
using UnityEngine.SceneManagement;

public class LoadingScene : MonoBehaviour
{
    // the build index of the scene to load next
    public static int SceneNumber;

    void Start()
    {
        SceneManager.LoadScene(SceneNumber);
    }
}
