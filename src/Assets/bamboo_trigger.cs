/*
 * When a collider enters the trigger on an object named "sucker1", this coroutine checks the other
 * object's name against three bamboo pieces and runs a timed sequence of evsanor_namespace.Config
 * calls for the one that matches. Each sequence uses the piece's name and waits 2, 1 and 2 seconds
 * between steps. At the end it enables "side_handle" through btn_bool, calls animation_bool and
 * sprite_renderer_bool with true for "hand (1)", and writes the piece's number into the shared
 * GameManager.Instance.bamboo_no.
 */
using UnityEngine;
using System.Collections;

/// <summary>
/// Has no fields, so its behaviour depends only on the GameObject names of this object and of the
/// collider that enters.
/// </summary>
public class bamboo_trigger : MonoBehaviour
{

    /// <summary>
    /// Unity runs an OnTriggerEnter that returns IEnumerator as a coroutine, so the WaitForSeconds
    /// yields pause only this sequence, not the frame. Each new entry starts its own coroutine, so
    /// a second entry within the five seconds runs alongside the first.
    /// </summary>
    IEnumerator OnTriggerEnter(Collider col)
    {


        // Any other object carrying this script does nothing on entry.
        if (transform.name == "sucker1")
        {
            // For "bamboo", the position is set to (-6.31, -0.56) and move_obj_x is called with
            // -0.9 and 2. After 2 + 1 + 2 = 5 seconds of scaled time, the handle and hand calls
            // run and bamboo_no becomes 1.
            if (col.gameObject.name == "bamboo")
            {
                evsanor_namespace.Config.play_sound("crushing (1)", 1);
                evsanor_namespace.Config.play_sound("Clik_1 (1)", 1);
                evsanor_namespace.Config.action_particle("Hit_03", 1);
                evsanor_namespace.Config.animation_bool("hand", false);
                evsanor_namespace.Config.sprite_renderer_bool("hand", false);
                Debug.Log("bamboo 1");
                evsanor_namespace.Config._destroy_drag(
                    "bamboo");
                evsanor_namespace.Config._set_position(
                    "bamboo", -6.31f, -0.56f);
                evsanor_namespace.Config.move_obj_x(
                    "bamboo", -0.9f, 2f);
                // The 2-second wait matches the 2f last argument given to move_obj_x just above.
                yield return new WaitForSeconds(2f);
                evsanor_namespace.Config.sprite_renderer_bool("bamboo", false);
                evsanor_namespace.Config.play_sound("crushing (1)", 0);
                yield return new WaitForSeconds(1f);
                evsanor_namespace.Config.move_obj_x(
                    "bg", -0.86f, 2f);
                yield return new WaitForSeconds(2f);
                evsanor_namespace.Config.btn_bool(
                    "side_handle", true);
                evsanor_namespace.Config.animation_bool(
                    "hand (1)", true);
                evsanor_namespace.Config.sprite_renderer_bool(
                    "hand (1)", true);
                // Set last in this branch, after the hand calls, so it changes only when the whole
                // five-second sequence has finished.
                GameManager.Instance.bamboo_no = 1;
            }
            // Same sequence as the "bamboo" branch, with this piece's name. The three names
            // differ, so at most one branch runs per entry.
            if (col.gameObject.name == "bamboo (1)")
            {
                {
                    evsanor_namespace.Config.animation_bool("hand", false);
                    evsanor_namespace.Config.sprite_renderer_bool("hand", false);
                    evsanor_namespace.Config.play_sound("crushing (1)", 1);
                    evsanor_namespace.Config.play_sound("Clik_1 (1)", 1);
                    evsanor_namespace.Config.action_particle("Hit_03", 1);
                    Debug.Log("bamboo 2");
                    evsanor_namespace.Config._destroy_drag(
                        "bamboo (1)");
                    evsanor_namespace.Config._set_position(
                        "bamboo (1)", -6.31f, -0.56f);
                    evsanor_namespace.Config.move_obj_x(
                        "bamboo (1)", -0.9f, 2f);
                    yield return new WaitForSeconds(2f);
                    evsanor_namespace.Config.play_sound("crushing (1)", 0);
                    evsanor_namespace.Config.sprite_renderer_bool(
                        "bamboo (1)", false);
                    yield return new WaitForSeconds(1f);
                    evsanor_namespace.Config.move_obj_x(
                        "bg", -0.86f, 2f);
                    yield return new WaitForSeconds(2f);
                    evsanor_namespace.Config.btn_bool(
                        "side_handle", true);
                    // Here bamboo_no is set to 2 before the hand calls rather than after. Both
                    // happen in the same frame, with no yield between them.
                    GameManager.Instance.bamboo_no = 2;
                    evsanor_namespace.Config.animation_bool("hand (1)", true);
                    evsanor_namespace.Config.sprite_renderer_bool("hand (1)", true);
                }
            }
            if (col.gameObject.name == "bamboo (2)")
            {
                {
                    evsanor_namespace.Config.animation_bool("hand", false);
                    evsanor_namespace.Config.sprite_renderer_bool("hand", false);
                    evsanor_namespace.Config.play_sound("crushing (1)", 1);
                    evsanor_namespace.Config.play_sound("Clik_1 (1)", 1);
                    evsanor_namespace.Config.action_particle("Hit_03", 1);
                    Debug.Log("bamboo 3");
                    evsanor_namespace.Config._destroy_drag("bamboo (2)");
                    evsanor_namespace.Config._set_position("bamboo (2)", -6.31f, -0.56f);
                    evsanor_namespace.Config.move_obj_x("bamboo (2)", -0.9f, 2f);
                    yield return new WaitForSeconds(2f);
                    evsanor_namespace.Config.play_sound("crushing (1)", 0);
                    evsanor_namespace.Config.sprite_renderer_bool("bamboo (2)", false);
                    yield return new WaitForSeconds(1f);
                    evsanor_namespace.Config.move_obj_x("bg", -0.86f, 2f);
                    yield return new WaitForSeconds(2f);
                    evsanor_namespace.Config.btn_bool("side_handle", true);
                    // Set to 3 for the third piece, again only after every wait in this branch has
                    // elapsed.
                    GameManager.Instance.bamboo_no = 3;
                    evsanor_namespace.Config.animation_bool("hand (1)", true);
                    evsanor_namespace.Config.sprite_renderer_bool("hand (1)", true);
                }
            }
        }
    }

}
