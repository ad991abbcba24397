// Stand-in for UnityEngine.Events, UnityEngine.UI and TextMeshPro (TMPro): events and listeners,
// Graphic, Image, RawImage, Selectable, Button, Slider, Toggle, TextMeshProUGUI and TMP_FontAsset.
// Not Unity's code: only what src/ calls. Nothing is drawn; the host's `show` prints the state.
using System;
using System.Collections.Generic;
using System.Linq;
using StandIn;
using UnityEngine.Events;

namespace UnityEngine.Events
{
    public delegate void UnityAction();
    public delegate void UnityAction<T0>(T0 arg0);

    public abstract class UnityEventBase
    {
        internal List<Delegate> listeners = new List<Delegate>();

        /// <summary>A copy whose listeners are mapped (Instantiate points them at the clone).</summary>
        internal UnityEventBase Copy(Func<Delegate, Delegate> map)
        {
            // Listeners added with AddListener carry over to the copy here; in Unity, Instantiate
            // copies only the persistent listeners set up in the Inspector.
            var copy = (UnityEventBase)MemberwiseClone();
            copy.listeners = listeners.Select(map).ToList();
            return copy;
        }

        protected void Call(params object[] args)
        {
            foreach (Delegate d in listeners.ToArray()) Engine.Safe(() => d.DynamicInvoke(args));
        }
    }

    public class UnityEvent : UnityEventBase
    {
        public void AddListener(UnityAction call) => listeners.Add(call);
        public void Invoke() => Call();
    }

    public class UnityEvent<T0> : UnityEventBase
    {
        public void AddListener(UnityAction<T0> call) => listeners.Add(call);
        public void Invoke(T0 arg0) => Call(arg0);
    }
}

namespace UnityEngine.UI
{
    public class Graphic : Behaviour
    {
        public Color color = Color.white;
    }

    public class Image : Graphic
    {
        public Sprite sprite;
    }

    public class RawImage : Graphic
    {
        public Texture texture;
    }

    public class Selectable : Behaviour
    {
        public bool interactable = true;
    }

    public class Button : Selectable
    {
        public class ButtonClickedEvent : UnityEvent { }
        public ButtonClickedEvent onClick = new ButtonClickedEvent();
    }

    public class Slider : Selectable
    {
        public class SliderEvent : UnityEvent<float> { }
        public SliderEvent onValueChanged = new SliderEvent();
        /// <summary>
        /// These are plain fields here, so changing minValue or maxValue does not re-clamp value,
        /// unlike Unity's Slider.
        /// </summary>
        public float minValue;
        public float maxValue = 1;
        float current;

        /// <summary>Clamped to minValue..maxValue; onValueChanged fires when it changes.</summary>
        public float value
        {
            get => current;
            set
            {
                float v = Mathf.Clamp(value, minValue, maxValue);
                if (v == current) return;
                current = v;
                onValueChanged.Invoke(v);
            }
        }
    }

    public class Toggle : Selectable
    {
        public class ToggleEvent : UnityEvent<bool> { }
        public ToggleEvent onValueChanged = new ToggleEvent();
        bool on;

        public bool isOn
        {
            get => on;
            set
            {
                if (on == value) return;
                on = value;
                onValueChanged.Invoke(value);
            }
        }
    }
}

namespace TMPro
{
    public class TMP_FontAsset : UnityEngine.Object
    {
        internal TMP_FontAsset(string name) { this.name = name; }
    }

    public class TextMeshProUGUI : UnityEngine.UI.Graphic
    {
        public string text;
        public TMP_FontAsset font;
    }
}
