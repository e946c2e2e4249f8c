// Stand-in for the Unity engine's runtime services: time, input, screen, scenes, log, saved
// preferences, web requests and the attributes that src/ uses.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Http;
using System.Text.Json;
using System.Threading.Tasks;

namespace UnityEngine
{
    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
    public sealed class RequireComponent : Attribute
    {
        /// <summary>
        /// The type is ignored and nothing is added; Unity adds the required component to the
        /// object when the script is added.
        /// </summary>
        public RequireComponent(Type type) { }
    }

    [AttributeUsage(AttributeTargets.Class)]
    public sealed class AddComponentMenu : Attribute
    {
        public AddComponentMenu(string menuName) { }
    }

    /// <summary>Each frame is 1/60 s; scaled by timeScale.</summary>
    public static class Time
    {
        public const float frameLength = 1f / 60;
        internal static double time;
        public static float timeScale = 1;
        /// <summary>
        /// A fixed step per frame, not the measured frame time that Unity gives; 60 frames at
        /// timeScale 1 make exactly one second.
        /// </summary>
        public static float deltaTime => frameLength * timeScale;
        public static float timeSinceLevelLoad { get; internal set; }
    }

    public static class Screen
    {
        /// <summary>
        /// Fixed at 1280 by 720 whatever the display; Unity reports the real screen or window size.
        /// </summary>
        public static int width => 1280;
        public static int height => 720;
        public static int sleepTimeout;
    }

    public static class SleepTimeout
    {
        public const int NeverSleep = -1;
    }

    public enum KeyCode
    {
        Escape
    }

    public enum TouchPhase
    {
        Began,
        Moved,
        Stationary,
        Ended
    }

    public struct Touch
    {
        public int fingerId;
        public Vector2 position;
        public TouchPhase phase;
        internal Vector2? slideTo;
    }

    public static class Input
    {
        static readonly HashSet<KeyCode> pressed = new HashSet<KeyCode>();
        static readonly List<Touch> fingers = new List<Touch>();
        static int nextFinger;

        /// <summary>The device tilt, set by the host.</summary>
        public static Vector3 acceleration { get; set; }
        public static Touch[] touches => fingers.ToArray();
        public static bool GetKeyDown(KeyCode key) => pressed.Contains(key);
        /// <summary>
        /// Always 0 for any axis name; Unity reads the axis set up in the project's input settings.
        /// </summary>
        public static float GetAxis(string axisName) => 0;

        /// <summary>The host's part: a key goes down for the next frame.</summary>
        public static void Press(KeyCode key) => pressed.Add(key);

        /// <summary>The host's part: a finger goes down at a point, then slides to another and stays held.</summary>
        public static void PutFinger(Vector2 at, Vector2? slideTo) =>
            fingers.Add(new Touch { fingerId = nextFinger++, position = at, phase = TouchPhase.Began, slideTo = slideTo });

        /// <summary>The host's part: every finger lifts in the next frame.</summary>
        public static void LiftFingers()
        {
            for (int i = 0; i < fingers.Count; i++)
                fingers[i] = fingers[i] with { phase = TouchPhase.Ended };
        }

        internal static void Reset()
        {
            pressed.Clear();
            fingers.Clear();
            acceleration = Vector3.zero;
        }

        internal static void EndFrame()
        {
            pressed.Clear();
            fingers.RemoveAll(t => t.phase == TouchPhase.Ended);
            for (int i = 0; i < fingers.Count; i++)
            {
                var t = fingers[i];
                fingers[i] = t.slideTo is Vector2 to ? t with { position = to, phase = TouchPhase.Moved, slideTo = null } : t with { phase = TouchPhase.Stationary };
            }
        }
    }

    public static class AudioListener
    {
        public static bool pause;
    }

    public static class Debug
    {
        public static void Log(object message) => Engine.log.Add(message?.ToString() ?? "Null");
    }

    public class AsyncOperation
    {
        public bool isDone { get; internal set; }
    }

    public sealed class WaitForSeconds
    {
        internal readonly float seconds;
        public WaitForSeconds(float seconds) { this.seconds = seconds; }
    }

    public static class Application
    {
        public static void LoadLevel(int index) => Engine.pendingLevel = index;

        /// <summary>Level index loads in the background and is in place at the end of the next frame.</summary>
        public static AsyncOperation LoadLevelAsync(int index)
        {
            Engine.loading = (new AsyncOperation(), index, 1);
            return Engine.loading.Value.operation;
        }

        /// <summary>
        /// Only writes the URL to the log; Unity hands it to the system to open.
        /// </summary>
        public static void OpenURL(string url) => Debug.Log("open URL " + url);

        public static void Quit()
        {
            Debug.Log("quit");
            PlayerPrefs.Save();
            Engine.quit = true;
        }
    }

    /// <summary>Saved preferences, kept in the file at FilePath.</summary>
    public static class PlayerPrefs
    {
        static Dictionary<string, object> values = new Dictionary<string, object>();
        static string filePath;

        /// <summary>The host's part: where the preferences live; setting it reads them from there.</summary>
        public static string FilePath
        {
            get => filePath;
            set
            {
                filePath = value;
                values = new Dictionary<string, object>();
                if (!File.Exists(value))
                    return;
                foreach (var (key, v) in JsonSerializer.Deserialize<Dictionary<string, JsonElement>>(File.ReadAllText(value)))
                    values[key] = v.ValueKind == JsonValueKind.Number ? v.GetInt32() : v.GetString();
            }
        }

        public static int GetInt(string key) => values.TryGetValue(key, out var v) && v is int i ? i : 0;
        public static string GetString(string key) => GetString(key, "");
        public static string GetString(string key, string defaultValue) => values.TryGetValue(key, out var v) && v is string s ? s : defaultValue;
        public static void SetInt(string key, int value) => values[key] = value;
        public static void SetString(string key, string value) => values[key] = value;

        public static void Save()
        {
            if (filePath != null)
                File.WriteAllText(filePath, JsonSerializer.Serialize(values));
        }
    }

    /// <summary>An HTTP GET through HttpClient; the http_proxy setting, if any, is honoured.</summary>
    public class WWW
    {
        readonly Task<(string text, string error)> request;

        public WWW(string url) { request = Get(url); }

        static async Task<(string, string)> Get(string url)
        {
            var proxy = Environment.GetEnvironmentVariable("http_proxy");
            using var handler = new HttpClientHandler { UseProxy = proxy != null, Proxy = proxy != null ? new WebProxy(proxy) : null };
            using var client = new HttpClient(handler) { Timeout = TimeSpan.FromSeconds(10) };
            try
            {
                using var response = await client.GetAsync(url);
                var body = await response.Content.ReadAsStringAsync();
                return (body, response.IsSuccessStatusCode ? null : $"{(int)response.StatusCode} {response.ReasonPhrase}");
            }
            catch (Exception e) when (e is HttpRequestException or TaskCanceledException)
            {
                return ("", e.Message);
            }
        }

        internal bool isDone => request.IsCompleted;
        internal void Wait() => request.Wait();
        public string text => request.Result.text;
        public string error => request.Result.error;
        public static string EscapeURL(string s) => WebUtility.UrlEncode(s);
    }
}
