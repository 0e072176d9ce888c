/*
 * Plays a five-stage cutting sequence in a Unity scene, with the static count choosing which stage
 * each coroutine plays. For each stage k, seezer plays the cut for count k and raises count to
 * k+1. It then moves the next piece in and enables its collider. When that piece enters the
 * trigger on the object named "shape1", OnTriggerEnter swaps in its finished sprite and adds
 * mouse_down_2 back to six triangles. next_1 then reads the raised count to show a part and reset
 * seezer for the next stage, and after the fifth piece the method named next reparents the five
 * finished sprites and loads "LoadingScene".
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Every instance shares the static count, but OnTriggerEnter acts only on the instance whose
/// GameObject is named "shape1", so the stage number stays the same for all instances while only
/// one reacts to pieces.
/// </summary>
public class cutting_scene_2 : MonoBehaviour {
	/// <summary>
	/// Stage number: 1 to 5 while cutting, and 6 once the last cut has started. It is static, so it
	/// keeps its value across scene loads until Start resets it, and every seezer branch adds one
	/// before its first yield.
	/// </summary>
	public static int count=1; 
 
    /// <summary>
    /// next_1 activates parts[2], parts[0], parts[1] and parts[3] for count 2, 3, 4 and 5, so the
    /// array needs at least four entries or that call throws IndexOutOfRangeException.
    /// </summary>
    public GameObject[] parts;

    public Color32[] color_code;

    // use this for initialization
    void Start () {
		// The reset is needed because the static value survives leaving and re-entering the scene;
		// without it, seezer would find count at 6 on a second visit and match no branch.
		count=1;
		DorbeVan.ShowAddBanner(DorbeVan.TeldetixAdPostion.TopRight);
    }
	
	// Update is called once per frame
	void Update () {
		Debug.Log(count);
	}

	/// <summary>
	/// Plays the cut for the current stage. Each branch removes mouse_down_2 from the six
	/// triangles, makes three strokes with seezer, moves the cut pieces away and slides in the next
	/// piece with its collider on. Every branch yields eight times, for 15 seconds in total
	/// (2+2+2+2+2+1+2+2). When count is outside 1 to 5, only the two opening calls run.
	/// </summary>
	IEnumerator seezer(){
		// These run before the stage check, so they run even when count is 6. next_1 sets "ring"
		// true at the end of its wait, and this turns it back off as the cut begins.
		evsanor_namespace.Config.btn_bool ("seezer", false);
		evsanor_namespace.Config.animation_bool("ring",false);
		if(count==1){
			// count is raised before the first yield, so during the whole 15-second cut it already
			// names the next stage. next_1 depends on this: after this branch, count 2 selects
			// parts[2].
			count+=1;
				
				for (int i = 0; i < 6; i++) {
					
					// Finds "triangle (0)" to "triangle (5)". If one of those names is missing,
					// Find returns null, GetComponent throws and the coroutine stops.
					// OnTriggerEnter adds a new mouse_down_2 to the same six objects once the
					// stage's piece is placed.
					Destroy (GameObject.Find ("triangle (" + i + ")").GetComponent<mouse_down_2> ());
				}
				evsanor_namespace.Config.animation_bool ("hand", false);
				evsanor_namespace.Config.sprite_renderer_bool ("hand", false);
				evsanor_namespace.Config.animation_bool("seezer",true);
				// Each stroke starts with 1 passed for the "cut" sound and particle "02", and the
				// step after it passes 0, so each 1/0 pair brackets one 2-second move.
				evsanor_namespace.Config.play_sound("cut",1);
				evsanor_namespace.Config.action_particle ("02", 1);
				// First stroke. The final 2f matches the 2-second wait that follows, so the next
				// step is timed to this call's duration.
				evsanor_namespace.Config.move_obj("seezer",0.43f,-1.71f,2f);
				yield return new WaitForSeconds(2f);
				evsanor_namespace.Config.action_particle ("02", 0);
				evsanor_namespace.Config.animation_bool("seezer",false);
				evsanor_namespace.Config.play_sound("cut",0);
				// Between strokes, seezer only rotates with sound and particle off. In the third
				// stroke, move and rotation are issued together, so both share the same 2 seconds.
				evsanor_namespace.Config.z_rotate("seezer",-136.03f,2f);
				yield return new WaitForSeconds(2f);
				evsanor_namespace.Config.action_particle ("02", 1);
				evsanor_namespace.Config.animation_bool("seezer",true);
				evsanor_namespace.Config.play_sound("cut",1);
				evsanor_namespace.Config.move_obj("seezer",-1.25f,-0.42f,2f);
				yield return new WaitForSeconds(2f);
				evsanor_namespace.Config.action_particle ("02", 0);
				evsanor_namespace.Config.animation_bool("seezer",false);
				evsanor_namespace.Config.play_sound("cut",0);
				evsanor_namespace.Config.z_rotate("seezer",-230.03f,2f);
				yield return new WaitForSeconds(2f);
				evsanor_namespace.Config.action_particle ("02", 1);
				evsanor_namespace.Config.animation_bool("seezer",true);
				evsanor_namespace.Config.play_sound("cut",1);
				evsanor_namespace.Config.move_obj("seezer",0.46f,0.72f,2f);
				evsanor_namespace.Config.z_rotate("seezer",-262.24f,2f);
				yield return new WaitForSeconds(2f);
				evsanor_namespace.Config.action_particle ("02", 0);
				evsanor_namespace.Config.animation_bool("seezer",false);
				evsanor_namespace.Config.play_sound("cut",0);
				// After the third stroke, voice and "stars" start and the four stage-one pieces,
				// seezer and line1 are sent to fixed coordinates over 1 second, which matches the
				// 1-second wait.
				evsanor_namespace.Config.play_sound("voice",1);
				evsanor_namespace.Config.action_particle ("stars", 1);
				evsanor_namespace.Config.move_obj ("1_01", -3.01f, 4.98f, 1f);
				evsanor_namespace.Config.move_obj ("1_02", 4.37f, 4.98f, 1f);
				evsanor_namespace.Config.move_obj ("1_03", -3.79f, -5.04f, 1f);
				evsanor_namespace.Config.move_obj ("1_04", 6.64f, -5.51f, 1f);
				evsanor_namespace.Config.move_obj ("seezer", -6.64f, -5.51f, 1);
				evsanor_namespace.Config.move_obj ("line1", -6.64f, -5.51f, 1);
				yield return new WaitForSeconds (1f);
				// bg is moved on x only, to -9.5; next_1 moves it back to 0 at the start of the
				// following stage.
				evsanor_namespace.Config.move_obj_x ("bg", -9.5f, 2f);
				yield return new WaitForSeconds(2f);
				// The next piece, "1_05", is moved in on x. After the wait, its collider is
				// enabled and "hand (1)" is shown, and OnTriggerEnter matches "1_05" by name when
				// it enters the trigger on "shape1".
				evsanor_namespace.Config.move_obj_x ("1_05", 6.14f, 2f);
				yield return new WaitForSeconds (2f);
				evsanor_namespace.Config.box_collider_bool("1_05",true);
				evsanor_namespace.Config.animation_bool("hand (1)",true);
				evsanor_namespace.Config.sprite_renderer_bool ("hand (1)", true);
		}else if(count==2){
			// Stage two keeps the stage-one order with its own coordinates and angles; its pieces
			// are the "2_0x" objects and the piece it moves in is "2_00".
			count+=1;
				
				for (int i = 0; i < 6; i++) {
					Destroy (GameObject.Find ("triangle (" + i + ")").GetComponent<mouse_down_2> ());
				}
				evsanor_namespace.Config.animation_bool ("hand", false);
				evsanor_namespace.Config.sprite_renderer_bool ("hand", false);
				evsanor_namespace.Config.action_particle ("02", 1);
				evsanor_namespace.Config.animation_bool("seezer",true);
				evsanor_namespace.Config.play_sound("cut",1);
				evsanor_namespace.Config.move_obj("seezer",-0.4f,-1.69f,2f);
				yield return new WaitForSeconds(2f);
				evsanor_namespace.Config.action_particle ("02", 0);
				evsanor_namespace.Config.animation_bool("seezer",false);
				evsanor_namespace.Config.play_sound("cut",0);
				evsanor_namespace.Config.z_rotate("seezer",118.54f,2f);
				yield return new WaitForSeconds(2f);
				evsanor_namespace.Config.action_particle ("02", 1);
				evsanor_namespace.Config.animation_bool("seezer",true);
				evsanor_namespace.Config.play_sound("cut",1);
				evsanor_namespace.Config.move_obj("seezer",1.279f,-0.19f,2f);
				yield return new WaitForSeconds(2f);
				evsanor_namespace.Config.action_particle ("02", 0);
				evsanor_namespace.Config.animation_bool("seezer",false);
				evsanor_namespace.Config.play_sound("cut",0);
				evsanor_namespace.Config.z_rotate("seezer",213.4f,2f);
				yield return new WaitForSeconds(2f);
				evsanor_namespace.Config.action_particle ("02", 1);
				evsanor_namespace.Config.animation_bool("seezer",true);
				evsanor_namespace.Config.play_sound("cut",1);
				evsanor_namespace.Config.move_obj("seezer",-0.39f,0.847f,2f);
				evsanor_namespace.Config.z_rotate("seezer",-135.286f,2f);
				yield return new WaitForSeconds(2f);
				evsanor_namespace.Config.action_particle ("02", 0);
				evsanor_namespace.Config.animation_bool("seezer",false);
				evsanor_namespace.Config.play_sound("cut",0);
				evsanor_namespace.Config.play_sound("voice",1);
				evsanor_namespace.Config.action_particle ("stars", 1);
				evsanor_namespace.Config.move_obj ("2_02", 4.37f, 4.98f, 1f);
				evsanor_namespace.Config.move_obj ("2_01", -3.01f, 4.98f, 1f);
				evsanor_namespace.Config.move_obj ("2_04", 6.64f, -5.04f, 1f);
				evsanor_namespace.Config.move_obj ("2_03", -3.79f, -5.51f, 1f);
				evsanor_namespace.Config.move_obj ("seezer", -6.64f, -5.51f, 1);
				// line2 is moved on x only, whereas stage one moved line1 with move_obj.
				evsanor_namespace.Config.move_obj_x ("line2", -6.64f, 1);
				yield return new WaitForSeconds (1f);
				evsanor_namespace.Config.move_obj_x ("bg", -9.5f, 2f);
				yield return new WaitForSeconds(2f);
				evsanor_namespace.Config.move_obj_x ("2_00", 6.14f, 2f);
				yield return new WaitForSeconds (2f);
				evsanor_namespace.Config.box_collider_bool("2_00",true);
				evsanor_namespace.Config.animation_bool("hand (1)",true);
				evsanor_namespace.Config.sprite_renderer_bool ("hand (1)", true);
		}else if(count==3){
			// Stage three leaves five cut pieces, line3_00 to line3_04, and moves in "line3_05".
			count+=1;
				
				for (int i = 0; i < 6; i++) {
					Destroy (GameObject.Find ("triangle (" + i + ")").GetComponent<mouse_down_2> ());
				}
				evsanor_namespace.Config.animation_bool ("hand", false);
				evsanor_namespace.Config.sprite_renderer_bool ("hand", false);
				evsanor_namespace.Config.action_particle ("02", 1);
				evsanor_namespace.Config.animation_bool("seezer",true);
				evsanor_namespace.Config.play_sound("cut",1);
				evsanor_namespace.Config.move_obj("seezer",0.759f,-0.17f,2f);
				yield return new WaitForSeconds(2f);
				evsanor_namespace.Config.action_particle ("02", 0);
				evsanor_namespace.Config.animation_bool("seezer",false);
				evsanor_namespace.Config.play_sound("cut",0);
				evsanor_namespace.Config.z_rotate("seezer",-94.78f,2f);
				yield return new WaitForSeconds(2f);
				evsanor_namespace.Config.action_particle ("02", 1);
				evsanor_namespace.Config.animation_bool("seezer",true);
				evsanor_namespace.Config.play_sound("cut",1);
				evsanor_namespace.Config.move_obj("seezer",-1.208f,-0.77f,2f);
				// In this stage, the second stroke combines a move with a rotation as well as the
				// third.
				evsanor_namespace.Config.z_rotate("seezer",-72.8f,2f);
				yield return new WaitForSeconds(2f);
				evsanor_namespace.Config.action_particle ("02", 0);
				evsanor_namespace.Config.animation_bool("seezer",false);
				evsanor_namespace.Config.play_sound("cut",0);
				evsanor_namespace.Config.z_rotate("seezer",-247.3f,2f);
				yield return new WaitForSeconds(2f);
				evsanor_namespace.Config.action_particle ("02", 1);
				evsanor_namespace.Config.animation_bool("seezer",true);
				evsanor_namespace.Config.play_sound("cut",1);
				evsanor_namespace.Config.move_obj("seezer",0.736f,0.443f,2f);
				evsanor_namespace.Config.z_rotate("seezer",-247.3f,2f);
				yield return new WaitForSeconds(2f);
				evsanor_namespace.Config.action_particle ("02", 0);
				evsanor_namespace.Config.animation_bool("seezer",false);
				evsanor_namespace.Config.play_sound("cut",0);
				evsanor_namespace.Config.play_sound("voice",1);
				evsanor_namespace.Config.action_particle ("stars", 1);
				evsanor_namespace.Config.move_obj ("line3_00", 4.37f, 4.98f, 1f);
				evsanor_namespace.Config.move_obj ("line3_01", -3.01f, 4.98f, 1f);
				evsanor_namespace.Config.move_obj ("line3_02", 11.64f, -0.64f, 1f);
				evsanor_namespace.Config.move_obj ("line3_03", 0.38f, -9.88f, 1f);
				evsanor_namespace.Config.move_obj ("line3_04", 9.73f, -10.31f, 1f);
				evsanor_namespace.Config.move_obj ("seezer", -6.64f, -5.51f, 1);
				evsanor_namespace.Config.move_obj_x ("line3", -6.64f, 1);
				yield return new WaitForSeconds (1f);
				evsanor_namespace.Config.move_obj_x ("bg", -9.5f, 2f);
				yield return new WaitForSeconds(2f);
				evsanor_namespace.Config.move_obj_x ("line3_05", 12.3f, 2f);
				yield return new WaitForSeconds (2f);
				evsanor_namespace.Config.box_collider_bool("line3_05",true);
				evsanor_namespace.Config.animation_bool("hand (1)",true);
				evsanor_namespace.Config.sprite_renderer_bool ("hand (1)", true);
		}else if(count==4){
			// Stage four starts particle "02" before hiding the hand; its entering piece is
			// "4_00".
			count+=1;
				
				for (int i = 0; i < 6; i++) {
					Destroy (GameObject.Find ("triangle (" + i + ")").GetComponent<mouse_down_2> ());
				}
				evsanor_namespace.Config.action_particle ("02", 1);
				evsanor_namespace.Config.animation_bool ("hand", false);
				evsanor_namespace.Config.sprite_renderer_bool ("hand", false);
				evsanor_namespace.Config.animation_bool("seezer",true);
				evsanor_namespace.Config.play_sound("cut",1);
				evsanor_namespace.Config.move_obj("seezer",-0.96f,-0.238f,2f);
				yield return new WaitForSeconds(2f);
				evsanor_namespace.Config.action_particle ("02", 0);
				evsanor_namespace.Config.animation_bool("seezer",false);
				evsanor_namespace.Config.play_sound("cut",0);
				evsanor_namespace.Config.z_rotate("seezer",81.83f,2f);
				yield return new WaitForSeconds(2f);
				evsanor_namespace.Config.action_particle ("02", 1);
				evsanor_namespace.Config.animation_bool("seezer",true);
				evsanor_namespace.Config.play_sound("cut",1);
				evsanor_namespace.Config.move_obj("seezer",1.271f,-0.796f,2f);
				evsanor_namespace.Config.z_rotate("seezer",49.97f,2f);
				yield return new WaitForSeconds(2f);
				evsanor_namespace.Config.action_particle ("02", 0);
				evsanor_namespace.Config.animation_bool("seezer",false);
				evsanor_namespace.Config.play_sound("cut",0);
				evsanor_namespace.Config.z_rotate("seezer",221.2f,2f);
				yield return new WaitForSeconds(2f);
				// These 0/false calls are followed at once by 1/true, with no yield between, so
				// both pairs run in the same frame before the third stroke.
				evsanor_namespace.Config.action_particle ("02", 0);
				evsanor_namespace.Config.animation_bool("seezer",false);
				evsanor_namespace.Config.action_particle ("02", 1);
				evsanor_namespace.Config.animation_bool("seezer",true);
				evsanor_namespace.Config.play_sound("cut",1);
				evsanor_namespace.Config.move_obj("seezer",-0.905f,0.671f,2f);
				yield return new WaitForSeconds(2f);
				evsanor_namespace.Config.action_particle ("02", 0);
				evsanor_namespace.Config.animation_bool("seezer",false);
				evsanor_namespace.Config.play_sound("cut",0);
				evsanor_namespace.Config.play_sound("voice",1);
				evsanor_namespace.Config.action_particle ("stars", 1);
				evsanor_namespace.Config.move_obj ("4_01", -3.01f, 4.98f, 1f);
				evsanor_namespace.Config.move_obj ("4_02", 11.64f, 2.64f, 1f);
				evsanor_namespace.Config.move_obj ("4_03", -6.21f, -6.18f, 1f);
				evsanor_namespace.Config.move_obj ("4_04", 4.77f, 8.31f, 1f);
				evsanor_namespace.Config.move_obj ("seezer", -6.64f, -5.51f, 1);
				evsanor_namespace.Config.move_obj_x ("line4", -6.64f, 1);
				yield return new WaitForSeconds (1f);
				evsanor_namespace.Config.move_obj_x ("bg", -9.5f, 2f);
				yield return new WaitForSeconds(2f);
				evsanor_namespace.Config.move_obj_x ("4_00", 8.29f, 2f);
				yield return new WaitForSeconds (2f);
				evsanor_namespace.Config.box_collider_bool("4_00",true);
				evsanor_namespace.Config.animation_bool("hand (1)",true);
				evsanor_namespace.Config.sprite_renderer_bool ("hand (1)", true);
		}else if(count==5){
			// Last stage: count becomes 6, which matches no branch here or in next_1, so after
			// this cut only the "line4_05" case in OnTriggerEnter moves the sequence on.
			count+=1;
				
				for (int i = 0; i < 6; i++) {
					Destroy (GameObject.Find ("triangle (" + i + ")").GetComponent<mouse_down_2> ());
				}
				evsanor_namespace.Config.action_particle ("02", 1);
				evsanor_namespace.Config.animation_bool ("hand", false);
				evsanor_namespace.Config.sprite_renderer_bool ("hand", false);
				evsanor_namespace.Config.animation_bool("seezer",true);
				evsanor_namespace.Config.play_sound("cut",1);
				evsanor_namespace.Config.move_obj("seezer",1.12f,-0.951f,2f);
				yield return new WaitForSeconds(2f);
				evsanor_namespace.Config.action_particle ("02", 0);
				evsanor_namespace.Config.animation_bool("seezer",false);
				evsanor_namespace.Config.play_sound("cut",0);
				evsanor_namespace.Config.z_rotate("seezer",-98.8f,2f);
				yield return new WaitForSeconds(2f);
				evsanor_namespace.Config.action_particle ("02", 1);
				evsanor_namespace.Config.animation_bool("seezer",true);
				evsanor_namespace.Config.play_sound("cut",1);
				evsanor_namespace.Config.move_obj("seezer",-1.135f,-0.929f,2f);
				yield return new WaitForSeconds(2f);
				evsanor_namespace.Config.action_particle ("02", 0);
				evsanor_namespace.Config.animation_bool("seezer",false);
				evsanor_namespace.Config.play_sound("cut",0);
				evsanor_namespace.Config.z_rotate("seezer",-232.5f,2f);
				yield return new WaitForSeconds(2f);
				evsanor_namespace.Config.action_particle ("02", 0);
				evsanor_namespace.Config.animation_bool("seezer",false);
				evsanor_namespace.Config.action_particle ("02", 1);
				evsanor_namespace.Config.animation_bool("seezer",true);
				evsanor_namespace.Config.play_sound("cut",1);
				evsanor_namespace.Config.move_obj("seezer",-0.069f,0.23f,2f);
				yield return new WaitForSeconds(2f);
				evsanor_namespace.Config.action_particle ("02", 0);
				evsanor_namespace.Config.animation_bool("seezer",false);
				evsanor_namespace.Config.play_sound("cut",0);
				evsanor_namespace.Config.play_sound("voice",1);
				evsanor_namespace.Config.action_particle ("stars", 1);
				// line4_01 to line4_04 are sent to the same coordinates that stage four used for
				// 4_01 to 4_04.
				evsanor_namespace.Config.move_obj ("line4_01", -3.01f, 4.98f, 1f);
				evsanor_namespace.Config.move_obj ("line4_02", 11.64f, 2.64f, 1f);
				evsanor_namespace.Config.move_obj ("line4_03", -6.21f, -6.18f, 1f);
				evsanor_namespace.Config.move_obj ("line4_04", 4.77f, 8.31f, 1f);
				evsanor_namespace.Config.move_obj ("seezer", -6.64f, -5.51f, 1);
				evsanor_namespace.Config.move_obj_x ("line5", -6.64f, 1);
				yield return new WaitForSeconds (1f);
				evsanor_namespace.Config.move_obj_x ("bg", -9.5f, 2f);
				yield return new WaitForSeconds(2f);
				// line4_05 is the final piece; when OnTriggerEnter matches it, the cutting ends
				// instead of "next 1" being offered.
				evsanor_namespace.Config.move_obj_x ("line4_05", 11.9f, 2f);
				yield return new WaitForSeconds (2f);
				evsanor_namespace.Config.box_collider_bool("line4_05",true);
				evsanor_namespace.Config.animation_bool("hand (1)",true);
				evsanor_namespace.Config.sprite_renderer_bool ("hand (1)", true);
		}
	}

    /// <summary>
    /// Sets up the stage named by count, which seezer has already raised. It activates one part,
    /// places seezer, re-enables its button, disables "next 1", moves bg and "next 1" on x, and
    /// after 2 seconds starts "ring". For example, after stage one count is 2, so parts[2] is shown
    /// and seezer goes to (-0.52, 0.96). Count 1 or 6 matches no branch, and the coroutine ends at
    /// once.
    /// </summary>
    IEnumerator next_1() {
		
		if (count == 2) {
			parts [2].SetActive (true);

			// _set_position takes no duration argument, while z_rotate is given 0.5f.
			evsanor_namespace.Config._set_position ("seezer", -0.52f, 0.96f);
            evsanor_namespace.Config.z_rotate("seezer", -8.35f, 0.5f);
			evsanor_namespace.Config.btn_bool ("seezer", true);
			evsanor_namespace.Config.btn_bool ("next 1",false);
			// bg returns to x 0 after seezer moved it to -9.5, and "next 1" goes to x -10 after
			// OnTriggerEnter moved it to -2.62.
			evsanor_namespace.Config.move_obj_x("bg",0f,2f);
			evsanor_namespace.Config.move_obj_x ("next 1", -10f, 2f);
			yield return new WaitForSeconds(2f);
			evsanor_namespace.Config.animation_bool("ring",true);
		
		} else if (count == 3) {
			// The parts index does not follow count: count 3 uses parts[0], count 4 uses parts[1]
			// and count 5 uses parts[3].
			parts [0].SetActive (true);
			evsanor_namespace.Config._set_position ("seezer", 0.688f, 0.656f);
            evsanor_namespace.Config.z_rotate("seezer", -8.35f, 0.5f);
			evsanor_namespace.Config.btn_bool ("seezer", true);
			evsanor_namespace.Config.btn_bool ("next 1",false);
			evsanor_namespace.Config.move_obj_x("bg",0f,2f);
			evsanor_namespace.Config.move_obj_x ("next 1", -10f, 2f);
			yield return new WaitForSeconds(2f);
			evsanor_namespace.Config.animation_bool("ring",true);
		
		} else if (count == 4) {
			parts [1].SetActive (true);
			evsanor_namespace.Config._set_position ("seezer", -0.956f, 0.777f);
            evsanor_namespace.Config.z_rotate("seezer", -7.8f, 0.5f);
			evsanor_namespace.Config.btn_bool ("seezer", true);
			evsanor_namespace.Config.btn_bool ("next 1",false);
			evsanor_namespace.Config.move_obj_x("bg",0f,2f);
			evsanor_namespace.Config.move_obj_x ("next 1", -10f, 2f);
			yield return new WaitForSeconds(2f);
			evsanor_namespace.Config.animation_bool("ring",true);
		
		} else if (count == 5) {
			parts [3].SetActive (true);
			evsanor_namespace.Config._set_position ("seezer", -0.1f, 0.28f);
            evsanor_namespace.Config.z_rotate("seezer", 36.43f, 0.5f);
			evsanor_namespace.Config.btn_bool ("seezer", true);
			evsanor_namespace.Config.btn_bool ("next 1",false);
			evsanor_namespace.Config.move_obj_x("bg",0f,2f);
			evsanor_namespace.Config.move_obj_x ("next 1", -10f, 2f);
			yield return new WaitForSeconds(2f);
			evsanor_namespace.Config.animation_bool("ring",true);
		}

    }

    /// <summary>
    /// Unity runs this message as a coroutine because it returns IEnumerator. Only the instance on
    /// "shape1" reacts, and the entering collider's name picks one of five pieces; since the names
    /// differ, at most one branch matches per call. Each match plays "cc (1)" and "Hit_03", hides
    /// "hand (1)", calls _destroy_drag on the piece, and passes true for the finished sprite and
    /// false for the piece to sprite_renderer_bool.
    /// </summary>
    IEnumerator OnTriggerEnter(Collider col) {
		
		if (gameObject.transform.name == "shape1") {
			// Stage one's piece, whose collider seezer's count 1 branch enabled; its finished
			// sprite "1_06" is one of the five that next reparents.
			if (col.gameObject.name == "1_05") {
				Debug.Log("hi");
				evsanor_namespace.Config.play_sound ("cc (1)", 1);
				evsanor_namespace.Config.box_collider_bool("1_05",false);
				evsanor_namespace.Config.action_particle ("Hit_03", 1);
				evsanor_namespace.Config.animation_bool("hand (1)",false);
				evsanor_namespace.Config.sprite_renderer_bool ("hand (1)", false);
				evsanor_namespace.Config._destroy_drag ("1_05");
				evsanor_namespace.Config.sprite_renderer_bool ("1_06", true);
				evsanor_namespace.Config.sprite_renderer_bool ("1_05", false);
				// x -2.62 is where "next 1" stays until next_1 moves it to -10.
				evsanor_namespace.Config.move_obj_x ("next 1", -2.62f, 1);
				// AddComponent puts a new mouse_down_2 on each of the six triangles, replacing
				// what seezer destroyed at the start of the cut.
				for (int i = 0; i < 6; i++) {
					
					GameObject.Find ("triangle (" + i + ")").AddComponent<mouse_down_2> ();
				}
			}

			if (col.gameObject.name == "2_00") {
				evsanor_namespace.Config.play_sound ("cc (1)", 1);
				evsanor_namespace.Config.box_collider_bool("2_00",false);
				evsanor_namespace.Config.action_particle ("Hit_03", 1);
				evsanor_namespace.Config.animation_bool("hand (1)",false);
				evsanor_namespace.Config.sprite_renderer_bool ("hand (1)", false);
				evsanor_namespace.Config._destroy_drag ("2_00");
				evsanor_namespace.Config.sprite_renderer_bool ("2_05", true);
				evsanor_namespace.Config.sprite_renderer_bool ("2_00", false);
				// The 0.5-second and 1-second waits put 1.5 seconds between the match and the
				// "next 1" button being enabled and the triangles getting mouse_down_2 again.
				yield return new WaitForSeconds (0.5f);
				evsanor_namespace.Config.move_obj_x ("next 1", -2.62f, 1);
				yield return new WaitForSeconds (1f);
				evsanor_namespace.Config.btn_bool ("next 1", true);
				for (int i = 0; i < 6; i++) {
					
					GameObject.Find ("triangle (" + i + ")").AddComponent<mouse_down_2> ();
				}
			}
			// Stage three's piece, handled like stage two's, with finished sprite "line3_06".
			if (col.gameObject.name == "line3_05") {
				evsanor_namespace.Config.play_sound ("cc (1)", 1);
				evsanor_namespace.Config.action_particle ("Hit_03", 1);
				evsanor_namespace.Config.animation_bool("hand (1)",false);
				evsanor_namespace.Config.sprite_renderer_bool ("hand (1)", false);
				evsanor_namespace.Config._destroy_drag ("line3_05");
				evsanor_namespace.Config.sprite_renderer_bool ("line3_06", true);
				evsanor_namespace.Config.sprite_renderer_bool ("line3_05", false);
				yield return new WaitForSeconds (0.5f);
				evsanor_namespace.Config.move_obj_x ("next 1", -2.62f, 1);
				yield return new WaitForSeconds (1f);
				evsanor_namespace.Config.btn_bool ("next 1", true);
				for (int i = 0; i < 6; i++) {
					
					GameObject.Find ("triangle (" + i + ")").AddComponent<mouse_down_2> ();
				}
			}
			// Stage four's piece, with finished sprite "4_05".
			if (col.gameObject.name == "4_00") {
				evsanor_namespace.Config.play_sound ("cc (1)", 1);
				evsanor_namespace.Config.action_particle ("Hit_03", 1);
				evsanor_namespace.Config.animation_bool("hand (1)",false);
				evsanor_namespace.Config.sprite_renderer_bool ("hand (1)", false);
				evsanor_namespace.Config._destroy_drag ("4_00");
				evsanor_namespace.Config.sprite_renderer_bool ("4_05", true);
				evsanor_namespace.Config.sprite_renderer_bool ("4_00", false);
				yield return new WaitForSeconds (0.5f);
				evsanor_namespace.Config.move_obj_x ("next 1", -2.62f, 1);
				yield return new WaitForSeconds (1f);
				evsanor_namespace.Config.btn_bool ("next 1", true);
				for (int i = 0; i < 6; i++) {
					
					GameObject.Find ("triangle (" + i + ")").AddComponent<mouse_down_2> ();
				}
			}
			// Final piece: instead of "next 1", it plays "Gud" and "particles_3 (1)" and moves
			// "next" to x 13.32; no mouse_down_2 is added back.
			if (col.gameObject.name == "line4_05") {
				evsanor_namespace.Config.play_sound ("cc (1)", 1);
				evsanor_namespace.Config.action_particle ("Hit_03", 1);
				evsanor_namespace.Config.animation_bool("hand (1)",false);
				evsanor_namespace.Config.sprite_renderer_bool ("hand (1)", false);
				evsanor_namespace.Config._destroy_drag ("line4_05");
				evsanor_namespace.Config.sprite_renderer_bool ("line4_06", true);
				evsanor_namespace.Config.sprite_renderer_bool ("line4_05", false);
				yield return new WaitForSeconds (0.5f);
				evsanor_namespace.Config.action_particle ("Gud", 1);
				evsanor_namespace.Config.move_obj_x("next", 13.32f, 1f);
				evsanor_namespace.Config.play_sound ("particles_3 (1)", 1);
			}
		}
		
	}
	/// <summary>
	/// Ends the scene. It turns off the "next" button, reparents the finished sprites under
	/// "kite_2", sets GameManager.Instance.loading_flag, waits 1 second, then stores 8 in
	/// LoadingScene.SceneNumber and loads "LoadingScene".
	/// </summary>
	IEnumerator next() {
		evsanor_namespace.Config.btn_bool ("next",false);
		// These five names are exactly the finished sprites that OnTriggerEnter shows, one per
		// stage: 1_06, 2_05, line3_06, 4_05 and line4_06.
		evsanor_namespace.Config.change_parent ("1_06", "kite_2");
		evsanor_namespace.Config.change_parent ("line4_06","kite_2"); 
		evsanor_namespace.Config.change_parent ("4_05", "kite_2");
		evsanor_namespace.Config.change_parent ("line3_06", "kite_2");
		evsanor_namespace.Config.change_parent("2_05", "kite_2"); 
		GameManager.Instance.loading_flag = true;
		yield return new WaitForSeconds (1);
		// SceneNumber is assigned before Application.LoadLevel, so it already holds 8 when the
		// load starts.
		LoadingScene.SceneNumber = 8;
		Application.LoadLevel ("LoadingScene");
	}



}
