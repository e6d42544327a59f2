/*
 * Moves an object once, by moveDis in its chosen direction, when the player gets within
 * moveStartDis of its left edge. With default clip 6 it first plays Dash and waits for it to
 * finish. With clip 7 it plays its default clip and moves at once; otherwise it moves without
 * animation. Left and right follow the ground slope, up and down move straight, and once the
 * distance is covered it stays in _END.
 */
using UnityEngine;

public class MoveObj : MonoBehaviour {
	public enum DIR_STATE{
		_NONE,
		_LEFT,
		_RIGHT,
		_UP,
		_DOWN,

	}
	public DIR_STATE mDIR_STATE;

	public enum STATE{
		_WAITING,
		_START,
		_ANING,
		_MOVING,
		_END,
	}
	STATE mSTATE;

	GameObject player;
	float startX;
	float startY;
	public float moveDis = 1f;
	public float moveSpeed = 1f;
	public float moveStartDis = 1f;

	tk2dSpriteAnimator tk2dani;
	/// <summary>
	/// Stays -1 when there is no animator or the default clip is neither 6 nor 7.
	/// </summary>
	int aniType = -1;
	// Use this for initialization
	void Start () {
		player = GameObject.Find("Char");
		startX = gameObject.transform.position.x;
		startY = gameObject.transform.position.y;
		
		tk2dani = GetComponent<tk2dSpriteAnimator>();
		if (tk2dani != null) {
			if( tk2dani.DefaultClipId == 6 ){
				aniType = 0;
			}
			else if( tk2dani.DefaultClipId == 7 ){
				aniType = 1;
			}
		}
	}
	
	// Update is called once per frame
	void Update () {
		// With _NONE the object never moves.
		if(mDIR_STATE != DIR_STATE._NONE){
			if( mSTATE == STATE._WAITING ){
				if( gameObject.transform.position.x - gameObject.transform.localScale.x/2 - player.transform.position.x < moveStartDis )
				{
					if( aniType == 0 ){
						tk2dani.Play("Dash");
						mSTATE = STATE._ANING;
					}
					else if( aniType == 1 ){
						tk2dani.Play();
						mSTATE = STATE._MOVING;
					}
					else if( aniType == 2 ){
						tk2dani.Play();
						mSTATE = STATE._MOVING;
					}
					else {
						mSTATE = STATE._MOVING;
					}
				}
			}
			else if( mSTATE == STATE._ANING ){
				if( tk2dani.Playing == false ){
					mSTATE = STATE._MOVING;
				}
			}
			else if( mSTATE == STATE._MOVING ){
				Quaternion gQuaternion = GroundQuaternion();
				gameObject.transform.localRotation = gQuaternion;
				Vector3 normalVector = gQuaternion * new Vector3( 1, 0, 0 );
				// This is the same slope step as in Miner. For _LEFT it is subtracted, so the
				// object travels back along the same slope.
				normalVector = new Vector3( moveSpeed, moveSpeed * normalVector.y / normalVector.x, 0 );
				
				switch( mDIR_STATE  ){
				case DIR_STATE._LEFT:
					gameObject.transform.position -= normalVector * Time.deltaTime;
					
					// Distance is measured from the position in Start, and only along the axis of
					// travel. The last step is not clipped, so the object can overshoot slightly.
					if( gameObject.transform.position.x < startX - moveDis ){
							mSTATE = STATE._END;
					}
					break;
				case DIR_STATE._RIGHT:
					gameObject.transform.position += normalVector * Time.deltaTime;
					
					
					if( gameObject.transform.position.x > startX + moveDis ){
							mSTATE = STATE._END;
					}
					break;
				case DIR_STATE._UP:
					gameObject.transform.position += Vector3.up*moveSpeed * Time.deltaTime;
					
					
					if( gameObject.transform.position.y > startY + moveDis ){
							mSTATE = STATE._END;
					}
					break;
				case DIR_STATE._DOWN:
					gameObject.transform.position += Vector3.down*moveSpeed * Time.deltaTime;
					
					
					if( gameObject.transform.position.y < startY - moveDis ){
							mSTATE = STATE._END;
					}
					break;
				}
			}
			else if( mSTATE == STATE._END ){
				// This runs every frame once ended, and stops the animator only when there is one.
				if( tk2dani != null ){
					tk2dani.Stop();
				}
			}
		}
	}

	Quaternion preQuaternion;
	/// <summary>
	/// This is the same downward raycast on layer 9 as in Miner, and a miss keeps the previous
	/// slope.
	/// </summary>
	Quaternion GroundQuaternion(){
		RaycastHit hit;
		Ray ray = new Ray( gameObject.transform.position, Vector3.down );
		
		if( Physics.Raycast( ray, out hit, Mathf.Infinity, 1<<9 ) ){
			if( hit.transform.gameObject.CompareTag("Ground") ||
			    hit.transform.gameObject.CompareTag("Trap") ||
			    hit.transform.gameObject.CompareTag("Building") )
			{
				preQuaternion = Quaternion.FromToRotation(Vector3.up, hit.normal);
			}
		}
		return preQuaternion;
	}
}
