/*
 * Lets the player browse three kites and pick one. next_btn and pre_btn step a static counter
 * between 1 and 3, slide the kites along x, and switch the arrow buttons on or off at each end.
 * kite_1, kite_2 and kite_3 store the choice in GameManager.Instance.kite_no, set
 * LoadingScene.SceneNumber to 2 and load "LoadingScene".
 */
using UnityEngine;
using Prime31;
using UnityEngine.SceneManagement;
using UnityEngine.Assertions;
using evsanor_namespace;

public class selection_scene : MonoBehaviour
{
	/// <summary>
	/// Being static, the counter would carry over between visits. Start resets it so that browsing
	/// always begins at kite 1.
	/// </summary>
	static int counter = 1;
	void Start()
	{
            
            DorbeVan.ShowAddBanner(DorbeVan.TeldetixAdPostion.Bottom);////All add integrations
            counter = 1;

	}


	public void kite_1()
	{
		Debug.Log ("kite 1");
		Config.action_particle ("Hit_03", 1);
		Config.play_sound ("cc (1)", 1);
		// The choice is kept on the GameManager instance rather than on this scene, so it lasts
		// after the load.
		GameManager.Instance.kite_no = 1;
		LoadingScene.SceneNumber = 2;
		SceneManager.LoadScene ("LoadingScene");


	}
	public void kite_2()
	{
		Debug.Log ("kite 2");
		Config.action_particle ("Hit_03", 1);
		Config.play_sound ("cc (1)", 1);
		GameManager.Instance.kite_no = 2;
		LoadingScene.SceneNumber = 2;
		SceneManager.LoadScene ("LoadingScene");

	}
	public void kite_3()
	{
		Debug.Log ("kite 3");
		Config.action_particle ("Hit_03", 1);
		Config.play_sound ("cc (1)", 1);
		GameManager.Instance.kite_no = 3;
		LoadingScene.SceneNumber = 2;
		SceneManager.LoadScene ("LoadingScene");

	}
	public void nxtscene()
	{

	}
	// Update is called once per frame
	void Update()
	{

	}
	void next_btn()
	{
		Config.play_sound ("drag sound (1)", 1);
		// The counter is increased before it is checked. From 1, one press makes 2, which moves
		// kite1 to x 2.43 and brings kite2 to 0.
		counter++;
		Debug.Log (counter + "");
		Config.btn_bool ("pre_btn", true);
		Config.animation_bool ("errow (1)", true);

		if (counter == 2) {
			Config.move_obj_x ("kite1", 2.43f, 0.5f);
			Config.move_obj_x ("kite2", 0f, 0.5f);
		}
		if (counter == 3) {
			Config.move_obj_x ("kite2", 3.43f, 0.5f);
			Config.move_obj_x ("kite3", 0f, 0.5f);
			Config.btn_bool ("next_btn",false);
			Config.animation_bool ("errow", false);
		}


	}
	void pre_btn()
	{
		Config.play_sound ("drag sound (1)", 1);
		Debug.Log (counter + "");
		Config.btn_bool ("next_btn", true);
		Config.animation_bool ("errow", true);
		// Once the first branch lowers the counter to 1, the check for 3 fails. If the counter was
		// 3, the first check fails instead, so each press moves back exactly one step.
		if (counter == 2) {
			counter--;
			Config.move_obj_x ("kite2", -2.66f, 0.5f);
			Config.move_obj_x ("kite1", 0f, 0.5f);
			Config.btn_bool ("pre_btn", false);
			Config.animation_bool ("errow (1)", false);
		}
		if (counter == 3) {
			counter--;
			Config.move_obj_x ("kite3", -2.53f, 0.5f);
			Config.move_obj_x ("kite2", 0f, 0.5f);
		}
	}
}
