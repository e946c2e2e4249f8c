/*
 * Plays the game scene, level 1, through the Play helpers: Start loads a level with preferences
 * given as JSON, Run feeds it text commands (frames to advance, clicks, keys, tilts, touches, and
 * commands naming objects such as hit, enter, collide and show) and returns text the tests search,
 * and Shows, Position and Engine.Find read the resulting screen and world. Several tests set
 * static fields of the game scripts, such as GUI_draw.SCALE or STAR_COUNT, to jump straight to a
 * state, and those fields keep their values from one game to the next. Time.deltaTime is 1/60 s
 * times Time.timeScale per frame.
 */
using UnityEngine;
using Xunit;
using static Play;

public class GameTests
{
    /// <summary>
    /// Preferences handed to Start: Tilt picks tilt steering, Touch picks the touch joysticks with
    /// position set to right.
    /// </summary>
    const string Tilt = """{"default_control":"tilt"}""";
    const string Touch = """{"default_control":"touch","position":"right"}""";

    /// <summary>
    /// Takes the first object in Engine.objects with that name and casts its component of type T;
    /// First throws when no object has the name, and the result is null when the object lacks such
    /// a component.
    /// </summary>
    static T Script<T>(string name) where T : Component => (T)Engine.objects.First(o => o.name == name).GetComponent(typeof(T));

    [Fact]
    public void Hud_shows_points_time_and_meter_pauses_and_resumes_and_asks_for_a_full_ad()
    {
        var game = Start(1, Tilt);
        // 60 frames of 1/60 s make 1 s, or 1.5 s at a time scale of 1.5; shown in whole seconds,
        // both read 00:00:01.
        Assert.Contains("AndroidPlugIn.ShowFullAD", game.Run("frames 60"));
        Assert.True(Shows("POINT: 0") && Shows("TIME: 00:00:01") && Shows("meter_bg") && Shows("meter_1"));
        Assert.Equal(1, point_monitor.TimeToScore);
        game.Run("click icon_pause");
        Assert.Equal(0, Time.timeScale);
        game.Run("click icon_play");
        // Resuming sets the time scale to 1.5, not 1, and the pause icon and the Escape key both
        // toggle between 0 and that value.
        Assert.Equal(1.5f, Time.timeScale);
        game.Run("key Escape");
        Assert.Equal(0, Time.timeScale);
        game.Run("key Escape");
        Assert.Equal(1.5f, Time.timeScale);
        // STAR_COUNT is set directly, and one frame lets the HUD draw the matching star icon.
        GUI_draw.STAR_COUNT = 3;
        game.Run("frames 1");
        Assert.True(Shows("icon_star3"));
    }

    [Fact]
    public void Hud_asks_for_no_ad_once_ads_are_removed()
    {
        // With adRemove at 1 in the preferences, the first frame's text carries no full-ad call.
        Assert.DoesNotContain("ShowFullAD", Start(1, """{"default_control":"tilt","adRemove":1}""").Run("frames 1"));
    }

    [Fact]
    public void Pause_menu_mutes_unmutes_resumes_restarts_and_goes_to_the_menu()
    {
        var game = Start(1, Tilt);
        game.Run("key Escape");
        game.Run("click MUTE");
        Assert.True(AudioListener.pause);
        game.Run("key Escape");
        game.Run("click UNMUTE");
        Assert.False(AudioListener.pause);
        game.Run("key Escape");
        game.Run("click RESUME");
        Assert.Equal(1.5f, Time.timeScale);
        game.Run("frames 60");
        game.Run("key Escape");
        game.Run("click RESTART");
        // RESTART reloads level 1, so timeSinceLevelLoad is back under the 0.1 s allowed; MENU
        // then loads level 0.
        Assert.Equal(1, Engine.loadedLevel);
        Assert.True(Time.timeSinceLevelLoad < 0.1f);
        game.Run("key Escape");
        game.Run("click MENU");
        Assert.Equal(0, Engine.loadedLevel);
    }

