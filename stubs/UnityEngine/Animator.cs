// Stand-in for Unity's engine: the Animator (Mecanim), its state info and the controller asset that a prefab's
// builder gives it (states, curves, clip events, transitions). It plays the controller once a frame: it follows the
// transitions that the parameters drive, cross-fades (IsInTransition), gives the curves at the state's normalized
// time and sends the events of the clips it passes.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public enum AvatarTarget { Root, Body }

    public struct AnimatorStateInfo
    {
        internal int hash;
        internal string fullName;
        internal float normalized, len;
        public int nameHash { get { return hash; } }
        public float normalizedTime { get { return normalized; } }
        public float length { get { return len; } }
        public bool IsName(string name) { return name == fullName || Animator.StringToHash(name) == hash || fullName.EndsWith("." + name); }
    }

    public struct MatchTargetWeightMask
    {
        public Vector3 positionXYZWeight;
        public float rotationWeight;
        public MatchTargetWeightMask(Vector3 positionXYZWeight, float rotationWeight) { this.positionXYZWeight = positionXYZWeight; this.rotationWeight = rotationWeight; }
    }

    public class RuntimeAnimatorController : Object { }

    // The controller asset in its plainest form. A state is named "Layer.State"; the first state of a layer is its
    // default. A curve is (normalized time, value) pairs, read as the float parameter of its name. A transition leaves
    // `from` (null: any other state of the layer) when `when` holds and, with an exit time, once the state's normalized
    // time has reached it; it cross-fades for `duration` seconds.
    public sealed class AnimatorController : RuntimeAnimatorController
    {
        public sealed class State
        {
            public string name;
            public int layer;
            public float length = 1f;
            public bool loop;
            internal Dictionary<string, float[]> curves = new Dictionary<string, float[]>();
            public List<AnimationEvent> events = new List<AnimationEvent>();

            internal float Curve(float[] keys, float normalized)
            {
                float x = loop ? normalized - (float)Math.Floor(normalized) : Mathf.Clamp01(normalized);
                if (x <= keys[0]) return keys[1];
                for (int i = 2; i < keys.Length; i += 2)
                    if (x <= keys[i]) return Mathf.Lerp(keys[i - 1], keys[i + 1], (x - keys[i - 2]) / (keys[i] - keys[i - 2]));
                return keys[keys.Length - 1];
            }
        }

        public sealed class Transition
        {
            public string from, to;
            public Func<Animator, bool> when;
            public float exitTime = -1f, duration;
        }

        public List<string> layers = new List<string>();
        internal Dictionary<string, State> states = new Dictionary<string, State>();
        internal List<Transition> transitions = new List<Transition>();
        internal HashSet<string> curveNames = new HashSet<string>();

        public State AddState(string name, float length, bool loop = false)
        {
            string layer = name.Substring(0, name.LastIndexOf('.'));
            if (!layers.Contains(layer)) layers.Add(layer);
            State s = new State { name = name, layer = layers.IndexOf(layer), length = length, loop = loop };
            states[name] = s;
            return s;
        }

        public void AddCurve(string state, string curve, params float[] keys)
        {
            states[state].curves[curve] = keys;
            curveNames.Add(curve);
        }

        public void AddTransition(string from, string to, Func<Animator, bool> when, float exitTime = -1f, float duration = 0.1f)
        {
            transitions.Add(new Transition { from = from, to = to, when = when, exitTime = exitTime, duration = duration });
        }

        internal State Default(int layer)
        {
            foreach (State s in states.Values) if (s.layer == layer) return s;
            return null;
        }
    }

    public sealed class Animator : Behaviour
    {
        // What a layer plays: its state and time (seconds), and while it cross-fades, the next state and its time.
        sealed class Layer
        {
            public AnimatorController.State state, next;
            public float time, nextTime, fade;
        }

        Dictionary<string, float> floats = new Dictionary<string, float>();
        Dictionary<string, bool> bools = new Dictionary<string, bool>();
        Dictionary<string, int> ints = new Dictionary<string, int>();
        Dictionary<int, Layer> playing = new Dictionary<int, Layer>();
        public RuntimeAnimatorController runtimeAnimatorController;
        public float speed { get; set; } = 1f;
        public int layerCount { get { return Controller != null ? Controller.layers.Count : 2; } }
        AnimatorController Controller { get { return runtimeAnimatorController as AnimatorController; } }

        // FNV-1a over the UTF-16 code units: deterministic, equal strings give equal hashes.
        public static int StringToHash(string name)
        {
            uint h = 2166136261;
            foreach (char c in name ?? "") { h ^= c; h *= 16777619; }
            return (int)h;
        }

        Layer At(int index)
        {
            Layer l;
            if (!playing.TryGetValue(index, out l))
            {
                playing[index] = l = new Layer();
                if (Controller != null) l.state = Controller.Default(index);
            }
            return l;
        }

        // A short state name means the layer's state ("Attack1" on layer 0 is "Base Layer.Attack1").
        public void Play(string stateName) { Play(stateName, 0); }
        public void Play(string stateName, int layer) { Play(stateName, layer, 0f); }
        public void Play(string stateName, int layer, float normalizedTime)
        {
            if (layer < 0) layer = 0;
            string prefix = Controller != null && layer < Controller.layers.Count ? Controller.layers[layer] : layer == 0 ? "Base Layer" : "Layer" + layer;
            string full = stateName.Contains(".") ? stateName : prefix + "." + stateName;
            AnimatorController.State s;
            if (Controller == null || !Controller.states.TryGetValue(full, out s)) s = new AnimatorController.State { name = full, layer = layer };
            Layer l = At(layer);
            l.state = s;
            l.time = normalizedTime * s.length;
            l.next = null;
        }

        internal override void Animate(float deltaTime)
        {
            float dt = deltaTime * speed;
            for (int i = 0; i < layerCount; i++)
            {
                Layer l = At(i);
                if (l.state == null) continue;
                l.time = Pass(l.state, l.time, dt);
                if (l.next != null)
                {
                    l.nextTime = Pass(l.next, l.nextTime, dt);
                    l.fade -= dt;
                    if (l.fade <= 0) { l.state = l.next; l.time = l.nextTime; l.next = null; }
                }
                else if (Controller != null)
                    foreach (AnimatorController.Transition t in Controller.transitions)
                        if ((t.from == l.state.name || t.from == null && t.to != l.state.name && Controller.states[t.to].layer == i)
                            && (t.exitTime < 0 || l.time / l.state.length >= t.exitTime) && (t.when == null || t.when(this)))
                        {
                            l.next = Controller.states[t.to];
                            l.nextTime = 0f;
                            l.fade = t.duration;
                            if (l.fade <= 0) { l.state = l.next; l.time = 0f; l.next = null; }
                            break;
                        }
            }
        }

        // Advances a state's time, sending the events of its clip that the time passes (each loop).
        float Pass(AnimatorController.State s, float time, float dt)
        {
            float now = time + dt;
            int first = s.loop ? (int)Math.Floor(time / s.length) : 0, last = s.loop ? (int)Math.Floor(now / s.length) : 0;
            foreach (AnimationEvent e in s.events)
                for (int k = first; k <= last; k++)
                    if (time < e.time + k * s.length && e.time + k * s.length <= now) e.Send(gameObject);
            return now;
        }

        public AnimatorStateInfo GetCurrentAnimatorStateInfo(int layerIndex)
        {
            Layer l = At(layerIndex);
            if (l.state == null) return new AnimatorStateInfo { fullName = "" };
            return new AnimatorStateInfo { fullName = l.state.name, hash = StringToHash(l.state.name), normalized = l.time / l.state.length, len = l.state.length };
        }
        public bool IsInTransition(int layerIndex) { return At(layerIndex).next != null; }
        // A float that a curve of the controller drives is the curve's value in the state the layer plays.
        public float GetFloat(string name)
        {
            if (Controller != null && Controller.curveNames.Contains(name))
            {
                foreach (Layer l in playing.Values)
                {
                    float[] keys;
                    if (l.state != null && l.state.curves.TryGetValue(name, out keys)) return l.state.Curve(keys, l.time / l.state.length);
                }
                return 0f;
            }
            float v;
            return floats.TryGetValue(name, out v) ? v : 0f;
        }
        public void SetFloat(string name, float value) { floats[name] = value; }
        public bool GetBool(string name) { bool v; return bools.TryGetValue(name, out v) && v; }
        public void SetBool(string name, bool value) { bools[name] = value; }
        public int GetInteger(string name) { int v; return ints.TryGetValue(name, out v) ? v : 0; }
        public void SetInteger(string name, int value) { ints[name] = value; }
        public void SetLayerWeight(int layerIndex, float weight) { }   // layers are not blended here
        public void SetLookAtPosition(Vector3 lookAtPosition) { }
        public void SetLookAtWeight(float weight) { }
        public void MatchTarget(Vector3 matchPosition, Quaternion matchRotation, AvatarTarget targetBodyPart, MatchTargetWeightMask weightMask, float startNormalizedTime, float targetNormalizedTime) { }
    }
}
