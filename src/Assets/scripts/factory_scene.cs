/*
 * Plays the factory scene, where GameManager.Instance.bamboo_no picks which stick sequence
 * side_handle runs and GameManager.Instance.kite_no picks the scene that next loads. Start resets
 * bamboo_no to 0 and shows a top banner. on_btn starts the machine spinning and enables the first
 * bamboo's collider. side_handle runs one timed branch for bamboo_no 1, 2 or 3: the first two end
 * by enabling the next bamboo's collider, and the third ends by revealing the next button. In this
 * file bamboo_no is only reset, never increased.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using evsanor_namespace;
using UnityEngine.SceneManagement;

public class factory_scene : MonoBehaviour {

	// Use this for initialization
	void Start ()
    {


       // Resetting here means a value left from an earlier visit cannot select a later stick
       // sequence.
       GameManager.Instance.bamboo_no = 0;

        DorbeVan.ShowAddBanner(DorbeVan.TeldetixAdPostion.banner_top);
    }
	
	// Update is called once per frame
	void Update ()
    {
		
	}

    IEnumerator side_handle()
    {
        // Disabling the handle button first stops repeated clicks from starting overlapping runs
        // of this coroutine while it waits.
        Config.btn_bool("side_handle", false);
        Config.animation_bool("hand (1)", false);
        Config.sprite_renderer_bool("hand (1)", false);

        Config.play_sound("click", 1);

        // Only values 1, 2 and 3 match a branch, so any other value does nothing beyond the click
        // sound.
        if (GameManager.Instance.bamboo_no == 1)
        {
            // The handle stays flipped while the sequence runs and is unflipped at the end of the
            // branch.
            GameObject.Find("side_handle").GetComponent<SpriteRenderer>().flipY = true;
            
            Config.move_obj_x("stick", 2.286f, 2);
            Config.z_rotate("stick", -5.88f, 2);

            yield return new WaitForSeconds(2);
            Config.move_obj_y("stick", -3.023f, 2);
            Config.z_rotate("stick", 0f, 2);

            yield return new WaitForSeconds(2);

            Config.action_particle("Hit_03 (1)", 1);
            Config.play_sound("Clik_1 (1)", 1);
            
            Config.move_obj_x("bg", 4.73f, 2);

            yield return new WaitForSeconds(2);

            // This enables the collider of the next bamboo, bamboo (1), and shows the hand hint
            // again so the player can pick it.
            Config.box_collider_bool("bamboo (1)", true);
            Config.animation_bool("hand", true);
            Config.sprite_renderer_bool("hand", true);

            GameObject.Find("side_handle").GetComponent<SpriteRenderer>().flipY = false;
        }

        if (GameManager.Instance.bamboo_no == 2)
        {
            GameObject.Find("side_handle").GetComponent<SpriteRenderer>().flipY = true;

            Config.move_obj_x("stick (1)", 2.286f, 2);
            Config.z_rotate("stick (1)", -5.88f, 2);

            yield return new WaitForSeconds(2);
            Config.move_obj_y("stick (1)", -2.95f, 2);
            Config.z_rotate("stick (1)", 0f, 2);

            yield return new WaitForSeconds(2);
            Config.action_particle("Hit_03 (1)", 1);
            Config.play_sound("Clik_1 (1)", 1);
            
            Config.move_obj_x("bg", 4.73f, 2);

            yield return new WaitForSeconds(2);

            Config.box_collider_bool("bamboo (2)", true);
            Config.animation_bool("hand", true);
            Config.sprite_renderer_bool("hand", true);

            GameObject.Find("side_handle").GetComponent<SpriteRenderer>().flipY = false;
        }

        // The last branch does not move bg or enable another bamboo. One second after the stick
        // settles it moves the next button, then plays the Gud particle and a sound.
        if (GameManager.Instance.bamboo_no == 3)
        {
            GameObject.Find("side_handle").GetComponent<SpriteRenderer>().flipY = true;

            Config.move_obj_x("stick (2)", 2.286f, 2);
            Config.z_rotate("stick (2)", -5.88f, 2);

            yield return new WaitForSeconds(2);
            Config.move_obj_y("stick (2)", -2.8f, 2);
            Config.z_rotate("stick (2)", 0f, 2);

            Config.action_particle("Hit_03 (1)", 1);
            Config.play_sound("Clik_1 (1)", 1);

            yield return new WaitForSeconds(1);

            Config.move_obj_x("next", 3.92f, 1);

            yield return new WaitForSeconds(1);

            Config.action_particle("Gud", 1);
            Config.play_sound("particles_3 (1)", 1);
        }



    }


    void on_btn()
    {

        Config.animation_bool("hand (2)", false);
        Config.sprite_renderer_bool("hand (2)", false);

        Config.btn_bool("on_btn", false);
        Config.play_sound("machine sound (1)", 1);

        // A linear z rotation of 180 with looptype loop keeps rotate-part spinning for as long as
        // the scene is open.
        iTween.RotateBy(GameObject.Find("rotate-part"), iTween.Hash("z", 180f, "easeType", iTween.EaseType.linear, "looptype", "loop"));

        // The first bamboo becomes clickable only after the machine has been switched on.
        Config.box_collider_bool("bamboo", true);

        Config.animation_bool("hand", true);
        Config.sprite_renderer_bool("hand", true);
    }


    void next()
    {
        Config.btn_bool("next", false);
        // kite_no values 1, 2 and 3 map to SceneNumber 4, 5 and 6; any other value disables the
        // button without loading a scene.
        if (GameManager.Instance.kite_no == 1)
        {
            LoadingScene.SceneNumber = 4;
            Application.LoadLevel("LoadingScene");
        }
        if (GameManager.Instance.kite_no == 2)
        {
            LoadingScene.SceneNumber = 5;
            Application.LoadLevel("LoadingScene");
        }
        if (GameManager.Instance.kite_no == 3)
        {
            LoadingScene.SceneNumber = 6;
            Application.LoadLevel("LoadingScene");
        }
    }
}
