// Part of the plain stand-in for the Unity engine: meshes, materials, textures, cameras, text, sound, particles and animation hold state only; nothing is drawn or played.
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;

namespace UnityEngine
{
	public sealed class Mesh : Object
	{
		Vector3[] _vertices = new Vector3[0];
		Vector3[] _normals = new Vector3[0];
		Vector2[] _uv = new Vector2[0];
		Color[] _colors = new Color[0];
		int[] _triangles = new int[0];
		Bounds _bounds;

		public Mesh() { }

		// Like Unity, the arrays are copied in and out.
		public Vector3[] vertices { get { return (Vector3[])_vertices.Clone(); } set { _vertices = Copy(value); RecalculateBounds(); } }
		public Vector3[] normals { get { return (Vector3[])_normals.Clone(); } set { _normals = Copy(value); } }
		public Vector2[] uv { get { return (Vector2[])_uv.Clone(); } set { _uv = Copy(value); } }
		public Color[] colors { get { return (Color[])_colors.Clone(); } set { _colors = Copy(value); } }
		public Color32[] colors32
		{
			get { return Array.ConvertAll(_colors, c => (Color32)c); }
			set { _colors = value == null ? new Color[0] : Array.ConvertAll(value, c => (Color)c); }
		}
		public int[] triangles { get { return (int[])_triangles.Clone(); } set { _triangles = Copy(value); } }
		public int vertexCount { get { return _vertices.Length; } }
		public Bounds bounds { get { return _bounds; } set { _bounds = value; } }

		public void Clear()
		{
			_vertices = new Vector3[0];
			_normals = new Vector3[0];
			_uv = new Vector2[0];
			_colors = new Color[0];
			_triangles = new int[0];
			_bounds = new Bounds();
		}

		public void RecalculateBounds()
		{
			if (_vertices.Length == 0) { _bounds = new Bounds(); return; }
			Bounds b = new Bounds(_vertices[0], Vector3.zero);
			for (int i = 1; i < _vertices.Length; i++) b.Encapsulate(_vertices[i]);
			_bounds = b;
		}

		public void RecalculateNormals()
		{
			Vector3[] n = new Vector3[_vertices.Length];
			for (int i = 0; i + 2 < _triangles.Length; i += 3)
			{
				Vector3 a = _vertices[_triangles[i]], b = _vertices[_triangles[i + 1]], c = _vertices[_triangles[i + 2]];
				Vector3 f = Vector3.Cross(b - a, c - a);
				n[_triangles[i]] += f;
				n[_triangles[i + 1]] += f;
				n[_triangles[i + 2]] += f;
			}
			for (int i = 0; i < n.Length; i++) n[i] = n[i].normalized;
			_normals = n;
		}

		public void MarkDynamic() { }

		static T[] Copy<T>(T[] a) { return a == null ? new T[0] : (T[])a.Clone(); }
	}

	public class Shader : Object
	{
		static readonly Dictionary<string, Shader> _found = new Dictionary<string, Shader>();

		public Shader() { }

		public bool isSupported { get { return true; } }
		public int renderQueue { get { return 2000; } }

		// Any name is found: nothing is drawn, so a shader is only its name.
		public static Shader Find(string name)
		{
			if (name == null) return null;
			Shader s;
			if (!_found.TryGetValue(name, out s) || s == null)
			{
				s = new Shader();
				s.name = name;
				_found[name] = s;
			}
			return s;
		}

		public static int PropertyToID(string name) { return name == null ? 0 : name.GetHashCode(); }
	}

	public class Material : Object
	{
		Shader _shader;
		int _renderQueue = -1;
		Dictionary<string, Color> _colors = new Dictionary<string, Color>();
		Dictionary<string, float> _floats = new Dictionary<string, float>();
		Dictionary<string, Vector4> _vectors = new Dictionary<string, Vector4>();
		Dictionary<string, Texture> _textures = new Dictionary<string, Texture>();
		Dictionary<string, Vector2> _offsets = new Dictionary<string, Vector2>();
		Dictionary<string, Vector2> _scales = new Dictionary<string, Vector2>();
		Material _owner;

