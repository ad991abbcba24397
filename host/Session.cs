// Part of the host (a stand-in for the engine's player): starts the game and turns typed commands
// into frames of touches, clicks and keys. The tests drive the game through this same class.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using StandIn;
using TMPro;
using UnityEngine;
using UnityEngine.UI;

namespace Host
{
    public sealed class Session
    {
        /// <summary>
        /// Commands are parsed with the invariant culture, so "1.5" means one and a half whatever
        /// the system locale.
        /// </summary>
        static readonly CultureInfo Inv = CultureInfo.InvariantCulture;
        /// <summary>
        /// Set only by the quit command.
        /// </summary>
        bool quitTyped;

        /// <summary>
        /// True after a typed quit or once the game itself has asked the engine to quit.
        /// </summary>
        public bool Ended => quitTyped || Engine.QuitRequested;

        /// <summary>
        /// Fresh engine state, the PlayerPrefs file read, scene 0 loaded and frames run until scene 1
        /// has loaded and started. args[0], if given, names the ad operator (googleAds, unityAds).
        /// </summary>
        public static Session Start(string[] args, string prefsFile, TextWriter output)
        {
            // Engine.Reset runs before anything else, so earlier scenes and output from a previous
            // session do not carry over.
            Engine.Reset(output);
            // Prefs are loaded before any scene is built, so scripts find the stored values when
            // they first read them.
            PlayerPrefs.Load(prefsFile);
            // Enum.Parse is case-sensitive and throws ArgumentException for an unknown operator
            // name, which Start does not catch.
            var adOperator = args.Length > 0
                ? Enum.Parse<ManagerReklamy.operatorzy>(args[0])
                : ManagerReklamy.operatorzy.googleAds;
            Engine.RegisterScene(0, GameScene.BuildLoader);
            // Each load of scene 1 builds with a fresh GameScene.
            Engine.RegisterScene(1, () => new GameScene(adOperator).Build());
            // Frames then run until the loader reports scene 1, or until quit is requested.
            Engine.LoadScene(0);
            while (Engine.SceneIndex != 1 && !Engine.QuitRequested) Engine.Frame();
            // One more frame after the index reads 1, before any command is accepted.
            Engine.Frame();
            return new Session();
        }

        /// <summary>OnApplicationQuit to every script; the PlayerPrefs file is written.</summary>
        public void End() => Engine.Quit();

        /// <summary>Runs one typed command (see README); prints what happened.</summary>
        public void Run(string line)
        {
            // Runs of spaces count as one separator, so a blank line yields no words and prints
            // nothing.
            string[] w = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
            if (w.Length == 0) return;
            Engine.Print("> " + line.Trim());
            try
            {
                switch (w[0])
                {
                    case "show": Show(); break;
                    // Three words mean coordinates: "tap 540 960" taps the topmost tappable object
                    // at that point. Any other tap treats the second word as a name.
                    case "tap" when w.Length == 3: Tap(At(N(w[1]), N(w[2])), new Vector2(N(w[1]), N(w[2]))); break;
                    case "tap": Tap(Named(w[1])); break;
                    case "hold": Hold(Named(w[1]), N(w[2])); break;
                    case "swipe": Swipe(new Vector2(N(w[1]), N(w[2])), new Vector2(N(w[3]), N(w[4]))); break;
                    case "pinch": Pinch(new Vector2(N(w[1]), N(w[2])), N(w[3]), N(w[4])); break;
                    case "drag": Drag(Named(w[1]), new Vector2(N(w[2]), N(w[3]))); break;
                    // The value is set inside a frame, like every other input here.
                    case "slider": Engine.Frame(() => Named(w[1]).GetComponent<Slider>().value = N(w[2])); break;
                    // orHidden lets the toggle be found even while it is not active in the
                    // hierarchy. Each call flips its current state.
                    case "toggle": Engine.Frame(() => { Toggle t = Named(w[1], true).GetComponent<Toggle>(); t.isOn = !t.isOn; }); break;
                    // Only "key escape" is recognised; any other key falls through to unknown
                    // command.
                    case "key" when w.Length == 2 && w[1] == "escape": Engine.Frame(() => Input.Set(true)); break;
                    case "wait": Wait(N(w[1])); break;
                    case "quit": quitTyped = true; break;
                    default: Engine.Print("unknown command: " + line.Trim()); break;
                }
            }
            catch (ArgumentException e)
            {
                // Named's "no active object" errors arrive here, as do other ArgumentExceptions.
                Engine.Print(e.Message);
            }
            catch (Exception e) when (e is IndexOutOfRangeException || e is FormatException)
            {
                // Missing words raise IndexOutOfRangeException and non-numbers raise
                // FormatException; both are reported as one message. Any other exception
                // propagates.
                Engine.Print("bad command: " + line.Trim() + " (see README)");
            }
        }

