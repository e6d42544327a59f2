// Stand-in for the 2D Toolkit (tk2d) runtime: sprites, text, animators, cameras and UI items; plain state, nothing drawn.
using System;
using UnityEngine;

public class tk2dSpriteDefinition
{
	// a placeholder sprite is one unit square
	public Bounds GetBounds() { return new Bounds(Vector3.zero, new Vector3(1, 1, 0)); }
}

public class tk2dSpriteCollectionData : MonoBehaviour
{
	// A blank collection answers every sprite id below this.
	const int BlankSprites = 1024;
	static readonly tk2dSpriteDefinition[] blankDefinitions = Array.ConvertAll(new int[BlankSprites], i => new tk2dSpriteDefinition());

	public string spriteCollectionName;
	public tk2dSpriteDefinition[] spriteDefinitions = blankDefinitions;

	internal static tk2dSpriteCollectionData Blank(string name)
	{
		tk2dSpriteCollectionData c = new GameObject(name, true).AddComponent<tk2dSpriteCollectionData>();
		c.spriteCollectionName = name;
		return c;
	}
}

public static class tk2dSystem
{
	// Every collection loads as a blank one of that name.
	public static T LoadResourceByName<T>(string name) where T : UnityEngine.Object
	{
		return tk2dSpriteCollectionData.Blank(name) as T;
	}
}

public class tk2dBaseSprite : MonoBehaviour
{
	public enum Anchor { LowerLeft, LowerCenter, LowerRight, MiddleLeft, MiddleCenter, MiddleRight, UpperLeft, UpperCenter, UpperRight }

	static tk2dSpriteCollectionData blank;

	[SerializeField] tk2dSpriteCollectionData collection;
	public int spriteId;
	public Color color = Color.white;
	public Vector3 scale = Vector3.one;

	// A sprite without a collection shows from a blank one.
	public tk2dSpriteCollectionData Collection
	{
		get { return collection != null ? collection : collection = (blank != null ? blank : blank = tk2dSpriteCollectionData.Blank("")); }
	}

	public void SetSprite(int newSpriteId) { spriteId = newSpriteId; }
	public void SetSprite(tk2dSpriteCollectionData newCollection, int newSpriteId) { collection = newCollection; spriteId = newSpriteId; }

	public Bounds GetBounds()
	{
		Bounds b = Collection.spriteDefinitions[spriteId].GetBounds();
		return new Bounds(b.center, new Vector3(b.size.x * scale.x, b.size.y * scale.y, b.size.z * scale.z));
	}

	public void Build() { }
}

public class tk2dSprite : tk2dBaseSprite { }

public class tk2dClippedSprite : tk2dBaseSprite
{
	public Rect ClipRect = new Rect(0, 0, 1, 1);
}

public class tk2dTiledSprite : tk2dBaseSprite
{
	public Vector2 dimensions = new Vector2(50, 50);
	public Anchor anchor = Anchor.LowerLeft;
}

public class tk2dSpriteFromTexture : MonoBehaviour { }

public class tk2dTextMesh : MonoBehaviour
{
	public string text = "";
	public Color color = Color.white;

	public void Commit() { }
}

public class tk2dSpriteAnimationFrame
{
	public tk2dSpriteCollectionData spriteCollection;
	public int spriteId;
}

public class tk2dSpriteAnimationClip
{
	// A blank clip plays its placeholder frames once.
	public string name = "";
	public float fps = 30;
	public tk2dSpriteAnimationFrame[] frames = Array.ConvertAll(new int[Host.PlaceholderArrayLength], i => new tk2dSpriteAnimationFrame());
}

public class tk2dSpriteAnimation : MonoBehaviour
{
	// A blank library starts with placeholder clips and answers every clip name (a new name adds a blank clip).
	public tk2dSpriteAnimationClip[] clips = Array.ConvertAll(new int[Host.PlaceholderArrayLength], i => new tk2dSpriteAnimationClip());

