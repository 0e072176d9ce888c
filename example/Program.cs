// The Unity player's part, which is not rebuilt: builds each scene's objects when the scene loads, and passes the
// user's typed taps, drags and waits to the engine stand-in's Host. No scene file and no art: a sprite is blank.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text.RegularExpressions;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

/// <summary>
/// The built list is this class's only state. Every helper below (piece, hidden and button) makes
/// its object through obj, which adds it to built, so find can reach any object made here by name.
/// </summary>
public static class Program
{
    /// <summary>
    /// Objects made by obj, in creation order. Entries destroyed by a scene change stay until the
    /// next build call removes them; find skips them in the meantime.
    /// </summary>
    static List<GameObject> built = new List<GameObject>();

    public static void Main()
    {
        // The handler is added before the first load, so scene 0 is built by the same path as
        // every later scene.
        SceneManager.sceneLoaded += build;
        SceneManager.LoadScene(0);
        string line;
        // Each input line is one action; the loop ends at end of input.
        while ((line = Console.ReadLine()) != null)
        {
            // A quoted run becomes one word without its quotes, and anything else splits on
            // spaces. For example, drop "bamboo (1)" sucker1 gives [drop, bamboo (1), sucker1], so
            // names containing spaces can be typed.
            string[] words = Regex.Matches(line, "\"([^\"]*)\"|(\\S+)").Select(m => m.Groups[1].Success ? m.Groups[1].Value : m.Value).ToArray();
            // A blank line yields no words and is ignored.
            if (words.Length > 0)
            {
                act(words);
            }
        }
    }

    static void act(string[] words)
    {
        float seconds;
        // The number is read in the invariant culture, so 0.5 means half a second on any locale.
        // Host.Run turns it into 0.02-second frames, at least one: wait 0.5 runs 25 frames and
        // wait 0 runs one.
        if (words[0] == "wait" && words.Length == 2 && float.TryParse(words[1], NumberStyles.Float, CultureInfo.InvariantCulture, out seconds))
        {
            Host.Run(seconds);
            return;
        }
        // This is how many object names each verb needs. Any other verb gets -1, which no word
        // count can equal, so it is reported as unknown. A wait whose number fails to parse lands
        // here too, since its count is -1.
        int names = words[0] == "drop" || words[0] == "touch" ? 2 : words[0] == "click" || words[0] == "show" ? 1 : -1;
        if (names != words.Length - 1)
        {
            Console.WriteLine("unknown action: " + string.Join(" ", words));
            return;
        }
        // All names are resolved before anything runs, so a single missing name cancels the whole
        // action.
        GameObject[] gos = words.Skip(1).Select(find).ToArray();
        if (gos.Contains(null))
        {
            // IndexOf finds the first missing object; adding one skips the verb to reach its name.
            Console.WriteLine("no object named " + words[Array.IndexOf(gos, null) + 1]);
        }
        else if (words[0] == "click")
        {
            Host.Click(gos[0]);
        }
        else if (words[0] == "touch")
        {
            Host.Touch(gos[0], gos[1]);
        }
        else if (words[0] == "show")
        {
            show(gos[0]);
        }
        else
        {
            // Drop drags the first object onto the second's position, captured before the drag.
            // The trigger is sent only if the object really arrived within 0.01 on x and y (z is
            // ignored). Otherwise nothing touches: Host.Drag skips an untouchable object, and Drag
            // ignores input while Drag.stop is set.
            Vector3 onto = gos[1].transform.position;
            Host.Drag(gos[0], onto);
            Vector3 now = gos[0].transform.position;
            if (Math.Abs(now.x - onto.x) < 0.01f && Math.Abs(now.y - onto.y) < 0.01f)
            {
                Host.Touch(gos[0], gos[1]);
            }
        }
    }

    static GameObject find(string name)
    {
        // A destroyed entry tests false and is skipped. If nothing in built matches,
        // GameObject.Find is tried for objects not made here.
        return built.FirstOrDefault(go => go && go.name == name) ?? GameObject.Find(name);
    }

