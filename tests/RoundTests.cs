/*
 * Drives the game scene through scripted input lines and checks a whole round: the start menu, the
 * help, play, scoring, the crash and the retry, plus the menu's share, settings, rating and ad
 * paths. Each test starts from Load and steers only with Input, which takes wait, tap and hold
 * lines and returns the text logged meanwhile. Assertions then read that text alongside
 * visibility, rectangles, textures, sounds and PlayerPrefs. Started and Crash bring a round into
 * play and to its failure, and most later tests build on them in that order.
 */
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>A whole round in the game scene, through its input lines only.</summary>
public class RoundTests : Play
{
    /// <summary>
    /// The seven menu objects expected on screen whenever the menu is up: at start, and again after
    /// the share or settings panel closes.
    /// </summary>
    static readonly string[] Menu = { "Title_Dare", "Btn_Share", "Btn_Set", "Btn_Lb", "Btn_NoAds", "Btn_Mg", "Btn_RateIt" };

    [Fact]
    public void Menu_at_start_is_sized_to_the_page_and_asks_for_its_ad()
    {
        Load("game");
        // Two frames let the menu lay itself out and log its ad request before anything is read.
        string said = Input("wait 2");

        Assert.All(Menu, name => Assert.True(Shown(name), name));
        // At the 800 by 1280 default page these sizes come through unscaled; the next test checks
        // the same items on a larger screen.
        Assert.Equal(80, RectOf("Btn_Share").width);
        Assert.Equal(64, RectOf("Btn_Share").x, 3);
        Assert.Equal(560, RectOf("Title_Dare").width);
        // Without a device the ad call only logs this line, so the log is the only sign that the
        // menu placement was requested.
        Assert.Contains("Ad_Menu_RunAction is Calling But You Dont Have Device!!!", said);
        Assert.True(Playing("Sound_MenuBG"));
    }

    [Fact]
    public void Sizes_follow_the_800_by_1280_page_on_another_screen()
    {
        // 1080 by 1920 scales the 800 by 1280 page by 1.35 across and 1.5 down. Btn_Share's 80
        // width becomes 108, Title_Dare's 560 becomes 756, and a 120 height means 80 on the base
        // page.
        Load("game", width: 1080, height: 1920);
        Input("wait 1");

        Assert.Equal(108, RectOf("Btn_Share").width, 3);
        Assert.Equal(120, RectOf("Btn_Share").height, 3);
        Assert.Equal(756, RectOf("Title_Dare").width, 3);
        Assert.Equal(1920, RectOf("Bg_Black").height);
    }

    [Fact]
    public void Play_brings_the_help_in_and_flashes_green_after_a_second()
    {
        Load("game");
        // The flash is still off 58 frames after loading and on by frame 60, so the two checks
        // bracket its switch-on.
        string said = Input("wait 1", PlayButton, "wait 57");

        Assert.Contains("PlayPressed", said);
        Assert.Contains("Ad_InGame_RunAction is Calling But You Dont Have Device!!!", said);
        Assert.Equal("0", Named("Score").GetComponent<GUIText>().text);
        Assert.True(Playing("Sound_Button"));
        Assert.False(Texture("Box_Green").enabled);
        Input("wait 2");
        Assert.True(Texture("Box_Green").enabled);
        Assert.Equal("Green", Texture("Box_Green").texture.name);
        Assert.True(Shown("Ttl_i") && Shown("Panel_i") && Shown("Ttl_Guide"));
        // Btn_Lb is left where it is: no "Out" method moves it.
        Assert.All(Menu.Where(name => name != "Btn_Lb"), name => Assert.False(Shown(name), name));
        // GameBG is deactivated while the help shows; closing the share panel back to the menu
        // makes it active again.
        Assert.False(Named("GameBG").activeInHierarchy);
    }

    [Fact]
    public void Help_tap_fades_it_then_starts_the_game_and_shows_the_hand()
    {
        Load("game");
        // Sixty frames give the help time to arrive before it is tapped.
        Input(PlayButton, "wait 60");

        // A help tap logs Print at once, but the game counts as started only after the fade.
        // Is_GameStarted and Help_Hand are therefore read both 10 and 18 frames after the tap.
        Assert.Contains("Print", Input(HelpPanel, "wait 10"));
        Assert.False(Named("GUI_Menu").GetComponent<GUI_Menu>().Is_GameStarted);
        Assert.False(Named("Help_Hand").activeInHierarchy);
        Input("wait 8");
        Assert.True(Named("GUI_Menu").GetComponent<GUI_Menu>().Is_GameStarted);
        Assert.True(Named("Help_Hand").activeInHierarchy);
        Input("wait 30");
        Assert.False(Shown("Ttl_i") || Shown("Panel_i") || Shown("Ttl_Guide"));

        // Once the help is gone, a tap on its old place logs nothing, so the help cannot be
        // started a second time.
        Assert.DoesNotContain("Print", Input(HelpPanel, "wait 10"));
    }

