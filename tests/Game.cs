using System;
using System.IO;
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

// the game's state is static: the tests run one at a time
[assembly: CollectionBehavior(DisableTestParallelization = true)]

// each test starts afresh; a scene is built as the player builds it when it loads
public abstract class Game
{
    static Game()
    {
        SceneManager.sceneLoaded += Program.build;
    }

    protected Game()
    {
        Console.SetOut(TextWriter.Null);
        Host.Reset();
        Drag.stop = false;
        Advertisement.ready = true;
        Advertisement.result = ShowResult.Finished;
    }

    // the scene loaded, and its first frame
    protected static void scene(int index)
    {
        SceneManager.LoadScene(index);
        Host.Run(Host.step);
    }

    protected static void loaded(int index)
    {
        Assert.Equal(index, SceneManager.GetActiveScene().buildIndex);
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

    // the colour of a cutting scene's colour_code
    protected static Color colour(int i)
    {
        GameObject scene = find("GameObject");
        Color32[] codes = scene.GetComponent<cutting_scene>()?.color_code ?? scene.GetComponent<cutting_scene_2>()?.color_code;
        return (codes ?? scene.GetComponent<cutting_scene_3>().color_code)[i];
    }

    // one stage of the cutting: a colour, the scissors, the freed piece dropped on the kite, and on to the next stage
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

    // next takes the kite, and the piece laid on it, on into the kite's assembly scene
    protected static void to_assembly(int kite, string piece)
    {
        GameObject kite_obj = find("kite_" + kite);
        click("next");
        Host.Run(1.1f);
        loaded(6 + kite);
        Assert.Same(kite_obj, find("kite_" + kite));
        Assert.Equal("kite_" + kite, find(piece).transform.parent.name);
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
        Host.Run(0.1f);
        loaded(11);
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
}
