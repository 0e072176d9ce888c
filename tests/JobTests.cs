/*
 * Runs the game's jobs end to end on top of the Game base class. Each test either loads a scene by
 * build index or builds objects by hand with Program, then acts as the player would by clicking,
 * dragging and dropping. Simulated time moves only when a test calls Host.Run, so each wait
 * decides which timed steps have finished before the next assertion. Results are read from
 * positions, enabled flags, sprites, sorting orders, statics and the active scene, with positions
 * compared to three decimals or through Vector3's ToString text, which rounds to two. xUnit builds
 * a new instance for each test, so Game's constructor resets the host every time.
 */
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

// one test a job of the game, through its scripts as the game joins them
public class JobTests : Game
{
    [Fact]
    public void menu_play_goes_through_loading_to_the_selection_and_more_and_rate_us_open_the_store()
    {
        scene(0);
        click("more");
        Assert.Equal("https://play.google.com/store/apps/developer?id=Example+Studio", Application.last_url);
        click("rate_us");
        Assert.Equal("https://play.google.com/store/apps/details?id=com.calneren.kite.flying.factory.game", Application.last_url);
        click("paly-button");
        Assert.False(button_on("paly-button"));
        Assert.True(playing("click (1)"));
        // The two waits bracket the load: 0.9 seconds after the tap the menu (index 0) is still
        // active, and by 1.1 seconds the selection scene (index 1) has loaded.
        Host.Run(0.9f);
        loaded(0);
        Host.Run(0.2f);
        loaded(1);
    }

    [Fact]
    public void loading_loads_the_scene_whose_index_scene_number_holds()
    {
        // SceneNumber is a static set before the load. Loading by name gives the loading scene a
        // build index of -1, so loaded(6) after a single frame step shows that the loading scene's
        // own load of index 6 has already taken effect.
        LoadingScene.SceneNumber = 6;
        SceneManager.LoadScene("LoadingScene");
        Host.Run(Host.step);
        loaded(6);
    }

    [Fact]
    public void selection_slides_the_kites_and_a_picked_kite_goes_to_the_bamboo_yard()
    {
        scene(1);
        click("next_btn");
        // Each slide is over within 0.6 seconds: after the first, kite2 is at x 0 and kite1 at
        // 2.43; after the second, kite3 is at 0 and kite2 at 3.43.
        Host.Run(0.6f);
        Assert.Equal(2.43f, at("kite1").x, 3);
        Assert.Equal(0f, at("kite2").x, 3);
        Assert.True(button_on("pre_btn"));
        click("next_btn");
        Host.Run(0.6f);
        Assert.Equal(3.43f, at("kite2").x, 3);
        Assert.Equal(0f, at("kite3").x, 3);
        // At the last kite, next_btn is switched off and the errow Animator is stopped.
        Assert.False(button_on("next_btn"));
        Assert.False(find("errow").GetComponent<Animator>().enabled);
        click("kite3");
        Host.Run(0.1f);
        // The choice is kept in the GameManager singleton, and by 0.1 seconds the bamboo yard
        // (index 2) has loaded.
        Assert.Equal(3, GameManager.Instance.kite_no);
        loaded(2);
    }

    // the cutter dropped on each bamboo's bottom in turn: eight logs, and the truck comes for them
    static void cut_logs()
    {
        // Eight drops, on 0down to 7down, each followed by 2.6 seconds so that one cut is over
        // before the next drop; the 2.1 seconds after the loop give the truck its time.
        for (int i = 0; i < 8; i++)
        {
            drop("cutter", i + "down");
            Host.Run(2.6f);
        }
        Host.Run(2.1f);
    }

    [Fact]
    public void bamboo_yard_the_cutter_frees_a_leaf_and_eight_logs_and_the_truck_drives_in()
    {
        scene(2);
        drop("cutter", "3up");
        // Drag.stop is a static flag that is true as soon as the cutter lands on 3up and false
        // again after the 2.2-second wait; Game's constructor clears it for each test.
        Assert.True(Drag.stop);
        Host.Run(2.2f);
        Assert.True(collider_on("3leaf"));
        Assert.Equal(3f, at("cutter").y, 3);
        Assert.NotNull(find("cutter").GetComponent<Drag>());
        Assert.False(Drag.stop);
        cut_logs();
        Assert.True(collider_on("7log"));
        Assert.NotNull(find("7log").GetComponent<Drag>());
        Assert.Equal(5.12f, at("truck").x, 3);
        Assert.False(collider_on("cutter"));
    }

