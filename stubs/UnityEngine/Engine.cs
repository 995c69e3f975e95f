// Stand-in for Unity's player loop (UnityEngine is the host and is not here). The host calls
// Engine.Run(seconds); each frame of 1/60 s runs Start once, Update, coroutines, tweens and
// LateUpdate of the active MonoBehaviours, calling them by name as Unity does.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public static class Engine
    {
        internal static readonly List<GameObject> objects = new List<GameObject>();
        internal static readonly List<Transform> removed = new List<Transform>();
        private static readonly List<MonoBehaviour> behaviours = new List<MonoBehaviour>();
        private static readonly List<Coroutine> routines = new List<Coroutine>();
        private static readonly Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();

        /// <summary>Steps frames of 1/60 s until the given time has passed.</summary>
        public static void Run(float seconds)
        {
            // Frames here last exactly 1/60 s of game time each, unlike Unity's measured frame
            // times; Run(1f) steps 60 frames and Run(0) still steps one.
            int frames = Math.Max(1, (int)Math.Round(seconds * 60f));
            for (int i = 0; i < frames; i++) Step();
        }

        /// <summary>Forgets every object, routine, tween, resource and saved value, as a fresh start does.</summary>
        public static void Reset()
        {
            foreach (var go in objects.ToList()) Object.Destroy(go);
            objects.Clear();
            removed.Clear();
            behaviours.Clear();
            routines.Clear();
            DG.Tweening.DOTween.tweens.Clear();
            Resources.assets.Clear();
            PlayerPrefs.DeleteAll();
            Time.time = 0f;
        }

        private static void Step()
        {
            Time.deltaTime = 1f / 60f;
            Time.time += Time.deltaTime;
            behaviours.RemoveAll(b => !b);
            var live = behaviours.Where(Runs).ToList();
            foreach (var b in live.Where(b => !b.started && Runs(b)))
            {
                b.started = true;
                Call(b, "Start");
            }
            // Only Start, Update and LateUpdate run each frame here; Unity also calls FixedUpdate,
            // which this loop never does.
            foreach (var b in live.Where(b => b.started && Runs(b))) Call(b, "Update");
            foreach (var r in routines.ToList()) Advance(r);
            DG.Tweening.DOTween.Step(Time.deltaTime);
            foreach (var b in live.Where(b => b.started && Runs(b))) Call(b, "LateUpdate");
            foreach (var t in removed) t.parent?.children.Remove(t);
            removed.Clear();
        }

        private static bool Runs(MonoBehaviour b) => b && b.isActiveAndEnabled && !b.gameObject.IsAssetPart;

        internal static void Added(Component c)
        {
            if (!(c is MonoBehaviour b)) return;
            behaviours.Add(b);
            // Awake runs here even when the object is inactive, whereas Unity waits until it first
            // becomes active; OnEnable, OnDisable and OnDestroy are never called here.
            if (!b.gameObject.IsAssetPart) Call(b, "Awake");
        }

        private static void Call(MonoBehaviour b, string name)
        {
            var key = (b.GetType(), name);
            if (!methods.TryGetValue(key, out var method))
            {
                for (Type t = b.GetType(); method == null && t != typeof(MonoBehaviour); t = t.BaseType)
                    method = t.GetMethod(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly, null, Type.EmptyTypes, null);
                methods[key] = method;
            }
            object result = method?.Invoke(b, null);
            if (result is IEnumerator routine) b.StartCoroutine(routine);
        }

        internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator routine)
        {
            var c = new Coroutine { owner = owner };
            c.stack.Push(routine);
            routines.Add(c);
            Advance(c);
            return c;
        }

        internal static void StopCoroutines(MonoBehaviour owner)
        {
            foreach (var r in routines.Where(r => r.owner == (object)owner)) r.done = true;
            routines.RemoveAll(r => r.done);
        }

        private static void Advance(Coroutine c)
        {
            if (c.done) return;
            if (!c.owner || !c.owner.gameObject.activeInHierarchy) { Finish(c); return; }
            if (Time.time < c.waitUntil || (c.waitFor is CustomYieldInstruction y && y.keepWaiting) || (c.waitFor is Coroutine inner && !inner.done)) return;
            c.waitFor = null;
            while (c.stack.Count > 0)
            {
                var top = c.stack.Peek();
                if (!top.MoveNext()) { c.stack.Pop(); continue; }
                switch (top.Current)
                {
                    case WaitForSeconds w: c.waitUntil = Time.time + w.seconds - 0.0001f; return;
                    case IEnumerator nested: c.stack.Push(nested); continue;
                    case object other when other != null: c.waitFor = other; return;
                    default: return;
                }
            }
            Finish(c);
        }

        private static void Finish(Coroutine c)
        {
            c.done = true;
            routines.Remove(c);
        }
    }

    public static class Time
    {
        public static float deltaTime { get; internal set; } = 1f / 60f;
        public static float time { get; internal set; }
    }

    public class YieldInstruction { }

    public sealed class Coroutine : YieldInstruction
    {
        internal readonly Stack<IEnumerator> stack = new Stack<IEnumerator>();
        internal MonoBehaviour owner;
        internal object waitFor;
        internal float waitUntil;
        internal bool done;
    }

    public sealed class WaitForSeconds : YieldInstruction
    {
        internal readonly float seconds;
        public WaitForSeconds(float seconds) { this.seconds = seconds; }
    }

    public abstract class CustomYieldInstruction
    {
        public abstract bool keepWaiting { get; }
    }
}