    /// <summary>
    /// Prints one line of state. Each component part appears only when the object has that
    /// component, so an object not made by obj may show just its transform.
    /// </summary>
    static void show(GameObject go)
    {
        SpriteRenderer sprite = go.GetComponent<SpriteRenderer>();
        Collider collider = go.GetComponent<Collider>();
        Animator animator = go.GetComponent<Animator>();
        AudioSource sound = go.GetComponent<AudioSource>();
        ParticleSystem particles = go.GetComponent<ParticleSystem>();
        tk2dButton button = go.GetComponent<tk2dButton>();
        List<string> parts = new List<string>
        {
            go.activeInHierarchy ? "active" : "inactive",
            "at " + go.transform.position,
            "scale " + go.transform.localScale,
            "z " + go.transform.localEulerAngles.z.ToString("0.00", CultureInfo.InvariantCulture),
            "parent " + (go.transform.parent ? go.transform.parent.name : "none")
        };
        if (sprite)
        {
            // With no art loaded, an enabled renderer usually has no Sprite and prints as shown.
            // The assembly scene's Images carry named sprites, but those sit on an Image, not the
            // renderer.
            parts.Add("sprite " + (sprite.enabled ? (sprite.sprite ? sprite.sprite.name : "shown") : "hidden") + ", colour " + sprite.color + ", order " + sprite.sortingOrder);
        }
        if (collider)
        {
            parts.Add("collider " + on(collider.enabled));
        }
        if (animator)
        {
            parts.Add("animator " + on(animator.enabled));
        }
        if (sound)
        {
            parts.Add("sound " + (sound.isPlaying ? "playing" : "off"));
        }
        if (particles)
        {
            parts.Add("particles " + (particles.isPlaying ? "playing" : "off"));
        }
        if (button)
        {
            parts.Add("button " + on(button.enabled));
        }
        Console.WriteLine(go.name + ": " + string.Join(", ", parts));
    }

    static string on(bool value)
    {
        return value ? "on" : "off";
    }

    // a plain object with the components that the scripts look up
    public static GameObject obj(string name, float x = 0, float y = 0, GameObject parent = null)
    {
        GameObject go = new GameObject(name);
        go.AddComponent<SpriteRenderer>();
        go.AddComponent<BoxCollider>();
        // Every Animator starts off; build turns on only errow's, and scripts turn others on
        // through Config.animation_bool.
        go.AddComponent<Animator>().enabled = false;
        go.AddComponent<AudioSource>();
        go.AddComponent<ParticleSystem>();
        // The parent is set before localPosition, so x and y are relative to it. For example, w1
        // at (-0.5, -0.5) under the unscaled truck at (-8, -2) ends up at world (-8.5, -2.5).
        if (parent)
        {
            go.transform.parent = parent.transform;
        }
        go.transform.localPosition = new Vector3(x, y, 0);
        // A prefix match, so "hand (1)", "scenebhand2" and similar names also start with their
        // sprite hidden.
        if (name.StartsWith("hand") || name.StartsWith("scenebhand"))
        {
            go.GetComponent<SpriteRenderer>().enabled = false;
        }
        built.Add(go);
        return go;
    }

    static void objs(params string[] names)
    {
        foreach (string name in names)
        {
            obj(name);
        }
    }

    public static GameObject button(string name, GameObject target, string message, bool on = true, float x = 0)
    {
        // The tk2dButton's target is the scene script and its message is the script method's name.
        // on false leaves the button disabled, as for pre_btn, side_handle and seezer, until a
        // script enables it.
        tk2dButton button = obj(name, x).AddComponent<tk2dButton>();
        button.targetObject = target;
        button.messageName = message;
        button.enabled = on;
        return button.gameObject;
    }

    // a piece that the user moves, its collider off until a script turns it on
    public static GameObject piece(string name, bool collider = false, float x = 0, float y = 0, GameObject parent = null)
    {
        GameObject go = obj(name, x, y, parent);
        // The collider state is set after obj, which always leaves it enabled.
        go.GetComponent<BoxCollider>().enabled = collider;
        go.AddComponent<Drag>();
        return go;
    }

    // a piece shown only once a script shows it
    static GameObject hidden(string name, GameObject parent = null)
    {
        GameObject go = obj(name, 0, 0, parent);
        go.GetComponent<SpriteRenderer>().enabled = false;
        return go;
    }