    [Fact]
    public void First_tap_hides_the_hand_slides_the_score_in_and_switches_the_music()
    {
        Load("game");
        Started();
        // The tap falls in the lower middle of the screen, away from the buttons; 20 frames let
        // the score slide up to y 0.95.
        Input("tap 400 1000", "wait 20");

        Assert.False(Named("Help_Hand").activeInHierarchy);
        Assert.Equal(0.95f, Named("ScoreInGame").transform.position.y, 3);
        Assert.False(Playing("Sound_MenuBG"));
        Assert.True(Playing("Sound_PlayBG"));
    }

    [Fact]
    public void Holding_scrolls_the_level_counts_the_score_keeps_the_best_and_spawns()
    {
        Load("game");
        Started();
        // Holding for 160 frames counts distance at moving frames 1, 51, 101 and 151, giving 4. It
        // also spawns at held frames 100 and 150, giving two ChildObj objects.
        string said = Input(HoldToScroll + " 160");

        Assert.True(Named("MyLevel").transform.position.y < -5);
        Assert.Equal("4", Named("ScoreInGame").GetComponent<GUIText>().text);
        Assert.Equal("4", Named("BestScore").GetComponent<GUIText>().text);
        // The best score is stored under GameBestScore as soon as it is beaten, while the round is
        // still running.
        Assert.Equal(4, PlayerPrefs.GetInt("GameBestScore"));
        Assert.Contains("Got new Best Score : 4", said);
        Assert.True(Playing("Sound_Score"));
        Assert.Equal(2, Engine.Objects.Count(g => g.tag == "ChildObj"));
    }

    [Fact]
    public void Distance_counts_at_moving_frames_1_51_and_101()
    {
        Load("game");
        Started();
        string Score() { return Named("ScoreInGame").GetComponent<GUIText>().text; }

        // Ten idle frames add nothing; only frames spent holding count.
        Input("wait 10");
        Assert.Equal("0", Score());
        // The first held frame already scores 1. Another 49 frames (48 + 1) reach frame 51 and a
        // score of 2, and 50 more reach frame 101 and 3.
        Input(HoldToScroll + " 1");
        Assert.Equal("1", Score());
        Input("wait 48");
        Assert.Equal("1", Score());
        Input("wait 1");
        Assert.Equal("2", Score());
        Input("wait 49");
        Assert.Equal("2", Score());
        Input("wait 1");
        Assert.Equal("3", Score());
    }

    [Fact]
    public void Best_score_lasts_to_the_next_run_and_a_tie_beats_it()
    {
        Load("game");
        Started();
        // Sixty held frames pass moving frames 1 and 51, so the first run stores 2.
        Input(HoldToScroll + " 60");
        Assert.Equal(2, PlayerPrefs.GetInt("GameBestScore"));

        // The reload keeps PlayerPrefs, so the second run starts with 2 as its best.
        Load("game");
        Started();
        string said = Input(HoldToScroll + " 110");

        // Over 110 frames the score passes 1, 2 and 3. The first two leave the stored 2 in place
        // and log the old best twice, and the third replaces it.
        Assert.Equal(2, Count(said, "Old Best Score Only : 2"));
        Assert.Contains("Got new Best Score : 3", said);
        Assert.Equal(3, PlayerPrefs.GetInt("GameBestScore"));
    }

    [Fact]
    public void Spawning_is_armed_at_100_held_frames_then_comes_every_50th()
    {
        Load("game");
        Started();
        int Spawned() { return Engine.Objects.Count(g => g.tag == "ChildObj"); }

        // Ninety-nine held frames and five idle ones spawn nothing, which shows that idle frames
        // do not advance the spawn count.
        Input(HoldToScroll + " 99", "wait 5");
        Assert.Equal(0, Spawned());
        // The 100th held frame spawns the first object, and the 150th spawns the second.
        Input(HoldToScroll + " 1");
        Assert.Equal(1, Spawned());
        Input(HoldToScroll + " 49");
        Assert.Equal(1, Spawned());
        Input(HoldToScroll + " 1");
        Assert.Equal(2, Spawned());
    }

