/*
 * Scrolls the object along local x at moveSpeed. Once it passes limitX in its direction of travel,
 * it shifts back by moveWidth; with the defaults, crossing -458.87 jumps it to about 941.
 */
using UnityEngine;

public class MoveRepeat : MonoBehaviour {
	public float moveSpeed = -1000;
	public float limitX = -458.8651f;
	public float moveWidth = 1400f;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		transform.localPosition += new Vector3( moveSpeed * Time.deltaTime, 0, 0 );
		
		if( moveSpeed < 0 ){
			if( transform.localPosition.x < limitX ){
				transform.localPosition += new Vector3( moveWidth, 0, 0 );
			}
		}
		else {
			if( transform.localPosition.x > limitX ){
				transform.localPosition -= new Vector3( moveWidth, 0, 0 );
			}
		}
	}
}