        static float N(string s) => float.Parse(s, Inv);

        void Wait(float seconds)
        {
            // The wait assumes 30 frames a second, rounded: 0.5 gives 15 frames, 0.01 gives none.
            // It stops early once the session has ended.
            for (int i = (int)Math.Round(seconds * 30); i > 0 && !Ended; i--) Engine.Frame();
        }

        // ---------------------------------------------------------------- finding objects

        static IEnumerable<GameObject> Tree(GameObject go)
        {
            yield return go;
            // Depth-first, parent before children. The children list is copied first, so changes
            // made while a caller walks the sequence do not disturb it.
            foreach (Transform t in go.transform.children.ToArray())
            {
                foreach (GameObject d in Tree(t.gameObject)) yield return d;
            }
        }

        /// <summary>
        /// All roots in engine order, each expanded by Tree.
        /// </summary>
        static IEnumerable<GameObject> Scene() =>
            Engine.Roots().SelectMany(Tree);

        /// <summary>The first active object of that name; failing that, with orHidden (the win panel's hidden toggle), any.</summary>
        static GameObject Named(string name, bool orHidden = false) =>
            Scene().FirstOrDefault(o => o.name == name && (o.activeInHierarchy || orHidden))
            ?? throw new ArgumentException("no active object " + name);

        /// <summary>
        /// An object counts as tappable if it has a Button or PointerEvents.
        /// </summary>
        static bool Tappable(GameObject go) => go.GetComponent<Button>() != null || go.GetComponent<PointerEvents>() != null;

        /// <summary>The topmost active button holding the point, in the topmost active panel.</summary>
        static GameObject At(float x, float y)
        {
            // First throws InvalidOperationException if there is no object named Canvas.
            GameObject canvas = Scene().First(o => o.name == "Canvas");
            // The last active child of Canvas counts as the top panel. Without one, At returns
            // null and Tap prints "nothing to tap there".
            GameObject panel = canvas.transform.children.Select(t => t.gameObject).LastOrDefault(o => o.activeSelf);
            // The last match in depth-first order wins, so a nested or later-built button is
            // preferred over one built before it.
            return panel == null ? null : Tree(panel).LastOrDefault(o => o.activeInHierarchy && Tappable(o) && Holds(o, x, y));
        }

        static bool Holds(GameObject go, float x, float y)
        {
            var rt = (RectTransform)go.transform;
            Vector3 p = rt.position;
            // The object's world position is its centre, and the test uses half the rect each way
            // with inclusive edges. At 540,100 with size 400 by 110, x 340 to 740 and y 45 to 155
            // count.
            return Math.Abs(x - p.x) <= rt.sizeDelta.x / 2 && Math.Abs(y - p.y) <= rt.sizeDelta.y / 2;
        }

        // ---------------------------------------------------------------- input

        static Touch Finger(TouchPhase phase, Vector2 at, Vector2 delta = default) =>
            new Touch { phase = phase, position = at, deltaPosition = delta };

        void Tap(GameObject target, Vector2? point = null)
        {
            if (target == null)
            {
                Engine.Print("nothing to tap there");
                // A frame still runs, so an empty tap spends one frame like any other command.
                Engine.Frame();
                return;
            }
            // Named taps use the object's own position; coordinate taps use the typed point.
            Vector2 at = point ?? (Vector2)target.transform.position;
            PointerEvents pointer = target.GetComponent<PointerEvents>();
            // The first frame sends a touch Began and onDown.
            Engine.Frame(() => { Input.Set(false, Finger(TouchPhase.Began, at)); pointer?.onDown.Invoke(); });
            Engine.Frame(() =>
            {
                Input.Set(false, Finger(TouchPhase.Ended, at));
                pointer?.onUp.Invoke();
                Button button = target.GetComponent<Button>();
                // The click is checked after onUp, so a button that onUp disabled or hid is not
                // clicked.
                if (button != null && button.interactable && target.activeInHierarchy) button.onClick.Invoke();
            });
        }

        void Hold(GameObject target, float seconds)
        {
            Vector2 at = target.transform.position;
            PointerEvents pointer = target.GetComponent<PointerEvents>();
            Engine.Frame(() => { Input.Set(false, Finger(TouchPhase.Began, at)); pointer?.onDown.Invoke(); });
            // A hold never clicks a Button. It spends one Began frame, then 30 Stationary frames
            // per second, then one Ended frame with onUp. That last frame still runs if the
            // session ends partway through.
            for (int i = (int)Math.Round(seconds * 30); i > 0 && !Ended; i--)
            {
                Engine.Frame(() => Input.Set(false, Finger(TouchPhase.Stationary, at)));
            }
            Engine.Frame(() => { Input.Set(false, Finger(TouchPhase.Ended, at)); pointer?.onUp.Invoke(); });
        }

