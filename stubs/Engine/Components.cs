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
		public Material material { get { return _material ?? (_material = new Material((Shader)null)); } set { _material = value; } }
		public Material sharedMaterial { get { return material; } set { material = value; } }
		public Bounds bounds { get { return new Bounds(transform.position, Vector3.zero); } }
	}
	public class MeshRenderer : Renderer { }

	public class Shader : Object { }
	public class Material : Object
	{
		public Shader shader;
		public Color color = Color.white;
		public Material(Shader shader) { this.shader = shader; }
		public void SetTextureOffset(string propertyName, Vector2 offset) { }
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
		public Color[] GetPixels(int miplevel) { return (Color[])pixels.Clone(); }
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
		public void Play() { isPlaying = clip != null; }
		public void Stop() { isPlaying = false; }
		public void Pause() { isPlaying = false; }
	}

	public class AnimationClip : Object { public float length; }
	public class AnimationState
	{
		public string name;
		public AnimationClip clip;
		public float speed = 1, time;
		public float length { get { return clip == null ? 0 : clip.length; } }
	}
	// Animations finish at once: nothing is ever playing.
	public class Animation : Behaviour, IEnumerable
	{
		readonly List<AnimationState> states = new List<AnimationState>();
		public AnimationClip clip;
		public bool playAutomatically = true;
		public bool isPlaying { get { return false; } }
		public bool IsPlaying(string name) { return false; }
		public bool Play() { return clip != null; }
		public bool Play(string animation) { return this[animation] != null; }
		public AnimationState PlayQueued(string animation) { return this[animation]; }
		public void CrossFade(string animation) { }
		public AnimationState CrossFadeQueued(string animation) { return this[animation]; }
		public void Stop() { }
		public void Stop(string name) { }
		public void AddClip(AnimationClip clip, string newName)
		{
			states.RemoveAll(s => s.name == newName);
			states.Add(new AnimationState { name = newName, clip = clip });
		}
		public int GetClipCount() { return states.Count; }
		public AnimationState this[string name] { get { return states.Find(s => s.name == name); } }
		public IEnumerator GetEnumerator() { return states.GetEnumerator(); }
	}

	public class ParticleSystem : Component
	{
		public struct Particle { public float lifetime, startLifetime; public Color color; public Vector3 position; }
		public bool isPlaying, loop;
		public Color startColor = Color.white;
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
		public Ray ScreenPointToRay(Vector3 position) { return new Ray(new Vector3(position.x, position.y, -1000), Vector3.forward); }
		public Vector3 WorldToViewportPoint(Vector3 position) { return position; }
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
		public Bounds bounds { get { return new Bounds(transform.position, Vector3.zero); } }
		public Vector3 ClosestPointOnBounds(Vector3 position) { return transform.position; }
		// nothing has a shape: rays hit no collider
		public bool Raycast(Ray ray, out RaycastHit hitInfo, float distance) { hitInfo = default(RaycastHit); return false; }
	}
	public class BoxCollider : Collider { public Vector3 center, size = Vector3.one; }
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

	// No physics world: nothing is hit.
	public static class Physics
	{
		public static bool Raycast(Ray ray, out RaycastHit hitInfo, float distance, int layerMask) { hitInfo = default(RaycastHit); return false; }
		public static bool Raycast(Ray ray, out RaycastHit hitInfo, float distance) { hitInfo = default(RaycastHit); return false; }
		public static bool Raycast(Ray ray, out RaycastHit hitInfo) { hitInfo = default(RaycastHit); return false; }
		public static RaycastHit[] RaycastAll(Ray ray, float distance, int layerMask) { return new RaycastHit[0]; }
		public static RaycastHit[] RaycastAll(Ray ray) { return new RaycastHit[0]; }
		public static Collider[] OverlapSphere(Vector3 position, float radius, int layerMask) { return new Collider[0]; }
	}
}