    public static void build(Scene scene, LoadSceneMode mode)
    {
        // Destroyed objects from the previous scene are removed first, so find cannot return a
        // dead one with a reused name.
        built.RemoveAll(go => !go);
        // A scene outside the build list has index -1, so its name is printed instead.
        Console.WriteLine("scene " + (scene.buildIndex >= 0 ? scene.buildIndex.ToString() : scene.name));
        // The name is tested before the index, so the loading scene is recognised whatever its
        // index. An index that matches no branch gets only the printed line.
        if (scene.name == "LoadingScene")
        {
            obj("GameObject").AddComponent<LoadingScene>();
        }
        else if (scene.buildIndex == 0)
        {
            GameObject menu = obj("GameObject");
            menu.AddComponent<main_scene>();
            objs("click (1)", "Hit_03");
            button("paly-button", menu, "play_button");
            button("more", menu, "more");
            button("rate_us", menu, "rate_us");
        }
        else if (scene.buildIndex == 1)
        {
            GameObject selection = obj("GameObject");
            selection.AddComponent<selection_scene>();
            objs("Hit_03", "cc (1)", "drag sound (1)", "errow", "errow (1)");
            // objs left errow's Animator off; it is the only one turned back on here, and "errow
            // (1)" keeps its off.
            GameObject.Find("errow").GetComponent<Animator>().enabled = true;
            button("next_btn", selection, "next_btn");
            button("pre_btn", selection, "pre_btn", false);
            button("kite1", selection, "kite_1");
            // The x offsets spread the kites out; kite1 stays at x 0.
            button("kite2", selection, "kite_2", true, -2.66f);
            button("kite3", selection, "kite_3", true, -2.53f);
        }
        else if (scene.buildIndex == 2)
        {
            bamboo_yard();
        }
        else if (scene.buildIndex == 3)
        {
            GameObject factory = obj("GameObject");
            factory.AddComponent<factory_scene>();
            // sucker1 is the only object in this scene given a bamboo_trigger.
            obj("sucker1", -6.31f, -0.56f).AddComponent<bamboo_trigger>();
            objs("stick", "stick (1)", "stick (2)", "bg", "rotate-part", "hand", "hand (1)", "hand (2)", "Hit_03", "Hit_03 (1)", "Gud", "click", "Clik_1 (1)", "crushing (1)", "machine sound (1)", "particles_3 (1)");
            // The three bamboo pieces sit in a row at y -2 with their colliders off until the
            // factory script enables them.
            piece("bamboo", false, 2, -2);
            piece("bamboo (1)", false, 3, -2);
            piece("bamboo (2)", false, 4, -2);
            button("on_btn", factory, "on_btn");
            button("side_handle", factory, "side_handle", false);
            button("next", factory, "next", true, 8);
        }
        else if (scene.buildIndex >= 4 && scene.buildIndex <= 6)
        {
            // Build indices 4 to 6 become kites 1 to 3; index 5, for example, calls cutting(2).
            cutting(scene.buildIndex - 3);
        }
        else if (scene.buildIndex >= 7 && scene.buildIndex <= 9)
        {
            // Likewise, 7 to 9 become kites 1 to 3 for assembly.
            assembly(scene.buildIndex - 6);
        }
        else if (scene.buildIndex == 11)
        {
            GameObject last = obj("GameObject");
            last.AddComponent<last_scene>();
            button("home", last, "home");
        }
    }

    static void bamboo_yard()
    {
        objs("truck moving (1)", "scenebhand", "scenebhand2", "scenebhand3", "crushing (1)", "draging (1)", "sparkle (1)", "Hit_03", "bigblast", "spiral");
        GameObject truck = obj("truck", -8, -2);
        obj("w1", -0.5f, -0.5f, truck);
        obj("w2", 0.5f, -0.5f, truck);
        // The cutter is a piece with its collider already on, at (0, 3), and it owns the leaf and
        // log lists filled below.
        Scenebambo cutter = piece("cutter", true, 0, 3).AddComponent<Scenebambo>();
        // There are eight columns at x = i - 4, from -4 to 3. Each gets an up at y 1 and a down at
        // y -1 (tagged), a leaf at y 2 and a log at y -1. The leaf and log start with colliders
        // off and are added to the cutter's lists in column order.
        for (int i = 0; i < 8; i++)
        {
            obj(i + "up", i - 4, 1).tag = "bamboup";
            obj(i + "down", i - 4, -1).tag = "bambodown";
            objs(i + "part", i + "part (1)");
            GameObject leaf = obj(i + "leaf", i - 4, 2);
            leaf.GetComponent<BoxCollider>().enabled = false;
            cutter.listOfLeaf.Add(leaf);
            GameObject log = obj(i + "log", i - 4, -1);
            log.tag = "bam";
            log.GetComponent<BoxCollider>().enabled = false;
            cutter.listofbam.Add(log);
        }
        truck.AddComponent<trucktrigger>();
        // Next sends nxtscene to the truck, not to a scene script.
        button("next", truck, "nxtscene", true, 8);
    }

