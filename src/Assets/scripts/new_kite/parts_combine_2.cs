/*
 * Runs the final decorating step of kite 2. Awake places and scales kite_2, and Start slides the
 * tray in. The dryer_btn coroutine plays the dryer and steam effects, animates fourteen glue
 * objects, moves the dryer back out and brings in Scroll_Rect. Each smile_N copies one UI Image's
 * sprite onto "smilee" and slides in the "next" button. next sets the static
 * LoadingScene.SceneNumber to 11 and loads "LoadingScene".
 */
using UnityEngine;
using System.Collections;
using Prime31;
using UnityEngine.SceneManagement;
using evsanor_namespace;

public class parts_combine_2 : MonoBehaviour
{
    void Awake()
    {
        Config.scale_obj ("kite_2", 1.39563f, 1.412099f, 0.5f);
        Config._set_position ("kite_2",5.3711f ,-0.1941f) ;
    }

    // Update is called once per frame
    void Update()
    {

    }
    void Start()
    {
        Config.move_obj_x ("tray", 3.1717f, 1f);
        DorbeVan.ShowAddBanner(DorbeVan.TeldetixAdPostion.TopRight);
    }
    IEnumerator dryer_btn()
    {
        // The button is turned off first, so a second press cannot start a second overlapping run.
        Config.btn_bool("dryer",false);
        Config.sprite_renderer_bool("hand (7)", false);
        Config.animation_bool("hand (7)", false);
        Config.animation_bool("dryer", true);
        Config.play_sound("dryerr", 1);
        Config.action_particle("Steam", 1);
        // Targets "gle (0)" to "gle (13)", and each of the fourteen must exist under that exact
        // name.
        for (int i = 0; i < 14; i++) {
            Config.animation_bool ("gle ("+i+")",true);
        }
        // Steam runs for 5.3 s. Scroll_Rect starts moving 7.8 s after the press (5.3 + 1 + 0.5 +
        // 1).
        yield return new WaitForSeconds (5.3f);
        Config.animation_bool("dryer", false);
        Config.action_particle("Steam", 0);
        Config.play_sound ("dryerr", 0);
        yield return new WaitForSeconds (1f);
        Config.move_obj_y("dryer",4.15f,1f);
        Config.action_particle ("spiral", 1);
        yield return new WaitForSeconds (0.5f);
        yield return new WaitForSeconds (1f);
        Config.move_obj_y("Scroll_Rect",0.03900003f,1f);
    }
    public void smile_1()
    {
        // smile_1 to smile_6 differ only in their source: "Image", then "Image (1)" and so on up
        // to "Image (5)". A later choice overwrites the earlier one.
        GameObject.Find("smilee").GetComponent<SpriteRenderer>().sprite = GameObject.Find("Image").GetComponent<UnityEngine.UI.Image>().sprite;
        Config.move_obj_x("next",3.89f,1);
    }
    public void smile_2()
    {
        GameObject.Find("smilee").GetComponent<SpriteRenderer>().sprite = GameObject.Find("Image (1)").GetComponent<UnityEngine.UI.Image>().sprite;
        Config.move_obj_x("next",3.89f,1);
    } 
    public void smile_3()
    {
        GameObject.Find("smilee").GetComponent<SpriteRenderer>().sprite = GameObject.Find("Image (2)").GetComponent<UnityEngine.UI.Image>().sprite;
        Config.move_obj_x("next",3.89f,1);
    } 
    public void smile_4()
    {
        GameObject.Find("smilee").GetComponent<SpriteRenderer>().sprite = GameObject.Find("Image (3)").GetComponent<UnityEngine.UI.Image>().sprite;
        Config.move_obj_x("next",3.89f,1);
    } 
    public void smile_5()
    {
        GameObject.Find("smilee").GetComponent<SpriteRenderer>().sprite = GameObject.Find("Image (4)").GetComponent<UnityEngine.UI.Image>().sprite;
        Config.move_obj_x("next",3.89f,1);
    } 
    public void smile_6()
    {
        GameObject.Find("smilee").GetComponent<SpriteRenderer>().sprite = GameObject.Find("Image (5)").GetComponent<UnityEngine.UI.Image>().sprite;
        Config.move_obj_x("next",3.89f,1);
    } 

    void next()
    {
        Config.btn_bool("next",false);
        // SceneNumber is static, so the value set here survives the scene change.
        LoadingScene.SceneNumber = 11;
        Application.LoadLevel ("LoadingScene");
    }
}
