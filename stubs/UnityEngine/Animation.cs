// Stand-in for Unity's engine: Animation (legacy clips); audio sources and clips.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public enum WrapMode { Default = 0, Once = 1, Clamp = 1, Loop = 2, PingPong = 4, ClampForever = 8 }

    public sealed class AnimationState
    {
        internal Animation owner;
        internal double startTime;
        internal bool playing;
        public string name { get; internal set; }
        public WrapMode wrapMode { get; set; }
        public float speed { get; set; } = 1f;
        // Clip lengths come from absent assets: 0 (unknown) plays until stopped; a host may set one.
        public float length { get; set; }
        public float time
        {
            get { return playing ? (float)(Time.t - startTime) * speed : 0f; }
            set { startTime = Time.t - (speed != 0 ? value / speed : 0); }
        }
        internal bool running
        {
            get
            {
                if (!playing) return false;
                WrapMode w = wrapMode == WrapMode.Default ? owner.wrapMode : wrapMode;
                return length <= 0 || w == WrapMode.Loop || w == WrapMode.PingPong || w == WrapMode.ClampForever || time < length;
            }
        }
    }

    // A clip's event: the method sent (SendMessage) to the clip's object as the clip passes time.
    public sealed class AnimationEvent
    {
        public float time;
        public string functionName;
        public string stringParameter;
        public float floatParameter;
        public int intParameter;
        public Object objectReferenceParameter;

        // The argument is the parameter the event was given, if any.
        internal void Send(GameObject target)
        {
            object arg = stringParameter ?? (object)objectReferenceParameter ?? (intParameter != 0 ? intParameter : floatParameter != 0 ? (object)floatParameter : null);
            Player.Send(target, functionName, arg, arg != null, SendMessageOptions.DontRequireReceiver);
        }
    }

    public sealed class AnimationClip : Object
    {
        public float length;
        public WrapMode wrapMode;
        List<AnimationEvent> evts = new List<AnimationEvent>();
        public AnimationEvent[] events { get { return evts.ToArray(); } set { evts = new List<AnimationEvent>(value ?? new AnimationEvent[0]); } }
        public void AddEvent(AnimationEvent evt) { evts.Add(evt); }
    }

    public sealed class Animation : Behaviour
    {
        Dictionary<string, AnimationState> states = new Dictionary<string, AnimationState>();
        public AnimationClip clip;
        public bool playAutomatically = true;
        public WrapMode wrapMode { get; set; }
        public string lastPlayed { get; private set; }

        public AnimationState this[string name]
        {
            get
            {
                AnimationState s;
                if (!states.TryGetValue(name, out s)) states[name] = s = new AnimationState { owner = this, name = name };
                return s;
            }
        }
        public bool isPlaying { get { foreach (AnimationState s in states.Values) if (s.running) return true; return false; } }
        public bool IsPlaying(string name) { AnimationState s; return states.TryGetValue(name, out s) && s.running; }
        public bool Play() { return clip != null && Play(clip.name); }
        public bool Play(string animation)
        {
            if (string.IsNullOrEmpty(animation)) return false;
            foreach (AnimationState o in states.Values) o.playing = false;
            AnimationState s = this[animation];
            s.playing = true;
            s.startTime = Time.t;
            lastPlayed = animation;
            return true;
        }
        public void CrossFade(string animation) { Play(animation); }
        public void CrossFade(string animation, float fadeLength) { Play(animation); }
        public AnimationState CrossFadeQueued(string animation) { if (!isPlaying) Play(animation); return this[animation]; }
        public void Stop() { foreach (AnimationState s in states.Values) s.playing = false; }
        public void Stop(string name) { AnimationState s; if (states.TryGetValue(name, out s)) s.playing = false; }
    }

    public sealed class AudioClip : Object
    {
        public float length { get; set; }
    }

    public sealed class AudioSource : Behaviour
    {
        public AudioClip clip;
        public float volume = 1f;
        public bool loop, mute;
        bool playing;
        public bool isPlaying { get { return playing; } }
        public AudioClip lastOneShot { get; private set; }
        public void Play() { playing = clip != null; }
        public void PlayOneShot(AudioClip clip) { lastOneShot = clip; }
        public void Stop() { playing = false; }
    }
}