    [Fact]
    public void Tilt_turns_and_moves_the_tornado_and_the_camera_follows()
    {
        var game = Start(1, Tilt);
        game.Run("tilt 0.5 0.5 0");
        game.Run("frames 20");
        var tornado = Engine.Find("tornado").transform;
        // The tilt must have turned the tornado so its y angle reads above 30 and moved it past z
        // 110 within 20 frames.
        Assert.True(tornado.eulerAngles.y > 30);
        Assert.True(tornado.position.z > 110);
        var camera = Engine.Find("camera").transform.position;
        Assert.True(camera.y > tornado.position.y + 50);
        // Only x and z count here: the camera's ground distance from the tornado must lie between
        // 59 and 61 while it sits more than 50 above it.
        Assert.InRange(Math.Sqrt(Math.Pow(camera.x - tornado.position.x, 2) + Math.Pow(camera.z - tornado.position.z, 2)), 59, 61);
        // The engine's implicit bool is false for a missing or destroyed object, so this checks
        // that tilt mode leaves no right joystick.
        Assert.False(Engine.Find("joystick_right"));
    }

    [Theory]
    [InlineData(0.04f, 0.5f, 0, 1)]
    [InlineData(-0.5f, 0.05f, -1, 0)]
    [InlineData(0, -0.5f, 0, 1)]
    [InlineData(0, -0.9f, 0, 0)]
    public void Tilt_axes_follow_the_device_bands(float x, float y, int turn, int forward)
    {
        var game = Start(1, Tilt);
        game.Run($"tilt {x} {y} 0");
        var before = Position("tornado");
        game.Run("frames 10");
        var tornado = Engine.Find("tornado").transform;
        // eulerAngles.y lies in [0, 360), so 180 minus it is positive for a small positive turn
        // and negative past 180: y = 20 gives sign(160) = 1, y = 340 gives sign(-160) = -1; 0 is
        // taken out first because 180 - 0 would count as a turn.
        Assert.Equal(turn, Math.Sign(tornado.eulerAngles.y == 0 ? 0 : 180 - tornado.eulerAngles.y));
        // Each displacement is rounded to three decimals before the sign is taken, so float drift
        // from a tornado that stays put gives 0.
        Assert.Equal(forward, Math.Sign(Math.Round(Position("tornado").z - before.z, 3) + Math.Round(Position("tornado").x - before.x, 3)));
    }

    [Fact]
    public void Touch_joysticks_show_after_a_second_and_only_a_full_deflection_steers()
    {
        var game = Start(1, Touch);
        Assert.Contains("GUITexture joystick_right (960, 178, 160, 160)", game.Run("frames 60"));
        // The right stick's rect is 160 wide at (960, 178), so its centre is (1040, 258); a slide
        // to 1110 is 70 pixels out, inside the 80-pixel half width, and must not steer, while 1200
        // is 160 pixels out, past the edge, and turns the tornado 10 to 40 degrees.
        game.Run("touch 1040 258 1110 258");
        game.Run("frames 10");
        Assert.Equal(0, Engine.Find("tornado").transform.eulerAngles.y);
        game.Run("release");
        game.Run("touch 1040 258 1200 258");
        game.Run("frames 10");
        Assert.InRange(Engine.Find("tornado").transform.eulerAngles.y, 10, 40);
        game.Run("release");
        var before = Position("tornado");
        // On the left stick the finger slides 158 pixels in y, and the stick is expected to read
        // -1 on y, a full deflection, and move the tornado more than 5 units.
        game.Run("touch 240 258 240 100");
        game.Run("frames 10");
        Assert.True(Distance(Position("tornado"), before) > 5);
        Assert.Equal(-1, Script<Joystick>("joystick_left").position.y);
    }

    /// <summary>
    /// Ground-plane distance; y is ignored.
    /// </summary>
    static double Distance(Vector3 a, Vector3 b) => Math.Sqrt(Math.Pow(a.x - b.x, 2) + Math.Pow(a.z - b.z, 2));

    [Fact]
    public void Hitting_a_level1_object_scores_five_raises_it_hides_it_and_brings_it_back()
    {
        var game = Start(1, Tilt);
        game.Run("hit car");
        Assert.True(Shows("POINT: 5"));
        // Right after the hit the car is tinted red; 200 frames later it is inactive with its
        // renderer off at (120, 0, 200) and no rotation, and after 4800 more frames it is active,
        // shown and white again.
        Assert.Contains("RGB(1, 0, 0)", game.Run("show car"));
        game.Run("frames 200");
        Assert.Contains("car: position (120, 0, 200) rotation (0, 0, 0) inactive renderer off", game.Run("show car"));
        game.Run("frames 4800");
        Assert.Contains("active renderer on RGB(1, 1, 1)", game.Run("show car"));
    }

