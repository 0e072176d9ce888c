/*
 * Lays out this scene and runs its interactive steps. Awake places and scales named objects
 * through evsanor_namespace.Config before any Start runs. Start slides the tray in and calls
 * DorbeVan.ShowAddBanner at bottom centre; the other methods respond to input. The dryer_btn
 * coroutine plays a timed dryer sequence, each smile_N method copies a chosen UI sprite into the
 * smilee object and brings in the next button, and next hands over to LoadingScene with scene
 * number 11. Every object is looked up by name, so these strings must match the scene exactly.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Advertisements;
public class parts_combine_3: MonoBehaviour
{

	// Use this for initialization
	void Awake()
	{

		evsanor_namespace.Config._set_position("line4_06", 0.459f, -1.639f);

		evsanor_namespace.Config.scale_obj("line4_06", 0.6305383142395966f, 0.6928295249313342f, 0.1f);

		evsanor_namespace.Config._set_position("4_05", -1.046f, -1.653f);

		evsanor_namespace.Config.scale_obj("4_05", 0.6076279962845641f, 0.6362887126176388f, 0.1f);

		evsanor_namespace.Config._set_position("line3_06", 0.713f, -0.232f);

		evsanor_namespace.Config.scale_obj("line3_06", 1.161357032284194f, 1.1650900283572457f, 0.1f);

		evsanor_namespace.Config._set_position("2_05", -1.365f, -0.279f);

		evsanor_namespace.Config.scale_obj("2_05", 1.1408261112687554f, 1.2168350704464286f, 0.1f);

		evsanor_namespace.Config._set_position("1_06", -0.4f, 1.09f);

		evsanor_namespace.Config.scale_obj("1_06", 0.501591428489336f, 0.46856847709079723f, 0.1f);

		// line4_066 and kite_3 are only repositioned here, not rescaled.
		evsanor_namespace.Config._set_position("line4_066", -0.21f, -2.51f);

		evsanor_namespace.Config._set_position("kite_3", 0, 0);


	}

	// Update is called once per frame
	void Update()
	{

	}

	void Start()
	{



		evsanor_namespace.Config.move_obj_x("tray", 3.1717f, 1);
		DorbeVan.ShowAddBanner(DorbeVan.TeldetixAdPostion.BottomCenter);


	}

	/// <summary>
	/// The waits add up to 5.3 s of drying, a 1 s pause, then 0.5 s and 1 s more, so Scroll_Rect
	/// moves about 7.8 s after the coroutine starts.
	/// </summary>
	IEnumerator dryer_btn()
	{
		// The dryer button and the hint hand are switched off before the sequence begins.
		evsanor_namespace.Config.btn_bool("dryer", false);

		evsanor_namespace.Config.sprite_renderer_bool("hand (7)", false);
		evsanor_namespace.Config.animation_bool("hand (7)", false);



		evsanor_namespace.Config.animation_bool("dryer", true);

		evsanor_namespace.Config.play_sound("dryerr", 1);
		evsanor_namespace.Config.action_particle("Steam", 1);


		// Starts the animation on 67 objects, "gle (0)" through "gle (66)", so this count must
		// match the objects in the scene.
		for (int i = 0; i < 67; i++)
		{
			evsanor_namespace.Config.animation_bool("gle (" + i + ")", true);
		}

		yield return new WaitForSeconds(5.3f);

		// Animation, steam and sound are stopped together once the 5.3 s run ends.
		evsanor_namespace.Config.animation_bool("dryer", false);
		evsanor_namespace.Config.action_particle("Steam", 0);
		evsanor_namespace.Config.play_sound("dryerr", 0);

		yield return new WaitForSeconds(1f);

		evsanor_namespace.Config.move_obj_y("dryer", 4.15f, 1);

		evsanor_namespace.Config.action_particle("spiral", 1);


		yield return new WaitForSeconds(0.5f);

		yield return new WaitForSeconds(1f);

		evsanor_namespace.Config.move_obj_y("Scroll_Rect", 0.03900003f, 1);




	}
	/// <summary>
	/// Each smile_N copies one UI Image's sprite into the smilee SpriteRenderer: smile_1 reads
	/// "Image" and smile_N reads "Image (N-1)", so smile_4 uses "Image (3)". Every choice slides
	/// next to the same x, so a later pick only swaps the sprite.
	/// </summary>
	public void smile_1()
	{
		GameObject.Find("smilee").GetComponent<SpriteRenderer>().sprite = GameObject.Find("Image").GetComponent<Image>().sprite;
		evsanor_namespace.Config.move_obj_x("next", 3.89f, 1);
	}

	public void smile_2()
	{
		GameObject.Find("smilee").GetComponent<SpriteRenderer>().sprite = GameObject.Find("Image (1)").GetComponent<Image>().sprite;
		evsanor_namespace.Config.move_obj_x("next", 3.89f, 1);
	}

	public void smile_3()
	{
		GameObject.Find("smilee").GetComponent<SpriteRenderer>().sprite = GameObject.Find("Image (2)").GetComponent<Image>().sprite;
		evsanor_namespace.Config.move_obj_x("next", 3.89f, 1);
	}

	public void smile_4()
	{
		GameObject.Find("smilee").GetComponent<SpriteRenderer>().sprite = GameObject.Find("Image (3)").GetComponent<Image>().sprite;
		evsanor_namespace.Config.move_obj_x("next", 3.89f, 1);
	}

	public void smile_5()
	{
		GameObject.Find("smilee").GetComponent<SpriteRenderer>().sprite = GameObject.Find("Image (4)").GetComponent<Image>().sprite;
		evsanor_namespace.Config.move_obj_x("next", 3.89f, 1);
	}

	public void smile_6()
	{
		GameObject.Find("smilee").GetComponent<SpriteRenderer>().sprite = GameObject.Find("Image (5)").GetComponent<Image>().sprite;
		evsanor_namespace.Config.move_obj_x("next", 3.89f, 1);
	}




	void next()
	{
		evsanor_namespace.Config.btn_bool("next", false);


		// SceneNumber is set before LoadLevel so the value is in place when LoadingScene loads.
		LoadingScene.SceneNumber = 11;
		Application.LoadLevel("LoadingScene");

	}

}
