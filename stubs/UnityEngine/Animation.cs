// Stand-in of the Unity engine (not the engine itself): legacy Animation. Clips hold a length and events;
// a playing clip sends its events' functions by SendMessage to its object at their times. Nothing moves.
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
	public enum WrapMode { Default = 0, Loop = 2, PingPong = 4, ClampForever = 8 }
	public enum PlayMode { StopSameLayer }
	public enum QueueMode { CompleteOthers, PlayNow }

	public class AnimationEvent
	{
		public string functionName = "";
		public float time;
	}

	public class AnimationClip : Object
	{
		internal readonly List<AnimationEvent> events = new List<AnimationEvent>();
		public float length = 1;
		public WrapMode wrapMode;
		public AnimationClip(string name, float length) { this.name = name; this.length = length; }
		public void AddEvent(AnimationEvent e) { events.Add(e); }
	}

	public class AnimationState
	{
		public string name;
		public AnimationClip clip;
		public float time, speed = 1;
		public bool enabled;
		public WrapMode wrapMode;
	}

	public class Animation : Behaviour, IEnumerable
	{
		List<AnimationState> states = new List<AnimationState>();
		List<string> queue = new List<string>();
		bool autoPlayed;
		public AnimationClip clip;
		public bool playAutomatically = true;

		public AnimationState this[string name] { get { return states.Find(s => s.name == name); } }
		public IEnumerator GetEnumerator() { return states.ToArray().GetEnumerator(); }
		public void AddClip(AnimationClip c, string name)
		{
			states.RemoveAll(s => s.name == name);
			states.Add(new AnimationState { name = name, clip = c, wrapMode = c.wrapMode });
		}
		public bool isPlaying { get { return states.Exists(s => s.enabled); } }
		public bool IsPlaying(string name) { AnimationState s = this[name]; return s != null && s.enabled; }

		public bool Play() { return clip != null && Play(clip.name); }
		public bool Play(string name) { return Play(name, PlayMode.StopSameLayer); }
		/// <summary>Stops the others; a clip already playing goes on, a stopped one starts from its beginning.</summary>
		public bool Play(string name, PlayMode mode)
		{
			AnimationState s = this[name];
			if (s == null) { Debug.Log("The animation state " + name + " could not be played because it couldn't be found!"); return false; }
			foreach (AnimationState o in states) if (o != s) o.enabled = false;
			queue.Clear();
			if (!s.enabled) { s.enabled = true; s.time = 0; Fire(s, -1, 0); }
			return true;
		}
		public void CrossFade(string name) { Play(name); }
		/// <summary>
		/// Both overloads just call Play, so the switch is instant; Unity's CrossFade blends the
		/// two clips over the fade time, 0.3 seconds when none is given.
		/// </summary>
		public void CrossFade(string name, float fade) { Play(name); }
		public void PlayQueued(string name) { PlayQueued(name, QueueMode.CompleteOthers); }
		public void PlayQueued(string name, QueueMode mode)
		{
			if (mode == QueueMode.PlayNow || !isPlaying) { AnimationState s = this[name]; if (s != null) { s.enabled = false; Play(name); } }
			else queue.Add(name);
		}
		public void CrossFadeQueued(string name) { PlayQueued(name); }
		public void Stop() { foreach (AnimationState s in states) { s.enabled = false; s.time = 0; } queue.Clear(); }

		internal override void Tick()
		{
			if (!autoPlayed) { autoPlayed = true; if (playAutomatically && clip != null && !isPlaying) Play(); }
			foreach (AnimationState s in states.ToArray())
			{
				if (!s.enabled) continue;
				float before = s.time;
				s.time += Time.deltaTime * s.speed;
				WrapMode w = s.wrapMode;
				if (s.time < s.clip.length) { Fire(s, before, s.time); continue; }
				Fire(s, before, s.clip.length);
				if (w == WrapMode.Loop || w == WrapMode.PingPong)
				{
					// PingPong restarts from the beginning here just as Loop does, unlike Unity,
					// where PingPong plays the clip backwards after each forward pass.
					s.time %= s.clip.length > 0 ? s.clip.length : 1;
					Fire(s, -1, s.time);
				}
				else if (w == WrapMode.ClampForever) s.time = s.clip.length;
				else
				{
					s.enabled = false; s.time = 0;
					if (queue.Count > 0) { string next = queue[0]; queue.RemoveAt(0); List<string> rest = new List<string>(queue); Play(next); queue.AddRange(rest); }
				}
			}
		}
		// Sends the events whose time lies in (from, to].
		void Fire(AnimationState s, float from, float to)
		{
			foreach (AnimationEvent e in s.clip.events.ToArray())
				if (e.time > from && e.time <= to && s.enabled && !destroyed) Engine.SendEvent(gameObject, e);
		}
		internal override void Cloned()
		{
			List<AnimationState> old = states;
			states = new List<AnimationState>();
			foreach (AnimationState s in old) AddClip(s.clip, s.name);
			queue = new List<string>();
		}
	}
}