		public Material(Shader shader) { _shader = shader; _owner = this; name = shader == null ? "" : shader.name; }
		public Material(Material source)
		{
			_owner = this;
			if (source == null) return;
			name = source.name;
			CopyPropertiesFromMaterial(source);
		}
		public Material(string contents) { _owner = this; _shader = Shader.Find(contents); }

		// A copy made by Instantiate shares the tables until it first changes one.
		void Own()
		{
			if (ReferenceEquals(_owner, this)) return;
			_owner = this;
			_colors = new Dictionary<string, Color>(_colors);
			_floats = new Dictionary<string, float>(_floats);
			_vectors = new Dictionary<string, Vector4>(_vectors);
			_textures = new Dictionary<string, Texture>(_textures);
			_offsets = new Dictionary<string, Vector2>(_offsets);
			_scales = new Dictionary<string, Vector2>(_scales);
		}

		public Shader shader { get { return _shader; } set { _shader = value; } }
		public int renderQueue { get { return _renderQueue < 0 && _shader != null ? _shader.renderQueue : _renderQueue; } set { _renderQueue = value; } }
		public Color color { get { return GetColor("_Color"); } set { SetColor("_Color", value); } }
		public Texture mainTexture { get { return GetTexture("_MainTex"); } set { SetTexture("_MainTex", value); } }
		public Vector2 mainTextureOffset { get { return GetTextureOffset("_MainTex"); } set { SetTextureOffset("_MainTex", value); } }
		public Vector2 mainTextureScale { get { return GetTextureScale("_MainTex"); } set { SetTextureScale("_MainTex", value); } }
		public int passCount { get { return 1; } }

		public bool HasProperty(string propertyName)
		{
			return _colors.ContainsKey(propertyName) || _floats.ContainsKey(propertyName) || _vectors.ContainsKey(propertyName)
				|| _textures.ContainsKey(propertyName);
		}

		public void SetColor(string propertyName, Color color) { Own(); _colors[propertyName] = color; }
		public Color GetColor(string propertyName) { Color c; return _colors.TryGetValue(propertyName, out c) ? c : Color.white; }
		public void SetFloat(string propertyName, float value) { Own(); _floats[propertyName] = value; }
		public float GetFloat(string propertyName) { float f; return _floats.TryGetValue(propertyName, out f) ? f : 0f; }
		public void SetInt(string propertyName, int value) { SetFloat(propertyName, value); }
		public int GetInt(string propertyName) { return (int)GetFloat(propertyName); }
		public void SetVector(string propertyName, Vector4 vector) { Own(); _vectors[propertyName] = vector; }
		public Vector4 GetVector(string propertyName) { Vector4 v; return _vectors.TryGetValue(propertyName, out v) ? v : Vector4.zero; }
		public void SetTexture(string propertyName, Texture texture) { Own(); _textures[propertyName] = texture; }
		public Texture GetTexture(string propertyName) { Texture t; return _textures.TryGetValue(propertyName, out t) ? t : null; }
		public void SetTextureOffset(string propertyName, Vector2 offset) { Own(); _offsets[propertyName] = offset; }
		public Vector2 GetTextureOffset(string propertyName) { Vector2 v; return _offsets.TryGetValue(propertyName, out v) ? v : Vector2.zero; }
		public void SetTextureScale(string propertyName, Vector2 scale) { Own(); _scales[propertyName] = scale; }
		public Vector2 GetTextureScale(string propertyName) { Vector2 v; return _scales.TryGetValue(propertyName, out v) ? v : Vector2.one; }

		public void CopyPropertiesFromMaterial(Material mat)
		{
			_owner = this;
			_shader = mat._shader;
			_renderQueue = mat._renderQueue;
			_colors = new Dictionary<string, Color>(mat._colors);
			_floats = new Dictionary<string, float>(mat._floats);
			_vectors = new Dictionary<string, Vector4>(mat._vectors);
			_textures = new Dictionary<string, Texture>(mat._textures);
			_offsets = new Dictionary<string, Vector2>(mat._offsets);
			_scales = new Dictionary<string, Vector2>(mat._scales);
		}
	}

	public class Texture : Object
	{
		internal int _width;
		internal int _height;