    [Theory]
    [InlineData("house", 1, 0)]
    [InlineData("house", 2, 10)]
    [InlineData("tower", 2, 0)]
    [InlineData("Jumbojet 3", 3, 20)]
    [InlineData("wtc_new", 3, 0)]
    [InlineData("wtc_new", 4, 30)]
    [InlineData("OIL TANKER", 4, 30)]
    public void An_object_scores_only_once_the_tornado_level_reaches_its_tag(string name, int level, int points)
    {
        var game = Start(1, Tilt);
        // (level - 1) * 101 + 50 gives 50, 151, 252 and 353 for levels 1 to 4, each in the same
        // band as the 50, 150, 250 and 350 that the meter band test maps to those levels.
        GUI_draw.SCALE = (level - 1) * 101 + 50;
        game.Run("frames 1");
        var screen = game.Run("hit " + name);
        game.Run("frames 200");
        Assert.True(Shows("POINT: " + points));
        // A scored object is gone, so its implicit bool is false; one the tornado is too small for
        // stays, so 0 points pairs with true.
        Assert.Equal(points == 0, (bool)Engine.Find(name));
        if (name == "OIL TANKER")
            Assert.Contains("plays ship_wreck", screen);
    }

    [Fact]
    public void Sea_and_land_swap_the_base_texture()
    {
        var game = Start(1, Tilt);
        game.Run("hit sea");
        Assert.Contains("_MainTex=sea", game.Run("show base"));
        game.Run("frames 60");
        game.Run("hit land");
        Assert.Contains("_MainTex=land", game.Run("show base"));
    }

    [Fact]
    public void Bonus_buildings_drop_powers_that_give_points_meter_and_speed()
    {
        GUI_draw.OFFSET = 0; // as in a fresh run: a pending meter step carries over between games
        var game = Start(1, Tilt);
        game.Run("hit heart_building");
        game.Run("hit Heart_power(Clone)");
        Assert.True(Shows("POINT: 1000"));
        // The heart power sets the meter to exactly 100, the level power sets it to 150 with level
        // 2, and the speed power sets the speed to 150; the building and the dropped power are
        // gone afterwards.
        Assert.Equal(100, GUI_draw.SCALE);
        game.Run("hit level_up");
        game.Run("hit level_power(Clone)");
        Assert.Equal(150, GUI_draw.SCALE);
        Assert.Equal(2, point_monitor.LEVEL);
        game.Run("hit speed_up");
        game.Run("hit speed_power(Clone)");
        Assert.Equal(150, control_keyboard.SPEED);
        Assert.False(Engine.Find("heart_building"));
        Assert.False(Engine.Find("Heart_power(Clone)"));
    }

    [Theory]
    [InlineData(50, 1, 2)]
    [InlineData(150, 2, 3)]
    [InlineData(250, 3, 3)]
    [InlineData(350, 4, 3)]
    public void Meter_bands_set_the_level_and_the_particle_sizes(float scale, int level, float bodyMaxSize)
    {
        var game = Start(1, Tilt);
        GUI_draw.SCALE = scale;
        // Two frames let the level and the body emitter's maxSize follow the meter: maxSize is 2
        // at level 1 and 3 from level 2 up.
        game.Run("frames 2");
        Assert.Equal(level, point_monitor.LEVEL);
        Assert.Equal(bodyMaxSize, Engine.Find("body").particleEmitter.maxSize);
        Assert.True(Shows("meter_" + level));
    }

    [Fact]
    public void Each_hit_raises_the_meter_and_the_speed()
    {
        var game = Start(1, Tilt);
        game.Run("hit car");
        Assert.InRange(GUI_draw.SCALE, 0.29f, 0.31f);
        Assert.InRange(control_keyboard.SPEED, 40.09f, 40.11f);
    }

