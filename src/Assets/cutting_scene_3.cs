/*
 * Runs a staged cutting sequence in Unity, where the static counter count selects which of five
 * cutting stages the seezer coroutine animates. At the end of each stage a piece slides in, gets
 * its collider enabled and shows a hand hint. When that piece touches the object named shape1,
 * OnTriggerEnter swaps its sprite, gives mouse_down_3 back to the six triangle objects that seezer
 * removed it from, and brings in "next 1". next_1 then resets the scene for the stage the counter
 * now names; at count 6 it lowers a cutting machine that on_m runs. next then reparents the
 * finished pieces under kite_3 and loads LoadingScene. Every scene effect is a Config call keyed
 * by GameObject name, so renaming a scene object means updating the matching string here.
 */
using System.Collections;
using UnityEngine;

public class cutting_scene_3 : MonoBehaviour
{
    /// <summary>
    /// Stage counter shared by every instance because it is static. seezer raises it before its
    /// first wait, so during and after a stage it already holds the next stage's number. Valid
    /// stages are 1 to 5 for seezer and 2 to 6 for next_1; any other value makes both coroutines do
    /// nothing.
    /// </summary>
    public static int count = 1;
    /// <summary>
    /// Objects switched on by next_1, one per stage, in the order 2, 0, 1, 3, 4 (count 2 turns on
    /// parts[2], count 6 turns on parts[4]). At least five entries are needed, or next_1 throws an
    /// IndexOutOfRangeException.
    /// </summary>
    public GameObject[] parts;
    public Color32[] color_code;

    // Use this for initialization
    private void Start()
    {
        // A static field keeps its value across scene loads, so without this reset a reloaded
        // scene would resume at whatever stage the last run reached.
        count = 1;
        DorbeVan.ShowAddBanner(DorbeVan.TeldetixAdPostion.BottomMiddle);
    }

    private void Update()
    {
        // Logs the shared stage counter every frame.
        Debug.Log(count);
    }

