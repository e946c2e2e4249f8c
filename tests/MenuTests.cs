/*
 * Drives the menu scenes through the same Play helpers and checks which level each screen loads
 * and what it stores in PlayerPrefs. From these tests, level 0 is the home menu, 1 the game, 2 the
 * score card, 3 credits, 4 help, 5 the score screen, 6 the screen after SUBMIT, 7 loading, 8 the
 * first control choice, 9 control settings and 10 the quit acknowledgement. AndroidPlugIn.Instance
 * and AdManager.ONE_TIME_CALL are static and shared between tests, so the ad tests set them before
 * Start.
 */
using UnityEngine;
using Xunit;
using static Play;

public class MenuTests
{
    [Theory]
    [InlineData("PLAY", 8)]
    [InlineData("SCORE", 5)]
    [InlineData("HELP", 4)]
    [InlineData("CREDITS", 3)]
    [InlineData("CONTROLS", 9)]
    public void Home_menu_buttons_lead_to_their_screens(string button, int level)
    {
        Start(0).Run("click " + button);
        Assert.Equal(level, Engine.loadedLevel);
    }

    [Fact]
    public void Play_goes_to_loading_once_a_control_is_chosen_and_the_back_key_quits()
    {
        var menu = Start(0, """{"default_control":"tilt"}""");
        // With default_control stored, PLAY skips the control choice, level 8 in the theory above,
        // and goes straight to loading, level 7.
        menu.Run("click PLAY");
        Assert.Equal(7, Engine.loadedLevel);
        // Escape on the home menu ends in Application.Quit, which in this engine sets Engine.quit.
        Start(0).Run("key Escape");
        Assert.True(Engine.quit);
    }

    [Fact]
    public void Ads_start_once_a_run_and_remove_ads_asks_billing_which_answers_unpaid()
    {
        // With ONE_TIME_CALL true this menu starts the ads; the last Start in this test checks
        // that a second menu in the same run asks for no full ad.
        AdManager.ONE_TIME_CALL = true;
        var menu = Start(0);
        Assert.True(AndroidPlugIn.Instance.adsShown);
        var screen = menu.Run("click remove_ad");
        // The purchase request carries a five-character payload of letters and digits, and billing
        // answers unpaid, so adRemove stays 0 and ads stay on.
        Assert.Matches(@"InAppPurchase [A-Za-z0-9]{5}: unpaid", screen);
        Assert.Equal(0, PlayerPrefs.GetInt("adRemove"));
        Assert.True(AndroidPlugIn.Instance.adsShown);
        // Application.OpenURL logs "open URL" and the address, which is how the store links show
        // up in Run's text.
        Assert.Contains("open URL market://search?q=pub:Calvolia+Inc", menu.Run("click more_games"));
        Assert.Contains("open URL market://details?id=com.calvolia.tornadotrouble", menu.Run("click rate_game"));
        Assert.DoesNotContain("StartfullAd", Start(0).Run("frames 1"));
    }

    [Fact]
    public void Ads_stay_off_and_the_remove_ads_button_hidden_once_removed()
    {
        AdManager.ONE_TIME_CALL = true;
        // adsShown is cleared first, since an earlier test can leave the shared instance with ads
        // on.
        AndroidPlugIn.Instance.adsShown = false;
        Start(0, """{"adRemove":1}""");
        Assert.False(AndroidPlugIn.Instance.adsShown);
        Assert.False(Shows("remove_ad"));
    }

    [Theory]
    [InlineData("Purchased", false)]
    [InlineData("PurchasedSuccess{0}", false)]
    [InlineData("PurchasedSuccessWRONG", true)]
    [InlineData("Failed", true)]
    public void Only_a_purchase_message_stores_adRemove_and_removes_the_ads(string message, bool adsStay)
    {
        AdManager.ONE_TIME_CALL = true;
        var menu = Start(0);
        menu.Run("click remove_ad");
        var plugin = (pluginCall)Engine.Find("ads").GetComponent(typeof(pluginCall));
        // Only the message with {0} takes the payload, so with a payload of a1B2c it becomes
        // PurchasedSuccessa1B2c; Purchased and that form remove the ads, while a wrong payload or
        // Failed keeps them.
        var sent = string.Format(message, plugin.payLoadCheck);
        plugin.InappManager(sent);
        // One frame passes before the checks, so the menu redraws with or without the remove-ads
        // button.
        menu.Run("frames 1");
        Assert.Equal(sent, plugin.msg);
        Assert.Equal(adsStay, AndroidPlugIn.Instance.adsShown);
        Assert.Equal(adsStay ? 0 : 1, PlayerPrefs.GetInt("adRemove"));
        Assert.Equal(adsStay, Shows("remove_ad"));
    }

    [Fact]
    public void Ad_callbacks_only_show_their_message()
    {
        Start(0);
        var plugin = (pluginCall)Engine.Find("ads").GetComponent(typeof(pluginCall));
        plugin.FullAd("FullAdClosed");
        Assert.Equal("FullAdClosed", plugin.msg);
        plugin.BannerAd("BannerAdStart");
        Assert.Equal("BannerAdStart", plugin.msg);
        Assert.Equal(0, PlayerPrefs.GetInt("adRemove"));
    }

