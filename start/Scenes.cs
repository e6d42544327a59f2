using UnityEngine;

/// <summary>
/// The host's part of the levels: the objects each scene holds when the engine loads it (the scenes
/// themselves are not here), built the way the scene would, with blank placeholders for their art.
/// </summary>
public static class Scenes
{
	/// <summary>
	/// Builds what the level holds; called for the first scene and on each level the code loads.
	/// </summary>
	public static void Build(string level)
	{
		switch (level)
		{
			case "Logo":
				Logo();
				break;
		}
	}

	/// <summary>
	/// The first scene: the Logo under its two parents, with its black screen (TransEff) and its
	/// sounds, and the NetMain object.
	/// </summary>
	static void Logo()
	{
		GameObject root = new GameObject("LogoRoot");
		GameObject anchor = new GameObject("Anchor");
		anchor.transform.parent = root.transform;
		Host.Build<Logo>("Logo", anchor.transform);
		Host.Build<NetMain>("NetMain");
	}
}
