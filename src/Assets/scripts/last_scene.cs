using UnityEngine;
using UnityEngine.SceneManagement;

public class last_scene : MonoBehaviour
{
    // Use this for initialization
    void Start()
    {
        DorbeVan.ShowAddBanner(DorbeVan.TeldetixAdPostion.banner_bottom);
    }

    // Update is called once per frame
    void Update()
    {

    }

    void home()
    {
        evsanor_namespace.Config.btn_bool("home", false);
        DorbeVan.ShowUnityAd();
        LoadingScene.SceneNumber = 0;
        SceneManager.LoadScene("LoadingScene", LoadSceneMode.Single);
    }
}
