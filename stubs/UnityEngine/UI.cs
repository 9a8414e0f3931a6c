// Stand-in for Unity's UI (UnityEngine.UI): texts, images, buttons, toggles, scroll views and input
// fields hold their state; nothing is drawn.
using System;
using System.Collections.Generic;

namespace UnityEngine.UI
{
    public class Text : Behaviour
    {
        public string text = "";
    }

    public class Image : Behaviour
    {
        public Sprite sprite;
        public Color color = Color.white;
        public float fillAmount = 1f;
        public RectTransform rectTransform { get { return (RectTransform)transform; } }
    }

    public struct ColorBlock
    {
        public Color normalColor, highlightedColor, pressedColor, disabledColor;
        public float colorMultiplier;
    }

    public class Button : Behaviour
    {
        public class ButtonClickedEvent
        {
            List<Action> acciones = new List<Action>();
            public void AddListener(Action accion) { acciones.Add(accion); }
            public void Invoke() { foreach (Action a in acciones.ToArray()) a(); }
        }

        public bool interactable = true;
        public ButtonClickedEvent onClick = new ButtonClickedEvent();
    }

    public class Toggle : Behaviour
    {
        public bool isOn;
        public ColorBlock colors;
    }

    public class ScrollRect : Behaviour
    {
        public float verticalNormalizedPosition;
    }

    public class InputField : Behaviour
    {
        public string text = "";
        /// <summary>
        /// Does nothing in this stub; in Unity it selects the field so that it takes keyboard
        /// input.
        /// </summary>
        public void Select() { }
    }
}
