/*
 * Checks game rules with xUnit facts and theories that build objects or load scenes, drive them
 * with simulated clicks, drags and elapsed time through Host, and then assert on transforms,
 * sprites, components and shared state. The tests reach objects by name through helpers inherited
 * from Game, such as scene, click, at, sprite and button_on. Several tests set static values like
 * cutting_scene.count, Drag.stop or Advertisement.ready before they act, so the order of setup
 * lines inside a test matters. Timed effects are checked by advancing Host.Run by fixed amounts
 * and reading state between steps.
 */
using evsanor_namespace;
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

// the rules, branches and error paths that the jobs rest on
public class RuleTests : Game
{
    [Fact]
    public void config_helpers_act_on_the_right_component_of_the_named_object()
    {
        GameObject target = Program.obj("target");
        target.transform.localPosition = new Vector3(1, 2, 3);
        target.AddComponent<tk2dButton>();
        target.AddComponent<Drag>();
        Program.obj("parent", 10, 0).transform.localScale = new Vector3(2, 2, 1);
        Config.btn_bool("target", false);
        Assert.False(button_on("target"));
        // An argument of 1 starts the sound and the particle system, and 0 stops them both, as the
        // next two asserts show.
        Config.play_sound("target", 1);
        Config.action_particle("target", 1);
        Assert.True(playing("target") && target.GetComponent<ParticleSystem>().isPlaying);
        Config.play_sound("target", 0);
        Config.action_particle("target", 0);
        Assert.False(playing("target") || target.GetComponent<ParticleSystem>().isPlaying);
        Config.animation_bool("target", true);
        Config.sprite_renderer_bool("target", false);
        Config.box_collider_bool("target", false);
        Config._change_layer("target", -1);
        Config._destroy_drag("target");
        Assert.True(target.GetComponent<Animator>().enabled);
        Assert.False(sprite("target").enabled || collider_on("target"));
        Assert.Equal(-1, sprite("target").sortingOrder);
        Assert.Null(target.GetComponent<Drag>());
        Config._set_position("target", 4, 5);
        Assert.Equal(new Vector3(4, 5, 3).ToString(), at("target").ToString());
        // Reparenting keeps the world position (4, 5, 3), so only the local position changes.
        Config.change_parent("target", "parent");
        Assert.Equal(new Vector3(4, 5, 3).ToString(), at("target").ToString());
        // The parent is at x 10 with scale 2, so local x is (4 - 10) / 2 = -3 and local y is 5 / 2
        // = 2.5; z stays 3 because the parent's z scale is 1.
        Assert.Equal(new Vector3(-3, 2.5f, 3).ToString(), target.transform.localPosition.ToString());
        Config.move_obj_x("target", 1, 1);
        Config.z_rotate("target", -45, 0.5f);
        Config.scale_obj("target", 2, 3, 0.5f);
        Host.Run(0.5f);
        // Halfway through the one-second move from -3 to 1, x is -1. The rotation and the scale
        // both ran for 0.5 seconds, so they have already finished.
        Assert.Equal(-1f, target.transform.localPosition.x, 3);
        Assert.Equal(-45f, target.transform.localEulerAngles.z, 3);
        Assert.Equal(new Vector3(2, 3, 1).ToString(), target.transform.localScale.ToString());
        Host.Run(0.5f);
        Assert.Equal(new Vector3(1, 2.5f, 3).ToString(), target.transform.localPosition.ToString());
        Config.move_obj_y("target", 0, 1);
        Host.Run(1);
        // move_obj sets both x and y, giving (2, 1). z keeps 3 because none of these helpers touch
        // it.
        Config.move_obj("target", 2, 1, 1);
        Host.Run(1);
        Assert.Equal(new Vector3(2, 1, 3).ToString(), target.transform.localPosition.ToString());
    }

    [Fact]
    public void drag_follows_the_mouse_and_keeps_where_it_started_but_not_while_stopped()
    {
        // The piece starts at (1, 1). The drag moves it, and is_old_position keeps that starting
        // point.
        GameObject log = Program.piece("log", true, 1, 1);
        Host.Drag(log, new Vector3(4, -2, 0));
        Assert.Equal(new Vector3(4, -2, 0).ToString(), at("log").ToString());
        Assert.Equal(new Vector3(1, 1, 0).ToString(), GameManager.Instance.is_old_position.ToString());
        // Drag.stop is static, and while it is true a drag changes neither the position nor the
        // stored start.
        Drag.stop = true;
        Host.Drag(log, new Vector3(0, 0, 0));
        Assert.Equal(new Vector3(4, -2, 0).ToString(), at("log").ToString());
        Assert.Equal(new Vector3(1, 1, 0).ToString(), GameManager.Instance.is_old_position.ToString());
    }

    [Fact]
    public void the_cutting_scenes_kite_goes_on_across_a_load_only_when_loading_flag_is_set()
    {
        GameManager.Instance.kite_no = 2;
        // Without loading_flag, the kite object is destroyed by the scene load.
        Program.obj("kite_2");
        SceneManager.LoadScene(11);
        Assert.Null(find("kite_2"));
        GameObject kite = Program.obj("kite_2");
        Program.obj("2_05", 0, 0, kite);
        GameManager.Instance.loading_flag = true;
        // One step consumes the flag, which goes back to false, and the kite, along with its child
        // piece, then survives the next load.
        Host.Run(Host.step);
        Assert.False(GameManager.Instance.loading_flag);
        SceneManager.LoadScene(11);
        Assert.Same(kite, find("kite_2"));
        Assert.Same(kite.transform, find("2_05").transform.parent);
        Assert.Equal(2, GameManager.Instance.kite_no);
    }

