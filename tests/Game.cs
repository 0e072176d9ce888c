using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.UI;
using Xunit;

// the game's state is static: the tests run one at a time
[assembly: CollectionBehavior(DisableTestParallelization = true)]

// each test starts afresh and builds the objects that its scripts find
public abstract class Game
{
    protected static readonly Color32[] colours =
    {
        new Color32(230, 40, 40, 255), new Color32(250, 150, 30, 255), new Color32(250, 230, 40, 255), new Color32(60, 180, 75, 255),
        new Color32(40, 120, 230, 255), new Color32(145, 60, 200, 255), new Color32(240, 240, 240, 255)
    };

    protected Game()
    {
        Console.SetOut(TextWriter.Null);
        Host.Reset();
        Drag.stop = false;
        Advertisement.ready = true;
        Advertisement.result = ShowResult.Finished;
    }

    protected static GameObject obj(string name, float x = 0, float y = 0)
    {
        GameObject go = new GameObject(name);
        go.AddComponent<SpriteRenderer>();
        go.AddComponent<BoxCollider>();
        go.AddComponent<Animator>().enabled = false;
        go.AddComponent<AudioSource>();
        go.AddComponent<ParticleSystem>();
        go.transform.localPosition = new Vector3(x, y, 0);
        return go;
    }

    protected static void objs(params string[] names)
    {
        foreach (string name in names)
        {
            obj(name);
        }
    }

    protected static GameObject button(string name, GameObject target, string message, bool on = true, float x = 0)
    {
        tk2dButton button = obj(name, x).AddComponent<tk2dButton>();
        button.targetObject = target;
        button.messageName = message;
        button.enabled = on;
        return button.gameObject;
    }

    // a piece that the user moves, its collider off until a script turns it on
    protected static GameObject piece(string name, bool collider = false, float x = 0, float y = 0)
    {
        GameObject go = obj(name, x, y);
        go.GetComponent<BoxCollider>().enabled = collider;
        go.AddComponent<Drag>();
        return go;
    }

    protected static GameObject find(string name)
    {
        return GameObject.Find(name);
    }

    protected static void click(string name)
    {
        Host.Click(find(name));
    }

    // the user drags the piece onto the object, and their colliders meet
    protected static void drop(string name, string onto)
    {
        Host.Drag(find(name), find(onto).transform.position);
        Host.Touch(find(name), find(onto));
    }

    protected static Vector3 at(string name)
    {
        return find(name).transform.position;
    }

    protected static SpriteRenderer sprite(string name)
    {
        return find(name).GetComponent<SpriteRenderer>();
    }

    protected static bool collider_on(string name)
    {
        return find(name).GetComponent<BoxCollider>().enabled;
    }

    protected static bool button_on(string name)
    {
        return find(name).GetComponent<tk2dButton>().enabled;
    }

    protected static bool playing(string name)
    {
        return find(name).GetComponent<AudioSource>().isPlaying;
    }

    protected static void loads_through_loading(int scene)
    {
        Assert.Equal("LoadingScene", UnityEngine.SceneManagement.SceneManager.GetActiveScene().name);
        Assert.Equal(scene, LoadingScene.SceneNumber);
    }

    // the kite selection: kite 1 in, kites 2 and 3 out to the left
    protected static void selection()
    {
        GameObject selection = obj("GameObject");
        selection.AddComponent<selection_scene>();
        objs("Hit_03", "cc (1)", "drag sound (1)", "errow", "errow (1)");
        button("next_btn", selection, "next_btn");
        button("pre_btn", selection, "pre_btn", false);
        button("kite1", selection, "kite_1");
        button("kite2", selection, "kite_2", true, -2.66f);
        button("kite3", selection, "kite_3", true, -2.53f);
        Host.Run(Host.step);
    }

