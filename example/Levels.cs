// The level table: levels 0 to 10, each object with the components and field values its scripts
// read. Textures, skins and fonts are blank placeholders named after their field.
using System;
using System.Collections.Generic;
using UnityEngine;

public static class Levels
{
    /// <summary>
    /// Builds the objects of one level for Engine.Load, which Session installs as Engine.levels.
    /// Level 0 is the home menu plus an ads object, 1 is the game scene, and 2 to 10 are one object
    /// each carrying a single GUI script. Any other number throws ArgumentOutOfRangeException.
    /// </summary>
    public static IEnumerable<GameObject> Build(int level)
    {
        switch (level)
        {
            case 0:
                // The ads object is built next to the home menu, so its AdManager and pluginCall
                // run in level 0 only.
                var ads = Obj("ads");
                ads.Add<AdManager>();
                ads.Add<pluginCall>();
                return new[] { Menu<GUI_home_menu_draw>("menu"), ads };
            case 1: return Game();
            case 2: return new[] { Menu<GUI_Score_card>("score_card") };
            case 3: return new[] { Menu<credits>("credits") };
            case 4: return new[] { Menu<help>("help") };
            case 5: return new[] { Menu<GUI_highscores>("highscores") };
            case 6: return new[] { Menu<submit_score_corrected>("submit_score") };
            case 7: return new[] { Menu<GUI_loading>("loading") };
            case 8: return new[] { Menu<touchOrTilt>("touch_or_tilt") };
            case 9: return new[] { Menu<control_settings>("control_settings") };
            case 10: return new[] { Menu<GUI_sure_ack>("sure_ack") };
            default: throw new ArgumentOutOfRangeException(nameof(level), level, "no such level");
        }
    }