    [Theory]
    [InlineData(1, "1_03", "1_05")]
    [InlineData(2, "2_03", "1_03")]
    [InlineData(3, "2_03", "1_03")]
    public void a_triangle_paints_the_pieces_of_the_current_stage(int kite, string painted, string left)
    {
        // Each kite has its own cutting scene, so kite 1 loads scene 4, kite 2 loads 5 and kite 3
        // loads 6. The count is set on that scene's own script.
        scene(3 + kite);
        if (kite == 1)
        {
            cutting_scene.count = 2;
        }
        else if (kite == 2)
        {
            cutting_scene_2.count = 2;
        }
        else
        {
            cutting_scene_3.count = 2;
        }
        click("next 1");
        Host.Run(2.5f);
        click("triangle (4)");
        // Kites 2 and 3 both paint 2_03 and leave 1_03 alone, while kite 1 paints 1_03.
        Assert.Equal(colour(1), sprite(painted).color);
        Assert.NotEqual(colour(1), sprite(left).color);
        Assert.True(button_on("seezer"));
    }

    [Fact]
    public void a_second_kite_1_is_cut_from_its_first_stage_again()
    {
        // With a count of 5, the triangle paints the stage-one piece 1_03 again, this time with
        // colour(3).
        cutting_scene.count = 5;
        scene(4);
        click("triangle (2)");
        Assert.Equal(colour(3), sprite("1_03").color);
    }

    [Fact]
    public void the_selection_stops_at_either_end()
    {
        scene(1);
        // At the first kite, pre_btn leaves kite1 at x 0.
        click("pre_btn");
        Assert.Equal(0f, at("kite1").x, 3);
        click("next_btn");
        click("next_btn");
        click("next_btn");
        Host.Run(0.6f);
        Assert.Equal(0f, at("kite3").x, 3);
        // A third next does nothing, so kite3 stays centred. The x values here are the positions
        // the scene gives to kites that are off centre.
        Assert.Equal(3.43f, at("kite2").x, 3);
        click("pre_btn");
        Host.Run(0.6f);
        Assert.Equal(-2.53f, at("kite3").x, 3);
        Assert.Equal(0f, at("kite2").x, 3);
        Assert.True(button_on("next_btn"));
        click("pre_btn");
        Host.Run(0.6f);
        Assert.Equal(-2.66f, at("kite2").x, 3);
        Assert.Equal(0f, at("kite1").x, 3);
        // Back at the first kite, pre_btn is turned off and the arrow animator stops.
        Assert.False(button_on("pre_btn"));
        Assert.False(find("errow (1)").GetComponent<Animator>().enabled);
    }

    [Theory]
    [InlineData(1, 4)]
    [InlineData(3, 6)]
    public void the_factorys_next_goes_to_the_cutting_scene_of_the_chosen_kite(int kite, int cutting)
    {
        // kite_no picks the scene that next loads: kite 1 goes to scene 4 and kite 3 to scene 6.
        GameManager.Instance.kite_no = kite;
        scene(3);
        click("next");
        Host.Run(0.1f);
        loaded(cutting);
    }

    [Fact]
    public void a_piece_dropped_before_its_collider_is_on_or_on_the_wrong_object_changes_nothing()
    {
        scene(3);
        // The bamboo is dropped before the target's collider is on, so even after 5.1 seconds
        // bamboo_no stays 0 and the sprite stays visible.
        drop("bamboo", "sucker1");
        Host.Run(5.1f);
        Assert.Equal(0, GameManager.Instance.bamboo_no);
        Assert.True(sprite("bamboo").enabled);
        scene(7);
        // The glue lands on the wrong object, so no animation starts and neither collider is
        // enabled.
        drop("Glue", "hh");
        Host.Run(1.1f);
        Assert.False(find("Glue").GetComponent<Animator>().enabled);
        Assert.False(collider_on("gg"));
        Assert.False(collider_on("down-stick"));
    }

    [Fact]
    public void a_button_that_its_script_has_disabled_does_nothing()
    {
        scene(4);
        // The scissors are disabled until a triangle is clicked, so the count stays 1.
        click("seezer");
        Assert.Equal(1, cutting_scene.count);
        click("triangle (0)");
        click("seezer");
        // The second click does nothing because the first one disabled the button again, so the
        // count reaches only 2.
        click("seezer");
        Host.Run(15.1f);
        Assert.Equal(2, cutting_scene.count);
        Assert.Equal(0f, at("1_06").x, 3);
    }

    [Fact]
    public void an_ad_not_ready_locks_the_rewarded_button_and_a_skipped_or_failed_video_gives_nothing()
    {
        // Setting this before the button is built makes it start locked and show lockIcon.
        Advertisement.ready = false;
        Button button = video_button();
        Rrewarded_Video_CB video = button.GetComponent<Rrewarded_Video_CB>();
        Assert.False(button.interactable);
        Assert.Same(video.lockIcon, find("video icon").GetComponent<Image>().sprite);
        Advertisement.ready = true;
        // One step after the ad becomes ready, the button unlocks and the icon changes.
        Host.Run(Host.step);
        Assert.True(button.interactable);
        Assert.NotSame(video.lockIcon, find("video icon").GetComponent<Image>().sprite);
        foreach (ShowResult result in new[] { ShowResult.Skipped, ShowResult.Failed })
        {
            // Neither a skipped nor a failed result sets the pref or removes the component.
            Advertisement.result = result;
            Host.Click(button.gameObject);
            Assert.Equal(0, PlayerPrefs.GetInt("kite3 video"));
            Assert.NotNull(button.GetComponent<Rrewarded_Video_CB>());
        }
    }
}
