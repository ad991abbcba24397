// Stand-in for the Unity engine's player loop: scenes, the object lifecycle (Awake, OnEnable,
// Start, Update, OnDisable, OnApplicationFocus, OnApplicationQuit), coroutines, Invoke, deferred
// Destroy and Instantiate. Not Unity's code: written from what the scripts in src/ call and from
// shared/DESIGN.md. Time is simulated, one frame being 1/30 s.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.Events;

namespace StandIn
{
    internal static class Engine
    {
        public const float FrameTime = 1f / 30f;

        public static TextWriter Out = Console.Out;
        public static bool QuitRequested;
        public static int SceneIndex = -1;
        public static int Frames;

        // Scene objects in creation order; assets (prefabs) are never listed here.
        internal static readonly List<GameObject> objects = new List<GameObject>();
        internal static bool makingAssets;
        static bool holding;
        /// <summary>True while the host builds a scene or a prefab: values set then are the Inspector's.</summary>
        internal static bool Building => holding || makingAssets;
        static bool focusSent;
        static readonly Dictionary<int, Action> builders = new Dictionary<int, Action>();
        static readonly List<Routine> routines = new List<Routine>();
        static readonly List<(MonoBehaviour target, string method, float due)> invokes = new List<(MonoBehaviour, string, float)>();
        static readonly List<(int frame, Action action)> later = new List<(int, Action)>();
        static readonly List<UnityEngine.Object> destroys = new List<UnityEngine.Object>();
        static readonly Dictionary<(Type, string), MethodInfo> messages = new Dictionary<(Type, string), MethodInfo>();
        static AsyncOperation loading;
        static int loadingIndex;

        class Routine
        {
            public MonoBehaviour owner;
            public IEnumerator body;
            public object wait;
            public int frame;
            public float time;
            public bool done;
        }

        public static void Print(string line) => Out.WriteLine(line);

        /// <summary>Fresh engine state: no scene, time zero, stand-ins as new.</summary>
        public static void Reset(TextWriter output)
        {
            Out = output;
            QuitRequested = false;
            SceneIndex = -1;
            Frames = 0;
            objects.Clear();
            builders.Clear();
            routines.Clear();
            invokes.Clear();
            later.Clear();
            destroys.Clear();
            loading = null;
            holding = false;
            focusSent = false;
            makingAssets = false;
            Input.Set();
            GoogleMobileAds.Api.RewardBasedVideoAd.instance = null;
            UnityEngine.Advertisements.Advertisement.readyFrame = int.MaxValue;
            UnityEngine.Monetization.Monetization.readyFrame = int.MaxValue;
        }

        public static void RegisterScene(int index, Action build) => builders[index] = build;

        /// <summary>Makes objects outside any scene (prefabs): they get no lifecycle.</summary>
        public static T Asset<T>(Func<T> make)
        {
            makingAssets = true;
            try { return make(); } finally { makingAssets = false; }
        }

        /// <summary>Runs the action on the next frame (a load or an ad finishing).</summary>
        public static void Later(Action action) => later.Add((Frames + 1, action));

        internal static AsyncOperation LoadSceneAsync(int index)
        {
            loading = new AsyncOperation();
            loadingIndex = index;
            return loading;
        }

        /// <summary>Destroys the current scene, builds the new one with the lifecycle held, then wakes it.</summary>
        public static void LoadScene(int index)
        {
            foreach (GameObject go in Roots())
            {
                DestroyNow(go);
            }
            objects.Clear();
            routines.Clear();
            invokes.Clear();
            SceneIndex = index;
            focusSent = false;
            holding = true;
            try { builders[index](); } finally { holding = false; }
            foreach (GameObject go in objects.ToArray())
            {
                if (!go.activeInHierarchy) continue;
                foreach (Component c in go.components.ToArray()) WakeComponent(c);
            }
            Print("scene " + index + " loaded");
        }

        // ---------------------------------------------------------------- frame