        void Swipe(Vector2 from, Vector2 to)
        {
            const int steps = 5;
            // Five steps: from 0,0 to 500,0, Moved frames arrive at 100, 200, 300 and 400 and
            // Ended at 500, each with a delta of 100,0. Swipes invoke no PointerEvents.
            Vector2 step = (to - from) * (1f / steps);
            Engine.Frame(() => Input.Set(false, Finger(TouchPhase.Began, from)));
            for (int i = 1; i < steps; i++)
            {
                Vector2 at = from + step * i;
                Engine.Frame(() => Input.Set(false, Finger(TouchPhase.Moved, at, step)));
            }
            Engine.Frame(() => Input.Set(false, Finger(TouchPhase.Ended, to, step)));
        }

        void Pinch(Vector2 centre, float from, float to)
        {
            const int steps = 10;
            // Two fingers sit level around the centre. Each moves half the step outward per frame,
            // so going from 200 to 400 gives steps of 20 and distances 220 to 400. The Ended frame
            // has zero delta.
            float change = (to - from) / steps;
            Touch[] Fingers(TouchPhase phase, float distance, float delta) => new[]
            {
                Finger(phase, centre - new Vector2(distance / 2, 0), new Vector2(-delta / 2, 0)),
                Finger(phase, centre + new Vector2(distance / 2, 0), new Vector2(delta / 2, 0)),
            };
            Engine.Frame(() => Input.Set(false, Fingers(TouchPhase.Began, from, 0)));
            for (int i = 1; i <= steps; i++)
            {
                float distance = from + change * i;
                Engine.Frame(() => Input.Set(false, Fingers(TouchPhase.Moved, distance, change)));
            }
            Engine.Frame(() => Input.Set(false, Fingers(TouchPhase.Ended, to, 0)));
        }

        void Drag(GameObject target, Vector2 by)
        {
            PointerEvents pointer = target.GetComponent<PointerEvents>();
            Engine.Frame(() =>
            {
                // No touch is sent. The first child moves by the vector directly, then onDrag and
                // onEndDrag run in the same frame. For picture panels that child is the scale
                // object.
                Transform child = target.transform.children[0];
                child.localPosition = child.localPosition + (Vector3)by;
                pointer?.onDrag.Invoke();
                pointer?.onEndDrag.Invoke();
            });
        }

        // ---------------------------------------------------------------- show

        void Show()
        {
            // Only active objects and their subtrees are printed, indented two spaces per level.
            foreach (GameObject root in Engine.Roots()) Show(root, 0);
        }

        static void Show(GameObject go, int depth)
        {
            if (!go.activeSelf) return;
            var line = new StringBuilder(new string(' ', depth * 2)).Append(go.name);
            foreach (Component c in go.components)
            {
                switch (c)
                {
                    // Newlines in text are printed as \n, so each object stays on one line.
                    case TextMeshProUGUI t: line.Append(" \"").Append(t.text?.Replace("\n", "\\n")).Append('"'); break;
                    case Image i:
                        if (i.sprite != null) line.Append(" sprite=").Append(i.sprite.name);
                        // Alpha is shown only when below 1, and brightness only when the red
                        // channel is below 1.
                        if (i.color.a < 1) line.Append(" alpha=").Append(i.color.a.ToString(Inv));
                        break;
                    case RawImage r:
                        if (r.texture != null) line.Append(" texture=").Append(r.texture.name);
                        if (r.color.r < 1) line.Append(" brightness=").Append(r.color.r.ToString("F2", Inv));
                        break;
                    case Button b:
                        var rt = (RectTransform)go.transform;
                        // Position and size are whole numbers, with " not interactable" added when
                        // the button is off.
                        line.Append(string.Format(Inv, " [button at {0:F0},{1:F0} size {2:F0}x{3:F0}{4}]", rt.position.x, rt.position.y,
                            rt.sizeDelta.x, rt.sizeDelta.y, b.interactable ? "" : " not interactable"));
                        break;
                    // Up to two decimals: 1.5 prints 1.5 and 2 prints 2.
                    case Slider s: line.Append(" slider=").Append(s.value.ToString("0.##", Inv)); break;
                    case Toggle t: line.Append(t.isOn ? " toggle=on" : " toggle=off"); break;
                    case Animator a:
                        // Animator parameters are listed as name=value, followed by the current
                        // state when there is one.
                        if (a.parameters.Count > 0) line.Append(" {").Append(string.Join(", ", a.parameters.Select(p => p.Key + "=" + p.Value))).Append('}');
                        if (a.stateName != null) line.Append(" state=").Append(a.stateName);
                        break;
                }
            }
            Engine.Print(line.ToString());
            foreach (Transform t in go.transform.children.ToArray()) Show(t.gameObject, depth + 1);
        }
    }
}