		public virtual int width { get { return _width; } set { _width = value; } }
		public virtual int height { get { return _height; } set { _height = value; } }
		public FilterMode filterMode = FilterMode.Bilinear;
		public TextureWrapMode wrapMode = TextureWrapMode.Repeat;
		public int anisoLevel = 1;
		public float mipMapBias;
	}

	public sealed class Texture2D : Texture
	{
		TextureFormat _format;
		int _mipmapCount;
		Color[] _pixels;
		Texture2D _owner;

		public Texture2D() : this(2, 2) { }
		public Texture2D(int width, int height) : this(width, height, TextureFormat.ARGB32, true) { }
		public Texture2D(int width, int height, TextureFormat format, bool mipmap)
		{
			_width = width;
			_height = height;
			_format = format;
			_mipmapCount = mipmap ? 1 + (int)Math.Log(Math.Max(1, Math.Max(width, height)), 2) : 1;
		}
		public Texture2D(int width, int height, TextureFormat format, bool mipmap, bool linear) : this(width, height, format, mipmap) { }

		public TextureFormat format { get { return _format; } }
		public int mipmapCount { get { return _mipmapCount; } }

		// Only the size is read from the image: an 8-byte PNG signature, then the IHDR chunk with width and height.
		public bool LoadImage(byte[] data)
		{
			_pixels = null;
			if (data != null && data.Length >= 24 && data[0] == 0x89 && data[1] == (byte)'P' && data[2] == (byte)'N' && data[3] == (byte)'G'
				&& data[12] == (byte)'I' && data[13] == (byte)'H' && data[14] == (byte)'D' && data[15] == (byte)'R')
			{
				_width = ReadInt(data, 16);
				_height = ReadInt(data, 20);
				_format = TextureFormat.ARGB32;
				return true;
			}
			if (data != null && data.Length > 3 && data[0] == 0xFF && data[1] == 0xD8) { _format = TextureFormat.RGB24; return true; }
			// Unity shows a red question mark for data it can't read.
			_width = 8;
			_height = 8;
			return false;
		}

		public Color GetPixel(int x, int y)
		{
			if (_pixels == null || _width <= 0 || _height <= 0) return Color.clear;
			x = Mathf.Clamp(x, 0, _width - 1);
			y = Mathf.Clamp(y, 0, _height - 1);
			return _pixels[y * _width + x];
		}

		public void SetPixel(int x, int y, Color color)
		{
			if (x < 0 || y < 0 || x >= _width || y >= _height) return;
			Own();
			_pixels[y * _width + x] = color;
		}

		public Color[] GetPixels()
		{
			return _pixels == null ? new Color[Math.Max(0, _width * _height)] : (Color[])_pixels.Clone();
		}

		public void SetPixels(Color[] colors)
		{
			Own();
			Array.Copy(colors, _pixels, Math.Min(colors.Length, _pixels.Length));
		}

		public void Apply() { }
		public void Apply(bool updateMipmaps) { }
		public void Apply(bool updateMipmaps, bool makeNoLongerReadable) { }

		public bool Resize(int width, int height)
		{
			_width = width;
			_height = height;
			_pixels = null;
			_owner = null;
			return true;
		}

		// A real PNG of the stored pixels (clear where none were set), so LoadImage reads its size back.
		public byte[] EncodeToPNG()
		{
			int w = Math.Max(1, _width), h = Math.Max(1, _height);
			byte[] raw = new byte[h * (w * 4 + 1)];
			for (int y = 0; y < h; y++)
			{
				int row = y * (w * 4 + 1);
				for (int x = 0; x < w; x++)
				{
					// PNG rows go top to bottom; texture rows go bottom to top.
					Color32 c = GetPixel(x, h - 1 - y);
					int p = row + 1 + x * 4;
					raw[p] = c.r;
					raw[p + 1] = c.g;
					raw[p + 2] = c.b;
					raw[p + 3] = c.a;
				}
			}
			MemoryStream packed = new MemoryStream();
			using (ZLibStream z = new ZLibStream(packed, CompressionLevel.Fastest, true)) z.Write(raw, 0, raw.Length);

			MemoryStream png = new MemoryStream();
			png.Write(new byte[] { 0x89, (byte)'P', (byte)'N', (byte)'G', 13, 10, 26, 10 }, 0, 8);
			byte[] ihdr = new byte[13];
			WriteInt(ihdr, 0, w);
			WriteInt(ihdr, 4, h);
			ihdr[8] = 8;
			ihdr[9] = 6;
			WriteChunk(png, "IHDR", ihdr);
			WriteChunk(png, "IDAT", packed.ToArray());
			WriteChunk(png, "IEND", new byte[0]);
			return png.ToArray();
		}