        /// <summary>One frame: input, due Starts, Updates, coroutines, due Invokes, end of frame.</summary>
        public static void Frame(Action input = null)
        {
            Frames++;
            Time.time = (float)(Frames / 30.0);
            Input.Set();
            // Input is dispatched inside the update pass: what it enables starts now, updates next frame.
            List<Component> updating = Hierarchy();
            Safe(input);

            foreach (Component c in input == null ? updating : Hierarchy()) StartIfDue(c);
            foreach (Component c in updating)
            {
                if (!Alive(c)) continue;
                StartIfDue(c);
                Send(c, "Update");
            }

            foreach (Routine r in routines.ToArray())
            {
                if (r.done) continue;
                if (r.wait is WaitForEndOfFrame) continue;
                if (Ready(r)) Step(r);
            }

            foreach (var l in later.Where(l => l.frame <= Frames).ToArray())
            {
                later.Remove(l);
                Safe(l.action);
            }

            foreach (var i in invokes.OrderBy(i => i.due).ToArray())
            {
                if (i.due > Time.time + 1e-4f) continue;
                invokes.Remove(i);
                if (!i.target) continue;
                Safe(() => Method(i.target.GetType(), i.method).Invoke(i.target, null));
            }

            foreach (Routine r in routines.ToArray())
            {
                if (!r.done && r.wait is WaitForEndOfFrame) Step(r);
            }
            routines.RemoveAll(r => r.done);

            foreach (UnityEngine.Object o in destroys.ToArray()) DestroyNow(o);
            destroys.Clear();

            // focusSent is cleared on every LoadScene, so each newly loaded scene's scripts get
            // OnApplicationFocus(true) at the end of their first frame; Unity sends it only when
            // the application gains or loses focus.
            if (!focusSent)
            {
                focusSent = true;
                foreach (Component c in objects.SelectMany(o => o.components).ToArray()) Send(c, "OnApplicationFocus", true);
            }

            if (loading != null)
            {
                // Progress rises by 0.3 a frame (0.3, 0.6, 0.9), and the scene loads on the next
                // frame whatever its size; in Unity the pace depends on the real load.
                if (loading.progress < 0.9f - 1e-4f)
                {
                    loading.progress = Math.Min(0.9f, loading.progress + 0.3f);
                }
                else
                {
                    AsyncOperation done = loading;
                    loading = null;
                    LoadScene(loadingIndex);
                    done.isDone = true;
                }
            }
        }

        /// <summary>OnApplicationQuit to every script, then the PlayerPrefs file is written.</summary>
        public static void Quit()
        {
            // Only OnApplicationQuit is sent before saving; Unity then also disables and destroys
            // the scene's objects, sending OnDisable and OnDestroy.
            foreach (Component c in objects.SelectMany(o => o.components).ToArray()) Send(c, "OnApplicationQuit");
            PlayerPrefs.Save();
        }

        /// <summary>The scene's root objects in creation order.</summary>
        internal static GameObject[] Roots() => objects.Where(o => o.transform.parent == null).ToArray();

        // Active components in hierarchy order: roots in creation order, children in order.
        static List<Component> Hierarchy()
        {
            var list = new List<Component>();
            foreach (GameObject go in Roots()) Walk(go, list);
            return list;
        }

        static void Walk(GameObject go, List<Component> list)
        {
            if (!go.activeSelf) return;
            foreach (Component c in go.components)
            {
                if (!(c is Behaviour b) || b.enabled) list.Add(c);
            }
            foreach (Transform t in go.transform.children) Walk(t.gameObject, list);
        }

        static bool Alive(Component c) => c && c.gameObject.activeInHierarchy && (!(c is Behaviour b) || b.enabled);

        static void StartIfDue(Component c)
        {
            if (c.started || !Alive(c)) return;
            c.started = true;
            Send(c, "Start");
        }

        // ---------------------------------------------------------------- activation

        internal static void ActivationChanged(GameObject go, bool nowActive)
        {
            if (holding || !go.inScene) return;
            if (nowActive) Wake(go); else Sleep(go);
        }

        static void Wake(GameObject go)
        {
            if (!go.activeInHierarchy) return;
            foreach (Component c in go.components.ToArray())
            {
                if (go.activeInHierarchy) WakeComponent(c);
            }
            foreach (Transform t in go.transform.children.ToArray()) Wake(t.gameObject);
        }

        static void WakeComponent(Component c)
        {
            if (!c.awoken)
            {
                c.awoken = true;
                Send(c, "Awake");
            }
            if (!c.enabledState && c.gameObject.activeInHierarchy && (!(c is Behaviour b) || b.enabled))
            {
                c.enabledState = true;
                Send(c, "OnEnable");
            }
        }