    /// <summary>
    /// The seven colours are given to whichever cutting script is built, as its color_code.
    /// </summary>
    static readonly Color32[] colours =
    {
        new Color32(230, 40, 40, 255), new Color32(250, 150, 30, 255), new Color32(250, 230, 40, 255), new Color32(60, 180, 75, 255),
        new Color32(40, 120, 230, 255), new Color32(145, 60, 200, 255), new Color32(240, 240, 240, 255)
    };

    // one stage of the cutting: its pieces, the one the scissors free (dragged onto shape1) and the one shown on the kite
    static void stage(Func<int, string> names, int first, int last, int freed, int shown, GameObject parent)
    {
        // freed is tested first. For example, stage(i => "1_0" + i, 1, 7, 5, 7, null) makes 1_01
        // to 1_07: 1_05 is a draggable piece at (-8, 0) with its collider off, 1_07 is hidden, and
        // the rest are plain.
        for (int i = first; i <= last; i++)
        {
            string name = names(i);
            if (i == freed)
            {
                piece(name, false, -8, 0, parent);
            }
            else if (i == shown)
            {
                hidden(name, parent);
            }
            else
            {
                obj(name, 0, 0, parent);
            }
        }
    }

    static void cutting(int kite)
    {
        GameObject scene = obj("GameObject");
        GameObject shape = obj("shape1", 6, 0);
        // Kite 1's scene uses "Gud (1)"; the other kites use "Gud".
        objs("ring", "hand", "hand (1)", "02", "stars", "cut", "voice", "bg", "line1", "Hit_03", "cc (1)", "particles_3 (1)", kite == 1 ? "Gud (1)" : "Gud");
        obj("kite_" + kite);
        List<GameObject> parts = new List<GameObject>();
        // One group object for each group the kite uses: kite 1 takes the first two, kite 2 four
        // and kite 3 all five. parts[0] is "line3 part", [1] "4 part", [2] "2 part", [3] "line4
        // part" and [4] "line4 again part".
        foreach (string group in new[] { "line3", "4", "2", "line4", "line4 again" }.Take(kite == 1 ? 2 : kite == 2 ? 4 : 5))
        {
            GameObject part = obj(group + " part");
            // A group starts inactive, so its children stay inactive in the hierarchy until a
            // script activates it. find still reaches them through built.
            part.SetActive(false);
            parts.Add(part);
        }
        if (kite == 1)
        {
            stage(i => "1_0" + i, 1, 7, 5, 7, null);
            // 1_06 is plain in stage, then gets a Drag with its collider off. GameObject.Find
            // reaches it because it is an active root object.
            GameObject.Find("1_06").GetComponent<BoxCollider>().enabled = false;
            GameObject.Find("1_06").AddComponent<Drag>();
        }
        else
        {
            // Kites 2 and 3 stop stage 1 at 1_06 and add the groups "2 part" and "line4 part",
            // which exist only for these kites.
            stage(i => "1_0" + i, 1, 6, 5, 6, null);
            stage(i => "2_0" + i, 0, 5, 0, 5, parts[2]);
            stage(i => "line4_0" + i, 1, 6, 5, 6, parts[3]);
            obj("line2", 0, 0, parts[2]);
            obj("line3", 0, 0, parts[0]);
            obj("line4", 0, 0, parts[1]);
            obj("line5", 0, 0, parts[3]);
        }
        // Every kite has these two stages: line3_00 to line3_06 under "line3 part", and 4_00 to
        // 4_05 under "4 part".
        stage(i => "line3_0" + i, 0, 6, 5, 6, parts[0]);
        stage(i => "4_0" + i, 0, 5, 0, 5, parts[1]);
        if (kite == 3)
        {
            // The name is built by string concatenation left to right, so i = 6 gives line4_066,
            // not a sum; that matches the name in kite_pieces.
            stage(i => "line4_0" + i + i, 1, 6, 5, 6, parts[4]);
            objs("cutting-machine", "hand (2)", "click (1)", "mm");
            button("on_m", scene, "on_m");
        }
        if (kite == 1)
        {
            cutting_scene script = scene.AddComponent<cutting_scene>();
            script.parts = parts.ToArray();
            script.color_code = colours;
            // shape1 gets its own instance of the same script, with parts and color_code left
            // unset.
            shape.AddComponent<cutting_scene>();
        }
        else if (kite == 2)
        {
            cutting_scene_2 script = scene.AddComponent<cutting_scene_2>();
            script.parts = parts.ToArray();
            script.color_code = colours;
            shape.AddComponent<cutting_scene_2>();
        }
        else
        {
            cutting_scene_3 script = scene.AddComponent<cutting_scene_3>();
            script.parts = parts.ToArray();
            script.color_code = colours;
            shape.AddComponent<cutting_scene_3>();
        }
        // Six triangles at x -5 and y -3 to 2, each given the mouse_down class that matches the
        // kite.
        for (int i = 0; i < 6; i++)
        {
            GameObject triangle = obj("triangle (" + i + ")", -5, i - 3);
            if (kite == 1)
            {
                triangle.AddComponent<mouse_down>();
            }
            else if (kite == 2)
            {
                triangle.AddComponent<mouse_down_2>();
            }
            else
            {
                triangle.AddComponent<mouse_down_3>();
            }
        }
        button("seezer", scene, "seezer", false);
        button("next 1", scene, "next_1", true, -10);
        button("next", scene, "next", true, 20);
    }

