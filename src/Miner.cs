/*
 * An enemy that starts running along the ground slope once the player comes within moveStartDis of
 * its left edge. Every mineDis units of travel it plays the Miner clip. On frame 2 of that clip it
 * spawns a mine, which is destroyed after 5 seconds, and resumes running. Once mineNum mines have
 * been placed it stops and is destroyed 5 seconds later.
 */
using UnityEngine;

public class Miner : MonoBehaviour {
	public enum STATE{
		_WAITING,
		_START,
		_ANING,
		_MOVING,
		_END,
	}

	STATE mSTATE;
	float startX;
	public float moveStartDis = 1f;
	public float moveSpeed = 1f;
	public float mineNum = 1f;
	public float mineDis = 1f;
	GameObject player;
	tk2dSpriteAnimator tk2dani;
	int mineIndex;
	bool b_mine;
	// Use this for initialization
	void Start () {
		player = GameObject.Find("Char");
		tk2dani = GetComponent<tk2dSpriteAnimator>();
	}
	
	// Update is called once per frame
	void Update () {
		if( mSTATE == STATE._WAITING ){
			if( transform.position.x - transform.localScale.x/2 - player.transform.position.x < moveStartDis )
			{
				tk2dani.Play("MinerRun");
				mSTATE = STATE._MOVING;
				startX = transform.position.x;
			}
		}
		else if( mSTATE == STATE._MOVING ){
			if( tk2dani.IsPlaying("MinerRun") ){
				Quaternion gQuaternion = GroundQuaternion();
				gameObject.transform.localRotation = gQuaternion;
				Vector3 normalVector = gQuaternion * new Vector3( 1, 0, 0 );
				// Horizontal speed stays at moveSpeed and vertical speed follows the slope's
				// tangent: on a 30-degree slope, moveSpeed 1 gives (1, 0.577).
				normalVector = new Vector3( moveSpeed, moveSpeed * normalVector.y / normalVector.x, 0 );
				transform.position += normalVector * Time.deltaTime;
			}
			if( transform.position.x - startX > mineDis ){
				tk2dani.Play("Miner");
				startX = transform.position.x;
				b_mine = false;
			}
			// b_mine keeps frame 2 from spawning another mine on the Updates that follow.
			if( tk2dani.IsPlaying("Miner") && tk2dani.CurrentFrame == 2 && !b_mine ){
				if( mineIndex < mineNum ){
					GameObject mineObj = Instantiate( Resources.Load( "Tk/mine" ) ) as GameObject;
					mineObj.transform.position = transform.position + new Vector3( 0, -0.9f, 0 );
					mineObj.name = "mine";
					b_mine = true;
					mineIndex++;
					Destroy( mineObj, 5 );
					tk2dani.Play("MinerRun");
				}
				else {
					mSTATE = STATE._END;
					tk2dani.Play("Miner");
					Destroy( gameObject, 5 );
				}
			}
		}
		else if( mSTATE == STATE._END ){
			tk2dani.Play("Miner");
		}
	}

	Quaternion preQuaternion;
	/// <summary>
	/// Raycasts downward against layer 9 only. A miss, or a hit with another tag, returns the
	/// previous slope.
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
