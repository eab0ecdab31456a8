// Stand-in for the Unity engine: the animator, reduced to states with clip lengths and the
// transitions of the host's controller data. Nothing is animated; only the state and its time run.
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    // The controller the host gives an animator: its states and clip lengths in seconds, the state
    // it starts in, and transitions taken on a trigger or, with no trigger, when a state's clip ends.
    public class RuntimeAnimatorController : Object
    {
        public string defaultState;
        public readonly Dictionary<string, float> lengths = new Dictionary<string, float>();
        public readonly List<(string from, string trigger, string to)> transitions = new List<(string, string, string)>();
    }

    public struct AnimatorStateInfo
    {
        readonly string state;
        public float normalizedTime { get; }
        internal AnimatorStateInfo(string state, float normalizedTime) { this.state = state; this.normalizedTime = normalizedTime; }
        public bool IsName(string name) { return state == name || (state != null && state.EndsWith("." + name)); }
    }

    public class Animator : Behaviour
    {
        RuntimeAnimatorController controller;
        readonly HashSet<string> triggers = new HashSet<string>();
        string state;
        float time;
        public float speed { get; set; } = 1;

        public RuntimeAnimatorController runtimeAnimatorController
        {
            get { return controller; }
            set { controller = value; Restart(); }
        }

        float Length(string s) { return controller != null && s != null && controller.lengths.TryGetValue(s, out float l) ? l : 1; }

        public void Play(string stateName) { Play(stateName, -1, 0); }

        public void Play(string stateName, int layer, float normalizedTime)
        {
            state = stateName;
            time = normalizedTime * Length(stateName);
        }

        public void SetTrigger(string name) { triggers.Add(name); }

        public AnimatorStateInfo GetCurrentAnimatorStateInfo(int layerIndex) { return new AnimatorStateInfo(state, time / Length(state)); }

        // An animator starts over in its default state each time its object becomes active.
        internal void Restart()
        {
            state = controller?.defaultState;
            time = 0;
            triggers.Clear();
        }

        // Runs after the scripts' Update: time moves on, then a set trigger or a finished clip
        // moves to the next state. A trigger stays set until a transition uses it.
        internal void Tick(float deltaTime)
        {
            if (controller == null) return;
            time += deltaTime * speed;
            var next = controller.transitions.FirstOrDefault(t => (t.from == null || t.from == state) && t.trigger != null && triggers.Contains(t.trigger));
            if (next.to != null) triggers.Remove(next.trigger);
            else next = controller.transitions.FirstOrDefault(t => t.from == state && t.trigger == null && time >= Length(state));
            if (next.to == null) return;
            state = next.to;
            time = 0;
        }
    }
}