    // the factory's machine, its three bamboos and sticks, and its buttons
    protected static void factory()
    {
        GameObject factory = obj("GameObject");
        factory.AddComponent<factory_scene>();
        obj("sucker1", -6.31f, -0.56f).AddComponent<bamboo_trigger>();
        objs("stick", "stick (1)", "stick (2)", "bg", "rotate-part", "hand", "hand (1)", "hand (2)", "Hit_03", "Hit_03 (1)", "Gud", "click",
            "Clik_1 (1)", "crushing (1)", "machine sound (1)", "particles_3 (1)");
        piece("bamboo");
        piece("bamboo (1)");
        piece("bamboo (2)");
        button("on_btn", factory, "on_btn");
        button("side_handle", factory, "side_handle", false);
        button("next", factory, "next", true, 8);
        Host.Run(Host.step);
    }

    // a rewarded video button with its icon
    protected static Button video_button()
    {
        GameObject icon = new GameObject("video icon");
        icon.AddComponent<Image>().sprite = new Sprite();
        GameObject go = new GameObject("kite3 video");
        Button button = go.AddComponent<Button>();
        Rrewarded_Video_CB video = go.AddComponent<Rrewarded_Video_CB>();
        video.videoIcon = icon;
        video.lockIcon = new Sprite();
        Host.Run(Host.step);
        return button;
    }

    static IEnumerable<string> names(string prefix, int first, int last)
    {
        return Enumerable.Range(first, last - first + 1).Select(i => prefix + i);
    }

    // a cutting scene: the first stage's pieces shown, each later stage's in a part that next_1 shows; in each stage
    // the piece that the scissors free is moved by the user, and the one that it becomes on the kite is hidden
    protected static void cutting(int kite)
    {
        GameManager.Instance.kite_no = kite;
        GameObject scene = obj("GameObject");
        objs("shape1", "ring", "hand", "hand (1)", "hand (2)", "02", "stars", "cut", "voice", "bg", "line1", "line2", "line4", "line5",
            "Hit_03", "cc (1)", "particles_3 (1)", "Gud", "Gud (1)", "kite_" + kite, "cutting-machine", "click (1)", "mm");
        string[] freed = { "1_05", kite == 1 ? "1_06" : "", "line3_05", "4_00", "2_00", "line4_05", "line4_055" };
        string[] hidden = { kite == 1 ? "1_07" : "1_06", "line3_06", "4_05", "2_05", "line4_06", "line4_066" };
        List<IEnumerable<string>> stages = new List<IEnumerable<string>> { names("1_0", 1, kite == 1 ? 7 : 6), names("line3_0", 0, 6), names("4_0", 0, 5) };
        if (kite > 1)
        {
            stages.Add(names("2_0", 0, 5));
            stages.Add(names("line4_0", 1, 6));
        }
        if (kite == 3)
        {
            stages.Add(Enumerable.Range(1, 6).Select(i => "line4_0" + i + i));
        }
        List<GameObject> parts = new List<GameObject>();
        foreach (IEnumerable<string> stage in stages)
        {
            GameObject part = obj("part " + parts.Count);
            foreach (string name in stage)
            {
                GameObject go = freed.Contains(name) ? piece(name) : obj(name);
                go.GetComponent<SpriteRenderer>().enabled = !hidden.Contains(name);
                go.transform.parent = part.transform;
            }
            part.SetActive(parts.Count == 0);
            parts.Add(part);
        }
        parts.RemoveAt(0);
        if (kite == 1)
        {
            cutting_scene script = scene.AddComponent<cutting_scene>();
            script.parts = parts.ToArray();
            script.color_code = colours;
            find("shape1").AddComponent<cutting_scene>();
        }
        else if (kite == 2)
        {
            cutting_scene_2 script = scene.AddComponent<cutting_scene_2>();
            script.parts = parts.ToArray();
            script.color_code = colours;
            find("shape1").AddComponent<cutting_scene_2>();
        }
        else
        {
            cutting_scene_3 script = scene.AddComponent<cutting_scene_3>();
            script.parts = parts.ToArray();
            script.color_code = colours;
            find("shape1").AddComponent<cutting_scene_3>();
        }
        for (int i = 0; i < 6; i++)
        {
            GameObject triangle = obj("triangle (" + i + ")", -5, i);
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
        button("on_m", scene, "on_m");
        Host.Run(Host.step);
    }

    // one stage: a colour, the scissors, the freed piece dropped on the kite, and on to the next stage
    protected static void cut(int triangle, string freed)
    {
        click("triangle (" + triangle + ")");
        click("seezer");
        Host.Run(25);
        drop(freed, "shape1");
        Host.Run(2);
        click("next 1");
        Host.Run(2.5f);
    }

    // an assembly scene, with the kite that the cutting scene made
    protected static void assembly(int kite, params string[] pieces)
    {
        GameObject made = obj("kite_" + kite);
        foreach (string name in pieces)
        {
            obj(name).transform.parent = made.transform;
        }
        objs("Steam", "spiral", "Scroll_Rect", "smilee", "dryerr", "digging", "Clik_1 (1)", "Hit_03", "tray", "hand", "hand (2)", "hand (3)",
            "hand (4)", "hand (5)", "hand (6)", "hand (7)", "kite1", "gg", "hh", "down-stickk", "upper-stickk", "thread (1)", "center-stick",
            "kite-hole", "kite-hole (1)", "kite-hole (2)", "kite-hole (3)");
        find("gg").GetComponent<BoxCollider>().enabled = false;
        piece("Glue", true, 5, 2);
        foreach (string name in new[] { "down-stick", "upper-stick", "hole-pin", "thread", "tap", "tap (1)" })
        {
            piece(name, false, 5, -2);
        }
        for (int i = 0; i < new[] { 29, 14, 67 }[kite - 1]; i++)
        {
            GameObject dot = obj("gle (" + i + ")");
            dot.tag = "glue_dot";
            dot.GetComponent<SpriteRenderer>().enabled = false;
        }
        GameObject scene = obj("GameObject");
        foreach (string name in new[] { "kite1", "gg", "hh" })
        {
            if (kite == 1)
            {
                find(name).AddComponent<combine_trigger>();
            }
            else if (kite == 2)
            {
                find(name).AddComponent<combine_trigger_2>();
            }
            else
            {
                find(name).AddComponent<combine_trigger_3>();
            }
        }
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
            GameObject image = obj(i == 0 ? "Image" : "Image (" + i + ")");
            image.AddComponent<Image>().sprite = new Sprite();
            string smile = "smile_" + (i + 1);
            image.AddComponent<Button>().onClick.AddListener(() => scene.SendMessage(smile));
        }
        button("dryer", scene, "dryer_btn").transform.localPosition = new Vector3(0, 5, 0);
        button("next", scene, "next", true, 8);
        Host.Run(Host.step);
    }