    /// <summary>
    /// Plays one cutting stage chosen by count, then raises count by one. Each stage alternates
    /// strokes (particle "02", sound "cut" and the seezer animation switched to 1/true, plus a
    /// move) with pauses (the same three switched to 0/false, plus a z rotation), each step
    /// followed by a wait. It then scatters the cut pieces, slides bg out, and slides in the piece
    /// to be placed. Stages run only when count is 1 to 5; the else-if chain leaves any other value
    /// untouched.
    /// </summary>
    private IEnumerator seezer()
    {
        // Turns off the seezer button and the ring animation before any branch is chosen, so this
        // happens even when count is out of range.
        evsanor_namespace.Config.btn_bool("seezer", false);
        evsanor_namespace.Config.animation_bool("ring", false);
        // Stage 1 has its own three-stroke path with rotations to 80 and 187.9; the later stages
        // use different paths.
        if (count == 1)
        {
            // Raised before the first yield, so next_1 and OnTriggerEnter see the next stage's
            // number for the whole animation: after this line a stage-1 cut leaves count at 2.
            count++;
            // Removes mouse_down_3 from triangle (0) to triangle (5) for the rest of the stage;
            // OnTriggerEnter adds it back once the placed piece lands. GameObject.Find returns
            // null for a missing or inactive object, which would throw here, so all six must exist
            // and be active.
            for (int i = 0; i < 6; i++)
            {
                Destroy(GameObject.Find("triangle (" + i + ")").GetComponent<mouse_down_3>());
            }
            // Hides the hand hint that shows before the cut starts.
            evsanor_namespace.Config.animation_bool("hand", false);
            evsanor_namespace.Config.sprite_renderer_bool("hand", false);
            // Start of the first stroke: the seezer moves for 2 seconds with its animation, the
            // cut sound and particle "02" all on.
            evsanor_namespace.Config.animation_bool("seezer", true);
            evsanor_namespace.Config.play_sound("cut", 1);
            evsanor_namespace.Config.action_particle("02", 1);
            evsanor_namespace.Config.move_obj("seezer", -0.692f, -1.254f, 2);
            // Every wait in this method equals the last argument of the moves or rotations just
            // before it, so each step starts only after the previous motion's time has elapsed.
            yield return new WaitForSeconds(2);
            evsanor_namespace.Config.action_particle("02", 0);
            evsanor_namespace.Config.animation_bool("seezer", false);
            evsanor_namespace.Config.play_sound("cut", 0);
            // Between strokes the seezer stands still and only turns, with the sound and particle
            // off, so it faces along the next stroke.
            evsanor_namespace.Config.z_rotate("seezer", 80f, 2);
            yield return new WaitForSeconds(2);
            evsanor_namespace.Config.action_particle("02", 1);
            evsanor_namespace.Config.play_sound("cut", 1);
            evsanor_namespace.Config.animation_bool("seezer", true);
            evsanor_namespace.Config.move_obj("seezer", 0.423f, -1.273f, 2);
            yield return new WaitForSeconds(2);
            evsanor_namespace.Config.action_particle("02", 0);
            evsanor_namespace.Config.play_sound("cut", 0);
            evsanor_namespace.Config.animation_bool("seezer", false);
            evsanor_namespace.Config.z_rotate("seezer", 187.9f, 2);
            yield return new WaitForSeconds(2);
            evsanor_namespace.Config.action_particle("02", 1);
            evsanor_namespace.Config.play_sound("cut", 1);
            evsanor_namespace.Config.animation_bool("seezer", true);
            evsanor_namespace.Config.move_obj("seezer", -0.104f, 0.279f, 2);
            yield return new WaitForSeconds(2);
            evsanor_namespace.Config.action_particle("02", 0);
            evsanor_namespace.Config.animation_bool("seezer", false);
            evsanor_namespace.Config.play_sound("cut", 0);
            // Last stroke done: the voice sound and stars particle start together with the scatter
            // below.
            evsanor_namespace.Config.play_sound("voice", 1);
            evsanor_namespace.Config.action_particle("stars", 1);
            // Sends the four cut pieces, the seezer and the line object to positions far from the
            // centre over 1 second; the following wait of 1 matches.
            evsanor_namespace.Config.move_obj("1_01", -3.01f, 4.98f, 1);
            evsanor_namespace.Config.move_obj("1_02", 4.37f, 4.98f, 1);
            evsanor_namespace.Config.move_obj("1_03", -3.79f, -5.04f, 1);
            evsanor_namespace.Config.move_obj("1_04", 6.64f, -5.51f, 1);
            evsanor_namespace.Config.move_obj("seezer", -6.64f, -5.51f, 1);
            evsanor_namespace.Config.move_obj("line1", -6.64f, -5.51f, 1);
            yield return new WaitForSeconds(1);

            // Slides bg to x = -9.5; next_1 later slides it back to 0 for the next stage.
            evsanor_namespace.Config.move_obj_x("bg", -9.5f, 2);
            yield return new WaitForSeconds(2);

            // Brings in the piece that is to be placed, then enables its collider only after the
            // 2-second slide, so it cannot trigger OnTriggerEnter while still moving.
            evsanor_namespace.Config.move_obj_x("1_05", 6.14f, 2);
            yield return new WaitForSeconds(2);
            evsanor_namespace.Config.box_collider_bool("1_05", true);
            // Shows the second hand hint; OnTriggerEnter hides it again once the piece is placed
            // on shape1.
            evsanor_namespace.Config.animation_bool("hand (1)", true);
            evsanor_namespace.Config.sprite_renderer_bool("hand (1)", true);
        }
        else if (count == 2)
        {
            // Stage 2, reached after next_1 ran with count 2. Its seezer path has five strokes and
            // is the same as stage 3's.
            count++;
            for (int i = 0; i < 6; i++)
            {
                Destroy(GameObject.Find("triangle (" + i + ")").GetComponent<mouse_down_3>());
            }

            evsanor_namespace.Config.animation_bool("hand", false);
            evsanor_namespace.Config.sprite_renderer_bool("hand", false);
            evsanor_namespace.Config.action_particle("02", 1);
            evsanor_namespace.Config.play_sound("cut", 1);
            evsanor_namespace.Config.animation_bool("seezer", true);
            evsanor_namespace.Config.move_obj("seezer", 0.902f, -1.102f, 2);
            yield return new WaitForSeconds(2);
            evsanor_namespace.Config.action_particle("02", 0);
            evsanor_namespace.Config.play_sound("cut", 0);
            evsanor_namespace.Config.animation_bool("seezer", false);
            evsanor_namespace.Config.z_rotate("seezer", -102.9f, 2);
            yield return new WaitForSeconds(2);
            evsanor_namespace.Config.action_particle("02", 1);
            evsanor_namespace.Config.play_sound("cut", 1);
            evsanor_namespace.Config.animation_bool("seezer", true);
            evsanor_namespace.Config.move_obj("seezer", 0.089f, -0.944f, 2);
            yield return new WaitForSeconds(2);
            evsanor_namespace.Config.action_particle("02", 0);
            evsanor_namespace.Config.play_sound("cut", 0);
            evsanor_namespace.Config.animation_bool("seezer", false);
            evsanor_namespace.Config.z_rotate("seezer", -119.06f, 2);
            yield return new WaitForSeconds(2);
            evsanor_namespace.Config.action_particle("02", 1);
            evsanor_namespace.Config.play_sound("cut", 1);
            evsanor_namespace.Config.animation_bool("seezer", true);
            evsanor_namespace.Config.move_obj("seezer", -0.848f, -0.273f, 2);
            // In these strokes the seezer moves and turns at the same time, both over 2 seconds.
            evsanor_namespace.Config.z_rotate("seezer", -135.286f, 2);
            yield return new WaitForSeconds(2);
            evsanor_namespace.Config.action_particle("02", 0);
            evsanor_namespace.Config.play_sound("cut", 0);
            evsanor_namespace.Config.animation_bool("seezer", false);
            evsanor_namespace.Config.z_rotate("seezer", -233.92f, 2);
            yield return new WaitForSeconds(2);
            evsanor_namespace.Config.action_particle("02", 1);
            evsanor_namespace.Config.play_sound("cut", 1);
            evsanor_namespace.Config.animation_bool("seezer", true);
            evsanor_namespace.Config.move_obj("seezer", -0.223f, 0.27f, 2);
            evsanor_namespace.Config.z_rotate("seezer", -242.561f, 2);
            yield return new WaitForSeconds(2);
            evsanor_namespace.Config.action_particle("02", 0);
            evsanor_namespace.Config.play_sound("cut", 0);
            evsanor_namespace.Config.animation_bool("seezer", false);
            evsanor_namespace.Config.z_rotate("seezer", -267.419f, 2);
            yield return new WaitForSeconds(2);
            evsanor_namespace.Config.action_particle("02", 1);
            evsanor_namespace.Config.play_sound("cut", 1);
            evsanor_namespace.Config.animation_bool("seezer", true);
            evsanor_namespace.Config.move_obj("seezer", 0.725f, 0.428f, 2);
            yield return new WaitForSeconds(2);
            evsanor_namespace.Config.play_sound("cut", 0);
            evsanor_namespace.Config.animation_bool("seezer", false);
            evsanor_namespace.Config.action_particle("02", 0);
            evsanor_namespace.Config.play_sound("voice", 1);
            evsanor_namespace.Config.action_particle("stars", 1);
            // Scatters stage 2's pieces. line2 moves only on x here, while stage 1 moved line1 on
            // both axes.
            evsanor_namespace.Config.move_obj("2_02", 4.37f, 4.98f, 1);
            evsanor_namespace.Config.move_obj("2_01", -3.01f, 4.98f, 1);
            evsanor_namespace.Config.move_obj("2_04", 6.64f, -5.04f, 1);
            evsanor_namespace.Config.move_obj("2_03", -3.79f, -5.51f, 1);
            evsanor_namespace.Config.move_obj("seezer", -6.64f, -5.51f, 1);
            evsanor_namespace.Config.move_obj_x("line2", -6.64f, 1);
            yield return new WaitForSeconds(1);

            evsanor_namespace.Config.move_obj_x("bg", -9.5f, 2);
            yield return new WaitForSeconds(2);

            // The piece for stage 2 is 2_00; the 2_00 branch of OnTriggerEnter handles it.
            evsanor_namespace.Config.move_obj_x("2_00", 6.14f, 2);
            yield return new WaitForSeconds(2);
            evsanor_namespace.Config.box_collider_bool("2_00", true);
            evsanor_namespace.Config.animation_bool("hand (1)", true);
            evsanor_namespace.Config.sprite_renderer_bool("hand (1)", true);
        }
        else if (count == 3)
        {
            // Stage 3 repeats stage 2's seezer path exactly; only the scattered pieces and the
            // placed piece (line3_05) differ.
            count++;
            for (int i = 0; i < 6; i++)
            {
                Destroy(GameObject.Find("triangle (" + i + ")").GetComponent<mouse_down_3>());
            }
            evsanor_namespace.Config.animation_bool("hand", false);
            evsanor_namespace.Config.sprite_renderer_bool("hand", false);
            evsanor_namespace.Config.action_particle("02", 1);
            evsanor_namespace.Config.play_sound("cut", 1);
            evsanor_namespace.Config.animation_bool("seezer", true);
            evsanor_namespace.Config.move_obj("seezer", 0.902f, -1.102f, 2);
            yield return new WaitForSeconds(2);
            evsanor_namespace.Config.action_particle("02", 0);
            evsanor_namespace.Config.play_sound("cut", 0);
            evsanor_namespace.Config.animation_bool("seezer", false);
            evsanor_namespace.Config.z_rotate("seezer", -102.9f, 2);
            yield return new WaitForSeconds(2);
            evsanor_namespace.Config.action_particle("02", 1);
            evsanor_namespace.Config.play_sound("cut", 1);
            evsanor_namespace.Config.animation_bool("seezer", true);
            evsanor_namespace.Config.move_obj("seezer", 0.089f, -0.944f, 2);
            yield return new WaitForSeconds(2);
            evsanor_namespace.Config.action_particle("02", 0);
            evsanor_namespace.Config.play_sound("cut", 0);
            evsanor_namespace.Config.animation_bool("seezer", false);
            evsanor_namespace.Config.z_rotate("seezer", -119.06f, 2);
            yield return new WaitForSeconds(2);
            evsanor_namespace.Config.action_particle("02", 1);
            evsanor_namespace.Config.play_sound("cut", 1);
            evsanor_namespace.Config.animation_bool("seezer", true);
            evsanor_namespace.Config.move_obj("seezer", -0.848f, -0.273f, 2);
            evsanor_namespace.Config.z_rotate("seezer", -135.286f, 2);
            yield return new WaitForSeconds(2);
            evsanor_namespace.Config.action_particle("02", 0);
            evsanor_namespace.Config.play_sound("cut", 0);
            evsanor_namespace.Config.animation_bool("seezer", false);
            evsanor_namespace.Config.z_rotate("seezer", -233.92f, 2);
            yield return new WaitForSeconds(2);
            evsanor_namespace.Config.action_particle("02", 1);
            evsanor_namespace.Config.play_sound("cut", 1);
            evsanor_namespace.Config.animation_bool("seezer", true);
            evsanor_namespace.Config.move_obj("seezer", -0.223f, 0.27f, 2);
            evsanor_namespace.Config.z_rotate("seezer", -242.561f, 2);
            yield return new WaitForSeconds(2);
            evsanor_namespace.Config.action_particle("02", 0);
            evsanor_namespace.Config.play_sound("cut", 0);
            evsanor_namespace.Config.animation_bool("seezer", false);
            evsanor_namespace.Config.z_rotate("seezer", -267.419f, 2);
            yield return new WaitForSeconds(2);
            evsanor_namespace.Config.action_particle("02", 1);
            evsanor_namespace.Config.play_sound("cut", 1);
            evsanor_namespace.Config.animation_bool("seezer", true);
            evsanor_namespace.Config.move_obj("seezer", 0.725f, 0.428f, 2);
            yield return new WaitForSeconds(2);
            evsanor_namespace.Config.play_sound("cut", 0);
            evsanor_namespace.Config.animation_bool("seezer", false);
            evsanor_namespace.Config.action_particle("02", 0);
            evsanor_namespace.Config.play_sound("voice", 1);
            evsanor_namespace.Config.action_particle("stars", 1);
            evsanor_namespace.Config.move_obj("line3_00", 4.37f, 4.98f, 1);
            evsanor_namespace.Config.move_obj("line3_01", -3.01f, 4.98f, 1);
            // line3_02 to line3_04 go farther out than earlier stages' pieces, to x = 11.64 and y
            // down to -10.31.
            evsanor_namespace.Config.move_obj("line3_02", 11.64f, -0.64f, 1);
            evsanor_namespace.Config.move_obj("line3_03", 0.38f, -9.88f, 1);
            evsanor_namespace.Config.move_obj("line3_04", 9.73f, -10.31f, 1);
            evsanor_namespace.Config.move_obj("seezer", -6.64f, -5.51f, 1);
            evsanor_namespace.Config.move_obj_x("line3", -6.64f, 1);
            yield return new WaitForSeconds(1);

            evsanor_namespace.Config.move_obj_x("bg", -9.5f, 2);
            yield return new WaitForSeconds(2);

            // line3_05 stops at x = 12.3 instead of the 6.14 used in stages 1 and 2.
            evsanor_namespace.Config.move_obj_x("line3_05", 12.3f, 2);
            yield return new WaitForSeconds(2);
            evsanor_namespace.Config.box_collider_bool("line3_05", true);
            evsanor_namespace.Config.animation_bool("hand (1)", true);
            evsanor_namespace.Config.sprite_renderer_bool("hand (1)", true);
        }
        else if (count == 4)
        {
            // Stage 4 uses a shorter path of four strokes; stage 5 repeats it exactly.
            count++;
            for (int i = 0; i < 6; i++)
            {
                Destroy(GameObject.Find("triangle (" + i + ")").GetComponent<mouse_down_3>());
            }
            // Here the particle starts before the hand is hidden. All three calls run in the same
            // frame, so the order makes no visible difference.
            evsanor_namespace.Config.action_particle("02", 1);
            evsanor_namespace.Config.animation_bool("hand", false);
            evsanor_namespace.Config.sprite_renderer_bool("hand", false);
            evsanor_namespace.Config.play_sound("cut", 1);
            evsanor_namespace.Config.animation_bool("seezer", true);
            evsanor_namespace.Config.move_obj("seezer", 0.96f, -1.087f, 2);
            yield return new WaitForSeconds(2);
            evsanor_namespace.Config.action_particle("02", 0);
            evsanor_namespace.Config.play_sound("cut", 0);
            evsanor_namespace.Config.animation_bool("seezer", false);
            evsanor_namespace.Config.z_rotate("seezer", -105.38f, 2);
            yield return new WaitForSeconds(2);
            evsanor_namespace.Config.action_particle("02", 1);
            evsanor_namespace.Config.play_sound("cut", 1);
            evsanor_namespace.Config.animation_bool("seezer", true);
            evsanor_namespace.Config.move_obj("seezer", -0.513f, -0.794f, 2);
            evsanor_namespace.Config.z_rotate("seezer", -132.438f, 2);
            yield return new WaitForSeconds(2);
            // No wait separates the end of this stroke from the start of the next one, so the off
            // and on calls for the sound, particle and animation all happen in the same frame.
            evsanor_namespace.Config.action_particle("02", 0);
            evsanor_namespace.Config.play_sound("cut", 0);
            evsanor_namespace.Config.animation_bool("seezer", false);
            evsanor_namespace.Config.action_particle("02", 1);
            evsanor_namespace.Config.play_sound("cut", 1);
            evsanor_namespace.Config.animation_bool("seezer", true);
            evsanor_namespace.Config.move_obj("seezer", -1.465f, 0.51f, 2);
            evsanor_namespace.Config.z_rotate("seezer", -182.73f, 2);
            yield return new WaitForSeconds(2);
            evsanor_namespace.Config.action_particle("02", 0);
            evsanor_namespace.Config.play_sound("cut", 0);
            evsanor_namespace.Config.animation_bool("seezer", false);
            evsanor_namespace.Config.z_rotate("seezer", -292.58f, 2);
            yield return new WaitForSeconds(2);
            evsanor_namespace.Config.action_particle("02", 1);
            evsanor_namespace.Config.play_sound("cut", 1);
            evsanor_namespace.Config.animation_bool("seezer", true);
            evsanor_namespace.Config.move_obj("seezer", 0.861f, 0.321f, 2);
            yield return new WaitForSeconds(2);
            evsanor_namespace.Config.play_sound("cut", 0);
            evsanor_namespace.Config.animation_bool("seezer", false);
            evsanor_namespace.Config.action_particle("02", 0);
            evsanor_namespace.Config.play_sound("voice", 1);
            evsanor_namespace.Config.action_particle("stars", 1);
            evsanor_namespace.Config.move_obj("4_01", -3.01f, 4.98f, 1);
            evsanor_namespace.Config.move_obj("4_02", 11.64f, 2.64f, 1);
            evsanor_namespace.Config.move_obj("4_03", -6.21f, -6.18f, 1);
            evsanor_namespace.Config.move_obj("4_04", 4.77f, 8.31f, 1);
            evsanor_namespace.Config.move_obj("seezer", -6.64f, -5.51f, 1);
            // line4 leaves on x only, like line2 and line3.
            evsanor_namespace.Config.move_obj_x("line4", -6.64f, 1);
            yield return new WaitForSeconds(1);

            evsanor_namespace.Config.move_obj_x("bg", -9.5f, 2);
            yield return new WaitForSeconds(2);

            // Stage 4's piece 4_00 stops at x = 8.29 and is matched by the 4_00 branch of
            // OnTriggerEnter.
            evsanor_namespace.Config.move_obj_x("4_00", 8.29f, 2);
            yield return new WaitForSeconds(2);
            evsanor_namespace.Config.box_collider_bool("4_00", true);
            evsanor_namespace.Config.animation_bool("hand (1)", true);
            evsanor_namespace.Config.sprite_renderer_bool("hand (1)", true);
        }
        else if (count == 5)
        {
            // Stage 5: same seezer path as stage 4, with the line4_* pieces and line5.
            count++;
            for (int i = 0; i < 6; i++)
            {
                Destroy(GameObject.Find("triangle (" + i + ")").GetComponent<mouse_down_3>());
            }
            evsanor_namespace.Config.action_particle("02", 1);
            evsanor_namespace.Config.animation_bool("hand", false);
            evsanor_namespace.Config.sprite_renderer_bool("hand", false);
            evsanor_namespace.Config.play_sound("cut", 1);
            evsanor_namespace.Config.animation_bool("seezer", true);
            evsanor_namespace.Config.move_obj("seezer", 0.96f, -1.087f, 2);
            yield return new WaitForSeconds(2);
            evsanor_namespace.Config.action_particle("02", 0);
            evsanor_namespace.Config.play_sound("cut", 0);
            evsanor_namespace.Config.animation_bool("seezer", false);
            evsanor_namespace.Config.z_rotate("seezer", -105.38f, 2);
            yield return new WaitForSeconds(2);
            evsanor_namespace.Config.action_particle("02", 1);
            evsanor_namespace.Config.play_sound("cut", 1);
            evsanor_namespace.Config.animation_bool("seezer", true);
            evsanor_namespace.Config.move_obj("seezer", -0.513f, -0.794f, 2);
            evsanor_namespace.Config.z_rotate("seezer", -132.438f, 2);
            yield return new WaitForSeconds(2);
            evsanor_namespace.Config.action_particle("02", 0);
            evsanor_namespace.Config.play_sound("cut", 0);
            evsanor_namespace.Config.animation_bool("seezer", false);
            evsanor_namespace.Config.action_particle("02", 1);
            evsanor_namespace.Config.play_sound("cut", 1);
            evsanor_namespace.Config.animation_bool("seezer", true);
            evsanor_namespace.Config.move_obj("seezer", -1.465f, 0.51f, 2);
            evsanor_namespace.Config.z_rotate("seezer", -182.73f, 2);
            yield return new WaitForSeconds(2);
            evsanor_namespace.Config.action_particle("02", 0);
            evsanor_namespace.Config.play_sound("cut", 0);
            evsanor_namespace.Config.animation_bool("seezer", false);
            evsanor_namespace.Config.z_rotate("seezer", -292.58f, 2);
            yield return new WaitForSeconds(2);
            evsanor_namespace.Config.action_particle("02", 1);
            evsanor_namespace.Config.play_sound("cut", 1);
            evsanor_namespace.Config.animation_bool("seezer", true);
            evsanor_namespace.Config.move_obj("seezer", 0.861f, 0.321f, 2);
            yield return new WaitForSeconds(2);
            evsanor_namespace.Config.play_sound("cut", 0);
            evsanor_namespace.Config.animation_bool("seezer", false);
            evsanor_namespace.Config.action_particle("02", 0);
            evsanor_namespace.Config.play_sound("voice", 1);
            evsanor_namespace.Config.action_particle("stars", 1);
            evsanor_namespace.Config.move_obj("line4_01", -3.01f, 4.98f, 1);
            evsanor_namespace.Config.move_obj("line4_02", 11.64f, 2.64f, 1);
            evsanor_namespace.Config.move_obj("line4_03", -6.21f, -6.18f, 1);
            evsanor_namespace.Config.move_obj("line4_04", 4.77f, 8.31f, 1);
            evsanor_namespace.Config.move_obj("seezer", -6.64f, -5.51f, 1);
            // After this stage count is 6, which next_1 treats as the machine stage instead of
            // another cut.
            evsanor_namespace.Config.move_obj_x("line5", -6.64f, 1);
            yield return new WaitForSeconds(1);

            evsanor_namespace.Config.move_obj_x("bg", -9.5f, 2);
            yield return new WaitForSeconds(2);

            // line4_05 is matched by its own branch in OnTriggerEnter.
            evsanor_namespace.Config.move_obj_x("line4_05", 11.9f, 2);
            yield return new WaitForSeconds(2);
            evsanor_namespace.Config.box_collider_bool("line4_05", true);
            evsanor_namespace.Config.animation_bool("hand (1)", true);
            evsanor_namespace.Config.sprite_renderer_bool("hand (1)", true);
        }
    }

