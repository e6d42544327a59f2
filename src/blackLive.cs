using UnityEngine;

public class blackLive : MonoBehaviour {

	// Use this for initialization
	void Start () {
		// DontDestroyOnLoad only keeps root objects, so the parent is detached first.
		gameObject.transform.parent = null;
		DontDestroyOnLoad(gameObject);
		gameObject.transform.position = new Vector3(0f,0f,-9f);
	}
	
	// Update is called once per frame
	void Update () {
		// Checked every frame, so the first scene named with Game or tutoMap ends it.
		if (Application.loadedLevelName.Contains("Game")||Application.loadedLevelName.Contains("tutoMap"))
		{
			Destroy(gameObject);
		}
	}
}
