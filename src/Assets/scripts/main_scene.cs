/*
 * Handles the title scene's buttons. play_button disables itself, plays a click and a particle,
 * waits one second, then sets LoadingScene.SceneNumber to 1 and loads LoadingScene. more and
 * rate_us open store pages through Application.OpenURL.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using evsanor_namespace;
using UnityEngine.SceneManagement;
public class main_scene : MonoBehaviour {

    // Use this for initialization
    void Start ()
    {
    }

    IEnumerator play_button()
    {
        Debug.Log("clicking...");
        evsanor_namespace.Config.btn_bool("paly-button", false);
        evsanor_namespace.Config.play_sound("click (1)", 1);
        evsanor_namespace.Config.action_particle("Hit_03", 1);
        // The one-second wait lets the click sound and particle play before the scene changes.
        yield return new WaitForSeconds(1);

        LoadingScene.SceneNumber = 1;
        Application.LoadLevel("LoadingScene");
    }

    void more()
    {
        Application.OpenURL("https://play.google.com/store/apps/developer?id=Example+Studio");
    }
    void rate_us()
    {
        Application.OpenURL("https://play.google.com/store/apps/details?id=com.calneren.kite.flying.factory.game");
    }
}
