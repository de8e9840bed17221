// Stand-in for Unity's UI (UnityEngine.UI): the text, fill and button parts that the scripts set.
using System;

namespace UnityEngine.UI
{
    public class Text : Component
    {
        public string text;
    }

    public class Image : Component
    {
        float fill;

        public float fillAmount
        {
            get { return fill; }
            set { fill = Math.Clamp(value, 0f, 1f); }
        }
    }

    public class Button : Component
    {
        public bool interactable = true;
        // What a click calls; the host clicks only an interactable button that is shown.
        public Action onClick;
    }
}