		void Own()
		{
			if (_pixels != null && ReferenceEquals(_owner, this)) return;
			Color[] p = new Color[Math.Max(0, _width * _height)];
			if (_pixels != null) Array.Copy(_pixels, p, Math.Min(p.Length, _pixels.Length));
			_pixels = p;
			_owner = this;
		}

		static int ReadInt(byte[] d, int i) { return (d[i] << 24) | (d[i + 1] << 16) | (d[i + 2] << 8) | d[i + 3]; }

		static void WriteInt(byte[] d, int i, int v)
		{
			d[i] = (byte)(v >> 24);
			d[i + 1] = (byte)(v >> 16);
			d[i + 2] = (byte)(v >> 8);
			d[i + 3] = (byte)v;
		}

		static void WriteChunk(Stream s, string type, byte[] data)
		{
			byte[] head = new byte[8];
			WriteInt(head, 0, data.Length);
			for (int i = 0; i < 4; i++) head[4 + i] = (byte)type[i];
			s.Write(head, 0, 8);
			s.Write(data, 0, data.Length);
			uint crc = 0xFFFFFFFF;
			for (int i = 4; i < 8; i++) crc = Crc(crc, head[i]);
			foreach (byte b in data) crc = Crc(crc, b);
			byte[] tail = new byte[4];
			WriteInt(tail, 0, (int)~crc);
			s.Write(tail, 0, 4);
		}

		static uint Crc(uint crc, byte b)
		{
			crc ^= b;
			for (int k = 0; k < 8; k++) crc = (crc & 1) != 0 ? 0xEDB88320 ^ (crc >> 1) : crc >> 1;
			return crc;
		}
	}

	public class Renderer : Component
	{
		bool _enabled = true;
		Material[] _sharedMaterials = new Material[0];
		bool _ownMaterials;

		public bool enabled { get { return _enabled; } set { _enabled = value; } }
		public bool isVisible { get { return _enabled && gameObject != null && gameObject.activeInHierarchy; } }
		public int sortingOrder;
		public int sortingLayerID;
		public string sortingLayerName = "Default";
		public bool castShadows = true;
		public bool receiveShadows = true;
		public int lightmapIndex = -1;

		public Material sharedMaterial
		{
			get { return _sharedMaterials.Length > 0 ? _sharedMaterials[0] : null; }
			set
			{
				if (_sharedMaterials.Length == 0) _sharedMaterials = new Material[1];
				else _sharedMaterials = (Material[])_sharedMaterials.Clone();
				_sharedMaterials[0] = value;
				_ownMaterials = false;
			}
		}

		public Material[] sharedMaterials
		{
			get { return (Material[])_sharedMaterials.Clone(); }
			set { _sharedMaterials = value == null ? new Material[0] : (Material[])value.Clone(); _ownMaterials = false; }
		}

		// Like Unity, the first read of material(s) gives this renderer its own copies.
		public Material material
		{
			get
			{
				MakeOwnMaterials();
				return _sharedMaterials.Length > 0 ? _sharedMaterials[0] : null;
			}
			set { sharedMaterial = value; }
		}

		public Material[] materials
		{
			get { MakeOwnMaterials(); return (Material[])_sharedMaterials.Clone(); }
			set { sharedMaterials = value; }
		}

		void MakeOwnMaterials()
		{
			if (_ownMaterials) return;
			Material[] own = new Material[_sharedMaterials.Length];
			for (int i = 0; i < own.Length; i++)
			{
				if (_sharedMaterials[i] == null) continue;
				own[i] = new Material(_sharedMaterials[i]);
				own[i].name = _sharedMaterials[i].name + " (Instance)";
			}
			_sharedMaterials = own;
			_ownMaterials = true;
		}

