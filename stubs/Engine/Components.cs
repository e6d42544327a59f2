// Stand-in for the Unity engine's built-in components and assets (plain holders, nothing drawn or heard).
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
	public class Renderer : Component
	{
		Material _material;
		public bool enabled = true;
		/// <summary>
		/// Unlike Unity, where material gives this renderer its own copy of the shared material,
		/// here both properties give the same object, so changing one changes the other.
		/// </summary>
		public Material material { get { return _material ?? (_material = new Material((Shader)null)); } set { _material = value; } }
		public Material sharedMaterial { get { return material; } set { material = value; } }
		/// <summary>
		/// Unlike Unity, which gives the world-space box around the renderer's mesh, this stub
		/// gives a box of zero size at the object's position.
		/// </summary>
		public Bounds bounds { get { return new Bounds(transform.position, Vector3.zero); } }
	}
	public class MeshRenderer : Renderer { }

	public class Shader : Object { }
	public class Material : Object
	{
		public Shader shader;
		public Color color = Color.white;
		public Material(Shader shader) { this.shader = shader; }
		public Material(Material source) { shader = source.shader; color = source.color; }
		readonly Dictionary<string, Vector2> offsets = new Dictionary<string, Vector2>();
		public void SetTextureOffset(string propertyName, Vector2 offset) { offsets[propertyName] = offset; }
		public Vector2 GetTextureOffset(string propertyName) { Vector2 v; offsets.TryGetValue(propertyName, out v); return v; }
		/// <summary>
		/// This stub drops the value, while Unity sets the named shader property on the material.
		/// </summary>
		public void SetFloat(string propertyName, float value) { }
	}
	public class Texture : Object { public int width, height; }
	public enum TextureFormat { ARGB32 = 5, RGBA32 = 4 }
	public class Texture2D : Texture
	{
		Color[] pixels;
		public TextureFormat format = TextureFormat.RGBA32;
		public Texture2D(int width, int height) : this(width, height, TextureFormat.RGBA32, true) { }
		public Texture2D(int width, int height, TextureFormat format, bool mipmap) { this.width = width; this.height = height; this.format = format; pixels = new Color[width * height]; }
		public Color GetPixelBilinear(float u, float v)
		{
			float x = Math.Clamp(u * width - 0.5f, 0, width - 1), y = Math.Clamp(v * height - 0.5f, 0, height - 1);
			int x0 = (int)x, y0 = (int)y, x1 = Math.Min(x0 + 1, width - 1), y1 = Math.Min(y0 + 1, height - 1);
			return Color.Lerp(Color.Lerp(pixels[y0 * width + x0], pixels[y0 * width + x1], x - x0),
				Color.Lerp(pixels[y1 * width + x0], pixels[y1 * width + x1], x - x0), y - y0);
		}
		public void SetPixels(Color[] colors, int miplevel) { pixels = (Color[])colors.Clone(); }
		public void Apply() { }
	}
	public class Font : Object { }
	public class TextAsset : Object
	{
		internal byte[] data;
		public string text { get { return System.Text.Encoding.UTF8.GetString(data); } }
		public byte[] bytes { get { return data; } }
	}

	public class AudioClip : Object { public float length; }
	public class AudioSource : Behaviour
	{
		public AudioClip clip;
		public float volume = 1, pitch = 1;
		public bool loop, playOnAwake = true;
		public bool isPlaying;
		/// <summary>
		/// Unlike Unity, where isPlaying turns false when a clip that does not loop reaches its
		/// end, here it stays true until Stop or Pause is called. Volume, pitch and loop change
		/// nothing.
		/// </summary>
		public void Play() { isPlaying = clip != null; }
		public void Stop() { isPlaying = false; }
		public void Pause() { isPlaying = false; }
	}

	public class AnimationClip : Object
	{
		public float length;
		public WrapMode wrapMode;
		readonly List<AnimationEvent> added = new List<AnimationEvent>();
		public AnimationEvent[] events { get { return added.ToArray(); } set { added.Clear(); added.AddRange(value); } }
		public void AddEvent(AnimationEvent evt) { added.Add(evt); }
	}
	// A call the clip makes on its object's scripts (by name, with floatParameter to a method that takes a
	// float) as it plays past time.
	public class AnimationEvent { public string functionName; public float time, floatParameter; }
	public enum WrapMode { Default, Once, Loop, PingPong, ClampForever }
	public class AnimationState
	{
		public string name;
		public AnimationClip clip;
		public float speed = 1, time;
		public float length { get { return clip == null ? 0 : clip.length; } }
	}
	// Animations finish at once: only a looping clip (wrapMode Loop) plays, until stopped or another is played;
	// the default clip starts on the first look (playAutomatically). A clip that finishes makes its events' calls
	// as it starts (an event with a time, once that time has passed), and PlayQueued plays its clip at once
	// (CrossFadeQueued does not play).
	public class Animation : Behaviour, IEnumerable
	{
		readonly List<AnimationState> states = new List<AnimationState>();
		AnimationClip playing;
		bool begun;
		public AnimationClip clip;
		public bool playAutomatically = true;
		void Wake() { if (!begun && playAutomatically) Play(); begun = true; }
		public bool isPlaying { get { Wake(); return playing != null; } }
		public bool IsPlaying(string name) { Wake(); return playing != null && states.Exists(x => x.name == name && x.clip == playing); }
		public bool Play() { return Begin(clip) != null; }
		public bool Play(string animation) { AnimationState s = this[animation]; Begin(s == null ? null : s.clip); return s != null; }
		AnimationClip Begin(AnimationClip c)
		{
			begun = true;
			playing = c != null && c.wrapMode == WrapMode.Loop ? c : null;
			if (c != null && playing == null)
				foreach (AnimationEvent e in c.events)
					if (e.time > 0)
						foreach (MonoBehaviour m in GetComponents<MonoBehaviour>()) m.Invoke(e.functionName, e.time);
					else
						gameObject.SendMessage(e.functionName, e.floatParameter);
			return c;
		}
		public AnimationState PlayQueued(string animation) { AnimationState s = this[animation]; if (s != null) Begin(s.clip); return s; }
		public void CrossFade(string animation) { }
		public AnimationState CrossFadeQueued(string animation) { return this[animation]; }
		public void Stop() { begun = true; playing = null; }
		public void Stop(string name) { if (IsPlaying(name)) playing = null; }
		public void AddClip(AnimationClip clip, string newName)
		{
			states.RemoveAll(s => s.name == newName);
			states.Add(new AnimationState { name = newName, clip = clip });
		}
		public int GetClipCount() { return states.Count; }
		public AnimationState this[string name]
		{
			get
			{
				AnimationState s = states.Find(x => x.name == name);
				// a blank prefab's animation holds every clip its code asks for
				if (s == null && gameObject.prefab) states.Add(s = new AnimationState { name = name, clip = clip != null && clip.name == name ? clip : new AnimationClip() });
				return s;
			}
		}
		public IEnumerator GetEnumerator() { return states.GetEnumerator(); }
	}

	public class ParticleSystem : Component
	{
		public struct Particle { public float lifetime, startLifetime; public Color color; public Vector3 position; }
		public bool isPlaying, loop;
		public Color startColor = Color.white;
		/// <summary>
		/// In this stub there are never any particles: the count and GetParticles always give 0,
		/// and SetParticles is ignored. Unity reports and changes the particles that are alive.
		/// </summary>
		public int particleCount { get { return 0; } }
		public int GetParticles(Particle[] particles) { return 0; }
		public void SetParticles(Particle[] particles, int size) { }
		public void Play() { isPlaying = true; }
		public void Play(bool withChildren) { Play(); }
		public void Stop() { isPlaying = false; }
		public void Stop(bool withChildren) { Stop(); }
		public void Clear() { }
	}

	public class Camera : Behaviour
	{
		public float orthographicSize = 5, fieldOfView = 60, nearClipPlane = 0.3f, aspect = 800f / 480f;
		public bool orthographic;
		/// <summary>
		/// Unlike Unity, which casts the ray through the camera's projection from the camera, this
		/// stub uses the screen point's x and y directly as world coordinates. The ray starts at z
		/// = -1000 and points along +z, whatever the camera's position, rotation or settings.
		/// </summary>
		public Ray ScreenPointToRay(Vector3 position) { return new Ray(new Vector3(position.x, position.y, -1000), Vector3.forward); }
		// (0,0) lower left to (1,1) upper right of the view, z the distance in front (rotation ignored)
		public Vector3 WorldToViewportPoint(Vector3 position)
		{
			Vector3 d = position - transform.position;
			float h = orthographic ? orthographicSize * 2 : 2 * Math.Abs(d.z) * (float)Math.Tan(fieldOfView * Math.PI / 360);
			return h == 0 ? new Vector3(0.5f, 0.5f, d.z) : new Vector3(d.x / (h * aspect) + 0.5f, d.y / h + 0.5f, d.z);
		}
	}

	public class TextMesh : Component
	{
		public string text = "";
		public Font font;
		public Color color = Color.white;
		public int fontSize;
	}

	public class Collider : Component
	{
		public bool enabled = true, isTrigger;
		public virtual Bounds bounds { get { return new Bounds(transform.position, Vector3.zero); } }
		public virtual Vector3 ClosestPointOnBounds(Vector3 position) { return transform.position; }
		// only box colliders have a shape (an axis-aligned box)
		public virtual bool Raycast(Ray ray, out RaycastHit hitInfo, float distance) { hitInfo = default(RaycastHit); return false; }
	}
	public class BoxCollider : Collider
	{
		public Vector3 center, size = Vector3.one;
		// the box in world space: center and size scaled by the object's scale, rotation ignored
		internal void Box(out Vector3 min, out Vector3 max)
		{
			Vector3 s = transform.localScale, c = transform.position + new Vector3(center.x * s.x, center.y * s.y, center.z * s.z);
			Vector3 e = new Vector3(Math.Abs(size.x * s.x), Math.Abs(size.y * s.y), Math.Abs(size.z * s.z)) * 0.5f;
			min = c - e;
			max = c + e;
		}
		public override Bounds bounds { get { Vector3 a, b; Box(out a, out b); return new Bounds((a + b) * 0.5f, b - a); } }
		public override Vector3 ClosestPointOnBounds(Vector3 p)
		{
			Vector3 a, b; Box(out a, out b);
			return new Vector3(Math.Max(a.x, Math.Min(p.x, b.x)), Math.Max(a.y, Math.Min(p.y, b.y)), Math.Max(a.z, Math.Min(p.z, b.z)));
		}
		// slab test; a ray starting inside the box does not hit it, as in the engine
		public override bool Raycast(Ray ray, out RaycastHit hitInfo, float distance)
		{
			hitInfo = default(RaycastHit);
			if (!enabled || !gameObject.activeInHierarchy) return false;
			Vector3 a, b; Box(out a, out b);
			Vector3 d = Vector3.Normalize(ray.direction), o = ray.origin;
			float near = float.NegativeInfinity, far = float.PositiveInfinity;
			int axis = -1;
			float[] oo = { o.x, o.y, o.z }, dd = { d.x, d.y, d.z }, lo = { a.x, a.y, a.z }, hi = { b.x, b.y, b.z };
			for (int i = 0; i < 3; i++)
			{
				if (dd[i] == 0) { if (oo[i] < lo[i] || oo[i] > hi[i]) return false; continue; }
				float t1 = (lo[i] - oo[i]) / dd[i], t2 = (hi[i] - oo[i]) / dd[i];
				if (t1 > t2) { float t = t1; t1 = t2; t2 = t; }
				if (t1 > near) { near = t1; axis = i; }
				if (t2 < far) far = t2;
			}
			if (axis < 0 || near > far || near < 0 || near > distance) return false;
			float[] n = new float[3];
			n[axis] = dd[axis] > 0 ? -1 : 1;
			hitInfo.distance = near;
			hitInfo.point = o + d * near;
			hitInfo.normal = new Vector3(n[0], n[1], n[2]);
			hitInfo.collider = this;
			return true;
		}
	}
	public class MeshCollider : Collider { }

	public struct Ray
	{
		public Vector3 origin, direction;
		public Ray(Vector3 origin, Vector3 direction) { this.origin = origin; this.direction = direction; }
	}
	public struct RaycastHit
	{
		public Vector3 point, normal;
		public float distance;
		public Collider collider;
		public Transform transform { get { return collider == null ? null : collider.transform; } }
	}
	public struct Bounds
	{
		public Vector3 center, size;
		public Bounds(Vector3 center, Vector3 size) { this.center = center; this.size = size; }
		public Vector3 extents { get { return size * 0.5f; } }
	}

	// The physics world: the enabled box colliders of the live objects, as axis-aligned boxes.
	public static class Physics
	{
		public const int DefaultRaycastLayers = ~(1 << 2);
		static List<BoxCollider> Boxes(int layerMask)
		{
			List<BoxCollider> r = new List<BoxCollider>();
			foreach (GameObject go in Host.objects.ToArray())
				if (!go.destroyed && go.activeInHierarchy && (layerMask & (1 << go.layer)) != 0)
					foreach (BoxCollider b in go.GetComponents<BoxCollider>()) if (b.enabled) r.Add(b);
			return r;
		}
		public static bool Raycast(Ray ray, out RaycastHit hitInfo, float distance, int layerMask)
		{
			RaycastHit[] all = RaycastAll(ray, distance, layerMask);
			hitInfo = all.Length > 0 ? all[0] : default(RaycastHit);
			return all.Length > 0;
		}
		public static bool Raycast(Ray ray, out RaycastHit hitInfo, float distance) { return Raycast(ray, out hitInfo, distance, DefaultRaycastLayers); }
		public static bool Raycast(Ray ray, out RaycastHit hitInfo) { return Raycast(ray, out hitInfo, float.PositiveInfinity, DefaultRaycastLayers); }
		// nearest first
		public static RaycastHit[] RaycastAll(Ray ray, float distance, int layerMask)
		{
			List<RaycastHit> r = new List<RaycastHit>();
			RaycastHit h;
			foreach (BoxCollider b in Boxes(layerMask)) if (b.Raycast(ray, out h, distance)) r.Add(h);
			r.Sort((x, y) => x.distance.CompareTo(y.distance));
			return r.ToArray();
		}
		public static RaycastHit[] RaycastAll(Ray ray) { return RaycastAll(ray, float.PositiveInfinity, DefaultRaycastLayers); }
		public static Collider[] OverlapSphere(Vector3 position, float radius, int layerMask)
		{
			return Boxes(layerMask).FindAll(b => Vector3.Distance(b.ClosestPointOnBounds(position), position) <= radius).ToArray();
		}
		// the trigger boxes overlapping a box of go (its own excepted)
		internal static List<Collider> Overlapping(GameObject go)
		{
			List<Collider> r = new List<Collider>();
			if (go.destroyed || !go.activeInHierarchy) return r;
			foreach (BoxCollider mine in go.GetComponents<BoxCollider>())
			{
				if (!mine.enabled) continue;
				Vector3 a, b; mine.Box(out a, out b);
				foreach (BoxCollider o in Boxes(~0))
				{
					if (o.gameObject == go || !o.isTrigger || r.Contains(o)) continue;
					Vector3 c, d; o.Box(out c, out d);
					if (a.x <= d.x && c.x <= b.x && a.y <= d.y && c.y <= b.y && a.z <= d.z && c.z <= b.z) r.Add(o);
				}
			}
			return r;
		}
	}
}
