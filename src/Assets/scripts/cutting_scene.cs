/*
 * Drives a four-round cutting sequence whose round is held in the static count, which Start resets
 * to 1. In each round seezer plays a fixed cut path for the current count, increments count, and
 * slides in a piece with its box collider enabled. OnTriggerEnter, on the object named shape1,
 * reacts when that piece arrives: it places or swaps the piece and restores the mouse_down
 * components on the six triangles. next_1 then slides the background back and lays out the board
 * for the new count before re-enabling the seezer button. After the fourth piece, next moves the
 * finished pieces under kite_1 and loads LoadingScene with SceneNumber 7.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class cutting_scene : MonoBehaviour
{
    /// <summary>
    /// Static, so every cutting_scene instance reads and writes the same round number, including
    /// the one on shape1 and the one next_1 finds on GameObject. Values 1 to 4 select a branch in
    /// seezer and 2 to 4 in next_1. Any other value, such as 5 after the last cut, makes both do
    /// nothing past their opening calls.
    /// </summary>
    public static int count = 1;
    /// <summary>
    /// next_1 activates index 0 when count is 3 and index 1 when count is 4, so the array needs at
    /// least two entries.
    /// </summary>
    public GameObject[] parts;
    /// <summary>
    /// Only index 6 is read, by next_1 through the instance on the object named GameObject, so that
    /// instance's array needs at least seven entries.
    /// </summary>
    public Color32[] color_code;
    // Start is called before the first frame update

    void Start()
    {
        // Needed because a static field keeps its value when the scene is loaded again. Without it
        // a finished run would leave count at 5, and no branch of seezer or next_1 would match.
        count = 1;
        DorbeVan.ShowAddBanner(DorbeVan.TeldetixAdPostion.BottomLeft);
    }

    // Update is called once per frame
    void Update()
    {

    }

    /// <summary>
    /// Coroutine for one cut. Each branch increments count before its first wait, so starting it
    /// again while a cut is still running falls into the next branch, or none, rather than
    /// repeating the same cut. Each move or rotate call is followed by a wait of as many seconds as
    /// that call's last argument.
    /// </summary>
    IEnumerator seezer ()
    {
        // The seezer button is turned off here and turned back on only at the end of a next_1
        // branch.
        evsanor_namespace.Config.btn_bool("seezer", false);
        evsanor_namespace.Config.animation_bool("ring", false);
        if (count == 1)
        {
            count++;
            for (int i = 0; i < 6; i++)
            {
                // Removes mouse_down from triangle (0) through triangle (5); OnTriggerEnter adds
                // it back once the piece is placed. GameObject.Find returns null when any of the
                // six is missing or inactive, and the call chain would then throw and end the
                // coroutine.
                Destroy(GameObject.Find("triangle ("+i+")").GetComponent<mouse_down>());
            }

            evsanor_namespace.Config.animation_bool("hand", false);
            evsanor_namespace.Config.sprite_renderer_bool("hand", false);
            //action particle
            //seezer
            evsanor_namespace.Config.animation_bool("seezer", true);
            evsanor_namespace.Config.play_sound("cut", 1);
            evsanor_namespace.Config.action_particle("02", 1);
            // First of three strokes. Each stroke turns particle 02, the seezer animation and the
            // cut sound on, moves, and waits. They are then turned off while the seezer rotates to
            // the angle of the next stroke.
            evsanor_namespace.Config.move_obj("seezer", 0.836f, -2.083f, 2f);
            yield return new WaitForSeconds(2f);
            evsanor_namespace.Config.action_particle("02", 0);
            evsanor_namespace.Config.animation_bool("seezer", false);

            evsanor_namespace.Config.play_sound("cut", 0);
            // Rotation between strokes runs with the effects off. The 2-second wait matches the
            // rotate call's last argument before the next stroke starts.
            evsanor_namespace.Config.z_rotate("seezer", -150.03f, 2f);
            yield return new WaitForSeconds(2f);
            evsanor_namespace.Config.action_particle("02", 1);
            evsanor_namespace.Config.animation_bool("seezer", true);
            evsanor_namespace.Config.play_sound("cut", 1);
            evsanor_namespace.Config.move_obj("seezer", -1.739f, 0.258f, 2f);
            yield return new WaitForSeconds(2f);

            evsanor_namespace.Config.action_particle("02", 0);
            evsanor_namespace.Config.animation_bool("seezer", false);
            evsanor_namespace.Config.play_sound("cut", 0);

            evsanor_namespace.Config.z_rotate("seezer", -238.3f, 2f);
            yield return new WaitForSeconds(2f);
            evsanor_namespace.Config.action_particle("02", 1);

            evsanor_namespace.Config.animation_bool("seezer", true);
            evsanor_namespace.Config.play_sound("cut", 1);

            evsanor_namespace.Config.move_obj("seezer", -0.403f, 1.27f, 2f);
            yield return new WaitForSeconds(2f);
            evsanor_namespace.Config.action_particle("02", 0);
            evsanor_namespace.Config.animation_bool("seezer", false);
            evsanor_namespace.Config.play_sound("cut", 0);
            // After the final stroke, the voice sound and stars particle play together.
            evsanor_namespace.Config.play_sound("voice", 1);
            evsanor_namespace.Config.action_particle("stars", 1);


            // Moves the four pieces 1_01 to 1_04 and the seezer out to fixed points, all with a
            // last argument of 1, followed by a 1-second wait.
            evsanor_namespace.Config.move_obj("1_01", -3.01f, 4.98f, 1f);
            evsanor_namespace.Config.move_obj("1_02", 4.37f, 4.98f, 1f);
            evsanor_namespace.Config.move_obj("1_03", -3.79f, -5.04f, 1f);
            evsanor_namespace.Config.move_obj("1_04", 6.64f, -5.51f, 1f);
            evsanor_namespace.Config.move_obj("seezer", -6.64f, -5.51f, 1f);

            //move_time further
            yield return new WaitForSeconds(1f);
            // Slides bg to x -9.5; next_1 slides it back to 0 at the start of the following round.
            evsanor_namespace.Config.move_obj_x("bg", -9.5f, 2f);
            yield return new WaitForSeconds(2f);

            // The collider of 1_05 and the hand (1) hint are enabled only after this piece has had
            // its 2-second slide, so the 1_05 branch of OnTriggerEnter is reachable only from then
            // on.
            evsanor_namespace.Config.move_obj_x("1_05", 6.14f, 2f);


            yield return new WaitForSeconds(2f);

            evsanor_namespace.Config.box_collider_bool("1_05", true);
            evsanor_namespace.Config.animation_bool("hand (1)", true);
            evsanor_namespace.Config.sprite_renderer_bool("hand (1)", true);

        }
        else if (count == 2)
        {
            // Same stroke pattern with other points and angles. The pieces 1_01 to 1_04 take each
            // other's targets compared with round 1 (1_01 to 4.37, 4.98 instead of -3.01, 4.98),
            // and line1 also slides out on x.
            count++;
            for (int i = 0; i < 6; i++)
            {
                Destroy(GameObject.Find("triangle (" + i + ")").GetComponent<mouse_down>());
            }
            evsanor_namespace.Config.animation_bool("hand", false);
            evsanor_namespace.Config.sprite_renderer_bool("hand", false);

            //action particle
            //seezer
            evsanor_namespace.Config.action_particle("02", 1);
            evsanor_namespace.Config.animation_bool("seezer", true);
            evsanor_namespace.Config.play_sound("cut", 1);

            evsanor_namespace.Config.move_obj("seezer", -1.71f, -2.18f, 2f);
            yield return new WaitForSeconds(2f);
            evsanor_namespace.Config.action_particle("02", 0);
            evsanor_namespace.Config.animation_bool("seezer", false);
            evsanor_namespace.Config.play_sound("cut", 0);
            evsanor_namespace.Config.z_rotate("seezer", -217.83f, 2f);
            yield return new WaitForSeconds(2f);
            evsanor_namespace.Config.action_particle("02", 1);
            evsanor_namespace.Config.animation_bool("seezer", true);
            evsanor_namespace.Config.play_sound("cut", 1);

            evsanor_namespace.Config.move_obj("seezer", -0.37f, 1.26f, 2f);
            yield return new WaitForSeconds(2f);
            evsanor_namespace.Config.action_particle("02", 0);
            evsanor_namespace.Config.animation_bool("seezer", false);
            evsanor_namespace.Config.play_sound("cut", 0);

            evsanor_namespace.Config.z_rotate("seezer", -314.9f, 2f);
            yield return new WaitForSeconds(2f);
            evsanor_namespace.Config.action_particle("02", 1);
            evsanor_namespace.Config.animation_bool("seezer", true);
            evsanor_namespace.Config.play_sound("cut", 1);

            evsanor_namespace.Config.move_obj("seezer", 0.94f, 0.23f, 2f);
            yield return new WaitForSeconds(2f);

            evsanor_namespace.Config.animation_bool("seezer", false);
            evsanor_namespace.Config.play_sound("cut", 0);
            evsanor_namespace.Config.action_particle("02", 0);
            evsanor_namespace.Config.play_sound("voice", 1);
            evsanor_namespace.Config.action_particle("stars", 1);

            evsanor_namespace.Config.move_obj("1_01", 4.37f, 4.98f, 1f);
            evsanor_namespace.Config.move_obj("1_02", -3.01f, 4.98f, 1f);
            evsanor_namespace.Config.move_obj("1_03", 6.64f, -5.04f, 1f);
            evsanor_namespace.Config.move_obj("1_04", -3.79f, -5.51f, 1f);
            evsanor_namespace.Config.move_obj("seezer", -6.64f, -5.51f, 1f);
            evsanor_namespace.Config.move_obj_x("line1", -6.64f, 1f);

            //move_time further
            yield return new WaitForSeconds(1f);
            evsanor_namespace.Config.move_obj_x("bg", -9.5f, 2f);
            yield return new WaitForSeconds(2f);

            // 1_06 is this round's incoming piece, and enabling its collider leads to the 1_06
            // branch of OnTriggerEnter.
            evsanor_namespace.Config.move_obj_x("1_06", 6.14f, 2f); yield return new WaitForSeconds(2f);
            evsanor_namespace.Config.box_collider_bool("1_06", true);
            evsanor_namespace.Config.animation_bool("hand (1)", true);
            evsanor_namespace.Config.sprite_renderer_bool("hand (1)", true);
        }
        else if (count == 3)
        {
            // Round 3 uses four strokes instead of three and scatters line3_00 to line3_04. The
            // incoming piece is line3_05, which slides to x 12.3.
            count++;
            for (int i = 0; i < 6; i++)
            {
                Destroy(GameObject.Find("triangle (" + i + ")").GetComponent<mouse_down>());
            }
            evsanor_namespace.Config.animation_bool("hand", false);
            evsanor_namespace.Config.sprite_renderer_bool("hand", false);
            //seezer
            evsanor_namespace.Config.action_particle("02", 1);
            evsanor_namespace.Config.animation_bool("seezer", true);
            evsanor_namespace.Config.play_sound("cut", 1);

            evsanor_namespace.Config.move_obj("seezer", -0.17f, -0.345f, 2f);
            yield return new WaitForSeconds(2f);
            evsanor_namespace.Config.action_particle("02", 0);
            evsanor_namespace.Config.animation_bool("seezer", false);

            evsanor_namespace.Config.play_sound("cut", 0);
            evsanor_namespace.Config.z_rotate("seezer", -70f, 2f);
            yield return new WaitForSeconds(2f);
            evsanor_namespace.Config.action_particle("02", 1);
            evsanor_namespace.Config.animation_bool("seezer", true);
            evsanor_namespace.Config.play_sound("cut", 1);

            evsanor_namespace.Config.move_obj("seezer", -1.214f, -0.802f, 2f);
            yield return new WaitForSeconds(2f);
            evsanor_namespace.Config.action_particle("02", 0);
            evsanor_namespace.Config.animation_bool("seezer", false);
            evsanor_namespace.Config.play_sound("cut", 0);
            evsanor_namespace.Config.z_rotate("seezer", -239.63f, 2f);
            yield return new WaitForSeconds(2f);

            evsanor_namespace.Config.action_particle("02", 1);

            evsanor_namespace.Config.animation_bool("seezer", true);
            evsanor_namespace.Config.play_sound("cut", 1);

            evsanor_namespace.Config.move_obj("seezer", 0.716f, 0.546f, 2f);
            yield return new WaitForSeconds(2f);

            evsanor_namespace.Config.action_particle("02", 0);
            evsanor_namespace.Config.animation_bool("seezer", false);
            evsanor_namespace.Config.play_sound("cut", 0);

            evsanor_namespace.Config.z_rotate("seezer", -371.51f, 2f);
            yield return new WaitForSeconds(2f);
            evsanor_namespace.Config.action_particle("02", 1);

            evsanor_namespace.Config.animation_bool("seezer", true);
            evsanor_namespace.Config.play_sound("cut", 1);

            evsanor_namespace.Config.move_obj("seezer", 0.735f, -0.189f, 2f);
            yield return new WaitForSeconds(2f);
            evsanor_namespace.Config.animation_bool("seezer", false);
            evsanor_namespace.Config.play_sound("cut", 0);
            evsanor_namespace.Config.action_particle("02", 0);
            evsanor_namespace.Config.play_sound("voice", 1);
            evsanor_namespace.Config.action_particle("stars", 1);


            evsanor_namespace.Config.move_obj("line3_00", 4.37f, 4.98f, 1f);
            evsanor_namespace.Config.move_obj("line3_01", -3.01f, 4.98f, 1f);
            evsanor_namespace.Config.move_obj("line3_02", 11.64f, -0.64f, 1f);
            evsanor_namespace.Config.move_obj("line3_03", 0.38f, -9.88f, 1f);
            evsanor_namespace.Config.move_obj("line3_04", 9.73f, -10.31f, 1f);
            evsanor_namespace.Config.move_obj("seezer", -6.64f, -5.51f, 1f);
            evsanor_namespace.Config.move_obj_x("line1", -6.64f, 1f);

            //move_time further
            yield return new WaitForSeconds(1f);
            evsanor_namespace.Config.move_obj_x("bg", -9.5f, 2f);
            yield return new WaitForSeconds(2f);
            evsanor_namespace.Config.move_obj_x("line3_05", 12.3f, 2f);
            yield return new WaitForSeconds(2f);
            evsanor_namespace.Config.box_collider_bool("line3_05", true);
            evsanor_namespace.Config.animation_bool("hand (1)", true);
            evsanor_namespace.Config.sprite_renderer_bool("hand (1)", true);
        }
        else if (count == 4)
        {
            // Last round: four strokes, with a shorter 1-second turn before the third. It ends
            // with piece 4_00 sliding in, and the 4_00 branch of OnTriggerEnter finishes the
            // sequence instead of restoring the triangles. Count becomes 5 here.
            count++;
            for (int i = 0; i < 6; i++)
            {
                Destroy(GameObject.Find("triangle (" + i + ")").GetComponent<mouse_down>());
            }
            //seezer
            evsanor_namespace.Config.action_particle("02", 1);
            evsanor_namespace.Config.animation_bool("seezer", true);
            evsanor_namespace.Config.play_sound("cut", 1);
            evsanor_namespace.Config.animation_bool("hand", false);
            evsanor_namespace.Config.sprite_renderer_bool("hand", false);
            evsanor_namespace.Config.move_obj("seezer", -0.911f, -0.216f, 2f);
            yield return new WaitForSeconds(2f);
            evsanor_namespace.Config.action_particle("02", 0);
            evsanor_namespace.Config.animation_bool("seezer", false);
            evsanor_namespace.Config.play_sound("cut", 0);

            evsanor_namespace.Config.z_rotate("seezer", 75.91f, 2f);
            yield return new WaitForSeconds(2f);
            evsanor_namespace.Config.action_particle("02", 1);
            evsanor_namespace.Config.animation_bool("seezer", true);
            evsanor_namespace.Config.play_sound("cut", 1);

            evsanor_namespace.Config.move_obj("seezer", 0.099f, -0.334f, 2f);
            yield return new WaitForSeconds(2f);
            evsanor_namespace.Config.action_particle("02", 0);
            evsanor_namespace.Config.animation_bool("seezer", false);
            evsanor_namespace.Config.play_sound("cut", 0);

            evsanor_namespace.Config.z_rotate("seezer", 63.5f, 1f);
            yield return new WaitForSeconds(1f);

            evsanor_namespace.Config.action_particle("02", 1);

            evsanor_namespace.Config.animation_bool("seezer", true);
            evsanor_namespace.Config.play_sound("cut", 1);

            evsanor_namespace.Config.move_obj("seezer", 1.275f, -0.833f, 2f);
            yield return new WaitForSeconds(2f);
            evsanor_namespace.Config.action_particle("02", 0);
            evsanor_namespace.Config.animation_bool("seezer", false);
            evsanor_namespace.Config.play_sound("cut", 0);

            evsanor_namespace.Config.z_rotate("seezer", 225.44f, 2f);
            yield return new WaitForSeconds(2f);

            evsanor_namespace.Config.action_particle("02", 1);
            evsanor_namespace.Config.animation_bool("seezer", true);
            evsanor_namespace.Config.play_sound("cut", 1);

            evsanor_namespace.Config.move_obj("seezer", -0.932f, 0.612f, 2f);
            yield return new WaitForSeconds(2f);
            evsanor_namespace.Config.animation_bool("seezer", false);
            evsanor_namespace.Config.play_sound("cut", 0);
            evsanor_namespace.Config.action_particle("02", 0);
            evsanor_namespace.Config.play_sound("voice", 1);
            evsanor_namespace.Config.action_particle("stars", 1);




            evsanor_namespace.Config.move_obj("4_01", -3.01f, 4.98f, 1f);
            evsanor_namespace.Config.move_obj("4_02", 11.64f, 2.64f, 1f);
            evsanor_namespace.Config.move_obj("4_03", -6.21f, -6.18f, 1f);
            evsanor_namespace.Config.move_obj("4_04", 4.77f, 8.31f, 1f);
            evsanor_namespace.Config.move_obj("seezer", -6.64f, -5.51f, 1f);
            evsanor_namespace.Config.move_obj_x("line1", -6.64f, 1f);

            //move_time further
            yield return new WaitForSeconds(1f);
            evsanor_namespace.Config.move_obj_x("bg", -9.5f, 2f);
            yield return new WaitForSeconds(2f);
            evsanor_namespace.Config.move_obj_x("4_00", 8.29f, 2f);
            yield return new WaitForSeconds(2f);
            evsanor_namespace.Config.box_collider_bool("4_00", true);
            evsanor_namespace.Config.animation_bool("hand (1)", true);
            evsanor_namespace.Config.sprite_renderer_bool("hand (1)", true);
        }
    }

    /// <summary>
    /// Coroutine between rounds. It runs after seezer has already incremented count, so count 2
    /// here prepares the second cut, 3 the third and 4 the fourth. It disables next 1, slides bg
    /// back to x 0 and next 1 away to x -10, waits 2 seconds, restarts the ring animation and lays
    /// out the board.
    /// </summary>
    IEnumerator next_1()
    {
        evsanor_namespace.Config.btn_bool("next 1", false);
        evsanor_namespace.Config.move_obj_x("bg", 0f, 2f);
        evsanor_namespace.Config.move_obj_x("next 1", -10, 2f);
        yield return new WaitForSeconds(2f);
        evsanor_namespace.Config.animation_bool("ring", true);
        if (count == 2)
        {

            // i runs from 1 to 6 and skips 5, so 1_01 to 1_04 and 1_06 get color_code[6] while
            // 1_05 keeps its colour. The array is read from the instance on GameObject, not from
            // this instance.
            for (int i = 1; i < 7; i++)
            {
                if (i != 5)
                {
                    GameObject.Find("1_0" + i).GetComponent<SpriteRenderer>().color = GameObject.Find("GameObject").GetComponent<cutting_scene>().color_code[6];
                }

            }
            // Flips line1 and the pieces horizontally and places 1_01 to 1_04 and 1_06 at fixed
            // positions before the second round's strokes.
            GameObject.Find("line1").GetComponent<SpriteRenderer>().flipX = true;
            GameObject.Find("1_01").GetComponent<SpriteRenderer>().flipX = true;
            GameObject.Find("1_02").GetComponent<SpriteRenderer>().flipX = true;
            GameObject.Find("1_03").GetComponent<SpriteRenderer>().flipX = true;
            GameObject.Find("1_04").GetComponent<SpriteRenderer>().flipX = true;
            GameObject.Find("1_06").GetComponent<SpriteRenderer>().flipX = true;
            evsanor_namespace.Config._set_position("1_06",-0.41f, -0.5f);
            evsanor_namespace.Config._set_position("1_01", 0.23f, 0.48f);
            evsanor_namespace.Config._set_position("1_02", -1.93f, 0.48f);
            evsanor_namespace.Config._set_position("1_03", 0.23f, -1.46f);
            evsanor_namespace.Config._set_position("1_04", -1.93f, -1.46f);

            //seezer
            evsanor_namespace.Config._set_position("seezer", 1.03f, 0.39f);
            evsanor_namespace.Config.z_rotate("seezer", -55.88f, .5f);
            evsanor_namespace.Config.btn_bool("seezer", true);
        }
        else if (count == 3)
        {
            // parts[0] is shown for round 3 and parts[1] for round 4; neither is deactivated again
            // in this script.
            parts[0].SetActive(true);
            //seezer
            evsanor_namespace.Config._set_position("seezer", .779f, -0.192f);
            evsanor_namespace.Config.z_rotate("seezer", -91.23f, .5f);
            evsanor_namespace.Config.btn_bool("seezer", true);
        }
        else if (count == 4)
        {
            parts[1].SetActive(true);
            //seezer
            evsanor_namespace.Config._set_position("seezer", -.959f, 0.606f);
            evsanor_namespace.Config.z_rotate("seezer", -7.8f, .5f);
            evsanor_namespace.Config.btn_bool("seezer", true);
        }
    }

    /// <summary>
    /// Returning IEnumerator makes Unity run this handler as a coroutine, so its waits delay only
    /// this handler. Only an object named shape1 reacts. Each branch matches the piece that seezer
    /// enabled for the round just cut.
    /// </summary>
    IEnumerator OnTriggerEnter(Collider col)
    {
        if (transform.name == "shape1")
        {
            // Round 1 piece: it is moved to a fixed spot, then scaled and rotated. The later
            // branches instead hide the arriving piece and show another sprite in its place.
            if (col.gameObject.name == "1_05")
            {
                Debug.Log("this is cut 1");
                evsanor_namespace.Config.action_particle("Hit_03", 1);
                evsanor_namespace.Config.play_sound("cc (1)",1);
                evsanor_namespace.Config.animation_bool("hand (1)", false);
                evsanor_namespace.Config.sprite_renderer_bool("hand (1)", false);
                evsanor_namespace.Config._destroy_drag("1_05");
                evsanor_namespace.Config._set_position("1_05", 9.55f, -0.38f);
                evsanor_namespace.Config.scale_obj("1_05", 0.6744629f, 0.6744629f, .5f);
                evsanor_namespace.Config.z_rotate("1_05", -19.537f, .5f);


                yield return new WaitForSeconds(.5f);
                evsanor_namespace.Config.move_obj_x("next 1",-2.62f,1f);
                // Puts mouse_down back on the six triangles that seezer removed at the start of
                // the cut.
                for (int j = 0; j < 6; j++)
                {
                    GameObject.Find("triangle ("+j+")").AddComponent<mouse_down>();
                }
            }
            // Round 2 piece: its collider is switched off first, then its sprite is hidden and
            // 1_07 is shown in its place.
            if (col.gameObject.name == "1_06")
            {
                evsanor_namespace.Config.box_collider_bool("1_06", false);
                evsanor_namespace.Config.action_particle("Hit_03", 1);
                evsanor_namespace.Config.play_sound("cc (1)", 1);
                evsanor_namespace.Config.animation_bool("hand (1)", false);
                evsanor_namespace.Config.sprite_renderer_bool("hand (1)", false);
                evsanor_namespace.Config._destroy_drag("1_06");

                evsanor_namespace.Config.sprite_renderer_bool("1_07", true);
                evsanor_namespace.Config.sprite_renderer_bool("1_06", false);


                yield return new WaitForSeconds(.5f);
                evsanor_namespace.Config.move_obj_x("next 1", -2.62f, 1f);
                yield return new WaitForSeconds(1f);
                // Re-enables the next 1 button that next_1 disabled, once it has had one second to
                // slide in.
                evsanor_namespace.Config.btn_bool("next 1", true);
                for (int j = 0; j < 6; j++)
                {
                    GameObject.Find("triangle (" + j + ")").AddComponent<mouse_down>();
                }

            }
            // Round 3 piece: line3_05 is hidden and line3_06 shown, followed by the same next 1
            // and triangle steps as the 1_06 branch.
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
                evsanor_namespace.Config.move_obj_x("next 1", -2.62f, 1f);
                yield return new WaitForSeconds(1f);
                evsanor_namespace.Config.btn_bool("next 1", true);
                for (int j = 0; j < 6; j++)
                {
                    GameObject.Find("triangle (" + j + ")").AddComponent<mouse_down>();
                }

            }

            // Round 4 piece: 4_05 replaces 4_00, the Gud (1) particle and particles_3 (1) sound
            // play, and next slides to x 13.39. The triangles are not restored, since no further
            // cut follows.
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
                evsanor_namespace.Config.action_particle("Gud (1)", 1);

                evsanor_namespace.Config.move_obj_x("next", 13.39f, 1f);
                evsanor_namespace.Config.play_sound("particles_3 (1)", 1);
            }
        }

    }

    /// <summary>
    /// Final step. It disables the next button and moves the four finished pieces (4_05, line3_06,
    /// 1_07 and 1_05) under kite_1. It then sets loading_flag on GameManager, waits one second, and
    /// loads LoadingScene with SceneNumber set to 7.
    /// </summary>
    IEnumerator next()
    {
        evsanor_namespace.Config.btn_bool("next",false);
        evsanor_namespace.Config.change_parent("4_05", "kite_1");
        evsanor_namespace.Config.change_parent("line3_06", "kite_1");
        evsanor_namespace.Config.change_parent("1_07", "kite_1");
        evsanor_namespace.Config.change_parent("1_05", "kite_1");

        GameManager.Instance.loading_flag = true;
        yield return new WaitForSeconds(1f);
        LoadingScene.SceneNumber = 7;
        Application.LoadLevel("LoadingScene");
    }
}