    /// <summary>
    /// Prepares the scene for the stage count now names. It turns on that stage's parts entry, puts
    /// the seezer back at its start pose and re-enables its button, and turns off "next 1". It then
    /// slides bg back to x = 0 and "next 1" away, and after 2 seconds starts the ring animation
    /// that seezer turns off. With count 6 it lowers the cutting machine instead. It does nothing
    /// at count 1 or above 6.
    /// </summary>
    private IEnumerator next_1()
    {
        // count 2 means stage 1 has been cut; this readies stage 2.
        if (count == 2)
        {
            // Each stage switches on a different parts element; stages 2 and 3 use the same seezer
            // start pose.
            parts[2].SetActive(true);
            // The position is set at once, while the rotation is turned over 0.5 seconds to -8.35.
            evsanor_namespace.Config._set_position("seezer", 0.811f, 0.656f);
            evsanor_namespace.Config.z_rotate("seezer", -8.35f, .5f);
            evsanor_namespace.Config.btn_bool("seezer", true);
            evsanor_namespace.Config.btn_bool("next 1", false);
            // Undoes the bg slide to -9.5 that seezer made at the end of the previous stage.
            evsanor_namespace.Config.move_obj_x("bg", 0, 2);
            evsanor_namespace.Config.move_obj_x("next 1", -10, 2);
            yield return new WaitForSeconds(2);
            // The ring starts only after the 2-second slide, once bg is back in place.
            evsanor_namespace.Config.animation_bool("ring", true);
        }
        else if (count == 3)
        {
            parts[0].SetActive(true);
            evsanor_namespace.Config._set_position("seezer", 0.811f, 0.656f);
            evsanor_namespace.Config.z_rotate("seezer", -8.35f, .5f);
            evsanor_namespace.Config.btn_bool("seezer", true);
            evsanor_namespace.Config.btn_bool("next 1", false);
            evsanor_namespace.Config.move_obj_x("bg", 0, 2);
            evsanor_namespace.Config.move_obj_x("next 1", -10, 2);
            yield return new WaitForSeconds(2);
            evsanor_namespace.Config.animation_bool("ring", true);
        }
        else if (count == 4)
        {
            // Stages 4 and 5 start the seezer from a lower point (0.859, 0.377) and at -7.8
            // degrees.
            parts[1].SetActive(true);
            evsanor_namespace.Config._set_position("seezer", 0.859f, 0.377f);
            evsanor_namespace.Config.z_rotate("seezer", -7.8f, .5f);
            evsanor_namespace.Config.btn_bool("seezer", true);
            evsanor_namespace.Config.btn_bool("next 1", false);
            evsanor_namespace.Config.move_obj_x("bg", 0, 2);
            evsanor_namespace.Config.move_obj_x("next 1", -10, 2);
            yield return new WaitForSeconds(2);
            evsanor_namespace.Config.animation_bool("ring", true);
        }
        else if (count == 5)
        {
            parts[3].SetActive(true);
            evsanor_namespace.Config._set_position("seezer", 0.859f, 0.377f);
            evsanor_namespace.Config.z_rotate("seezer", -7.8f, .5f);
            evsanor_namespace.Config.btn_bool("seezer", true);
            evsanor_namespace.Config.btn_bool("next 1", false);
            evsanor_namespace.Config.move_obj_x("bg", 0, 2);
            evsanor_namespace.Config.move_obj_x("next 1", -10, 2);
            yield return new WaitForSeconds(2);
            evsanor_namespace.Config.animation_bool("ring", true);
        }
        else if (count == 6)
        {
            // After stage 5 the seezer is not reset or re-enabled; the cutting machine takes its
            // place.
            parts[4].SetActive(true);
            evsanor_namespace.Config.btn_bool("next 1", false);
            evsanor_namespace.Config.move_obj_x("bg", 0, 2);
            evsanor_namespace.Config.move_obj_x("next 1", -10, 2);
            yield return new WaitForSeconds(2);
            // Lowers cutting-machine to y = 1.84 over 1 second; on_m raises it back to 5.95 when
            // done.
            evsanor_namespace.Config.move_obj_y("cutting-machine", 1.84f, 1);
            yield return new WaitForSeconds(1);
            // Shows the hand hint for the machine; on_m hides it again.
            evsanor_namespace.Config.sprite_renderer_bool("hand (2)", true);
            evsanor_namespace.Config.animation_bool("hand (2)", true);
        }
    }

