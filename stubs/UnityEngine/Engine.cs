// Stand-in for the Unity engine's player loop: the running scene, the frame loop, coroutines,
// messages and scene loading. The host (example/) supplies the level table and runs the frames.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public static class Engine
    {
        static readonly List<GameObject> scene = new List<GameObject>();
        static readonly List<Coroutine> coroutines = new List<Coroutine>();
        static readonly List<Object> destroying = new List<Object>();
        static readonly List<(Object obj, double at)> destroyLater = new List<(Object, double)>();
        static readonly Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();
        static int frame, framesSinceLoad;
        internal static int pendingLevel = -1;
        internal static (AsyncOperation operation, int level, int framesLeft)? loading;
        internal static readonly List<string> log = new List<string>();

        /// <summary>The level table: the objects of level n, their components' fields set.</summary>
        public static Func<int, IEnumerable<GameObject>> levels;
        public static int loadedLevel { get; private set; }
        public static bool quit { get; internal set; }
        public static IReadOnlyList<GameObject> objects => scene;

        /// <summary>Log lines since the last call.</summary>
        public static List<string> TakeLog()
        {
            var lines = new List<string>(log);
            log.Clear();
            return lines;
        }

        /// <summary>A fresh run of the player that starts in level n; its objects get OnLevelWasLoaded as after any load.</summary>
        public static void Start(int level)
        {
            Time.timeScale = 1;
            Time.time = 0;
            AudioListener.pause = false;
            Input.Reset();
            quit = false;
            loading = null;
            pendingLevel = -1;
            Load(level);
        }

        public static GameObject Find(string name) => scene.Find(o => o.name == name && o.active && !o.destroyed);

        internal static void Add(GameObject o)
        {
            scene.Add(o);
            Awake(o);
        }

        static void Awake(GameObject o)
        {
            foreach (var c in o.components.ToArray())
                if (!c.awoken)
                {
                    c.awoken = true;
                    Call(c, "Awake");
                }
        }

        internal static void Destroy(Object o)
        {
            if (o)
                destroying.Add(o);
        }

        /// <summary>Destroys o at the end of the frame in which t seconds of scaled time have passed.</summary>
        internal static void Destroy(Object o, float t)
        {
            if (o)
                destroyLater.Add((o, Time.time + t));
        }

        static void Load(int level)
        {
            foreach (var o in scene)
            {
                o.destroyed = true;
                o.components.ForEach(c => c.destroyed = true);
            }
            scene.Clear();
            coroutines.Clear();
            destroyLater.Clear();
            loadedLevel = level;
            Time.timeSinceLevelLoad = 0;
            framesSinceLoad = 0;
            scene.AddRange(levels(level));
            foreach (var o in scene.ToArray())
                Awake(o);
            foreach (var o in scene.ToArray())
                Send(o, "OnLevelWasLoaded", level);
        }

        /// <summary>One frame: Start, FixedUpdate, Update, coroutines, LateUpdate, OnGUI, then the frame's end.</summary>
        public static void Frame()
        {
            if (framesSinceLoad > 0)
                Time.timeSinceLevelLoad += Time.deltaTime;
            Time.time += Time.deltaTime;
            foreach (var c in Live())
                if (!c.started && (c is not Behaviour b || b.enabled))
                {
                    c.started = true;
                    Call(c, "Start");
                }
            // Unity runs FixedUpdate on a fixed timestep, zero or more times per frame. This stub
            // calls it exactly once per frame.
            Each("FixedUpdate");
            Each("Update");
            foreach (var co in coroutines.ToArray())
                if (!co.owner.destroyed && Ready(co))
                    Step(co);
            Each("LateUpdate");
            Each("OnGUI");
            GUI.EndFrame();
            Input.EndFrame();
            EndFrame();
            frame++;
            framesSinceLoad++;
        }

        static void EndFrame()
        {
            foreach (var later in destroyLater.FindAll(d => Time.time >= d.at - 1e-6))
            {
                destroyLater.Remove(later);
                Destroy(later.obj);
            }
            foreach (var o in destroying)
            {
                o.destroyed = true;
                if (o is GameObject g)
                {
                    scene.Remove(g);
                    g.components.ForEach(c => c.destroyed = true);
                }
                else if (o is Component c)
                    c.gameObject.components.Remove(c);
            }
            destroying.Clear();
            coroutines.RemoveAll(co => co.owner.destroyed);
            if (loading is var (operation, level, framesLeft))
            {
                loading = framesLeft > 0 ? (operation, level, framesLeft - 1) : null;
                if (framesLeft == 0)
                {
                    Load(level);
                    operation.isDone = true;
                }
            }
            if (pendingLevel >= 0)
            {
                int next = pendingLevel;
                pendingLevel = -1;
                Load(next);
            }
        }

        /// <summary>Enabled components of active objects, as the frame begins.</summary>
        static List<Component> Live()
        {
            var live = new List<Component>();
            foreach (var o in scene.ToArray())
                if (o.active && !o.destroyed)
                    live.AddRange(o.components);
            return live;
        }

        static void Each(string message)
        {
            foreach (var c in Live())
                if (c.gameObject.active && !c.destroyed && (c is not Behaviour b || b.enabled))
                    Call(c, message);
        }

        /// <summary>Sends a message to every component of an object; one that returns IEnumerator runs as a coroutine.</summary>
        public static void Send(GameObject o, string message, object argument)
        {
            // Unity's SendMessage by default logs an error when no component has the method. This
            // stub skips such components silently.
            foreach (var c in o.components.ToArray())
                Call(c, message, argument);
        }

        static void Call(Component c, string message, object argument = null)
        {
            var key = (c.GetType(), message);
            if (!methods.TryGetValue(key, out var method))
                methods[key] = method = c.GetType().GetMethod(message, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance);
            if (method == null)
                return;
            var result = method.Invoke(c, method.GetParameters().Length == 0 ? null : new[] { argument });
            if (result is IEnumerator routine)
                StartCoroutine((MonoBehaviour)c, routine);
        }

        /// <summary>The player's CharacterController runs into another object.</summary>
        public static void Hit(GameObject player, GameObject other) =>
            Send(player, "OnControllerColliderHit", new ControllerColliderHit((Collider)other.GetComponent(typeof(Collider))));

        /// <summary>Two objects meet, one of them a trigger: OnTriggerEnter on both.</summary>
        public static void Trigger(GameObject a, GameObject b)
        {
            Send(a, "OnTriggerEnter", b.GetComponent(typeof(Collider)));
            Send(b, "OnTriggerEnter", a.GetComponent(typeof(Collider)));
        }

        /// <summary>Two objects collide: OnCollisionEnter on both.</summary>
        public static void Collide(GameObject a, GameObject b)
        {
            Send(a, "OnCollisionEnter", new Collision());
            Send(b, "OnCollisionEnter", new Collision());
        }

        internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator routine)
        {
            var co = new Coroutine { owner = owner, routine = routine };
            Step(co);
            return co;
        }

        /// <summary>Runs a coroutine to its next yield; it waits there from this frame on.</summary>
        static void Step(Coroutine co)
        {
            coroutines.Remove(co);
            if (!co.routine.MoveNext())
                return;
            co.yieldedFrame = frame;
            if (co.routine.Current is WaitForSeconds wait)
                co.resumeAt = Time.time + wait.seconds;
            coroutines.Add(co);
        }

        static bool Ready(Coroutine co)
        {
            if (co.yieldedFrame == frame)
                return false;
            switch (co.routine.Current)
            {
                case WaitForSeconds:
                    return Time.time >= co.resumeAt - 1e-6;
                case WWW www:
                    www.Wait();
                    return true;
                case AsyncOperation operation:
                    return operation.isDone;
                default:
                    return true;
            }
        }
    }
}
