// The engine player's part: runs the frames of the level table, feeds the commands' input and
// shows the screen as text. Tests drive the same levels through it.
using System;
using System.Globalization;
using System.Linq;
using System.Text;
using UnityEngine;

public class Session
{
    /// <summary>
    /// The constructor points PlayerPrefs at the file, installs the level table, loads the level
    /// and drops the log of that load. It then runs one frame, so the first Screen shows what OnGUI
    /// drew.
    /// </summary>
    public Session(int level, string playerPrefsFile)
    {
        PlayerPrefs.FilePath = playerPrefsFile;
        Engine.levels = Levels.Build;
        Engine.Start(level);
        Engine.TakeLog();
        Frames(1);
    }

    /// <summary>Runs one command and returns what the screen shows after it.</summary>
    public string Run(string command)
    {
        var words = command.Trim().Split(' ', StringSplitOptions.RemoveEmptyEntries);
        if (words.Length == 0)
            return Screen();
        // rest is everything after the command word with its inner spaces kept, so "click Play
        // Game" gives "Play Game".
        string rest = command.Trim().Substring(words[0].Length).Trim();
        switch (words[0])
        {
            case "frames":
                Frames(int.Parse(words[1]));
                return Screen();
            case "click":
                // The command is taken as a point only when exactly two words follow and the first
                // parses as a number. "click 10 20" taps (10, 20), while "click 10" looks for an
                // element drawn as "10".
                var target = words.Length == 3 && float.TryParse(words[1], out float x) ? new Vector2(x, Number(words[2])) : Centre(rest);
                if (target == null)
                    return $"nothing drawn as \"{rest}\"\n";
                GUI.tap = target;
                break;
            case "field":
                // "field 2 my name" types "my name" into the second field drawn.
                GUI.typed = (int.Parse(words[1]), rest.Substring(words[1].Length).Trim());
                break;
            case "key":
                Input.Press(Enum.Parse<KeyCode>(words[1]));
                break;
            case "tilt":
                Input.acceleration = new Vector3(Number(words[1]), Number(words[2]), Number(words[3]));
                break;
            case "touch":
                Input.PutFinger(new Vector2(Number(words[1]), Number(words[2])),
                    words.Length == 5 ? new Vector2(Number(words[3]), Number(words[4])) : null);
                break;
            case "release":
                Input.LiftFingers();
                break;
            case "hit":
            case "enter":
                // Find sees only active objects. The player is looked up by the name "tornado" and
                // must be present.
                var other = Engine.Find(rest);
                if (other == null)
                    return $"no active object {rest}\n";
                if (words[0] == "hit")
                    Engine.Hit(Engine.Find("tornado"), other);
                else
                    Engine.Trigger(Engine.Find("tornado"), other);
                break;
            case "collide":
                Engine.Collide(Engine.Find(words[1]), Engine.Find(words[2]));
                break;
            case "show":
                return Show(rest);
            case "quit":
                Application.Quit();
                return Screen();
            default:
                return $"unknown command {words[0]}\n";
        }
        // The first frame delivers the tap or typed text, which GUI.EndFrame then clears. The
        // second frame redraws, so the screen shows what the scripts did with the input.
        Frames(2);
        return Screen();
    }

    static float Number(string s) => float.Parse(s, CultureInfo.InvariantCulture);

    static void Frames(int n)
    {
        // The loop stops early once the run has quit.
        for (int i = 0; i < n && !Engine.quit; i++)
            Engine.Frame();
    }

    /// <summary>The centre of the element drawn last frame with that text or texture name, a button first.</summary>
    static Vector2? Centre(string label)
    {
        // The element comes from GUI.drawn, which holds the last frame's drawing. A Button with
        // the label wins over any other kind of element with the same text.
        var element = GUI.drawn.FirstOrDefault(e => e.kind == "Button" && e.text == label) ?? GUI.drawn.FirstOrDefault(e => e.text == label);
        return element == null ? null : new Vector2(element.rect.x + element.rect.width / 2, element.rect.y + element.rect.height / 2);
    }

    static string Show(string name)
    {
        // Unlike Engine.Find, this also finds inactive objects.
        var o = Engine.objects.FirstOrDefault(g => g.name == name);
        if (o == null)
            return $"no object {name}\n";
        var renderer = o.renderer;
        return $"{o.name}: position {o.transform.position} rotation {o.transform.eulerAngles} {(o.active ? "active" : "inactive")}" +
            (renderer != null ? " " + renderer : "") + "\n";
    }

    /// <summary>The level, game time, time scale and audio, the new log lines, then each GUI element and active GUITexture.</summary>
    public static string Screen()
    {
        var text = new StringBuilder();
        text.Append(CultureInfo.InvariantCulture, $"level {Engine.loadedLevel} | time {Time.timeSinceLevelLoad:0.00} s | time scale {Time.timeScale} | audio {(AudioListener.pause ? "paused" : "on")}{(Engine.quit ? " | quit" : "")}\n");
        var log = Engine.TakeLog();
        for (int i = 0; i < log.Count; i++)
        {
            // Identical consecutive lines are merged, so a log of a, a, b prints "> a (x2)" and
            // then "> b".
            int repeats = 1;
            while (i + 1 < log.Count && log[i + 1] == log[i])
            {
                repeats++;
                i++;
            }
            text.Append("> ").Append(log[i]).Append(repeats > 1 ? $" (x{repeats})" : "").Append('\n');
        }
        foreach (var element in GUI.drawn)
            text.Append(element).Append('\n');
        // The rect comes from GetScreenRect, in Input coordinates.
        foreach (var o in Engine.objects.Where(o => o.active))
            if (o.GetComponent(typeof(GUITexture)) is GUITexture t)
                text.Append($"GUITexture {o.name} {t.GetScreenRect()}\n");
        return text.ToString();
    }
}