	public int GetClipIdByName(string name)
	{
		int id = Array.FindIndex(clips, c => c.name == name);
		if (id < 0)
		{
			id = clips.Length;
			Array.Resize(ref clips, id + 1);
			clips[id] = new tk2dSpriteAnimationClip { name = name };
		}
		return id;
	}
}

public class tk2dSpriteAnimator : MonoBehaviour
{
	[SerializeField] tk2dSpriteAnimation library;
	public int DefaultClipId;
	public bool playAutomatically;

	tk2dSpriteAnimationClip current;
	float clipTime;
	bool playing;

	// An animator without a library plays from a blank one.
	public tk2dSpriteAnimation Library
	{
		get { return library != null ? library : library = new GameObject("", true).AddComponent<tk2dSpriteAnimation>(); }
		set { library = value; }
	}
	public tk2dSpriteAnimationClip DefaultClip { get { return DefaultClipId < Library.clips.Length ? Library.clips[DefaultClipId] : null; } }
	public bool Playing { get { return playing; } }
	public int CurrentFrame { get { return current == null ? 0 : Math.Min((int)(clipTime * current.fps), current.frames.Length - 1); } }

	void Start() { if (playAutomatically) Play(); }

	public void Play() { Play(DefaultClip); }
	public void Play(string name) { int id = Library.GetClipIdByName(name); Play(Library.clips[id]); }
	public void Play(tk2dSpriteAnimationClip clip)
	{
		// a missing clip plays nothing; playing the current clip again goes on from where it is
		if (clip == null || (playing && clip == current)) return;
		current = clip;
		clipTime = 0;
		playing = true;
	}
	public void Stop() { playing = false; }
	public bool IsPlaying(string name) { return playing && current != null && current.name == name; }

	void Update()
	{
		if (!playing) return;
		clipTime += Time.deltaTime;
		if (clipTime * current.fps >= current.frames.Length) playing = false;
	}
}

public class tk2dCamera : MonoBehaviour
{
	public tk2dCamera InheritConfig;
	public Vector4 viewportRegion;
}

public class tk2dButton : MonoBehaviour
{
	public GameObject targetObject;
	public string messageName = "";

	// A press by the user: sends messageName to targetObject. False if the button is not live or its collider is off.
	public bool SimulateClick()
	{
		if (!tk2dUIItem.Touchable(this)) return false;
		if (targetObject != null && messageName.Length > 0) targetObject.SendMessage(messageName);
		return true;
	}
}

public class tk2dUIItem : MonoBehaviour
{
	public event Action OnClick;
	public GameObject sendMessageTarget;
	public string SendMessageOnClickMethodName = "";
	public string SendMessageOnDownMethodName = "";
	public string SendMessageOnReleaseMethodName = "";

	void Send(string methodName)
	{
		if (sendMessageTarget != null && methodName.Length > 0) sendMessageTarget.SendMessage(methodName, this);
	}

	// A touch reaches a live item through an enabled collider of its object (Util.ButtonOnOff turns them off).
	internal static bool Touchable(MonoBehaviour item)
	{
		return item.isActiveAndEnabled && Array.Exists(item.GetComponents<Collider>(), c => c.enabled);
	}

	// A tap by the user, in tk2d's order: down, click, release. False if the item is not live or its collider is off.
	public bool SimulateClick()
	{
		if (!Touchable(this)) return false;
		Send(SendMessageOnDownMethodName);
		if (OnClick != null) OnClick();
		Send(SendMessageOnClickMethodName);
		Send(SendMessageOnReleaseMethodName);
		return true;
	}
}

public class tk2dUIScrollableArea : MonoBehaviour
{
	public float ContentLength;
	public float VisibleAreaLength;
	public GameObject contentContainer;
	public tk2dUIItem childUIItem;

	public void BackgroundButtonDown() { }
	public void BackgroundButtonRelease() { }
}

public class tk2dUIManager : MonoBehaviour
{
	public Camera UICamera;
}

public static class tk2dUITime
{
	// unscaled by Time.timeScale, as tk2d's UI time is
	public static float deltaTime { get { return Host.FrameTime; } }
}