    [Fact]
    public void truck_six_logs_stack_on_it_and_next_drives_it_to_the_factory()
    {
        scene(2);
        cut_logs();
        // Logs 0log to 5log go on the truck 1.1 seconds apart, and each becomes the truck's child,
        // so its world position follows the truck from then on.
        for (int i = 0; i < 6; i++)
        {
            drop(i + "log", "truck");
            Host.Run(1.1f);
            Assert.Same(find("truck").transform, find(i + "log").transform.parent);
        }
        Host.Run(2.1f);
        // The expected local y is 0.237, written as -0.263 plus 0.5.
        Assert.Equal(-0.263f + 0.5f, find("5log").transform.localPosition.y, 3);
        Assert.Equal(3.7f, at("next").x, 3);
        click("next");
        Assert.False(button_on("next"));
        Host.Run(1.9f);
        // 1.9 seconds after next, the truck is past x 8; by 2.1 seconds the factory (index 3) has
        // loaded.
        Assert.True(at("truck").x > 8);
        Host.Run(0.2f);
        loaded(3);
    }

    [Fact]
    public void factory_crushes_three_bamboos_into_sticks_and_next_goes_to_the_cutting_of_the_kite()
    {
        // This test starts at the factory, so kite_no is set on the singleton directly, as the
        // selection scene does when a kite is clicked.
        GameManager.Instance.kite_no = 2;
        scene(3);
        click("on_btn");
        Assert.True(playing("machine sound (1)"));
        Assert.True(collider_on("bamboo"));
        string[] bamboos = { "bamboo", "bamboo (1)", "bamboo (2)" };
        // For each of the three bamboos: drop it on sucker1, wait 5.1 seconds for bamboo_no to
        // reach i + 1 and its sprite to hide, then click side_handle and allow 6.1 seconds before
        // the next one.
        for (int i = 0; i < 3; i++)
        {
            drop(bamboos[i], "sucker1");
            Host.Run(5.1f);
            Assert.Equal(i + 1, GameManager.Instance.bamboo_no);
            Assert.False(sprite(bamboos[i]).enabled);
            Assert.True(button_on("side_handle"));
            click("side_handle");
            Host.Run(6.1f);
        }
        // Compared as text, so both vectors are rounded to two decimals before they are matched.
        Assert.Equal(new Vector3(2.286f, -3.023f, 0).ToString(), at("stick").ToString());
        Assert.True(collider_on("bamboo (2)"));
        Assert.Equal(3.92f, at("next").x, 3);
        click("next");
        Host.Run(0.1f);
        loaded(5);
    }

    [Fact]
    public void cutting_kite_1_paints_cuts_and_lays_four_pieces_on_the_kite_and_goes_to_its_assembly()
    {
        // Kite 1's cutting scene is index 4, kite 2's is 5 and kite 3's is 6, while each assembly
        // scene is 6 plus the kite number: kite 1 goes to 7.
        GameManager.Instance.kite_no = 1;
        scene(4);
        click("triangle (0)");
        // colour(5) is entry 5 of the scene's color_code array, the colour that triangle (0) gives
        // to 1_03.
        Assert.Equal(colour(5), sprite("1_03").color);
        Assert.True(button_on("seezer"));
        click("seezer");
        // The first stage is written out in full, with a 15.1-second wait where cut allows 25.
        Host.Run(15.1f);
        Assert.Equal(6.14f, at("1_05").x, 3);
        Assert.True(collider_on("1_05"));
        drop("1_05", "shape1");
        Host.Run(2);
        Assert.Equal(new Vector3(9.55f, -0.38f, 0).ToString(), at("1_05").ToString());
        click("next 1");
        Host.Run(2.5f);
        cut(1, "1_06");
        Assert.True(sprite("1_07").enabled);
        cut(2, "line3_05");
        cut(3, "4_00");
        Assert.True(sprite("4_05").enabled);
        Assert.Equal(13.39f, at("next").x, 3);
        to_assembly(1, "4_05");
        // After the load, 1_05, the first piece laid, is also a child of kite_1.
        Assert.Equal("kite_1", find("1_05").transform.parent.name);
    }

