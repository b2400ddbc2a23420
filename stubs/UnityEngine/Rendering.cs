// Part of the plain stand-in for the Unity engine: shaders, textures, cameras, sound, particles and animation hold state only; nothing is drawn or played.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public class Shader : Object
	{
		static readonly Dictionary<string, Shader> _found = new Dictionary<string, Shader>();

		public Shader() { }

		// Any name is found: nothing is drawn, so a shader is only its name.
		public static Shader Find(string name)
		{
			if (name == null) return null;
			// Unity's Shader.Find gives null for a name it does not know. Here every non-null name
			// gives a shader, made once and then reused from _found.
			Shader s;
			if (!_found.TryGetValue(name, out s) || s == null)
			{
				s = new Shader();
				s.name = name;
				_found[name] = s;
			}
			return s;
		}
	}

	public class Texture : Object
	{
		internal int _width;
		internal int _height;

		public virtual int width { get { return _width; } set { _width = value; } }
		public virtual int height { get { return _height; } set { _height = value; } }
	}

	public sealed class Texture2D : Texture
	{
		TextureFormat _format;

		public Texture2D() : this(2, 2) { }
		public Texture2D(int width, int height) : this(width, height, TextureFormat.ARGB32, true) { }
		public Texture2D(int width, int height, TextureFormat format, bool mipmap)
		{
			_width = width;
			_height = height;
			_format = format;
		}
		public Texture2D(int width, int height, TextureFormat format, bool mipmap, bool linear) : this(width, height, format, mipmap) { }

		public TextureFormat format { get { return _format; } }

		// Only the size is read from the image: an 8-byte PNG signature, then the IHDR chunk with width and height.
		public bool LoadImage(byte[] data)
		{
			if (data != null && data.Length >= 24 && data[0] == 0x89 && data[1] == (byte)'P' && data[2] == (byte)'N' && data[3] == (byte)'G'
				&& data[12] == (byte)'I' && data[13] == (byte)'H' && data[14] == (byte)'D' && data[15] == (byte)'R')
			{
				_width = ReadInt(data, 16);
				_height = ReadInt(data, 20);
				_format = TextureFormat.ARGB32;
				return true;
			}
			// A JPEG is accepted, but its width and height stay as they were; Unity reads the
			// image's real size.
			if (data != null && data.Length > 3 && data[0] == 0xFF && data[1] == 0xD8) { _format = TextureFormat.RGB24; return true; }
			// Unity shows a red question mark for data it can't read.
			_width = 8;
			_height = 8;
			return false;
		}

		public void Apply() { }
		public void Apply(bool updateMipmaps) { }
		public void Apply(bool updateMipmaps, bool makeNoLongerReadable) { }

		// The PNG signature and the head of its IHDR chunk: the size, all that LoadImage reads back.
		public byte[] EncodeToPNG()
		{
			byte[] png = new byte[24];
			new byte[] { 0x89, (byte)'P', (byte)'N', (byte)'G', 13, 10, 26, 10, 0, 0, 0, 13, (byte)'I', (byte)'H', (byte)'D', (byte)'R' }.CopyTo(png, 0);
			WriteInt(png, 16, _width);
			WriteInt(png, 20, _height);
			return png;
		}

		static int ReadInt(byte[] d, int i) { return (d[i] << 24) | (d[i + 1] << 16) | (d[i + 2] << 8) | d[i + 3]; }

		static void WriteInt(byte[] d, int i, int v)
		{
			d[i] = (byte)(v >> 24);
			d[i + 1] = (byte)(v >> 16);
			d[i + 2] = (byte)(v >> 8);
			d[i + 3] = (byte)v;
		}
	}

	// Orthographic, as the game's Camera2D makes it.
	public sealed class Camera : Behaviour
	{
		public bool orthographic;
		public float orthographicSize = 5f;
		public Rect rect = new Rect(0f, 0f, 1f, 1f);

		public Rect pixelRect
		{
			get { return new Rect(rect.x * Screen.width, rect.y * Screen.height, rect.width * Screen.width, rect.height * Screen.height); }
		}

		public float aspect
		{
			get
			{
				Rect p = pixelRect;
				return p.height > 0f ? p.width / p.height : 1f;
			}
		}

		public Vector3 ViewportToWorldPoint(Vector3 position)
		{
			// The orthographic math is used even when orthographic is false; Unity projects with
			// perspective in that case.
			float hh = orthographicSize;
			Vector3 local = new Vector3((position.x * 2f - 1f) * hh * aspect, (position.y * 2f - 1f) * hh, position.z);
			return transform.position + transform.rotation * local;
		}

		public Vector3 WorldToViewportPoint(Vector3 position)
		{
			Vector3 local = Quaternion.Inverse(transform.rotation) * (position - transform.position);
			float hh = orthographicSize;
			if (hh == 0f) return new Vector3(0.5f, 0.5f, local.z);
			return new Vector3(local.x / (hh * aspect) * 0.5f + 0.5f, local.y / hh * 0.5f + 0.5f, local.z);
		}

		public Vector3 ScreenToViewportPoint(Vector3 position)
		{
			Rect p = pixelRect;
			return new Vector3((position.x - p.x) / p.width, (position.y - p.y) / p.height, position.z);
		}

		public Vector3 ViewportToScreenPoint(Vector3 position)
		{
			Rect p = pixelRect;
			return new Vector3(p.x + position.x * p.width, p.y + position.y * p.height, position.z);
		}

		public Vector3 ScreenToWorldPoint(Vector3 position) { return ViewportToWorldPoint(ScreenToViewportPoint(position)); }
		public Vector3 WorldToScreenPoint(Vector3 position) { return ViewportToScreenPoint(WorldToViewportPoint(position)); }
	}

	public sealed class AudioClip : Object
	{
		internal float _length;

		public AudioClip() { }

		public float length { get { return _length; } }
	}

	public sealed class AudioSource : Behaviour
	{
		public AudioClip clip;
		public float volume = 1f;
		public float pitch = 1f;
		public bool mute;
		public bool loop;
		public bool playOnAwake = true;

		bool _playing;
		bool _paused;
		float _startTime;
		float _pausedAt;

		// Playing until Stop; a clip of known length that does not loop ends on its own.

		public float time
		{
			get { return !_playing ? 0f : ((_paused ? _pausedAt : Time.time) - _startTime) * Math.Abs(pitch); }
			set { _startTime = (_paused ? _pausedAt : Time.time) - (pitch == 0f ? 0f : value / Math.Abs(pitch)); }
		}

		public void Play()
		{
			_playing = clip != null;
			_paused = false;
			_startTime = Time.time;
		}

		/// <summary>
		/// The delay is ignored and play starts at once; Unity holds the start back by that many
		/// samples.
		/// </summary>
		public void Play(ulong delay) { Play(); }

		public void Stop()
		{
			_playing = false;
			_paused = false;
		}

		public void Pause()
		{
			if (!_playing || _paused) return;
			_paused = true;
			_pausedAt = Time.time;
		}

		public void PlayOneShot(AudioClip clip) { }
		public void PlayOneShot(AudioClip clip, float volumeScale) { }
	}

	public sealed class ParticleSystem : Component
	{
		public float startDelay;
		public float startLifetime = 5f;
		public int maxParticles = 1000;
		public bool loop = true;
		public bool playOnAwake = true;
		public float duration = 5f;

		bool _playing;
		bool _paused;
		float _startTime;

		public ParticleSystem()
		{
			// The system plays from the moment it is made, whatever playOnAwake holds; Unity
			// starts it on awake only when playOnAwake is true.
			_playing = true;
			_startTime = Time.time;
		}

		// A system that doesn't loop stops once its duration and the last particle's life are over.
		public float time { get { return _playing ? Math.Max(0f, Time.time - _startTime - startDelay) : 0f; } }

		public void Play() { Play(true); }
		public void Play(bool withChildren)
		{
			if (!_paused || !_playing) _startTime = Time.time;
			_playing = true;
			_paused = false;
			if (withChildren) foreach (ParticleSystem p in Children()) p.Play(false);
		}

		public void Stop() { Stop(true); }
		public void Stop(bool withChildren)
		{
			_playing = false;
			_paused = false;
			if (withChildren) foreach (ParticleSystem p in Children()) p.Stop(false);
		}

		public void Pause() { Pause(true); }
		public void Pause(bool withChildren)
		{
			if (_playing) _paused = true;
			if (withChildren) foreach (ParticleSystem p in Children()) p.Pause(false);
		}

		public void Clear() { }

		IEnumerable<ParticleSystem> Children()
		{
			if (gameObject == null) yield break;
			foreach (ParticleSystem p in gameObject.GetComponentsInChildren<ParticleSystem>(true))
				if (p != this) yield return p;
		}
	}

	public struct Particle
	{
		public Vector3 position;
		public Vector3 velocity;
		public float energy;
		public float startEnergy;
		public float size;
		public float rotation;
		public float angularVelocity;
		public Color color;
	}

	// The old particle emitter: Emit makes particles at the emitter, and they move and age on game time when read.
	public class ParticleEmitter : Component
	{
		public float minSize = 0.1f;
		public float maxSize = 0.1f;
		public float minEnergy = 3f;
		public float maxEnergy = 3f;
		public float minEmission = 50f;
		public float maxEmission = 50f;
		public Vector3 worldVelocity;
		public Vector3 localVelocity;
		public Vector3 rndVelocity;
		public bool enabled = true;

		List<Particle> _particles = new List<Particle>();
		float _lastStep = -1f;

		public Particle[] particles
		{
			get { Step(); return _particles.ToArray(); }
			set
			{
				Step();
				_particles = new List<Particle>();
				if (value != null)
					foreach (Particle p in value) if (p.energy > 0f) _particles.Add(p);
			}
		}

		public void Emit() { Emit(Mathf.RoundToInt(Random.Range(minEmission, maxEmission))); }

		public void Emit(int count)
		{
			Step();
			Transform t = transform;
			for (int i = 0; i < count; i++)
			{
				Particle p = new Particle();
				p.position = t == null ? Vector3.zero : t.position;
				p.velocity = worldVelocity + (t == null ? localVelocity : t.TransformDirection(localVelocity))
					+ new Vector3(rndVelocity.x * Random.Range(-1f, 1f), rndVelocity.y * Random.Range(-1f, 1f), rndVelocity.z * Random.Range(-1f, 1f));
				p.energy = p.startEnergy = Random.Range(minEnergy, maxEnergy);
				p.size = Random.Range(minSize, maxSize);
				p.color = Color.white;
				_particles.Add(p);
			}
		}

		public void Emit(Vector3 pos, Vector3 velocity, float size, float energy, Color color)
		{
			Step();
			Particle p = new Particle();
			p.position = pos;
			p.velocity = velocity;
			p.size = size;
			p.energy = p.startEnergy = energy;
			p.color = color;
			_particles.Add(p);
		}

		void Step()
		{
			float now = Time.time;
			float dt = _lastStep < 0f ? 0f : now - _lastStep;
			_lastStep = now;
			if (dt <= 0f || _particles.Count == 0) return;
			List<Particle> alive = new List<Particle>(_particles.Count);
			foreach (Particle q in _particles)
			{
				Particle p = q;
				p.energy -= dt;
				if (p.energy <= 0f) continue;
				p.position += p.velocity * dt;
				p.rotation += p.angularVelocity * dt;
				alive.Add(p);
			}
			_particles = alive;
		}
	}

	public sealed class AnimationClip : Object
	{
		public float length;
		public float frameRate = 60f;

		public AnimationClip() { }
	}

	[Serializable]
	public sealed class AnimationState
	{
		public string name;
		public AnimationClip clip;
		public float speed = 1f;
		public int layer;
		internal bool _enabled;
		internal float _startTime;
		internal float _timeAtStart;

		public float length { get { return clip == null ? 0f : clip.length; } }

		public bool enabled
		{
			get { return _enabled; }
			set { if (value && !_enabled) { _startTime = Time.time; _timeAtStart = 0f; } _enabled = value; }
		}

		public float time
		{
			get { return _enabled ? _timeAtStart + (Time.time - _startTime) * speed : _timeAtStart; }
			set { _timeAtStart = value; _startTime = Time.time; }
		}
	}

	// Clips play on game time; one that plays once ends after its length.
	public sealed class Animation : Behaviour
	{
		public AnimationClip clip;
		List<AnimationState> _states = new List<AnimationState>();

		public AnimationState this[string name]
		{
			get
			{
				if (clip != null && name == clip.name) State(clip, clip.name);
				foreach (AnimationState s in _states) if (s.name == name) return s;
				return null;
			}
		}

		AnimationState State(AnimationClip c, string name)
		{
			foreach (AnimationState s in _states) if (s.name == name) return s;
			AnimationState made = new AnimationState();
			made.name = name;
			made.clip = c;
			_states.Add(made);
			return made;
		}

		public AnimationClip GetClip(string name) { AnimationState s = this[name]; return s == null ? null : s.clip; }

		public bool Play() { return clip != null && Play(clip.name); }

		public bool Play(string animation)
		{
			AnimationState s = this[animation];
			if (s == null) return false;
			foreach (AnimationState o in _states) o._enabled = false;
			s.enabled = true;
			s.time = 0f;
			return true;
		}

		public void Stop()
		{
			foreach (AnimationState s in _states) { s._enabled = false; s._timeAtStart = 0f; }
		}

		public void Stop(string name)
		{
			AnimationState s = this[name];
			if (s != null) { s._enabled = false; s._timeAtStart = 0f; }
		}
	}
}
