// Stand-in for the Unity engine's UI: texts, buttons, input fields and their events.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine.UI {

    public class Text : MonoBehaviour {
        public string text;
    }

    public class Button : MonoBehaviour {
        public UnityEvent onClick = new UnityEvent();
    }

    public class InputField : MonoBehaviour {
        public string text = "";
        public UnityEvent<string> onEndEdit = new UnityEvent<string>();
    }

    public class UnityEventBase {
        protected List<Delegate> calls = new List<Delegate>();

        // A copy whose listeners on copied objects call the copies.
        internal UnityEventBase Remapped(Dictionary<object, object> map) {
            // This stub copies listeners added by AddListener and retargets them, unlike Unity,
            // whose copies keep only listeners saved in the editor.
            UnityEventBase copy = (UnityEventBase)MemberwiseClone();
            copy.calls = calls.Select(d => d.Target != null && map.TryGetValue(d.Target, out object target)
                ? Delegate.CreateDelegate(d.GetType(), target, d.Method) : d).ToList();
            return copy;
        }
    }

    public class UnityEvent : UnityEventBase {
        public void AddListener(Action call) { calls.Add(call); }
        public void Invoke() { foreach (Action call in calls.ToList()) call(); }
    }

    public class UnityEvent<T0> : UnityEventBase {
        public void AddListener(Action<T0> call) { calls.Add(call); }
        public void Invoke(T0 arg) { foreach (Action<T0> call in calls.ToList()) call(arg); }
    }
}
