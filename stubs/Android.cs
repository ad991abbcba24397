// Stand-in for Unity's Android bridge (AndroidJavaClass, AndroidJavaObject) as ShareManager uses
// it: the objects record an intent's action, type and extras, and startActivity prints the share
// sheet a phone would show (the chooser's title, the subject and the text). Nothing leaves the
// machine.
using System.Collections.Generic;
using StandIn;

namespace UnityEngine
{
    public class AndroidJavaObject
    {
        readonly string className;
        string action, type, title;
        AndroidJavaObject target;
        readonly Dictionary<string, object> extras = new Dictionary<string, object>();

        public AndroidJavaObject(string className, params object[] args) { this.className = className; }

        public T GetStatic<T>(string fieldName)
        {
            object value = fieldName switch
            {
                "ACTION_SEND" => "android.intent.action.SEND",
                "EXTRA_SUBJECT" => "android.intent.extra.SUBJECT",
                "EXTRA_TEXT" => "android.intent.extra.TEXT",
                "currentActivity" => new AndroidJavaObject("android.app.Activity"),
                _ => null,
            };
            return (T)value;
        }

        public T Call<T>(string methodName, params object[] args)
        {
            // In Unity, Call<T> returns whatever the Java method returns. Here only these three
            // names are recorded, other names are ignored, and every call returns this object.
            switch (methodName)
            {
                case "setAction": action = (string)args[0]; break;
                case "setType": type = (string)args[0]; break;
                case "putExtra": extras[(string)args[0]] = args[1]; break;
            }
            return (T)(object)this;
        }

        public void Call(string methodName, params object[] args)
        {
            if (methodName != "startActivity" || !(args[0] is AndroidJavaObject chooser)) return;
            AndroidJavaObject intent = chooser.target ?? chooser;
            Engine.Print("share sheet \"" + chooser.title + "\" (" + intent.action + ", " + intent.type + "): subject \""
                + Extra(intent, "android.intent.extra.SUBJECT") + "\", text \"" + Extra(intent, "android.intent.extra.TEXT") + "\"");
        }

        static string Extra(AndroidJavaObject intent, string key) =>
            intent.extras.TryGetValue(key, out object v) ? v?.ToString().Replace("\n", "\\n") : "";

        public T CallStatic<T>(string methodName, params object[] args)
        {
            if (methodName != "createChooser") return default;
            return (T)(object)new AndroidJavaObject(className) { target = (AndroidJavaObject)args[0], title = (string)args[1] };
        }
    }

    public class AndroidJavaClass : AndroidJavaObject
    {
        public AndroidJavaClass(string className) : base(className) { }
    }
}
