using UnityEngine;
using Xunit;

// The game keeps its state in statics, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Starts a level of the example on its own PlayerPrefs file, as a fresh run of the player.</summary>
static class Play
{
    public static Session Start(int level, string playerPrefs = "{}")
    {
        var file = Path.Combine(Path.GetTempPath(), "prefs-" + Guid.NewGuid() + ".json");
        File.WriteAllText(file, playerPrefs);
        return new Session(level, file);
    }

    public static bool Shows(string text) => GUI.drawn.Any(e => e.text == text);

    public static Vector3 Position(string name) => Engine.objects.First(o => o.name == name).transform.position;
}