		public Bounds bounds
		{
			get
			{
				MeshFilter filter = GetComponent<MeshFilter>();
				Mesh mesh = filter == null ? null : filter.sharedMesh;
				Transform t = transform;
				if (mesh == null) return new Bounds(t == null ? Vector3.zero : t.position, Vector3.zero);
				Bounds local = mesh.bounds;
				Vector3 lo = local.min, hi = local.max;
				Bounds world = new Bounds(t.TransformPoint(lo), Vector3.zero);
				for (int i = 1; i < 8; i++)
					world.Encapsulate(t.TransformPoint(new Vector3((i & 1) != 0 ? hi.x : lo.x, (i & 2) != 0 ? hi.y : lo.y, (i & 4) != 0 ? hi.z : lo.z)));
				return world;
			}
		}
	}

	public class MeshRenderer : Renderer
	{
	}

	public sealed class MeshFilter : Component
	{
		Mesh _sharedMesh;
		bool _ownMesh;

		public Mesh sharedMesh { get { return _sharedMesh; } set { _sharedMesh = value; _ownMesh = false; } }

		// Like Unity, the first read of mesh gives this filter its own copy (or a new mesh when there is none).
		public Mesh mesh
		{
			get
			{
				if (_ownMesh && _sharedMesh != null) return _sharedMesh;
				Mesh m = _sharedMesh == null ? new Mesh() : Instantiate(_sharedMesh);
				if (_sharedMesh != null) m.name = _sharedMesh.name + " Instance";
				_sharedMesh = m;
				_ownMesh = true;
				return m;
			}
			set { _sharedMesh = value; _ownMesh = true; }
		}
	}

	public sealed class Camera : Behaviour
	{
		public bool orthographic;
		public float orthographicSize = 5f;
		public float fieldOfView = 60f;
		public float nearClipPlane = 0.3f;
		public float farClipPlane = 1000f;
		public float depth;
		public int cullingMask = -1;
		public CameraClearFlags clearFlags = CameraClearFlags.Skybox;
		public Color backgroundColor = new Color(0.192156866f, 0.3019608f, 0.4745098f, 0f);
		public Rect rect = new Rect(0f, 0f, 1f, 1f);
		float _aspect = -1f;

		public static Camera main
		{
			get
			{
				Camera first = null;
				foreach (Camera c in allCameras)
				{
					if (c.gameObject.tag == "MainCamera") return c;
					if (first == null) first = c;
				}
				return first;
			}
		}

		public static Camera current { get { return main; } }

		public static Camera[] allCameras
		{
			get
			{
				List<Camera> on = new List<Camera>();
				foreach (Camera c in FindObjectsOfType<Camera>()) if (c.enabled) on.Add(c);
				on.Sort((a, b) => a.depth.CompareTo(b.depth));
				return on.ToArray();
			}
		}

		public Rect pixelRect
		{
			get { return new Rect(rect.x * Screen.width, rect.y * Screen.height, rect.width * Screen.width, rect.height * Screen.height); }
			set { rect = new Rect(value.x / Screen.width, value.y / Screen.height, value.width / Screen.width, value.height / Screen.height); }
		}

		public float pixelWidth { get { return pixelRect.width; } }
		public float pixelHeight { get { return pixelRect.height; } }

		public float aspect
		{
			get
			{
				if (_aspect > 0f) return _aspect;
				Rect p = pixelRect;
				return p.height > 0f ? p.width / p.height : 1f;
			}
			set { _aspect = value; }
		}

		public void ResetAspect() { _aspect = -1f; }

		// Half the view height at a distance from the camera.
		float HalfHeight(float distance)
		{
			return orthographic ? orthographicSize : distance * (float)Math.Tan(fieldOfView * 0.5f * Mathf.Deg2Rad);
		}