    [Fact]
    public void Crash_fails_the_round_once_with_its_flash_sound_panel_and_ad()
    {
        Load("game");
        Started();
        // Holding for 270 frames runs the dot into an obstacle. The ten extra frames show the fail
        // logged once and the fail ad not yet requested.
        string said = Input(HoldToScroll + " 270", "wait 10");

        Assert.Equal(1, Count(said, "Enemy Hitted Player Game Fail"));
        Assert.False(Named("Dot").GetComponent<SpriteRenderer>().enabled);
        Assert.Equal("Red", Texture("Box_Green").texture.name);
        Assert.True(Playing("Sound_Crash"));
        Assert.False(Playing("Sound_PlayBG"));
        Assert.Null(GameObject.Find("MyLevelChild"));
        Assert.False(PlayerControl.Is_Move);
        Assert.DoesNotContain("Ad_LevelFail_RunAction", said);

        // Within the next 100 frames the share panel appears with the best-score texture and the
        // fail ad is requested, and the fail is not logged again.
        said = Input("wait 100");
        Assert.True(Shown("Panel_Share") && Shown("Btn_CloseShare"));
        Assert.Equal("BestShareTexture", Texture("Panel_Share").texture.name);
        Assert.Equal(1, Count(said, "Ad_LevelFail_RunAction is Calling But You Dont Have Device!!!"));
        Assert.DoesNotContain("Enemy Hitted", said);
    }

    [Fact]
    public void Retry_rebuilds_the_level_and_the_next_round_crashes_again()
    {
        Load("game");
        Started();
        // Closing the share panel after a crash leads to the retry screen rather than the menu.
        Crash();
        Input(Tap("Btn_CloseShare"), "wait 40");
        Assert.True(Shown("Btn_PlayPlay") && Shown("Tti_Retry"));
        Assert.False(Shown("Panel_Share"));

        // Retry resets the score, rebuilds MyLevelChild with three children, puts MyLevel back at
        // y 0 and shows the hand again.
        string said = Input(Tap("Btn_PlayPlay"), "wait 30");
        Assert.Contains("Retry Btn", said);
        Assert.Equal("0", Named("Score").GetComponent<GUIText>().text);
        Assert.Equal(3, GameObject.Find("MyLevelChild").transform.childCount);
        Assert.Equal(0, Named("MyLevel").transform.position.y, 3);
        Assert.True(Named("Help_Hand").activeInHierarchy);
        Assert.False(Shown("Btn_PlayPlay"));
        Assert.True(Named("Dot").GetComponent<SpriteRenderer>().enabled);
        // The distance counts from the round's first moving frame again, as in the first round.
        Input(HoldToScroll + " 1");
        Assert.Equal("1", Named("ScoreInGame").GetComponent<GUIText>().text);

        // A second crash behaves like the first: one fail message, the retry button back and the
        // red flash.
        said = Crash();
        Assert.Equal(1, Count(said, "Enemy Hitted Player Game Fail"));
        Assert.True(Shown("Btn_PlayPlay"));
        Assert.Equal("Red", Texture("Box_Green").texture.name);
    }

    [Fact]
    public void A_press_and_release_on_different_buttons_does_nothing()
    {
        Load("game");
        Input("wait 1");
        Rect share = RectOf("Btn_Share"), set = RectOf("Btn_Set");
        // The press lands inside Btn_Share and the release inside Btn_Set. Neither panel opens, so
        // a button reacts only when both the press and the release fall on it.
        Input(string.Format("hold {0} {1} 1 {2} {3}", share.x + 10, share.y + 10, set.x + 10, set.y + 10), "wait 40");
        Assert.False(Shown("Panel_Share") || Shown("Panel_Settings"));
        Assert.True(Shown("Btn_Share"));

        Started();
        Crash();
        Input(Tap("Btn_CloseShare"), "wait 40");
        Rect retry = RectOf("Btn_PlayPlay");
        // Pressing retry and releasing on an empty point, and then the reverse, both leave the
        // round unstarted; a plain tap still works afterwards.
        Assert.DoesNotContain("Retry Btn", Input(string.Format("hold {0} {1} 1 400 1200", retry.x + 10, retry.y + 10), "wait 5"));
        Assert.DoesNotContain("Retry Btn", Input(string.Format("hold 400 1200 1 {0} {1}", retry.x + 10, retry.y + 10), "wait 5"));
        Assert.Contains("Retry Btn", Input(Tap("Btn_PlayPlay")));
    }

    [Fact]
    public void Share_panel_opens_from_the_menu_and_closes_back_to_it()
    {
        Load("game");
        // Opened from the menu, the panel shows ShareTexture; after a crash the same panel shows
        // BestShareTexture instead.
        Input("wait 1", Tap("Btn_Share"), "wait 40");
        Assert.True(Shown("Panel_Share") && Shown("Btn_Fb") && Shown("Btn_CloseShare"));
        Assert.Equal("ShareTexture", Texture("Panel_Share").texture.name);
        Assert.False(Shown("Btn_Share"));

        Input(Tap("Btn_CloseShare"), "wait 40");
        Assert.False(Shown("Panel_Share") || Shown("Btn_Fb"));
        Assert.All(Menu, name => Assert.True(Shown(name), name));
        Assert.True(Named("GameBG").activeInHierarchy);
    }

