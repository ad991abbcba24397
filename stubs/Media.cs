// Stand-in for Unity's device and media types: PlayerPrefs (kept in a text file), AudioSource,
// AudioClip, Animator (states and durations given by the scene, standing for the controller
// asset), Sprite, Texture, RenderTexture, VideoClip and VideoPlayer. Not Unity's code: only what
// src/ calls. Art, sound and film are blank named placeholders; acting devices print one line.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using StandIn;

namespace UnityEngine
{
    /// <summary>
    /// Saved settings, read from a text file at start (one "key = 1" or "key = "text"" a line) and
    /// written on Save and on quit.
    /// </summary>
    public static class PlayerPrefs
    {
        static readonly SortedDictionary<string, object> values = new SortedDictionary<string, object>(StringComparer.Ordinal);
        static string file;

        internal static void Load(string path)
        {
            file = path;
            values.Clear();
            if (!File.Exists(path)) return;
            foreach (string line in File.ReadAllLines(path))
            {
                int eq = line.IndexOf(" = ", StringComparison.Ordinal);
                if (eq <= 0) continue;
                string key = line.Substring(0, eq), value = line.Substring(eq + 3);
                if (value.StartsWith("\"") && value.EndsWith("\"") && value.Length >= 2) values[key] = value.Substring(1, value.Length - 2);
                else if (int.TryParse(value, NumberStyles.Integer, CultureInfo.InvariantCulture, out int number)) values[key] = number;
            }
        }

        public static bool HasKey(string key) => values.ContainsKey(key);
        public static int GetInt(string key) => values.TryGetValue(key, out object v) && v is int i ? i : 0;
        public static string GetString(string key) => values.TryGetValue(key, out object v) && v is string s ? s : "";
        public static void SetInt(string key, int value) => Set(key, value);
        public static void SetString(string key, string value) => Set(key, value);

        static void Set(string key, object value)
        {
            if (values.TryGetValue(key, out object old) && Equals(old, value)) return;
            values[key] = value;
            Engine.Print("PlayerPrefs: " + Line(key, value));
        }

        static string Line(string key, object value) => key + " = " + (value is string s ? "\"" + s + "\"" : value.ToString());

        public static void DeleteAll()
        {
            values.Clear();
            Engine.Print("PlayerPrefs: all keys deleted");
            Save();
        }

        public static void Save()
        {
            if (file != null) File.WriteAllLines(file, values.Select(v => Line(v.Key, v.Value)));
        }
    }

    public class AudioClip : Object
    {
        public float length { get; }
        internal AudioClip(string name, float length) { this.name = name; this.length = length; }
    }

    public class AudioSource : Behaviour
    {
        public AudioClip clip;
        public void Play() => Engine.Print(gameObject.name + ": play " + clip?.name);
        public void Stop() => Engine.Print(gameObject.name + ": stop " + clip?.name);
    }

    public class Sprite : Object
    {
        internal Sprite(string name) { this.name = name; }
    }

    public class Texture : Object
    {
        internal Texture(string name) { this.name = name; }
    }

    public class RenderTexture : Texture
    {
        internal RenderTexture(string name) : base(name) { }
        public void Release() { }
    }

    public struct AnimatorStateInfo
    {
        readonly string fullName;
        internal AnimatorStateInfo(string fullName) { this.fullName = fullName; }
        public bool IsName(string name) => name == fullName;
    }

    /// <summary>
    /// Parameters, and a list of states with durations that the scene gives it. The parameter
    /// values set while the scene is built are its controller's defaults: on every OnEnable the
    /// parameters return to them and the state restarts. It moves on as simulated time passes and
    /// rests on the last state.
    /// </summary>
    public class Animator : Behaviour
    {
        internal Dictionary<string, object> parameters = new Dictionary<string, object>();
        Dictionary<string, object> defaults = new Dictionary<string, object>();
        internal List<(string name, float seconds)> states = new List<(string, float)>();
        int state;
        float stateTime;

        public void SetInteger(string name, int value) => Set(name, value);
        public int GetInteger(string name) => parameters.TryGetValue(name, out object v) && v is int i ? i : 0;
        public void SetBool(string name, bool value) => Set(name, value);
        public bool GetBool(string name) => parameters.TryGetValue(name, out object v) && v is bool b && b;
        public AnimatorStateInfo GetCurrentAnimatorStateInfo(int layerIndex) => new AnimatorStateInfo(stateName ?? "");
        internal string stateName => states.Count > 0 ? states[state].name : null;

        void Set(string name, object value)
        {
            parameters[name] = value;
            if (Engine.Building) defaults[name] = value;
        }

        void OnEnable()
        {
            parameters = new Dictionary<string, object>(defaults);
            state = 0;
            stateTime = 0;
        }

        void Update()
        {
            stateTime += Time.deltaTime;
            while (state < states.Count - 1 && stateTime >= states[state].seconds - 1e-4f)
            {
                stateTime -= states[state].seconds;
                state++;
            }
        }
    }
}

namespace UnityEngine.Video
{
    public class VideoClip : Object
    {
        public double length { get; }
        internal VideoClip(string name, double length) { this.name = name; this.length = length; }
    }

    /// <summary>While playing it advances by simulated time; at the clip's end it stops and raises loopPointReached once.</summary>
    public class VideoPlayer : Behaviour
    {
        public delegate void EventHandler(VideoPlayer source);
        public event EventHandler loopPointReached;

        VideoClip current;
        double time;
        bool playing;

        public VideoClip clip
        {
            get => current;
            set { current = value; time = 0; playing = false; }
        }

        public long frame
        {
            get => (long)(time * 30);
            set => time = value / 30.0;
        }

        public bool isPlaying => playing;

        public void Play()
        {
            playing = current != null;
            Engine.Print("video: play " + current?.name);
        }

        public void Pause()
        {
            playing = false;
            Engine.Print("video: pause " + current?.name + " at frame " + frame);
        }

        void Update()
        {
            if (!playing) return;
            time += Time.deltaTime;
            if (time < current.length - 1e-4) return;
            playing = false;
            Engine.Print("video: end of " + current.name);
            loopPointReached?.Invoke(this);
        }

        // A disabled player stops, as the engine's does.
        void OnDisable() => playing = false;
    }
}