		public Vector3 ViewportToWorldPoint(Vector3 position)
		{
			float hh = HalfHeight(position.z);
			Vector3 local = new Vector3((position.x * 2f - 1f) * hh * aspect, (position.y * 2f - 1f) * hh, position.z);
			return transform.position + transform.rotation * local;
		}

		public Vector3 WorldToViewportPoint(Vector3 position)
		{
			Vector3 local = Quaternion.Inverse(transform.rotation) * (position - transform.position);
			float hh = HalfHeight(local.z);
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

		public void Render() { }
	}

	public sealed class Font : Object
	{
		public Material material;
		public int fontSize = 16;
		public bool dynamic = true;

		public Font() { }
		public Font(string name) { this.name = name; }

		public bool HasCharacter(char c) { return true; }
		public void RequestCharactersInTexture(string characters) { }
	}

	public sealed class TextMesh : Component
	{
		public string text = "";
		public Font font;
		public int fontSize;
		public FontStyle fontStyle;
		public float offsetZ;
		public TextAlignment alignment = TextAlignment.Left;
		public TextAnchor anchor = TextAnchor.UpperLeft;
		public float characterSize = 1f;
		public float lineSpacing = 1f;
		public float tabSize = 4f;
		public bool richText = true;
		public Color color = Color.white;
	}

	public sealed class AudioClip : Object
	{
		internal float _length;

		public AudioClip() { }

		public float length { get { return _length; } }
		public int samples { get { return (int)(_length * frequency); } }
		public int channels = 2;
		public int frequency = 44100;
		public bool isReadyToPlay { get { return true; } }

		public static AudioClip Create(string name, int lengthSamples, int channels, int frequency, bool _3D, bool stream)
		{
			AudioClip c = new AudioClip();
			c.name = name;
			c.channels = channels;
			c.frequency = frequency;
			c._length = frequency > 0 ? (float)lengthSamples / frequency : 0f;
			return c;
		}
	}

	public sealed class AudioSource : Behaviour
	{
		public AudioClip clip;
		public float volume = 1f;
		public float pitch = 1f;
		public bool mute;
		public bool loop;
		public bool playOnAwake = true;
		public bool ignoreListenerVolume;
		public bool ignoreListenerPause;
		public int priority = 128;
		public float panLevel = 1f;
		public float minDistance = 1f;
		public float maxDistance = 500f;

		bool _playing;
		bool _paused;
		float _startTime;
		float _pausedAt;

		// Playing until Stop; a clip of known length that does not loop ends on its own.
		public bool isPlaying
		{
			get
			{
				if (!_playing || _paused) return false;
				if (!loop && clip != null && clip.length > 0f && pitch > 0f && time >= clip.length) _playing = false;
				return _playing;
			}
		}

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

		public void Play(ulong delay) { Play(); }
		public void PlayDelayed(float delay) { Play(); _startTime += delay; }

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

		public void UnPause()
		{
			if (!_paused) return;
			_startTime += Time.time - _pausedAt;
			_paused = false;
		}

		public void PlayOneShot(AudioClip clip) { }
		public void PlayOneShot(AudioClip clip, float volumeScale) { }

		public static void PlayClipAtPoint(AudioClip clip, Vector3 position) { }
		public static void PlayClipAtPoint(AudioClip clip, Vector3 position, float volume) { }
	}

	public sealed class AudioListener : Behaviour
	{
		public static float volume = 1f;
		public static bool pause;
	}

	public sealed class ParticleSystem : Component
	{
		public float startDelay;
		public float startLifetime = 5f;
		public float startSpeed = 5f;
		public float startSize = 1f;
		public float startRotation;
		public Color startColor = Color.white;
		public float gravityModifier;
		public float emissionRate = 10f;
		public float playbackSpeed = 1f;
		public int maxParticles = 1000;
		public bool loop = true;
		public bool playOnAwake = true;
		public bool enableEmission = true;
		public float duration = 5f;
		public int randomSeed;

		bool _playing;
		bool _paused;
		float _startTime;
		int _emitted;

		public ParticleSystem()
		{
			_playing = true;
			_startTime = Time.time;
		}

