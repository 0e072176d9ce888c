/*
 * Drives the same chained assembly sequence from trigger contacts. The owner's name (kite1, gg or
 * hh) picks which branch group runs, and the colliding object's name or tag picks the step. Unity
 * runs OnTriggerEnter as a coroutine because it returns IEnumerator, so WaitForSeconds delays one
 * step without blocking other contacts. Each step passes true to Config.box_collider_bool for the
 * name the next branch tests, fixing the order: Glue, down-stick, upper-stick, hole-pin, kite-hole
 * (2), thread, tap, tap (1).
 */
using UnityEngine;
using System.Collections;
using evsanor_namespace;

public class combine_trigger_2 : MonoBehaviour
{


    /// <summary>
    /// Branches are separate ifs keyed on exact object names, so a renamed scene object falls
    /// through every test and nothing happens.
    /// </summary>
    IEnumerator OnTriggerEnter(Collider col)
    {
        if (transform.name == "kite1")
        {
            // Total delay from contact to the glue being moved is 1 + 4 + 0.1 = 5.1 seconds.
            if (col.gameObject.name == "Glue")
            {
                Config.action_particle("Hit_03", 1);
                Config.play_sound("Clik_1 (1)", 1);
                Config.sprite_renderer_bool("hand (2)", false);
                Config._destroy_drag("Glue");
                Config.animation_bool("Glue", true);
                Config.box_collider_bool("Glue", false);
                yield return new WaitForSeconds(1f);

                // gg receives true here, during the glue wait; its branch below then shows
                // glue_dot sprites as they are touched.
                Config.box_collider_bool("gg", true);
                Config.play_sound("digging", 1);
                yield return new WaitForSeconds(4f);
                Config.animation_bool("Glue", false);
                Config.play_sound("digging", 1);
                yield return new WaitForSeconds(0.1f);
                Config.move_obj_x("Glue", 5f, 1f);
                // down-stick is handed true only once the glue sequence has finished its waits.
                Config.box_collider_bool("down-stick", true);
                Config.animation_bool("hand (3)", true);
                Config.sprite_renderer_bool("hand (3)", true);

            }
            if (col.gameObject.name == "down-stick")
            {
                Config.action_particle("Hit_03", 1);
                Config.play_sound("Clik_1 (1)", 1);
                // Sets false for its own name before setting true for upper-stick, so this step
                // hands over to the next one.
                Config.box_collider_bool("down-stick", false);
                Config.sprite_renderer_bool("down-stick", false);
                Config.sprite_renderer_bool("down-stickk", true);
                Config.box_collider_bool("upper-stick", true);
                Config._change_layer("hand (3)", -1);
                Config.sprite_renderer_bool("hand (4)", true);
                Config.animation_bool("hand (4)", true);

            }
            if (col.gameObject.name == "upper-stick")
            {
                Config.action_particle("Hit_03", 1);
                Config.play_sound("Clik_1 (1)", 1);
                Config.sprite_renderer_bool("hand", false);
                Config.animation_bool("hand", false);
                Config.box_collider_bool("upper-stick", false);
                Config.sprite_renderer_bool("upper-stick", false);
                Config.sprite_renderer_bool("upper-stickk", true);

                // Waits half a second before passing true for hole-pin and showing hand (5).
                yield return new WaitForSeconds(0.5f);
                Config._change_layer("hand (4)", -1);
                Config.animation_bool("hand (5)", true);
                Config.sprite_renderer_bool("hand (5)", true);
                Config.box_collider_bool("hole-pin", true);

            }
            if (col.gameObject.name == "hole-pin")
            {
                Config.action_particle("Hit_03", 1);
                Config.play_sound("Clik_1 (1)", 1);
                // Uses the contacting object's own Animator, so hole-pin needs that component.
                col.gameObject.GetComponent<Animator>().enabled = true;
               
                Config._destroy_drag("hole-pin");
            }
            if (col.gameObject.name == "thread")
            {
                Config.action_particle("Hit_03", 1);
                Config.play_sound("Clik_1 (1)", 1);
                col.gameObject.GetComponent<SpriteRenderer>().enabled = false;
                Config.sprite_renderer_bool("thread (1)", true);
                Config.sprite_renderer_bool("hand (2)", false);
                Config._destroy_drag("thread");
                Config.box_collider_bool("thread", false);
                // The half-second wait comes after thread's sprite is hidden and before true is
                // passed for tap.
                yield return new WaitForSeconds(0.5f);
                Config.box_collider_bool("tap", true);
               
                Config.animation_bool("tap",true);

            }
            if (col.gameObject.name == "tap")
            {

                Config.action_particle("Hit_03", 1);
                Config.play_sound("Clik_1 (1)", 1);
                Config._destroy_drag("tap");
                Config.animation_bool("tap", false);
                Config.box_collider_bool("tap", false);
                // Puts tap at the fixed point (-5.05, 1.81) and passes -45 and 0.5 to z_rotate;
                // the following wait is also 0.5 seconds.
                Config._set_position("tap",-5.05f,1.81f);
                Config.z_rotate("tap",-45f,0.5f);
               yield return new WaitForSeconds(0.5f);
                Config.animation_bool("tap (1)", true);
                Config.box_collider_bool("tap (1)", true);

            }
            if (col.gameObject.name == "tap (1)")
            {

                Config.action_particle("Hit_03", 1);
                Config.play_sound("Clik_1 (1)", 1);
                Config.animation_bool("tap (1)", false);
                Config._destroy_drag("tap (1)");
                Config.box_collider_bool("tap (1)", false);
                // Passes 57.83 to z_rotate, then moves tap (1) to (-1.38, 1.97).
                Config.z_rotate("tap (1)",57.83f,0.5f);
                Config._set_position("tap (1)",-1.38f,1.97f);
               
                // The dryer moves 1 second after contact, and hand (7) shows at 2 seconds.
                yield return new WaitForSeconds(1f);
                Config.move_obj_y("dryer",1.1f,1f);
                yield return new WaitForSeconds(1f);
                Config.animation_bool("hand (7)",true);
                Config.sprite_renderer_bool("hand (7)",true);

            }
        }
        // Selects by the glue_dot tag, so every dot shares one branch.
        if (transform.name == "gg" && col.gameObject.tag == "glue_dot")
        {
			col.gameObject.GetComponent<SpriteRenderer>().enabled = true;
        }
// Each kite-hole that hh enters has its BoxCollider turned off and its sprite shown, so it reacts
// only on the first contact.
if (transform.name == "hh")
{
         
            if (col.gameObject.name == "kite-hole")
            {
                col.gameObject.GetComponent<BoxCollider>().enabled = false;
                col.gameObject.GetComponent<SpriteRenderer>().enabled = true;
            }
            if (col.gameObject.name == "kite-hole (1)")
            {
                col.gameObject.GetComponent<BoxCollider>().enabled = false;
                col.gameObject.GetComponent<SpriteRenderer>().enabled = true;
            }
            // Besides revealing the hole, this waits 0.5 seconds and then passes 3.11 and 1 to
            // move_obj_x for hole-pin. It also passes true for thread, which starts the thread
            // step in the kite1 group.
            if (col.gameObject.name == "kite-hole (2)")
            {
                Config.sprite_renderer_bool("hand (2)", false);
                col.gameObject.GetComponent<BoxCollider>().enabled = false;
                col.gameObject.GetComponent<SpriteRenderer>().enabled = true;
                Config.animation_bool("hole-pin", false);
                yield return new WaitForSeconds(0.5f);
                Config.action_particle("Hit_03", 1);
                Config.play_sound("Clik_1 (1)", 1);
                Config.move_obj_x("hole-pin", 3.11f, 1f);
                Config.box_collider_bool("thread", true);
                Config.animation_bool("hand (6)", true);
                Config.sprite_renderer_bool("hand (6)", true);
            }
            if (col.gameObject.name == "kite-hole (3)")
            {
                col.gameObject.GetComponent<BoxCollider>().enabled = false;
                col.gameObject.GetComponent<SpriteRenderer>().enabled = true;
            }
           

}


    }
   



}
