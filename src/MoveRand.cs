/*
 * Once the player is within moveStartDis of its left edge, the object moves straight down or up,
 * as down says, at moveSpeed. It keeps going until it is moveDis from its starting height, then
 * snaps to that height and stops for good.
 */
using UnityEngine;

public class MoveRand : MonoBehaviour {
	public float moveDis = 1f;
	public float moveSpeed = 1f;
	public float moveStartDis = 1f;

	GameObject player;

	float startY;
	public bool down;
	bool end;
	bool start;

	// Use this for initialization
	void Start () {
		player = GameObject.Find("Char");
		
		startY = gameObject.transform.position.y;
	}
	
	// Update is called once per frame
	void Update () {
		if( start == false && end == false ){
			if( gameObject.transform.position.x - gameObject.transform.localScale.x/2 - player.transform.position.x < moveStartDis )
			{
				start = true;
			}
		}
		else if( start == true && end == false ){
			if( down ){
				gameObject.transform.position -= new Vector3( 0, moveSpeed, 0 ) * Time.deltaTime;
				if( gameObject.transform.position.y < startY - moveDis ){
					// The snap also sets z to 0. For example, with startY 2 and moveDis 1, moving
					// down ends at y 1.
					gameObject.transform.position = new Vector3( gameObject.transform.position.x, startY - moveDis, 0 );
					
					end = true;
				}
			}
			else {
				gameObject.transform.position += new Vector3( 0, moveSpeed, 0 ) * Time.deltaTime;
				if( gameObject.transform.position.y > startY + moveDis ){
					gameObject.transform.position = new Vector3( gameObject.transform.position.x, startY + moveDis, 0 );
					
					end = true;
				}
			}
		}
	}
}