    [Fact]
    public void cutting_kite_2_lays_five_pieces_on_the_kite_and_goes_to_its_assembly()
    {
        GameManager.Instance.kite_no = 2;
        scene(5);
        // Five stages use triangles 0 to 4, one freed piece each; after the last, line4_03 carries
        // colour(1).
        cut(0, "1_05");
        Assert.True(sprite("1_06").enabled);
        cut(1, "2_00");
        cut(2, "line3_05");
        cut(3, "4_00");
        cut(4, "line4_05");
        Assert.Equal(colour(1), sprite("line4_03").color);
        Assert.True(sprite("line4_06").enabled);
        to_assembly(2, "2_05");
    }

    [Fact]
    public void cutting_kite_3_lays_six_pieces_the_last_with_the_cutting_machine_and_goes_to_its_assembly()
    {
        GameManager.Instance.kite_no = 3;
        scene(6);
        cut(0, "1_05");
        cut(1, "2_00");
        cut(2, "line3_05");
        cut(3, "4_00");
        // The fifth stage uses triangle (5), not (4).
        cut(5, "line4_05");
        Host.Run(1);
        Assert.Equal(1.84f, at("cutting-machine").y, 3);
        click("triangle (0)");
        Assert.Equal(colour(5), sprite("line4_011").color);
        // The sixth piece goes through the cutting machine instead of the scissors: on_m turns
        // itself off once pressed, and 9 seconds later the piece is at x 11.9, ready to be
        // dropped.
        click("on_m");
        Assert.False(button_on("on_m"));
        Host.Run(9);
        Assert.Equal(11.9f, at("line4_055").x, 3);
        drop("line4_055", "shape1");
        Assert.True(sprite("line4_066").enabled);
        to_assembly(3, "line4_066");
    }

    [Fact]
    public void assembly_kite_1_places_the_kite_and_assembles_it_and_goes_to_the_last_scene()
    {
        // Each assembly test loads its scene directly, and the glue wait passed to assemble
        // differs by kite: 6.1, 4.1 and 21.1 seconds.
        scene(7);
        Host.Run(0.5f);
        Assert.Equal(new Vector3(-1.11f, -0.1f, 0).ToString(), at("kite_1").ToString());
        Assert.Equal(1.5218f, find("kite_1").transform.localScale.y, 3);
        Assert.Equal(19, sprite("line3_06").sortingOrder);
        Assert.Equal(14, sprite("4_05").sortingOrder);
        assemble(6.1f);
        assembled();
    }

    [Fact]
    public void assembly_kite_2_places_the_kite_and_assembles_it_and_goes_to_the_last_scene()
    {
        scene(8);
        Host.Run(1);
        Assert.Equal(new Vector3(5.37f, -0.19f, 0).ToString(), at("kite_2").ToString());
        Assert.Equal(3.1717f, at("tray").x, 3);
        assemble(4.1f);
        assembled();
    }

    [Fact]
    public void assembly_kite_3_places_the_kite_and_assembles_it_and_goes_to_the_last_scene()
    {
        scene(9);
        Host.Run(0.5f);
        Assert.Equal(new Vector3(0.46f, -1.64f, 0).ToString(), at("line4_06").ToString());
        assemble(21.1f);
        Assert.True(sprite("center-stick").enabled);
        assembled();
    }

    [Fact]
    public void last_scene_home_goes_back_to_the_menu()
    {
        scene(11);
        click("home");
        Assert.False(button_on("home"));
        Host.Run(0.1f);
        loaded(0);
    }