    static readonly string[][] kite_pieces =
    {
        new[] { "line3_06", "4_05", "1_07", "1_05" },
        new[] { "1_06", "line4_06", "4_05", "line3_06", "2_05" },
        new[] { "line4_06", "4_05", "line3_06", "2_05", "1_06", "line4_066" }
    };

    static void assembly(int kite)
    {
        // the kite made in the cutting scene comes on into this one
        if (GameObject.Find("kite_" + kite) == null)
        {
            // The kite is built here only when none survived the scene change, so its pieces exist
            // either way.
            GameObject kite_obj = obj("kite_" + kite);
            foreach (string name in kite_pieces[kite - 1])
            {
                obj(name, 0, 0, kite_obj);
            }
        }
        objs("Steam", "spiral", "Scroll_Rect", "smilee", "dryerr", "digging", "Clik_1 (1)", "Hit_03", "tray", "hand");
        // Makes hand (2) to hand (7); "hand" itself comes from objs.
        for (int i = 2; i <= 7; i++)
        {
            obj("hand (" + i + ")");
        }
        obj("kite1");
        obj("gg").GetComponent<BoxCollider>().enabled = false;
        obj("hh");
        piece("Glue", true, 5, 2);
        float x = 5;
        foreach (string name in new[] { "down-stick", "upper-stick", "hole-pin", "thread", "tap", "tap (1)" })
        {
            // x++ returns the value before adding one, so down-stick sits at x 5, upper-stick at
            // 6, and so on to tap (1) at 10, all at y -2 with colliders off.
            piece(name, false, x++, -2);
        }
        foreach (string name in new[] { "down-stickk", "upper-stickk", "thread (1)", "center-stick", "kite-hole", "kite-hole (1)", "kite-hole (2)", "kite-hole (3)" })
        {
            hidden(name);
        }
        // The glue-dot count per kite is 29, 14 or 67. For kite 1 that gives hidden objects gle
        // (0) to gle (28), each tagged glue_dot.
        for (int i = 0; i < new[] { 29, 14, 67 }[kite - 1]; i++)
        {
            hidden("gle (" + i + ")").tag = "glue_dot";
        }
        // The trigger goes on kite1, gg and hh, all active roots just built, so GameObject.Find
        // returns them.
        foreach (string name in new[] { "kite1", "gg", "hh" })
        {
            if (kite == 1)
            {
                GameObject.Find(name).AddComponent<combine_trigger>();
            }
            else if (kite == 2)
            {
                GameObject.Find(name).AddComponent<combine_trigger_2>();
            }
            else
            {
                GameObject.Find(name).AddComponent<combine_trigger_3>();
            }
        }
        GameObject scene = obj("GameObject");
        if (kite == 1)
        {
            scene.AddComponent<parts_combine>();
        }
        else if (kite == 2)
        {
            scene.AddComponent<parts_combine_2>();
        }
        else
        {
            scene.AddComponent<parts_combine_3>();
        }
        for (int i = 0; i < 6; i++)
        {
            // The first image is named "Image" and the rest "Image (1)" to "Image (5)", at x -3 to
            // 2 and y -4.
            GameObject image = obj(i == 0 ? "Image" : "Image (" + i + ")", i - 3, -4);
            image.AddComponent<Image>().sprite = new Sprite { name = "smile " + (i + 1) };
            // The name is copied into a local inside the loop body. A for loop shares one i across
            // iterations, so without the copy every listener would read i after the loop and send
            // smile_7.
            string smile = "smile_" + (i + 1);
            image.AddComponent<Button>().onClick.AddListener(() => scene.SendMessage(smile));
        }
        // The dryer button is placed by button at (0, 0), then moved up to (0, 5).
        button("dryer", scene, "dryer_btn").transform.localPosition = new Vector3(0, 5, 0);
        button("next", scene, "next", true, 8);
    }
}
