/*
 * Handles a mouse press and release on one of six triangle objects in a Unity scene. On press it
 * stores the object's position in the shared GameManager singleton and raises the down event. It
 * then uses the static cutting_scene_2.count to pick which numbered set of six sprites to recolor,
 * and the object's name to pick an entry of the color_code array on the object named "GameObject".
 * It also tints the particle system "02" and enables the "seezer" button. On release it raises the
 * up event and moves the object back to the stored position, so OnMouseUp depends on OnMouseDown
 * having stored one first.
 */
using UnityEngine;

/// <summary>
/// Needs a collider on the same GameObject, because Unity only sends OnMouseDown and OnMouseUp to
/// objects whose collider is under the pointer.
/// </summary>
public class mouse_down_2 : MonoBehaviour
{
    /// <summary>
    /// Only its z component is read, as the depth passed to ScreenToWorldPoint in OnMouseDown.
    /// </summary>
    Vector3 screenPoint;
    /// <summary>
    /// Set on each press to the object's position minus the world point under the cursor, that is,
    /// how far the object sits from the pointer when the press starts.
    /// </summary>
    Vector3 offset;

    /// <summary>
    /// Raised on press, before any recoloring, so listeners see the scene as it was before this
    /// press changed colors.
    /// </summary>
    public event System.Action ActionDownEvent;
    public event System.Action ActionMoveEvent;
    /// <summary>
    /// Raised on release, before the object is moved back to its saved position.
    /// </summary>
    public event System.Action ActionUpEvent;
    /// <summary>
    /// Unity calls this once when the button goes down over this object's collider. The order
    /// matters: the position is saved first so OnMouseUp can restore it, listeners run next, and
    /// only then are the name and count branches applied.
    /// </summary>
    void OnMouseDown()
    {

        
        Debug.Log("mouse down");
        
        // This is a single slot on the singleton, so pressing another triangle overwrites it, and
        // OnMouseUp restores whatever value is there at release time.
        GameManager.Instance.is_old_position = gameObject.transform.position;
        // Example: with the object at x=2, y=1 and the cursor mapping to x=1.5, y=0.5, the offset
        // gets x=0.5, y=0.5.
        offset = gameObject.transform.position - Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z));

        
        // Set true on both press and release, so the pointer stays visible through the whole
        // interaction.
        Cursor.visible = true;

        // The null check skips the call when nothing is subscribed; invoking a null delegate would
        // throw.
        if (ActionDownEvent != null)
            ActionDownEvent();
       

        // Names are compared exactly. Each triangle maps to one color_code index: (0)→5, (1)→4,
        // (2)→3, (3)→0, (4)→1, (5)→2. A name that matches none of the six only gets the position,
        // offset, cursor and event steps above.
        if (gameObject.transform.name == "triangle (0)")
        {

            // The static count picks the sprite group: 1 → "1_01".."1_06", 2 → "2_00".."2_05", 3 →
            // "line3_01".."line3_06", 4 → "4_00".."4_05", 5 → "line4_01".."line4_06". Any other
            // value recolors nothing, but the seezer button below is still enabled.
            if (cutting_scene_2.count == 1)
            {
                // In this block the hand is shown only when count is 1; triangle (1) is the one
                // block that shows it for every count.
                evsanor_namespace.Config.animation_bool("hand", true);
                evsanor_namespace.Config.sprite_renderer_bool("hand", true);
                // i runs from 1 to 6 here, so the names end in 01 through 06; the count 2 and
                // count 4 loops run from 0 to 5 instead.
                for (int i = 1; i < 7; i++)
                {
                    // GameObject.Find returns null for a name that is not in the scene, and
                    // calling GetComponent on that null throws. That ends the handler before the
                    // seezer button is enabled.
                    GameObject.Find("1_0" + i.ToString()).GetComponent<SpriteRenderer>().color = GameObject.Find("GameObject").GetComponent<cutting_scene_2>().color_code[5];
                    // Each pass assigns the same color, so the particle start color ends up equal
                    // to the sprite color.
                    GameObject.Find("02").GetComponent<ParticleSystem>().startColor = GameObject.Find("GameObject").GetComponent<cutting_scene_2>().color_code[5];
                }
            }
            else if (cutting_scene_2.count == 2)
            {
                // With i from 0 to 5 this builds "2_00" through "2_05".
                for (int i = 0; i < 6; i++)
                {
                    GameObject.Find("2_0" + i.ToString()).GetComponent<SpriteRenderer>().color = GameObject.Find("GameObject").GetComponent<cutting_scene_2>().color_code[5];
                    GameObject.Find("02").GetComponent<ParticleSystem>().startColor = GameObject.Find("GameObject").GetComponent<cutting_scene_2>().color_code[5];
                }
            }
            else if (cutting_scene_2.count == 3)
            {
                // Builds "line3_01" through "line3_06".
                for (int i = 1; i < 7; i++)
                {
                    GameObject.Find("02").GetComponent<ParticleSystem>().startColor = GameObject.Find("GameObject").GetComponent<cutting_scene_2>().color_code[5];
                    GameObject.Find("line3_0" + i.ToString()).GetComponent<SpriteRenderer>().color = GameObject.Find("GameObject").GetComponent<cutting_scene_2>().color_code[5];
                }
            }
            else if (cutting_scene_2.count == 4)
            {
                // Builds "4_00" through "4_05".
                for (int i = 0; i < 6; i++)
                {
                    GameObject.Find("02").GetComponent<ParticleSystem>().startColor = GameObject.Find("GameObject").GetComponent<cutting_scene_2>().color_code[5];
                    GameObject.Find("4_0" + i.ToString()).GetComponent<SpriteRenderer>().color = GameObject.Find("GameObject").GetComponent<cutting_scene_2>().color_code[5];

                }
            }
            else if (cutting_scene_2.count == 5)
            {
                // Builds "line4_01" through "line4_06".
                for (int i = 1; i < 7; i++)
                {
                    GameObject.Find("02").GetComponent<ParticleSystem>().startColor = GameObject.Find("GameObject").GetComponent<cutting_scene_2>().color_code[5];
                    GameObject.Find("line4_0" + i.ToString()).GetComponent<SpriteRenderer>().color = GameObject.Find("GameObject").GetComponent<cutting_scene_2>().color_code[5];
                }
            }
            // Runs for every press on triangle (0), whatever count is, after the recoloring.
            evsanor_namespace.Config.btn_bool("seezer", true);
        }

        // Uses color_code[4]. Unlike the other five blocks, this one shows the hand after the
        // count branches rather than inside the count-1 branch.
        if (gameObject.transform.name == "triangle (1)")
        {

            if (cutting_scene_2.count == 1)
            {
                for (int i = 1; i < 7; i++)
                {
                    GameObject.Find("02").GetComponent<ParticleSystem>().startColor = GameObject.Find("GameObject").GetComponent<cutting_scene_2>().color_code[4];
                    GameObject.Find("1_0" + i.ToString()).GetComponent<SpriteRenderer>().color = GameObject.Find("GameObject").GetComponent<cutting_scene_2>().color_code[4];
                }
            }
            else if (cutting_scene_2.count == 2)
            {
                for (int i = 0; i < 6; i++)
                {
                    GameObject.Find("2_0" + i.ToString()).GetComponent<SpriteRenderer>().color = GameObject.Find("GameObject").GetComponent<cutting_scene_2>().color_code[4];
                    GameObject.Find("02").GetComponent<ParticleSystem>().startColor = GameObject.Find("GameObject").GetComponent<cutting_scene_2>().color_code[4];
                }
            }
            else if (cutting_scene_2.count == 3)
            {
                for (int i = 1; i < 7; i++)
                {
                    GameObject.Find("02").GetComponent<ParticleSystem>().startColor = GameObject.Find("GameObject").GetComponent<cutting_scene_2>().color_code[4];
                    GameObject.Find("line3_0" + i.ToString()).GetComponent<SpriteRenderer>().color = GameObject.Find("GameObject").GetComponent<cutting_scene_2>().color_code[4];
                }
            }
            else if (cutting_scene_2.count == 4)
            {
                for (int i = 0; i < 6; i++)
                {
                    GameObject.Find("02").GetComponent<ParticleSystem>().startColor = GameObject.Find("GameObject").GetComponent<cutting_scene_2>().color_code[4];
                    GameObject.Find("4_0" + i.ToString()).GetComponent<SpriteRenderer>().color = GameObject.Find("GameObject").GetComponent<cutting_scene_2>().color_code[4];

                }
            }
            else if (cutting_scene_2.count == 5)
            {
                for (int i = 1; i < 7; i++)
                {
                    GameObject.Find("02").GetComponent<ParticleSystem>().startColor = GameObject.Find("GameObject").GetComponent<cutting_scene_2>().color_code[4];
                    GameObject.Find("line4_0" + i.ToString()).GetComponent<SpriteRenderer>().color = GameObject.Find("GameObject").GetComponent<cutting_scene_2>().color_code[4];
                }
            }
            // Runs for any count value, including values outside 1 to 5 that recolor nothing.
            evsanor_namespace.Config.animation_bool("hand", true);
            evsanor_namespace.Config.sprite_renderer_bool("hand", true);
            evsanor_namespace.Config.btn_bool("seezer", true);
        }

        // Uses color_code[3], and shows the hand only when count is 1.
        if (gameObject.transform.name == "triangle (2)")
        {

            if (cutting_scene_2.count == 1)
            {
                evsanor_namespace.Config.animation_bool("hand", true);
                evsanor_namespace.Config.sprite_renderer_bool("hand", true);
                for (int i = 1; i < 7; i++)
                {
                    GameObject.Find("02").GetComponent<ParticleSystem>().startColor = GameObject.Find("GameObject").GetComponent<cutting_scene_2>().color_code[3];
                    GameObject.Find("1_0" + i.ToString()).GetComponent<SpriteRenderer>().color = GameObject.Find("GameObject").GetComponent<cutting_scene_2>().color_code[3];
                }
            }
            else if (cutting_scene_2.count == 2)
            {
                for (int i = 0; i < 6; i++)
                {
                    GameObject.Find("2_0" + i.ToString()).GetComponent<SpriteRenderer>().color = GameObject.Find("GameObject").GetComponent<cutting_scene_2>().color_code[3];
                    GameObject.Find("02").GetComponent<ParticleSystem>().startColor = GameObject.Find("GameObject").GetComponent<cutting_scene_2>().color_code[3];
                }
            }
            else if (cutting_scene_2.count == 3)
            {
                for (int i = 1; i < 7; i++)
                {
                    GameObject.Find("02").GetComponent<ParticleSystem>().startColor = GameObject.Find("GameObject").GetComponent<cutting_scene_2>().color_code[3];
                    GameObject.Find("line3_0" + i.ToString()).GetComponent<SpriteRenderer>().color = GameObject.Find("GameObject").GetComponent<cutting_scene_2>().color_code[3];
                }
            }
            else if (cutting_scene_2.count == 4)
            {
                for (int i = 0; i < 6; i++)
                {
                    GameObject.Find("02").GetComponent<ParticleSystem>().startColor = GameObject.Find("GameObject").GetComponent<cutting_scene_2>().color_code[3];
                    GameObject.Find("4_0" + i.ToString()).GetComponent<SpriteRenderer>().color = GameObject.Find("GameObject").GetComponent<cutting_scene_2>().color_code[3];

                }
            }
            else if (cutting_scene_2.count == 5)
            {
                for (int i = 1; i < 7; i++)
                {
                    GameObject.Find("02").GetComponent<ParticleSystem>().startColor = GameObject.Find("GameObject").GetComponent<cutting_scene_2>().color_code[3];
                    GameObject.Find("line4_0" + i.ToString()).GetComponent<SpriteRenderer>().color = GameObject.Find("GameObject").GetComponent<cutting_scene_2>().color_code[3];
                }
            }
            evsanor_namespace.Config.btn_bool("seezer", true);
        }
        // Uses color_code[0], and shows the hand only when count is 1.
        if (gameObject.transform.name == "triangle (3)")
        {

            if (cutting_scene_2.count == 1)
            {
                evsanor_namespace.Config.animation_bool("hand", true);
                evsanor_namespace.Config.sprite_renderer_bool("hand", true);
                for (int i = 1; i < 7; i++)
                {
                    GameObject.Find("02").GetComponent<ParticleSystem>().startColor = GameObject.Find("GameObject").GetComponent<cutting_scene_2>().color_code[0];
                    GameObject.Find("1_0" + i.ToString()).GetComponent<SpriteRenderer>().color = GameObject.Find("GameObject").GetComponent<cutting_scene_2>().color_code[0];
                }
            }
            else if (cutting_scene_2.count == 2)
            {
                for (int i = 0; i < 6; i++)
                {
                    GameObject.Find("2_0" + i.ToString()).GetComponent<SpriteRenderer>().color = GameObject.Find("GameObject").GetComponent<cutting_scene_2>().color_code[0];
                    GameObject.Find("02").GetComponent<ParticleSystem>().startColor = GameObject.Find("GameObject").GetComponent<cutting_scene_2>().color_code[0];
                }
            }
            else if (cutting_scene_2.count == 3)
            {
                for (int i = 1; i < 7; i++)
                {
                    GameObject.Find("02").GetComponent<ParticleSystem>().startColor = GameObject.Find("GameObject").GetComponent<cutting_scene_2>().color_code[0];
                    GameObject.Find("line3_0" + i.ToString()).GetComponent<SpriteRenderer>().color = GameObject.Find("GameObject").GetComponent<cutting_scene_2>().color_code[0];
                }
            }
            else if (cutting_scene_2.count == 4)
            {
                for (int i = 0; i < 6; i++)
                {
                    GameObject.Find("02").GetComponent<ParticleSystem>().startColor = GameObject.Find("GameObject").GetComponent<cutting_scene_2>().color_code[0];
                    GameObject.Find("4_0" + i.ToString()).GetComponent<SpriteRenderer>().color = GameObject.Find("GameObject").GetComponent<cutting_scene_2>().color_code[0];

                }
            }
            else if (cutting_scene_2.count == 5)
            {
                for (int i = 1; i < 7; i++)
                {
                    GameObject.Find("02").GetComponent<ParticleSystem>().startColor = GameObject.Find("GameObject").GetComponent<cutting_scene_2>().color_code[0];
                    GameObject.Find("line4_0" + i.ToString()).GetComponent<SpriteRenderer>().color = GameObject.Find("GameObject").GetComponent<cutting_scene_2>().color_code[0];
                }
            }
            evsanor_namespace.Config.btn_bool("seezer", true);
        }
        // Example: pressing triangle (4) while count is 3 sets line3_01 through line3_06 and
        // particle "02" to color_code[1]. The hand is left unchanged because count is not 1, and
        // seezer is enabled.
        if (gameObject.transform.name == "triangle (4)")
        {
            if (cutting_scene_2.count == 1)
            {
                evsanor_namespace.Config.animation_bool("hand", true);
                evsanor_namespace.Config.sprite_renderer_bool("hand", true);
                for (int i = 1; i < 7; i++)
                {
                    GameObject.Find("02").GetComponent<ParticleSystem>().startColor = GameObject.Find("GameObject").GetComponent<cutting_scene_2>().color_code[1];
                    GameObject.Find("1_0" + i.ToString()).GetComponent<SpriteRenderer>().color = GameObject.Find("GameObject").GetComponent<cutting_scene_2>().color_code[1];
                }
            }
            else if (cutting_scene_2.count == 2)
            {
                for (int i = 0; i < 6; i++)
                {
                    GameObject.Find("2_0" + i.ToString()).GetComponent<SpriteRenderer>().color = GameObject.Find("GameObject").GetComponent<cutting_scene_2>().color_code[1];
                    GameObject.Find("02").GetComponent<ParticleSystem>().startColor = GameObject.Find("GameObject").GetComponent<cutting_scene_2>().color_code[1];
                }
            }
            else if (cutting_scene_2.count == 3)
            {
                for (int i = 1; i < 7; i++)
                {
                    GameObject.Find("02").GetComponent<ParticleSystem>().startColor = GameObject.Find("GameObject").GetComponent<cutting_scene_2>().color_code[1];
                    GameObject.Find("line3_0" + i.ToString()).GetComponent<SpriteRenderer>().color = GameObject.Find("GameObject").GetComponent<cutting_scene_2>().color_code[1];
                }
            }
            else if (cutting_scene_2.count == 4)
            {
                for (int i = 0; i < 6; i++)
                {
                    GameObject.Find("02").GetComponent<ParticleSystem>().startColor = GameObject.Find("GameObject").GetComponent<cutting_scene_2>().color_code[1];
                    GameObject.Find("4_0" + i.ToString()).GetComponent<SpriteRenderer>().color = GameObject.Find("GameObject").GetComponent<cutting_scene_2>().color_code[1];

                }
            }
            else if (cutting_scene_2.count == 5)
            {
                for (int i = 1; i < 7; i++)
                {
                    GameObject.Find("02").GetComponent<ParticleSystem>().startColor = GameObject.Find("GameObject").GetComponent<cutting_scene_2>().color_code[1];
                    GameObject.Find("line4_0" + i.ToString()).GetComponent<SpriteRenderer>().color = GameObject.Find("GameObject").GetComponent<cutting_scene_2>().color_code[1];

                }
            }
            evsanor_namespace.Config.btn_bool("seezer", true);
        }
        // Uses color_code[2], and shows the hand only when count is 1.
        if (gameObject.transform.name == "triangle (5)")
        {
            if (cutting_scene_2.count == 1)
            {
                evsanor_namespace.Config.animation_bool("hand", true);
                evsanor_namespace.Config.sprite_renderer_bool("hand", true);
                for (int i = 1; i < 7; i++)
                {
                    GameObject.Find("02").GetComponent<ParticleSystem>().startColor = GameObject.Find("GameObject").GetComponent<cutting_scene_2>().color_code[2];
                    GameObject.Find("1_0" + i.ToString()).GetComponent<SpriteRenderer>().color = GameObject.Find("GameObject").GetComponent<cutting_scene_2>().color_code[2];
                }
            }
            else if (cutting_scene_2.count == 2)
            {
                for (int i = 0; i < 6; i++)
                {
                    GameObject.Find("2_0" + i.ToString()).GetComponent<SpriteRenderer>().color = GameObject.Find("GameObject").GetComponent<cutting_scene_2>().color_code[2];
                    GameObject.Find("02").GetComponent<ParticleSystem>().startColor = GameObject.Find("GameObject").GetComponent<cutting_scene_2>().color_code[2];
                }
            }
            else if (cutting_scene_2.count == 3)
            {
                for (int i = 1; i < 7; i++)
                {
                    GameObject.Find("02").GetComponent<ParticleSystem>().startColor = GameObject.Find("GameObject").GetComponent<cutting_scene_2>().color_code[2];
                    GameObject.Find("line3_0" + i.ToString()).GetComponent<SpriteRenderer>().color = GameObject.Find("GameObject").GetComponent<cutting_scene_2>().color_code[2];
                }
            }
            else if (cutting_scene_2.count == 4)
            {
                for (int i = 0; i < 6; i++)
                {
                    GameObject.Find("02").GetComponent<ParticleSystem>().startColor = GameObject.Find("GameObject").GetComponent<cutting_scene_2>().color_code[2];
                    GameObject.Find("4_0" + i.ToString()).GetComponent<SpriteRenderer>().color = GameObject.Find("GameObject").GetComponent<cutting_scene_2>().color_code[2];

                }
            }
            else if (cutting_scene_2.count == 5)
            {
                for (int i = 1; i < 7; i++)
                {
                    GameObject.Find("02").GetComponent<ParticleSystem>().startColor = GameObject.Find("GameObject").GetComponent<cutting_scene_2>().color_code[2];
                    GameObject.Find("line4_0" + i.ToString()).GetComponent<SpriteRenderer>().color = GameObject.Find("GameObject").GetComponent<cutting_scene_2>().color_code[2];
                }
            }
            evsanor_namespace.Config.btn_bool("seezer", true);
        }
    }
    /// <summary>
    /// Unity calls this on release of a press that began on this object. Listeners run before the
    /// reset, so they still see the object wherever it was moved to while held.
    /// </summary>
    void OnMouseUp()
    {
        Cursor.visible = true;

        // The same null check as on press keeps a release with no subscribers from throwing.
        if (ActionUpEvent != null)
            ActionUpEvent();
        

        // Moves the object back to the position saved on press, undoing any movement made while
        // the button was held. Because the slot is shared, it holds the value from the most recent
        // press of any triangle.
        gameObject.transform.position = GameManager.Instance.is_old_position;
    }
}