    [Fact]
    public void paper_machine_takes_raw_material_and_paper_and_moves_on_at_four_five_and_eight_pieces()
    {
        // Built by hand with Program instead of from a scene: the machine with triggerFunction,
        // objects under each of the listed names, two buttons aimed at the machine, eight pieces
        // tagged raw and one tagged paper.
        GameObject machine = Program.obj("machine");
        machine.AddComponent<triggerFunction>();
        foreach (string name in new[] { "draging (1)", "draging (2)", "sparkle (1)", "Spiral_02.1.3 Portal", "Spiral_02.1.2 Fairydust", "effectsPartical 1",
            "s1hand", "s2hand", "hand", "Steam", "w1", "w2", "w3", "w4", "w5", "truck moving (1)", "bg", "5", "6", "7", "8", "truck", "paper10" })
        {
            Program.obj(name);
        }
        Program.button("offbtn", machine, "off", false);
        Program.button("next", machine, "next", true, 8);
        for (int i = 0; i < 8; i++)
        {
            Program.piece("raw " + i, true).tag = "raw";
        }
        Program.piece("paper", true).tag = "paper";
        sprite("paper10").enabled = false;
        Host.Run(Host.step);
        for (int i = 0; i < 4; i++)
        {
            drop("raw " + i, "machine");
        }
        // The first raw piece dropped becomes the machine's child.
        Assert.Same(machine.transform, find("raw 0").transform.parent);
        // The assertions trace the thresholds: after four pieces, bg is at x -1.51 and 5 is on;
        // the fifth turns on 6, 7 and 8; after eight, next and the truck have moved in.
        Host.Run(3.1f);
        Assert.Equal(-1.51f, at("bg").x, 3);
        Assert.True(collider_on("5"));
        drop("raw 4", "machine");
        Host.Run(2.1f);
        Assert.True(collider_on("6") && collider_on("7") && collider_on("8"));
        for (int i = 5; i < 8; i++)
        {
            drop("raw " + i, "machine");
        }
        Host.Run(4.5f);
        Assert.Equal(3.63f, at("next").x, 3);
        Assert.Equal(10.4f, at("truck").x, 3);
        drop("paper", "machine");
        // The paper sprite shows as soon as the paper is dropped, and the count is 1.
        Assert.True(sprite("paper10").enabled);
        Assert.Equal(1, GameManager.Instance.count);
        Host.Run(6.1f);
        Assert.True(button_on("offbtn"));
    }

    [Fact]
    public void kite_frame_parts_snap_into_place_and_after_five_the_frame_takes_over()
    {
        // collide and collideObject start with their colliders off; collide's is on within 0.6
        // seconds, and collideObject's after the five parts are placed and 2 more seconds pass.
        GameObject collide = Program.obj("collide");
        collide.GetComponent<BoxCollider>().enabled = false;
        collide.AddComponent<colliderhandle>();
        Program.obj("digging 1 (1)");
        Program.obj("collideObject");
        find("collideObject").GetComponent<BoxCollider>().enabled = false;
        for (int i = 0; i < 5; i++)
        {
            Program.piece("kite" + i, true, 4, i);
        }
        Host.Run(0.6f);
        Assert.True(collider_on("collide"));
        for (int i = 0; i < 5; i++)
        {
            drop("kite" + i, "collide");
        }
        Host.Run(0.6f);
        // Checked as text, so the positions are rounded to two decimals.
        Assert.Equal(new Vector3(-0.4f, 2.42f, 0).ToString(), at("kite0").ToString());
        Assert.Equal(new Vector3(0.78f, -1.36f, 0).ToString(), at("kite4").ToString());
        Host.Run(2);
        Assert.Equal(4, sprite("kite3").sortingOrder);
        Assert.True(collider_on("collideObject"));
    }

    [Fact]
    public void back_button_escape_loads_the_scene_it_names()
    {
        // A load by name sets only the scene's name, so the test checks GetActiveScene().name,
        // first that one frame step with no key pressed did not load menu.
        Program.obj("GameObject").AddComponent<BackButton>().goToScene = "menu";
        Host.Run(Host.step);
        Assert.NotEqual("menu", SceneManager.GetActiveScene().name);
        // The scene named in goToScene is active after the next frame step.
        Host.Press(KeyCode.Escape);
        Host.Run(Host.step);
        Assert.Equal("menu", SceneManager.GetActiveScene().name);
    }

    [Fact]
    public void rewarded_video_watched_to_the_end_unlocks_its_button_for_good()
    {
        // With Game's defaults, an ad ready and a Finished result, the click stores 1 under kite3
        // video and the icon object is destroyed.
        Host.Click(video_button().gameObject);
        Assert.Equal(1, PlayerPrefs.GetInt("kite3 video"));
        Assert.Null(find("video icon"));
        // A second button is built after the first is destroyed, this time with no ad ready. The
        // stored 1 alone leaves it interactable, and its Rrewarded_Video_CB has been removed.
        Advertisement.ready = false;
        Object.Destroy(find("kite3 video"));
        Button again = video_button();
        Host.Run(Host.step);
        Assert.True(again.interactable);
        Assert.Null(again.GetComponent<Rrewarded_Video_CB>());
    }
}
