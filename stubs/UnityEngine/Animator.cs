// Stand-in for Unity's engine: the Animator (Mecanim) and its state info.
using System.Collections.Generic;

namespace UnityEngine
{
    public enum AvatarTarget { Root, Body }

    public struct AnimatorStateInfo
    {
        internal int hash;
        internal string fullName;
        internal float normalized;
        public int nameHash { get { return hash; } }
        public float normalizedTime { get { return normalized; } }
        public float length { get { return 1f; } }
        public bool IsName(string name) { return name == fullName || Animator.StringToHash(name) == hash || fullName.EndsWith("." + name); }
    }

    public struct MatchTargetWeightMask
    {
        public Vector3 positionXYZWeight;
        public float rotationWeight;
        public MatchTargetWeightMask(Vector3 positionXYZWeight, float rotationWeight) { this.positionXYZWeight = positionXYZWeight; this.rotationWeight = rotationWeight; }
    }

    public sealed class Animator : Behaviour
    {
        Dictionary<string, float> floats = new Dictionary<string, float>();
        Dictionary<string, bool> bools = new Dictionary<string, bool>();
        Dictionary<string, int> ints = new Dictionary<string, int>();
        Dictionary<int, string> current = new Dictionary<int, string>();
        Dictionary<int, double> stateStart = new Dictionary<int, double>();
        Dictionary<int, float> weights = new Dictionary<int, float>();
        Dictionary<int, KeyValuePair<string, double>> next = new Dictionary<int, KeyValuePair<string, double>>();
        public float speed { get; set; } = 1f;
        public int layerCount { get; set; } = 2;

        // FNV-1a over the UTF-16 code units: deterministic, equal strings give equal hashes.
        public static int StringToHash(string name)
        {
            uint h = 2166136261;
            foreach (char c in name ?? "") { h ^= c; h *= 16777619; }
            return (int)h;
        }
        // A short state name means the layer's state ("Attack1" on layer 0 is "Base Layer.Attack1").
        public void Play(string stateName) { Play(stateName, 0); }
        public void Play(string stateName, int layer) { Play(stateName, layer, 0f); }
        public void Play(string stateName, int layer, float normalizedTime)
        {
            if (layer < 0) layer = 0;
            string full = stateName.Contains(".") ? stateName : (layer == 0 ? "Base Layer" : "Layer" + layer) + "." + stateName;
            current[layer] = full;
            stateStart[layer] = Time.t - normalizedTime;
            next.Remove(layer);
        }
        // Stand-in hook, as Unity's controller moves on: for `duration` seconds the layer stays in its state and is in
        // transition (IsInTransition), then it plays stateName.
        public void CrossFade(string stateName, float duration, int layer = 0) { next[layer] = new KeyValuePair<string, double>(stateName, Time.t + duration); }
        public AnimatorStateInfo GetCurrentAnimatorStateInfo(int layerIndex)
        {
            KeyValuePair<string, double> nx;
            if (next.TryGetValue(layerIndex, out nx) && Time.t >= nx.Value) { next.Remove(layerIndex); Play(nx.Key, layerIndex); }
            string n;
            if (!current.TryGetValue(layerIndex, out n)) n = "";
            double st;
            stateStart.TryGetValue(layerIndex, out st);
            return new AnimatorStateInfo { fullName = n, hash = n == "" ? 0 : StringToHash(n), normalized = (float)(Time.t - st) * speed };
        }
        public bool IsInTransition(int layerIndex) { KeyValuePair<string, double> nx; return next.TryGetValue(layerIndex, out nx) && Time.t < nx.Value; }
        public float GetFloat(string name) { float v; return floats.TryGetValue(name, out v) ? v : 0f; }
        public void SetFloat(string name, float value) { floats[name] = value; }
        public bool GetBool(string name) { bool v; return bools.TryGetValue(name, out v) && v; }
        public void SetBool(string name, bool value) { bools[name] = value; }
        public int GetInteger(string name) { int v; return ints.TryGetValue(name, out v) ? v : 0; }
        public void SetInteger(string name, int value) { ints[name] = value; }
        public void SetLayerWeight(int layerIndex, float weight) { weights[layerIndex] = weight; }
        public void SetLookAtPosition(Vector3 lookAtPosition) { }
        public void SetLookAtWeight(float weight) { }
        public void MatchTarget(Vector3 matchPosition, Quaternion matchRotation, AvatarTarget targetBodyPart, MatchTargetWeightMask weightMask, float startNormalizedTime, float targetNormalizedTime) { }
    }
}