    /// <summary>
    /// Runs the cutting machine: turns off its button and hint, plays the click and machine sounds,
    /// and animates the machine for 3.5 seconds. It then raises the machine, scatters the line4_011
    /// to line4_044 pieces, slides bg out, and slides in line4_055 with its collider and hand hint
    /// enabled. This mirrors the end of a seezer stage, but count is not changed here.
    /// </summary>
    private IEnumerator on_m()
    {
        evsanor_namespace.Config.play_sound("click (1)", 1);
        evsanor_namespace.Config.play_sound("mm", 1);
        evsanor_namespace.Config.btn_bool("on_m", false);
        evsanor_namespace.Config.sprite_renderer_bool("hand (2)", false);
        evsanor_namespace.Config.animation_bool("hand (2)", false);
        evsanor_namespace.Config.animation_bool("cutting-machine", true);
        // The machine sound and animation run for this 3.5-second wait and are switched off right
        // after it.
        yield return new WaitForSeconds(3.5f);
        evsanor_namespace.Config.animation_bool("cutting-machine", false);
        evsanor_namespace.Config.play_sound("mm", 0);
        // Raising the machine and scattering the pieces both start in the same frame and share the
        // following 1-second wait.
        evsanor_namespace.Config.move_obj_y("cutting-machine", 5.95f, 1);
        evsanor_namespace.Config.play_sound("voice", 1);
        evsanor_namespace.Config.action_particle("stars", 1);
        // Uses the same target positions as the stage-5 scatter, applied to the doubled-digit
        // piece names.
        evsanor_namespace.Config.move_obj("line4_011", -3.01f, 4.98f, 1);
        evsanor_namespace.Config.move_obj("line4_022", 11.64f, 2.64f, 1);
        evsanor_namespace.Config.move_obj("line4_033", -6.21f, -6.18f, 1);
        evsanor_namespace.Config.move_obj("line4_044", 4.77f, 8.31f, 1);
        yield return new WaitForSeconds(1);

        evsanor_namespace.Config.move_obj_x("bg", -9.5f, 2);
        yield return new WaitForSeconds(2);

        // The final piece line4_055 is matched by the last branch of OnTriggerEnter.
        evsanor_namespace.Config.move_obj_x("line4_055", 11.9f, 2);
        yield return new WaitForSeconds(2);
        evsanor_namespace.Config.box_collider_bool("line4_055", true);
        evsanor_namespace.Config.animation_bool("hand (1)", true);
        evsanor_namespace.Config.sprite_renderer_bool("hand (1)", true);
    }