    [Fact]
    public void Share_targets_on_the_menu_panel_and_the_retry_screen()
    {
        Load("game");
        Input("wait 1", Tap("Btn_Share"), "wait 40");
        // Four share taps on the menu panel, each of which logs its own target text.
        string said = Input(Tap("Btn_Fb"), Tap("Btn_Inst"), Tap("Btn_Gplus"), Tap("Btn_Twit"));
        Assert.Contains("GameConfigs2015.shareNew", said);
        Assert.Contains("share on WhatsApp: I am Playing this game http://share.example/dtc/wa/", said);
        Assert.Contains("share on Messenger: I am Playing this game http://share.example/dtc/fm/", said);
        Assert.Contains("share on Twitter: I am Playing this game http://share.example/dtc/tw/", said);

        Input(Tap("Btn_CloseShare"), "wait 40");
        Started();
        Crash();
        Input(Tap("Btn_CloseShare"), "wait 40");
        // The retry screen has its own four share buttons, which log the same targets.
        said = Input(Tap("Btn_Fb_Try"), Tap("Btn_Watsap_Try"), Tap("Btn_FbMsg_Try"), Tap("Btn_Twit_Try"));
        Assert.Contains("Btn_Fb_try Pressd", said);
        Assert.Contains("GameConfigs2015.shareNew", said);
        Assert.Contains("share on WhatsApp", said);
        Assert.Contains("share on Messenger", said);
        Assert.Contains("share on Twitter", said);
    }

    [Fact]
    public void Retry_share_buttons_pulse_one_at_a_time_and_keep_cycling()
    {
        Load("game");
        // At frame 200 one retry share button is scaled while another rests at 1, and by frame
        // 1330 a third has its turn.
        Input("wait 200");
        Assert.NotEqual(1, Named("Btn_Twit_Try").transform.localScale.x);
        Assert.Equal(1, Named("Btn_Watsap_Try").transform.localScale.x);

        Input("wait 1130");
        Assert.NotEqual(1, Named("Btn_Fb_Try").transform.localScale.x);
    }

    [Fact]
    public void Rate_it_more_games_leaderboard_and_sound()
    {
        Load("game");
        Input("wait 1");
        // Each group of checks follows a fresh Load, so a sound left playing by one tap cannot
        // satisfy the next check.
        Assert.Contains("Application.OpenURL: market://details?id=com.example.daretocross", Input(Tap("Btn_RateIt")));
        Assert.Contains("gameConfigs.moreGames: asked", Input(Tap("Btn_Mg")));

        Load("game");
        Input("wait 1", Tap("Btn_Lb"));
        Assert.True(Playing("Sound_Button"));

        Load("game");
        // Opening settings plays no button sound; only Btn_Sound inside the panel does.
        Input("wait 1", Tap("Btn_Set"), "wait 40");
        Assert.False(Playing("Sound_Button"));
        Input(Tap("Btn_Sound"));
        Assert.True(Playing("Sound_Button"));
    }

    [Fact]
    public void Settings_panel_comes_in_and_goes_out()
    {
        Load("game");
        Input("wait 1", Tap("Btn_Set"), "wait 40");
        Assert.True(Shown("Panel_Settings") && Shown("Btn_Sound") && Shown("Btn_Close_Set"));
        Assert.False(Shown("Btn_Share"));

        Input(Tap("Btn_Close_Set"), "wait 40");
        Assert.False(Shown("Panel_Settings") || Shown("Btn_Sound") || Shown("Btn_Close_Set"));
        Assert.All(Menu, name => Assert.True(Shown(name), name));
    }

    [Fact]
    public void Ad_placements_go_to_the_sdk_with_their_pages_on_android()
    {
        // With android set, each ad placement reaches the SDK under its page name and the
        // no-device line never appears; the bar-hiding request is logged too.
        Load("game", android: true);
        string said = Input("wait 2") + Started() + Crash();

        Assert.Contains("gameConfigs.runActions: ad placement MENU_page", said);
        Assert.Contains("gameConfigs.runActions: ad placement INGAME_page", said);
        Assert.Contains("gameConfigs.hideGplusBar: asked", said);
        Assert.Contains("gameConfigs.runActions: ad placement LEVELFAIL_page", said);
        Assert.DoesNotContain("You Dont Have Device", said);
    }
}