        static void Sleep(GameObject go)
        {
            if (!go.activeSelf && go.components.All(c => !c.enabledState)) return;
            foreach (Component c in go.components.ToArray())
            {
                if (!c.enabledState) continue;
                c.enabledState = false;
                StopRoutines(c);
                Send(c, "OnDisable");
            }
            foreach (Transform t in go.transform.children.ToArray()) Sleep(t.gameObject);
        }

        static void StopRoutines(Component c)
        {
            foreach (Routine r in routines)
            {
                if (ReferenceEquals(r.owner, c)) r.done = true;
            }
        }

        // ---------------------------------------------------------------- messages

        static MethodInfo Method(Type type, string name)
        {
            if (messages.TryGetValue((type, name), out MethodInfo m)) return m;
            for (Type t = type; t != null && m == null; t = t.BaseType)
            {
                m = t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
                     .FirstOrDefault(x => x.Name == name);
            }
            messages[(type, name)] = m;
            return m;
        }

        static void Send(Component c, string name, params object[] args)
        {
            MethodInfo m = Method(c.GetType(), name);
            if (m == null || m.GetParameters().Length != args.Length) return;
            Safe(() => m.Invoke(c, args));
        }

        /// <summary>As the engine does, an exception in a script is reported and the frame goes on.</summary>
        public static void Safe(Action action)
        {
            if (action == null) return;
            try { action(); }
            catch (Exception e)
            {
                while (e is TargetInvocationException && e.InnerException != null) e = e.InnerException;
                Print("Exception: " + e.GetType().Name + ": " + e.Message + " " + e.StackTrace?.Split('\n').FirstOrDefault()?.Trim());
            }
        }

        // ---------------------------------------------------------------- coroutines and Invoke

        internal static void StartRoutine(MonoBehaviour owner, IEnumerator body)
        {
            if (!owner.gameObject.activeInHierarchy)
            {
                Print("Coroutine couldn't be started because " + owner.gameObject.name + " is inactive");
                return;
            }
            var r = new Routine { owner = owner, body = body };
            routines.Add(r);
            Step(r);
        }

        static bool Ready(Routine r)
        {
            switch (r.wait)
            {
                case WaitForSeconds w: return Time.time >= r.time + w.seconds - 1e-4f;
                // This is measured on simulated Time.time, the same clock as WaitForSeconds; Unity
                // measures WaitForSecondsRealtime in real time, unaffected by timeScale.
                case WaitForSecondsRealtime w: return Time.time >= r.time + w.seconds - 1e-4f;
                case WaitUntil w: return Frames > r.frame && w.predicate();
                default: return Frames > r.frame;
            }
        }

        static void Step(Routine r)
        {
            if (!r.owner || !r.owner.gameObject.activeInHierarchy)
            {
                r.done = true;
                return;
            }
            bool more = false;
            Safe(() => more = r.body.MoveNext());
            if (!more)
            {
                r.done = true;
                return;
            }
            r.wait = r.body.Current;
            r.frame = Frames;
            r.time = Time.time;
        }

        internal static void Schedule(MonoBehaviour target, string method, float seconds)
        {
            invokes.Add((target, method, Time.time + seconds));
        }

        // ---------------------------------------------------------------- Destroy and Instantiate

        internal static void DestroyLater(UnityEngine.Object o)
        {
            if (o && !destroys.Contains(o)) destroys.Add(o);
        }

        static void DestroyNow(UnityEngine.Object o)
        {
            if (!o) return;
            if (o is Component c)
            {
                // Only OnDisable is sent to a destroyed script; Unity also sends OnDestroy, which
                // this stub never sends, either here or for a destroyed GameObject below.
                if (c.enabledState) Send(c, "OnDisable");
                StopRoutines(c);
                c.gameObject.components.Remove(c);
                c.destroyed = true;
                return;
            }
            var go = (GameObject)o;
            if (go.activeInHierarchy) Sleep(go);
            go.transform.parent?.children.Remove(go.transform);
            go.transform.parentField = null;
            MarkDestroyed(go);
        }