    // glue, sticks, the hole pin and its holes, thread, taps, the dryer and a smile
    protected static void assemble(float glue_seconds)
    {
        drop("Glue", "kite1");
        Host.Run(1.1f);
        Host.Touch(find("gg"), find("gle (0)"));
        Host.Run(glue_seconds);
        drop("down-stick", "kite1");
        drop("upper-stick", "kite1");
        Host.Run(0.6f);
        drop("hole-pin", "kite1");
        Host.Touch(find("hh"), find("kite-hole (2)"));
        Host.Run(0.6f);
        drop("thread", "kite1");
        Host.Run(0.6f);
        drop("tap", "kite1");
        Host.Run(0.6f);
        drop("tap (1)", "kite1");
        Host.Run(2.1f);
        click("dryer");
        Host.Run(9);
        click("Image (2)");
        Host.Run(1.1f);
    }

    // what the player sees once the kite is assembled, and next to the last scene
    protected static void assembled()
    {
        Assert.True(sprite("gle (0)").enabled);
        Assert.True(sprite("down-stickk").enabled && sprite("upper-stickk").enabled && sprite("thread (1)").enabled);
        Assert.True(sprite("kite-hole (2)").enabled);
        Assert.Equal(4.15f, at("dryer").y, 3);
        Assert.Equal(0.039f, at("Scroll_Rect").y, 3);
        Assert.Same(find("Image (2)").GetComponent<Image>().sprite, sprite("smilee").sprite);
        Assert.Equal(3.89f, at("next").x, 3);
        click("next");
        Host.Run(Host.step);
        loads_through_loading(11);
    }
}