    /// <summary>
    /// Builds level 1. Thing, Stick and Emitter call Add, so their objects go into the returned
    /// list. Effect and Prefab objects are not added, and scripts reach them only through the
    /// fields they are assigned to.
    /// </summary>
    static List<GameObject> Game()
    {
        var scene = new List<GameObject>();
        GameObject Add(GameObject o) { scene.Add(o); return o; }
        GameObject Thing(string name, string tag = "Untagged", float x = 0)
        {
            var o = Add(Obj(name, tag));
            // Each Thing stands at z 200 at its own x, so Show tells them apart, for example pede
            // at 100 and car at 120.
            o.transform.position = new Vector3(x, 0, 200);
            o.Add<Renderer>();
            o.Add<Collider>();
            return o;
        }
        GameObject Effect(string name)
        {
            var o = Obj(name);
            o.Add<self_destrector>();
            return o;
        }
        GameObject Prefab(string name, string tag)
        {
            var o = Obj(name, tag);
            o.Add<Renderer>();
            o.Add<Collider>();
            return o;
        }
        GameObject Stick(string name, float x)
        {
            var o = Add(Obj(name));
            // The sticks start inactive, so the frame loop skips them and Screen lists no
            // GUITexture for them until something activates them. Their x is a fraction of the
            // screen width in GetScreenRect: 0 is the left edge and 0.95 is 95% across.
            o.active = false;
            o.transform.position = new Vector3(x, 0.1f, 0);
            o.Add<GUITexture>();
            return o;
        }
        GameObject Emitter(string name)
        {
            var o = Add(Obj(name));
            o.Add<ParticleEmitter>();
            o.Add<Renderer>();
            return o;
        }

        var body = Emitter("body");
        var @base = Emitter("base");
        var ringLeft = Stick("ring_left", 0);
        ringLeft.Add<outter_left>();
        var ringRight = Stick("ring_right", 0.95f);
        ringRight.Add<outter_right>();
        var stickLeft = Stick("joystick_left", 0);
        // The Joystick starts disabled, and control_keyboard gets this same instance as
        // joystick_control_left.
        var joystickLeft = stickLeft.Add<Joystick>(j => j.enabled = false);
        stickLeft.Add<adjust_joystick_for_left>();
        var stickRight = Stick("joystick_right", 0.95f);
        var joystickRight = stickRight.Add<Joystick>(j => j.enabled = false);
        stickRight.Add<adjust_joystick_right>();

        // Session's hit and enter commands look this object up by the name "tornado", so renaming
        // it breaks them.
        var tornado = Add(Obj("tornado", "Player"));
        // This height is the same number that spawn_point's pos gets as ck further down.
        tornado.transform.position = new Vector3(600, 5.039602f, 100);
        // The chained assignment gives both radius and height the value 20.
        tornado.Add<CharacterController>(c => c.radius = c.height = 20);
        // The ring GUITextures are read from ringLeft and ringRight, which must be built before
        // this line; both exist because Stick adds the GUITexture.
        tornado.Add<control_keyboard>(k =>
        {
            k.joy_stick_outer_left = (GUITexture)ringLeft.GetComponent(typeof(GUITexture));
            k.joy_stick_outer_right = (GUITexture)ringRight.GetComponent(typeof(GUITexture));
            k.joystick_control_left = joystickLeft;
            k.joystick_control_right = joystickRight;
        });
        tornado.Add<point_monitor>(p =>
        {
            // The bonus prefabs and effects are not in the scene list. The scripts hold them only
            // as field values.
            p.heart_prefab = Prefab("Heart_power", "bonus");
            p.levelup_prefab = Prefab("level_power", "bonus");
            p.speedup_prefab = Prefab("speed_power", "bonus");
            p.explo_dust = Effect("dust");
            p.plane_explotion = Effect("explosion");
            p.one_wtc_destro = Effect("wtc_dust");
            p.star_prefab = Effect("star");
        });
        // size_tornado and size_reduce get the same body and base emitters, so both act on the
        // same two objects.
        tornado.Add<size_tornado>(s => (s.body, s.@base) = (body, @base));
        tornado.Add<size_reduce>(s => (s.body, s.@base) = (body, @base));
        // teleport gets its own star effect, separate from the one given to point_monitor.
        tornado.Add<teleport>(t => t.star_prefab = Effect("star"));

        Add(Obj("camera")).Add<follow_it>(f => f.target = tornado.transform);
        var hud = Add(Obj("hud"));
        hud.Add<GUI_draw>();
        hud.Add<GUI_OnPause>();
        hud.Add<winner>();
        hud.Add<game_starter>();

        var pede = Thing("pede", "level1", 100);
        pede.Add<rotateObject>(r => r.enabled = false);
        pede.Add<human_move>();
        Thing("car", "level1", 120).Add<rotateObject>(r => r.enabled = false);
        Thing("house", "level2", 140);
        Thing("Jumbojet 3", "level3", 160);
        Thing("tower", "level3", 180);
        // All three ships stand at x 200, and each gets an Animation.
        foreach (var ship in new[] { "OIL TANKER", "OIL TANKER2", "cargo_ship" })
            Thing(ship, "level4", 200).Add<Animation>();
        Thing("wtc_new", "level4", 220);
        Thing("sea", "sea", 240);
        Thing("land", "land", 260);
        foreach (var bonus in new[] { "heart_building", "level_up", "speed_up" })
            Thing(bonus, "bonus", 280);
        // The borders have only a Collider, with no Renderer and no position set.
        foreach (var border in new[] { "boarder-x-left", "boarder-x-right", "boarder-z-up", "boarder-z-down" })
            Add(Obj(border)).Add<Collider>();
        var extra = Thing("extra", "Untagged", 300);
        extra.Add<extraz_behaviour>(e => e.crossing_effect = Effect("crossing"));
        extra.Add<rotateObjectforXtraz>();
        // The tree is not added to the scene. random_xtraz_up reaches it only through its tree
        // field.
        var tree = Obj("tree");
        tree.Add<Renderer>();
        Add(Obj("spawner")).Add<random_xtraz_up>(r => (r.tree, r.building) = (tree, Prefab("bonus_house", "level2")));
        var ball = Add(Obj("ball"));
        ball.Add<Rigidbody>();
        ball.Add<tilt_control>();
        Add(Obj("spawn_point")).Add<pos>(p => p.ck = 5.039602f);
        return scene;
    }

    static GameObject Obj(string name, string tag = "Untagged") => new GameObject(name) { tag = tag };

    /// <summary>
    /// A menu level is one object carrying the GUI script T, with its texture, skin and font fields
    /// filled by Add.
    /// </summary>
    static GameObject Menu<T>(string name) where T : Component, new()
    {
        var o = Obj(name);
        o.Add<T>();
        return o;
    }

    /// <summary>Adds a component, fills its texture, skin and font fields with placeholders, then sets the rest.</summary>
    static T Add<T>(this GameObject o, Action<T> set = null) where T : Component, new()
    {
        var component = o.AddComponent<T>();
        foreach (var field in typeof(T).GetFields())
        {
            // Static fields are skipped, and so is any field already holding a value after
            // AddComponent, so initializers are kept. Value-type fields are never null and are
            // always skipped. Only public fields are visited, and only the exact types Texture,
            // GUISkin and Font[] are filled, so a field of a subclass type stays null.
            if (field.IsStatic || field.GetValue(component) != null)
                continue;
            // A placeholder is named after its field, so a field called logo shows as "logo" when
            // drawn.
            if (field.FieldType == typeof(Texture))
                field.SetValue(component, new Texture { name = field.Name });
            else if (field.FieldType == typeof(GUISkin))
                field.SetValue(component, new GUISkin { name = field.Name });
            else if (field.FieldType == typeof(Font[]))
                field.SetValue(component, Array.ConvertAll(new int[5], _ => new Font { name = field.Name }));
        }
        // set runs after the placeholders are filled, so it can overwrite them.
        set?.Invoke(component);
        return component;
    }
}
