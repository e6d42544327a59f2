using UnityEngine;

public class MenuElement : MonoBehaviour {
	
	public tk2dSprite[] sprite;
	public tk2dTextMesh[] imageText;
	public TextMesh[] text;
	public tk2dUIItem[] uiItem;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		// Scale is forced to one every frame, overriding any other scaling of this element.
		transform.localScale = Vector3.one;
	}
}
