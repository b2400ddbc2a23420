// Part of the plain stand-in for the Unity engine: coroutines, yield instructions and Invoke timers.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public class YieldInstruction { }

	public sealed class WaitForSeconds : YieldInstruction
	{
		internal readonly float _seconds;
		public WaitForSeconds(float seconds) { _seconds = seconds; }
	}

	public sealed class WaitForEndOfFrame : YieldInstruction { }

	public sealed class Coroutine : YieldInstruction
	{
		internal MonoBehaviour _owner;
		internal IEnumerator _routine;
		internal string _methodName;
		internal bool _done;
		internal int _waitKind; // 0 next frame, 1 seconds, 2 end of frame, 3 another coroutine, 4 isDone
		internal int _waitFrame;
		internal double _waitUntil;
		internal Coroutine _waitFor;
		internal object _waitObject;

		internal Coroutine() { }
	}

	public class AsyncOperation : YieldInstruction
	{
		internal bool _isDone;
		internal float _progress;

		public bool isDone { get { return _isDone; } }
		public float progress { get { return _isDone ? 1f : _progress; } }
		/// <summary>
		/// Only stored here, so setting it false doesn't hold an operation at 0.9 progress the way
		/// Unity does.
		/// </summary>
		public bool allowSceneActivation { get; set; } = true;
	}

	internal static class Coroutines
	{
		const int NextFrame = 0, Seconds = 1, EndOfFrame = 2, Other = 3, IsDone = 4;
		static readonly List<Coroutine> _running = new List<Coroutine>();
		internal static bool _inEndOfFrame;

		internal static Coroutine Start(MonoBehaviour owner, IEnumerator routine, string methodName)
		{
			if (owner._destroyed || owner._gameObject == null || !owner._gameObject.Live)
			{
				Debug.LogError("Coroutine couldn't be started because the the game object '" + owner.name + "' is inactive!");
				return null;
			}
			Coroutine c = new Coroutine { _owner = owner, _routine = routine, _methodName = methodName };
			_running.Add(c);
			Step(c);
			return c;
		}

		static void Step(Coroutine c)
		{
			bool moved;
			try
			{
				moved = c._routine.MoveNext();
			}
			catch (Exception e)
			{
				Debug.LogException(e);
				moved = false;
			}
			if (!moved || c._done)
			{
				Finish(c);
				return;
			}
			SetWait(c, c._routine.Current);
		}

		static void Finish(Coroutine c)
		{
			c._done = true;
			_running.Remove(c);
		}

		static void SetWait(Coroutine c, object y)
		{
			c._waitFrame = Time.frameCount;
			c._waitFor = null;
			c._waitObject = null;
			c._waitKind = NextFrame;
			if (y == null) return;
			WaitForSeconds ws = y as WaitForSeconds;
			if (ws != null)
			{
				c._waitKind = Seconds;
				c._waitUntil = Time._time + ws._seconds;
			}
			else if (y is WaitForEndOfFrame)
			{
				c._waitKind = EndOfFrame;
				if (!_inEndOfFrame) c._waitFrame--;
			}
			else if (y is Coroutine)
			{
				c._waitKind = Other;
				c._waitFor = (Coroutine)y;
			}
			else if (y is IEnumerator)
			{
				Coroutine nested = Start(c._owner, (IEnumerator)y, null);
				if (nested != null)
				{
					c._waitKind = Other;
					c._waitFor = nested;
				}
			}
			else if (IsDoneProperty(y.GetType()) != null)
			{
				// Any object with a public bool isDone property is waited on here until it turns
				// true, while Unity waits this way on its own async operations and treats an
				// arbitrary yielded object as a one-frame wait.
				c._waitKind = IsDone;
				c._waitObject = y;
			}
		}

		static readonly Dictionary<Type, PropertyInfo> _isDone = new Dictionary<Type, PropertyInfo>();

		static PropertyInfo IsDoneProperty(Type t)
		{
			PropertyInfo p;
			if (!_isDone.TryGetValue(t, out p))
			{
				p = t.GetProperty("isDone", BindingFlags.Instance | BindingFlags.Public);
				if (p != null && p.PropertyType != typeof(bool)) p = null;
				_isDone[t] = p;
			}
			return p;
		}

		static bool Ready(Coroutine c, bool endOfFrame)
		{
			switch (c._waitKind)
			{
				case EndOfFrame: return endOfFrame && Time.frameCount > c._waitFrame;
				case Seconds: return !endOfFrame && Time.frameCount > c._waitFrame && Time._time >= c._waitUntil - 1e-5;
				case Other: return !endOfFrame && c._waitFor._done;
				case IsDone: return !endOfFrame && (bool)IsDoneProperty(c._waitObject.GetType()).GetValue(c._waitObject);
				default: return !endOfFrame && Time.frameCount > c._waitFrame;
			}
		}

		/// <summary>Resumes every coroutine whose wait is over (the after-Update pass, or the end-of-frame pass).</summary>
		internal static void Resume(bool endOfFrame)
		{
			_inEndOfFrame = endOfFrame;
			try
			{
				foreach (Coroutine c in _running.ToArray())
				{
					if (c._done) continue;
					if (c._owner._destroyed || !c._owner._gameObject.Live)
					{
						Finish(c);
						continue;
					}
					if (Ready(c, endOfFrame)) Step(c);
				}
			}
			finally
			{
				_inEndOfFrame = false;
			}
		}

		internal static void Stop(MonoBehaviour owner, string methodName)
		{
			foreach (Coroutine c in _running.ToArray())
				if (c._owner == owner && c._methodName == methodName) Finish(c);
		}

		internal static void Stop(MonoBehaviour owner, IEnumerator routine)
		{
			foreach (Coroutine c in _running.ToArray())
				if (c._owner == owner && c._routine == routine) Finish(c);
		}

		internal static void Stop(MonoBehaviour owner, Coroutine routine)
		{
			if (routine != null && routine._owner == owner) Finish(routine);
		}

		internal static void StopAll(MonoBehaviour owner)
		{
			foreach (Coroutine c in _running.ToArray())
				if ((object)c._owner == owner) Finish(c);
		}

		internal static void Clear() { _running.Clear(); }
	}

	internal static class Invokes
	{
		sealed class Entry
		{
			internal MonoBehaviour owner;
			internal string method;
			internal double due;
			internal float repeat;
		}

		static readonly List<Entry> _entries = new List<Entry>();

		internal static void Add(MonoBehaviour owner, string method, float time, float repeat)
		{
			_entries.Add(new Entry { owner = owner, method = method, due = Time._time + time, repeat = repeat });
		}

		internal static void Cancel(MonoBehaviour owner, string method)
		{
			_entries.RemoveAll(e => (object)e.owner == owner && (method == null || e.method == method));
		}

		internal static void Run()
		{
			List<Entry> due = _entries.FindAll(e => e.due <= Time._time + 1e-5);
			due.Sort((a, b) => a.due.CompareTo(b.due));
			foreach (Entry e in due)
			{
				if (!_entries.Contains(e)) continue;
				if (e.owner._destroyed)
				{
					_entries.Remove(e);
					continue;
				}
				if (e.repeat > 0f) e.due += e.repeat;
				else _entries.Remove(e);
				if (!e.owner._gameObject.activeInHierarchy) continue;
				MethodInfo m = Messages.Find(e.owner.GetType(), e.method, false);
				if (m == null)
				{
					Debug.LogError("Trying to Invoke method: " + e.owner.GetType().Name + "." + e.method + " couldn't be called.");
					continue;
				}
				try { Messages.Call(e.owner, e.method, null, false); }
				catch (Exception ex) { Debug.LogException(ex); }
			}
		}

		internal static void Clear() { _entries.Clear(); }
	}
}