    [Theory]
    [InlineData("buttonTouch", "touch", "right")]
    [InlineData("buttonTilt", "tilt", "")]
    public void The_first_control_choice_is_stored_and_leads_to_loading(string button, string control, string position)
    {
        // Touch stores the position right and tilt leaves position reading empty; either way level
        // 7, loading, follows, and Escape on this screen returns to level 0.
        Start(8).Run("click " + button);
        Assert.Equal(7, Engine.loadedLevel);
        Assert.Equal(control, PlayerPrefs.GetString("default_control"));
        Assert.Equal(position, PlayerPrefs.GetString("position"));
        Start(8).Run("key Escape");
        Assert.Equal(0, Engine.loadedLevel);
    }

    [Fact]
    public void Control_settings_open_the_list_and_store_the_other_choice()
    {
        var settings = Start(9);
        // Clicking the current choice opens the list and clicking the other stores it; two more
        // clicks on Tilt open and close the list, so only Tilt stays on screen, before Touch is
        // chosen the same way.
        settings.Run("click Touch");
        Assert.True(Shows("Tilt"));
        settings.Run("click Tilt");
        Assert.Equal("tilt", PlayerPrefs.GetString("default_control"));
        settings.Run("click Tilt");
        settings.Run("click Tilt");
        Assert.True(Shows("Tilt") && !Shows("Touch"));
        settings.Run("click Tilt");
        settings.Run("click Touch");
        Assert.Equal("touch", PlayerPrefs.GetString("default_control"));
        settings.Run("click Play");
        Assert.Equal(7, Engine.loadedLevel);
        // Back and Escape each lead to level 0, each from a fresh Start(9).
        Start(9).Run("click Back");
        Assert.Equal(0, Engine.loadedLevel);
        Start(9).Run("key Escape");
        Assert.Equal(0, Engine.loadedLevel);
    }

    [Fact]
    public void Loading_shows_dots_while_the_game_loads_in_the_background()
    {
        var loading = Start(7);
        // Start(7) loads the loading screen itself; after one frame the game, level 1, is already
        // in place, since LoadLevelAsync finishes at the end of the next frame.
        Assert.Equal(7, Engine.loadedLevel);
        loading.Run("frames 1");
        Assert.True(Shows("LOADING."));
        Assert.Equal(1, Engine.loadedLevel);
    }

    [Fact]
    public void Score_card_adds_time_and_stars_and_stores_a_new_best()
    {
        // The 50 points, 20.5 s and one star make a total of 1070, above the stored 1000, so it
        // becomes the new HighScore and is marked.
        point_monitor.POINT = 50;
        point_monitor.TIME = 20.5f;
        GUI_draw.STAR_COUNT = 1;
        var card = Start(2, """{"HighScore":1000}""");
        card.Run("frames 1");
        Assert.True(Shows("TOTAL SCORE :  1070"));
        Assert.True(Shows("SCORE:   50"));
        Assert.True(Shows("highscore"));
        Assert.Equal(1070, PlayerPrefs.GetInt("HighScore"));
        card.Run("click SUBMIT");
        Assert.Equal(6, Engine.loadedLevel);
        Start(2).Run("click PLAY");
        Assert.Equal(7, Engine.loadedLevel);
    }

    [Fact]
    public void Score_card_keeps_a_higher_best_unmarked()
    {
        // With 5 points, 1 s and no stars the total stays below the stored 5000, so that best is
        // kept and no highscore mark is drawn.
        point_monitor.POINT = 5;
        point_monitor.TIME = 1;
        GUI_draw.STAR_COUNT = 0;
        var card = Start(2, """{"HighScore":5000}""");
        Assert.False(Shows("highscore"));
        Assert.Equal(5000, PlayerPrefs.GetInt("HighScore"));
        card.Run("click MENU");
        Assert.Equal(0, Engine.loadedLevel);
    }

    [Fact]
    public void Credits_show_and_go_back()
    {
        Start(3).Run("frames 1");
        Assert.True(Shows("CREDITS"));
        Start(3).Run("click BACK");
        Assert.Equal(0, Engine.loadedLevel);
        Start(3).Run("key Escape");
        Assert.Equal(0, Engine.loadedLevel);
    }

    [Fact]
    public void Help_shows_the_text_and_ok_goes_back()
    {
        var help = Start(4);
        // GUI.drawn holds each drawn item with its text, and the help screen's text is among them.
        Assert.Contains(GUI.drawn, e => e.text.StartsWith("Flatten the city!"));
        help.Run("click OK");
        Assert.Equal(0, Engine.loadedLevel);
    }

    [Fact]
    public void Quit_acknowledgement_cycles_its_messages()
    {
        // The screen shows LOADING. first, the question after 200 more frames, and LOADING again
        // after another 100, so the messages cycle.
        var ack = Start(10);
        ack.Run("frames 1");
        Assert.True(Shows("LOADING."));
        ack.Run("frames 200");
        Assert.True(Shows("Are you sure QUIT?"));
        ack.Run("frames 100");
        Assert.True(Shows("LOADING"));
    }
}