		// A system that doesn't loop stops once its duration and the last particle's life are over.
		public bool isPlaying
		{
			get
			{
				if (_playing && !_paused && !loop && Time.time - _startTime >= startDelay + duration + startLifetime) _playing = false;
				return _playing && !_paused;
			}
		}
		public bool isPaused { get { return _paused; } }
		public bool isStopped { get { return !isPlaying && !_paused; } }
		public bool isAlive { get { return isPlaying; } }
		public float time { get { return _playing ? Math.Max(0f, Time.time - _startTime - startDelay) : 0f; } }
		public int particleCount { get { return _playing ? Math.Min(maxParticles, _emitted) : 0; } }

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

		public void Clear() { Clear(true); }
		public void Clear(bool withChildren)
		{
			_emitted = 0;
			if (withChildren) foreach (ParticleSystem p in Children()) p.Clear(false);
		}

		public void Simulate(float t) { }
		public void Emit(int count) { _emitted += count; }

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
		public bool emit = true;
		public float minSize = 0.1f;
		public float maxSize = 0.1f;
		public float minEnergy = 3f;
		public float maxEnergy = 3f;
		public float minEmission = 50f;
		public float maxEmission = 50f;
		public float emitterVelocityScale = 0.05f;
		public Vector3 worldVelocity;
		public Vector3 localVelocity;
		public Vector3 rndVelocity;
		public bool useWorldSpace = true;
		public bool enabled = true;

		List<Particle> _particles = new List<Particle>();
		float _lastStep = -1f;

		public int particleCount { get { Step(); return _particles.Count; } }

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

		public void ClearParticles() { _particles.Clear(); }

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
		public WrapMode wrapMode;

		public AnimationClip() { }
	}

	[Serializable]
	public sealed class AnimationState
	{
		public string name;
		public AnimationClip clip;
		public float speed = 1f;
		public float weight = 1f;
		public WrapMode wrapMode;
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

		public float normalizedTime
		{
			get { return length > 0f ? time / length : 0f; }
			set { time = value * length; }
		}
	}

	// Clips play on game time; one that plays once ends after its length.
	public sealed class Animation : Behaviour
	{
		public AnimationClip clip;
		public bool playAutomatically = true;
		public WrapMode wrapMode;
		public bool animatePhysics;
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

		public bool isPlaying
		{
			get
			{
				foreach (AnimationState s in _states) if (Running(s)) return true;
				return false;
			}
		}

		public bool IsPlaying(string name)
		{
			AnimationState s = this[name];
			return s != null && Running(s);
		}

		bool Running(AnimationState s)
		{
			if (!s._enabled) return false;
			WrapMode mode = s.wrapMode != WrapMode.Default ? s.wrapMode : wrapMode != WrapMode.Default ? wrapMode : s.clip != null ? s.clip.wrapMode : WrapMode.Default;
			if ((mode == WrapMode.Default || mode == WrapMode.Once) && s.speed != 0f && s.length > 0f && Math.Abs(s.time) >= s.length) s._enabled = false;
			return s._enabled;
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

		public void AddClip(AnimationClip clip, string newName) { State(clip, newName).clip = clip; }
		public void RemoveClip(string clipName) { _states.RemoveAll(s => s.name == clipName); }
		public int GetClipCount() { return _states.Count; }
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

		public void CrossFade(string animation) { Play(animation); }
		public void CrossFade(string animation, float fadeLength) { Play(animation); }

		public void Stop()
		{
			foreach (AnimationState s in _states) { s._enabled = false; s._timeAtStart = 0f; }
		}

		public void Stop(string name)
		{
			AnimationState s = this[name];
			if (s != null) { s._enabled = false; s._timeAtStart = 0f; }
		}

		public void Rewind() { foreach (AnimationState s in _states) s.time = 0f; }
		public void Sample() { }
	}

	public class Collider : Component
	{
		public bool enabled = true;
		public bool isTrigger;

		public Rigidbody attachedRigidbody { get { return GetComponent<Rigidbody>(); } }
		public virtual Bounds bounds { get { return new Bounds(transform.position, Vector3.zero); } }
	}

	public sealed class Rigidbody : Component
	{
		public Vector3 velocity;
		public float mass = 1f;
		public bool useGravity = true;
		public bool isKinematic;
	}
}