    /// <summary>
    /// Unity runs this trigger handler as a coroutine, so its waits delay the later steps without
    /// stalling the frame. It acts only on the object named shape1 and, for each known piece name,
    /// plays the hit sound and particle and hides the hand hint. It calls _destroy_drag on the
    /// piece and swaps its sprite for the placed version. For stages 1 to 5 it brings "next 1" back
    /// to x = -2.62 and returns mouse_down_3 to the six triangles.
    /// </summary>
    private IEnumerator OnTriggerEnter(Collider col)
    {
        // Other objects carrying this script ignore collisions here.
        if (transform.name == "shape1")
        {
            // Each piece name gets its own if, not else-if, but only one name can match a given
            // collider.
            if (col.gameObject.name == "1_05")
            {
                Debug.Log("hi");
                evsanor_namespace.Config.play_sound("cc (1)", 1);
                // Only the stage-1 branch turns off the piece's collider here; the other branches
                // do not touch it.
                evsanor_namespace.Config.box_collider_bool("1_05", false);
                evsanor_namespace.Config.action_particle("Hit_03", 1);
                evsanor_namespace.Config.animation_bool("hand (1)", false);
                evsanor_namespace.Config.sprite_renderer_bool("hand (1)", false);
                // The visible sprite then changes from 1_05 to 1_06; next later reparents 1_06
                // under kite_3.
                evsanor_namespace.Config._destroy_drag("1_05");
                evsanor_namespace.Config.sprite_renderer_bool("1_06", true);
                evsanor_namespace.Config.sprite_renderer_bool("1_05", false);
                // The stage-1 branch moves "next 1" right away, with no wait and no btn_bool call,
                // unlike the later branches.
                evsanor_namespace.Config.move_obj_x("next 1", -2.62f, 1);
                Debug.Log("control ez hre");
                // Returns the mouse_down_3 components that seezer removed at the start of the
                // stage. Each triangle must again be findable and active.
                for (int i = 0; i < 6; i++)
                {
                    GameObject.Find("triangle (" + i + ")").AddComponent<mouse_down_3>();
                }
            }

            if (col.gameObject.name == "2_00")
            {
                evsanor_namespace.Config.play_sound("cc (1)", 1);
                evsanor_namespace.Config.box_collider_bool("2_00", false);
                evsanor_namespace.Config.action_particle("Hit_03", 1);
                evsanor_namespace.Config.animation_bool("hand (1)", false);
                evsanor_namespace.Config.sprite_renderer_bool("hand (1)", false);
                evsanor_namespace.Config._destroy_drag("2_00");
                evsanor_namespace.Config.sprite_renderer_bool("2_05", true);
                evsanor_namespace.Config.sprite_renderer_bool("2_00", false);
                // The half-second pause runs before "next 1" starts moving.
                yield return new WaitForSeconds(.5f);
                evsanor_namespace.Config.move_obj_x("next 1", -2.62f, 1);
                yield return new WaitForSeconds(1);
                // The button is enabled only after the 1-second slide, so next_1 cannot be started
                // while "next 1" is still moving in.
                evsanor_namespace.Config.btn_bool("next 1", true);

                for (int i = 0; i < 6; i++)
                {
                    GameObject.Find("triangle (" + i + ")").AddComponent<mouse_down_3>();
                }
            }

            if (col.gameObject.name == "line3_05")
            {
                evsanor_namespace.Config.play_sound("cc (1)", 1);
                evsanor_namespace.Config.action_particle("Hit_03", 1);
                evsanor_namespace.Config.animation_bool("hand (1)", false);
                evsanor_namespace.Config.sprite_renderer_bool("hand (1)", false);
                evsanor_namespace.Config._destroy_drag("line3_05");
                evsanor_namespace.Config.sprite_renderer_bool("line3_06", true);
                evsanor_namespace.Config.sprite_renderer_bool("line3_05", false);
                yield return new WaitForSeconds(.5f);
                evsanor_namespace.Config.move_obj_x("next 1", -2.62f, 1);
                yield return new WaitForSeconds(1);
                evsanor_namespace.Config.btn_bool("next 1", true);

                for (int i = 0; i < 6; i++)
                {
                    GameObject.Find("triangle (" + i + ")").AddComponent<mouse_down_3>();
                }
            }

            if (col.gameObject.name == "4_00")
            {
                evsanor_namespace.Config.play_sound("cc (1)", 1);
                evsanor_namespace.Config.action_particle("Hit_03", 1);
                evsanor_namespace.Config.animation_bool("hand (1)", false);
                evsanor_namespace.Config.sprite_renderer_bool("hand (1)", false);
                evsanor_namespace.Config._destroy_drag("4_00");
                evsanor_namespace.Config.sprite_renderer_bool("4_05", true);
                evsanor_namespace.Config.sprite_renderer_bool("4_00", false);
                yield return new WaitForSeconds(.5f);
                evsanor_namespace.Config.move_obj_x("next 1", -2.62f, 1);
                yield return new WaitForSeconds(1);
                evsanor_namespace.Config.btn_bool("next 1", true);
                for (int i = 0; i < 6; i++)
                {
                    GameObject.Find("triangle (" + i + ")").AddComponent<mouse_down_3>();
                }
            }

            if (col.gameObject.name == "line4_05")
            {
                evsanor_namespace.Config.play_sound("cc (1)", 1);
                evsanor_namespace.Config.action_particle("Hit_03", 1);
                evsanor_namespace.Config.animation_bool("hand (1)", false);
                evsanor_namespace.Config.sprite_renderer_bool("hand (1)", false);
                evsanor_namespace.Config._destroy_drag("line4_05");
                evsanor_namespace.Config.sprite_renderer_bool("line4_06", true);
                evsanor_namespace.Config.sprite_renderer_bool("line4_05", false);
                yield return new WaitForSeconds(.5f);
                evsanor_namespace.Config.move_obj_x("next 1", -2.62f, 1);
                yield return new WaitForSeconds(1);
                evsanor_namespace.Config.btn_bool("next 1", true);
                for (int i = 0; i < 6; i++)
                {
                    GameObject.Find("triangle (" + i + ")").AddComponent<mouse_down_3>();
                }
            }

            // The machine stage's piece: instead of "next 1", it plays the particle effect "Gud"
            // with its sound and brings in "next", which leads into next. The triangles are not
            // given mouse_down_3 again.
            if (col.gameObject.name == "line4_055")
            {
                evsanor_namespace.Config.play_sound("cc (1)", 1);
                evsanor_namespace.Config.action_particle("Hit_03", 1);
                evsanor_namespace.Config.animation_bool("hand (1)", false);
                evsanor_namespace.Config.sprite_renderer_bool("hand (1)", false);
                evsanor_namespace.Config._destroy_drag("line4_055");
                evsanor_namespace.Config.sprite_renderer_bool("line4_066", true);
                evsanor_namespace.Config.sprite_renderer_bool("line4_055", false);
                yield return new WaitForSeconds(.5f);
                evsanor_namespace.Config.play_sound("particles_3 (1)", 1);
                evsanor_namespace.Config.action_particle("Gud", 1);
                // "next" moves on x to 13.12 over 1 second.
                evsanor_namespace.Config.move_obj_x("next", 13.12f, 1);
            }
        }
    }