        static void MarkDestroyed(GameObject go)
        {
            go.destroyed = true;
            objects.Remove(go);
            foreach (Component c in go.components)
            {
                c.destroyed = true;
                StopRoutines(c);
            }
            foreach (Transform t in go.transform.children) MarkDestroyed(t.gameObject);
        }

        /// <summary>
        /// Deep copy of a hierarchy: every component a new instance with its fields copied, arrays
        /// new, and every reference into the copied hierarchy (fields, array items, listeners)
        /// pointed at the copy. The clone wakes at once when it is in the running scene.
        /// </summary>
        internal static T Clone<T>(T original) where T : UnityEngine.Object
        {
            GameObject source = original as GameObject ?? (original as Component)?.gameObject;
            var map = new Dictionary<UnityEngine.Object, UnityEngine.Object>(ReferenceEqualityComparer.Instance);
            bool wasHolding = holding;
            holding = true;
            GameObject copy;
            try
            {
                copy = CopyTree(source, map);
                copy.name = source.name + "(Clone)";
                foreach (var pair in map.ToArray())
                {
                    if (pair.Key is Component from && !(from is Transform)) CopyFields(from, (Component)pair.Value, map);
                }
            }
            finally { holding = wasHolding; }
            if (!holding) Wake(copy);
            return (T)map[original];
        }

        static GameObject CopyTree(GameObject source, Dictionary<UnityEngine.Object, UnityEngine.Object> map)
        {
            var copy = new GameObject(source.name);
            copy.activeField = source.activeSelf;
            map[source] = copy;
            map[source.transform] = copy.transform;
            var from = (RectTransform)source.transform;
            var to = (RectTransform)copy.transform;
            to.localPosition = from.localPosition;
            to.localScale = from.localScale;
            to.sizeDelta = from.sizeDelta;
            to.anchorMin = from.anchorMin;
            to.anchorMax = from.anchorMax;
            to.offsetMin = from.offsetMin;
            to.offsetMax = from.offsetMax;
            foreach (Component c in source.components)
            {
                if (c is Transform) continue;
                var n = (Component)Activator.CreateInstance(c.GetType());
                n.gameObject = copy;
                copy.components.Add(n);
                map[c] = n;
            }
            foreach (Transform child in source.transform.children)
            {
                GameObject childCopy = CopyTree(child.gameObject, map);
                childCopy.transform.parentField = copy.transform;
                copy.transform.children.Add(childCopy.transform);
            }
            return copy;
        }

        static void CopyFields(Component from, Component to, Dictionary<UnityEngine.Object, UnityEngine.Object> map)
        {
            if (from is Behaviour b) ((Behaviour)to).enabled = b.enabled;
            for (Type t = from.GetType(); t != typeof(MonoBehaviour) && t != typeof(Behaviour) && t != typeof(Component); t = t.BaseType)
            {
                // Every instance field is copied, private and unserialised ones included, and
                // lists and dictionaries are given new containers holding the same items; Unity's
                // Instantiate copies only serialised fields and leaves others at their initial
                // values.
                foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    f.SetValue(to, Remap(f.GetValue(from), map));
                }
            }
        }

        static object Remap(object value, Dictionary<UnityEngine.Object, UnityEngine.Object> map)
        {
            switch (value)
            {
                case null: return null;
                case UnityEngine.Object o: return map.TryGetValue(o, out UnityEngine.Object n) ? n : o;
                case Array a:
                    var copy = Array.CreateInstance(a.GetType().GetElementType(), a.Length);
                    for (int i = 0; i < a.Length; i++) copy.SetValue(Remap(a.GetValue(i), map), i);
                    return copy;
                case UnityEventBase e:
                    return e.Copy(d => d.Target is UnityEngine.Object o && map.TryGetValue(o, out UnityEngine.Object n)
                        ? Delegate.CreateDelegate(d.GetType(), n, d.Method) : d);
                case IDictionary d:
                    var dictionary = (IDictionary)Activator.CreateInstance(value.GetType());
                    foreach (DictionaryEntry entry in d) dictionary[entry.Key] = entry.Value;
                    return dictionary;
                case IList l:
                    var list = (IList)Activator.CreateInstance(value.GetType());
                    foreach (object item in l) list.Add(item);
                    return list;
                default: return value;
            }
        }
    }
}
