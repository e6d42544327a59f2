/*
 * Scrolls the shared material's _Mask offset sideways at speed per second, wrapping into [0, 1).
 */
using UnityEngine;

public class LoadingAni : MonoBehaviour {

	private Material subTexture;
	private float offsetX=0;
	public float speed=1;
	
	void Start () {
		subTexture = renderer.sharedMaterial;
	}
	
	void Update () {
		offsetX += Time.deltaTime*speed;
		if (offsetX >= 1) {
			offsetX = offsetX % 1;
		}
		subTexture.SetTextureOffset("_Mask", new Vector2(offsetX, 0));
	}
}