    [Fact]
    public void From_level_four_the_meter_drains_until_the_game_is_over()
    {
        var game = Start(1, Tilt);
        // 305 lies in the top band, so within 60 frames the drain is on and the meter has fallen;
        // after 4000 more frames the game has moved to level 2, the score card.
        GUI_draw.SCALE = 305;
        game.Run("frames 60");
        Assert.Equal(1, size_reduce.REDUCE_SIZE_ON);
        Assert.True(GUI_draw.SCALE < 305);
        game.Run("frames 4000");
        Assert.Equal(2, Engine.loadedLevel);
    }

    [Fact]
    public void The_killer_wave_drains_the_meter_after_300_seconds()
    {
        var game = Start(1, Tilt);
        // If the game runs at the 1.5 time scale that resuming sets, 11990 frames of 1/60 s make
        // 299.75 s, just short of 300, and 100 more frames add 2.5 s, passing it.
        game.Run("frames 11990");
        Assert.Equal(1, Engine.loadedLevel);
        game.Run("frames 100");
        Assert.Equal(2, Engine.loadedLevel);
    }

    [Fact]
    public void An_extra_item_gives_100_points_and_a_meter_jump()
    {
        var game = Start(1, Tilt);
        game.Run("enter extra");
        Assert.True(Shows("POINT: 100"));
        // The extra item leaves the meter at 50, and the crossing clone it spawns is gone within
        // 30 frames.
        Assert.InRange(GUI_draw.SCALE, 50, 50.01f);
        Assert.False(Engine.Find("extra"));
        Assert.NotNull(Engine.Find("crossing(Clone)"));
        game.Run("frames 30");
        Assert.Null(Engine.Find("crossing(Clone)"));
    }

    [Theory]
    [InlineData("boarder-x-left", 230.6374f, 100)]
    [InlineData("boarder-x-right", 1031.545f, 100)]
    [InlineData("boarder-z-up", 600, -360.6606f)]
    [InlineData("boarder-z-down", 600, 587.5236f)]
    public void Borders_wrap_the_tornado(string border, float x, float z)
    {
        // Entering a border puts the tornado at a fixed spot on the far side, compared to two
        // decimals.
        Start(1, Tilt).Run("enter " + border);
        Assert.Equal(x, Position("tornado").x, 2);
        Assert.Equal(z, Position("tornado").z, 2);
    }

    [Fact]
    public void The_spawner_scatters_trees_then_bonus_houses_that_give_up_to_three_stars()
    {
        var game = Start(1, Tilt);
        game.Run("frames 150");
        Assert.InRange(Engine.objects.Count(o => o.name == "tree(Clone)"), 78, 81);
        Assert.InRange(Engine.objects.Count(o => o.name == "bonus_house(Clone)"), 38, 41);
        for (int i = 0; i < 4; i++)
            game.Run("enter bonus_house(Clone)");
        Assert.NotNull(Engine.Find("star(Clone)"));
        Assert.Equal(0, GUI_draw.STAR_COUNT);
        game.Run("frames 120");
        Assert.Equal(3, GUI_draw.STAR_COUNT);
        Assert.True(Shows("icon_star3"));
    }

    [Fact]
    public void Pedestrians_walk_and_turn_on_collision()
    {
        var game = Start(1, Tilt);
        game.Run("frames 10");
        Assert.True(Position("pede").z > 201);
        game.Run("collide pede car");
        // After the collision the pedestrian walks back: z falls and its heading reads 180 to one
        // decimal.
        var z = Position("pede").z;
        game.Run("frames 10");
        Assert.True(Position("pede").z < z);
        Assert.Equal(180, Engine.Find("pede").transform.eulerAngles.y, 1);
    }

    [Fact]
    public void Small_world_behaviours_spin_set_heights_push_and_raise_the_start_flag()
    {
        var game = Start(1, Tilt);
        game.Run("tilt 0 -1 0");
        Assert.Equal(5.04f, Position("spawn_point").y, 2);
        Assert.True(Position("ball").x > 0);
        Assert.NotEqual(0, Engine.Find("extra").transform.eulerAngles.z);
        game.Run("hit car");
        game.Run("frames 20");
        Assert.NotEqual(0, Engine.Find("car").transform.eulerAngles.y);
        // start_thegame raises winner.GAME_START, and one frame later it is down again.
        Script<game_starter>("hud").start_thegame();
        Assert.True(winner.GAME_START);
        game.Run("frames 1");
        Assert.False(winner.GAME_START);
    }
}