    /// <summary>
    /// Ends the scene: turns off the "next" button, reparents the placed sprite from every stage
    /// under kite_3, and sets the GameManager loading flag. After 1 second it sets
    /// LoadingScene.SceneNumber to 9 and loads the scene named LoadingScene.
    /// </summary>
    private IEnumerator next()
    {
        evsanor_namespace.Config.btn_bool("next", false);
        // These six names are the sprites that OnTriggerEnter made visible, one per stage plus the
        // machine stage.
        evsanor_namespace.Config.change_parent("line4_06", "kite_3");
        evsanor_namespace.Config.change_parent("4_05", "kite_3");
        evsanor_namespace.Config.change_parent("line3_06", "kite_3");
        evsanor_namespace.Config.change_parent("2_05", "kite_3");
        evsanor_namespace.Config.change_parent("1_06", "kite_3");
        evsanor_namespace.Config.change_parent("line4_066", "kite_3");
        // Set before the 1-second wait, so it is already true while the scene is still shown.
        GameManager.Instance.loading_flag = true;
        yield return new WaitForSeconds(1);
        // SceneNumber is written before LoadLevel is called, so it already holds 9 when the load
        // starts.
        LoadingScene.SceneNumber = 9;

        // Loads by name, so LoadingScene must be included in the build's scene list.
        Application.LoadLevel("LoadingScene");
    }
}
