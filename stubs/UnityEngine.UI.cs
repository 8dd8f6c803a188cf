// Stand-in for Unity's UI and events (UnityEngine.UI, UnityEngine.Events): a label's text and a
// dropdown whose value change raises onValueChanged, as in Unity.
using System;

namespace UnityEngine.Events
{
    public delegate void UnityAction<T0>(T0 arg0);

    public class UnityEvent<T0>
    {
        private UnityAction<T0> listeners;
        public void AddListener(UnityAction<T0> call) { listeners += call; }
        public void Invoke(T0 arg0) { listeners?.Invoke(arg0); }
    }
}

namespace UnityEngine.UI
{
    using UnityEngine.Events;

    public class Text : MonoBehaviour
    {
        public string text;
    }

    public class Dropdown : MonoBehaviour
    {
        private int selected;
        public UnityEvent<int> onValueChanged = new UnityEvent<int>();

        /// <summary>Setting another number raises onValueChanged with it; the same number does not.</summary>
        public int value
        {
            get { return selected; }
            set
            {
                if (selected == value) return;
                selected = value;
                onValueChanged.Invoke(value);
            }
        }
    }
}
