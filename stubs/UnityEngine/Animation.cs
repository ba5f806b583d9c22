// Stand-in for Unity's engine: Animation (legacy clips); audio sources and clips.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public enum WrapMode { Default = 0, Once = 1, Clamp = 1, Loop = 2, PingPong = 4, ClampForever = 8 }

    public sealed class AnimationState
    {
        internal Animation owner;
        internal AnimationClip clip;   // none: the state plays until stopped
        internal bool playing;
        internal float time;
        public string name { get; internal set; }
        public WrapMode wrapMode { get; set; }
        public float speed { get; set; } = 1f;
        WrapMode wrap { get { return wrapMode == WrapMode.Default ? owner.wrapMode : wrapMode; } }

        // Moves the clip's time on, sending each event it passes (each loop); a clip that does not loop ends at its
        // length, ClampForever holds its last frame.
        internal void Advance(float dt)
        {
            if (clip == null || clip.length <= 0 || dt <= 0) return;
            // PingPong wraps forward like Loop and never plays backwards, unlike Unity, which
            // plays the clip back and forth.
            bool loops = wrap == WrapMode.Loop || wrap == WrapMode.PingPong;
            float len = clip.length, from = time, to = time + dt;
            while (true)
            {
                foreach (AnimationEvent e in clip.events)
                    if ((e.time > from || (from == 0 && e.time == 0)) && e.time <= Math.Min(to, len))
                    {
                        e.Send(owner.gameObject);
                        if (!playing || owner.destroyed) return;
                    }
                if (!loops || to < len) break;
                from = 0;
                to -= len;
            }
            time = to;
            if (!loops && to >= len)
            {
                if (wrap == WrapMode.ClampForever) time = len;
                else { playing = false; time = 0; }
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
        // The clips by state name, in lists so that Instantiate copies them.
        List<AnimationClip> clips = new List<AnimationClip>();
        List<string> clipNames = new List<string>();
        [NonSerialized] bool started;
        public AnimationClip clip;
        public bool playAutomatically = true;
        public WrapMode wrapMode { get; set; }

        public void AddClip(AnimationClip clip, string newName)
        {
            clips.Add(clip);
            clipNames.Add(newName);
            AnimationState s;
            if (states.TryGetValue(newName, out s)) { s.clip = clip; s.wrapMode = clip.wrapMode; }
        }
        AnimationClip ClipOf(string name)
        {
            int i = clipNames.IndexOf(name);
            return i >= 0 ? clips[i] : clip != null && clip.name == name ? clip : null;
        }
        public AnimationState this[string name]
        {
            get
            {
                AnimationState s;
                if (!states.TryGetValue(name, out s))
                {
                    AnimationClip c = ClipOf(name);
                    states[name] = s = new AnimationState { owner = this, name = name, clip = c, wrapMode = c != null ? c.wrapMode : WrapMode.Default };
                }
                return s;
            }
        }
        public bool isPlaying { get { foreach (AnimationState s in states.Values) if (s.playing) return true; return false; } }
        public bool IsPlaying(string name) { AnimationState s; return states.TryGetValue(name, out s) && s.playing; }
        public bool Play() { return clip != null && Play(clip.name); }
        // Stops the others; a state already playing goes on without rewinding.
        public bool Play(string animation)
        {
            if (string.IsNullOrEmpty(animation)) return false;
            AnimationState s = this[animation];
            foreach (AnimationState o in states.Values) if (o != s) { o.playing = false; o.time = 0; }
            s.playing = true;
            return true;
        }
        /// <summary>
        /// The fade length is ignored. The named state starts playing at once and the others stop,
        /// whereas Unity blends from the current animation over the fade time.
        /// </summary>
        public void CrossFade(string animation) { Play(animation); }
        public void CrossFade(string animation, float fadeLength) { Play(animation); }
        /// <summary>
        /// Nothing is queued here. The animation starts only if no state is playing, and otherwise
        /// it never starts later; Unity queues it to play after the current ones finish.
        /// </summary>
        public AnimationState CrossFadeQueued(string animation) { if (!isPlaying) Play(animation); return this[animation]; }
        public void Stop() { foreach (AnimationState s in states.Values) { s.playing = false; s.time = 0; } }
        public void Stop(string name) { AnimationState s; if (states.TryGetValue(name, out s)) { s.playing = false; s.time = 0; } }

        internal override void Animate(float deltaTime)
        {
            if (!started)
            {
                started = true;
                if (playAutomatically) Play();
            }
            foreach (AnimationState s in new List<AnimationState>(states.Values))
                if (s.playing && !destroyed) s.Advance(deltaTime * s.speed);
        }
    }

    public sealed class AudioClip : Object
    {
        /// <summary>
        /// The length is settable here, while in Unity AudioClip.length is read-only and comes from
        /// the audio data.
        /// </summary>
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
        /// <summary>
        /// No sound is produced. Playing stays true until Stop, even after a non-looping clip would
        /// have ended, whereas Unity's isPlaying turns false when the clip finishes.
        /// </summary>
        public void Play() { playing = clip != null; }
        public void PlayOneShot(AudioClip clip) { lastOneShot = clip; }
        public void Stop() { playing = false; }
        public static void PlayClipAtPoint(AudioClip clip, Vector3 position, float volume = 1f)
        {
            GameObject go = new GameObject("One shot audio");
            go.transform.position = position;
            AudioSource source = go.AddComponent<AudioSource>();
            source.clip = clip;
            source.volume = volume;
            source.Play();
            Destroy(go, clip != null ? clip.length : 0f);
        }
    }
}
