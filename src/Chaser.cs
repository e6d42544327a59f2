/*
 * Drives an enemy that waits for the player to pass it and then runs alongside, copying the height
 * of the player's recorded path and its jumps. Update steps through the states _WAITING, _ANING
 * and _MOVING. From _MOVING it goes straight to _JUMP when the camera trip effect exceeds 1, or
 * through _JREADY (a red flash, then the mark) after jumpTime on level ground. It ends in _END and
 * is destroyed. Its x comes from the player's x plus moveStartDis and randX.
 */
using UnityEngine;
using System.Collections.Generic;

public class Chaser : MonoBehaviour {
	public enum STATE
	{
		_WAITING,
		_START,
		_ANING,
		_MOVING,
		_JREADY,
		_JUMP,
		_END,
	}

	public enum CLASS
	{
		_NONE,
		_CHASER,
		_MINER,
		_BOSS,
	}

	tk2dSprite s;
	tk2dSpriteAnimator tk2dani;
	STATE mSTATE;

	GameObject player;
	List<Vector3> playerMove;
	public float moveStartDis = 0;
	float randX;
	float startTime;
	public float jumpTime = 2;
	bool b_Jump = true;
	float JumpStartY;


	CameraMove mCameraMove;
	float redTime = 0;
	float jReadyTime = 0;
	float redEndTime = 1;
	float jReadyEndTime = 1;
	Color orColor;
	Color changeColor = new Color(255,0,0);
	bool b_up = true;
	GameObject mark;
	Material makeM;

	BoxCollider mBoxCollider;
	// Use this for initialization
	void Start () {
		player = GameObject.Find("Char");
		playerMove = new List<Vector3>();
		
		tk2dani = GetComponent<tk2dSpriteAnimator>();
		mBoxCollider = GetComponent<BoxCollider>();
		Material m_rend = renderer.material;
		makeM = Instantiate( m_rend ) as Material;
		makeM.shader = ResourcesCon.Addshader;
		renderer.material = makeM;
		s = GetComponent( "tk2dSprite" ) as tk2dSprite;
		s.color = new Color(1,1,1,0);
		orColor = new Color(1,1,1,0);

		mark = Instantiate( ResourcesCon.exclamMark ) as GameObject;
		mark.transform.parent = transform;
		mark.transform.localPosition = new Vector3(0,1.4f,0);
		mark.SetActive(false);
		mCameraMove = player.GetComponent( "CameraMove" ) as CameraMove;
	}
	
	// Update is called once per frame
	void Update () {
		// Path points are recorded only while the chaser is left of the player.
		if( gameObject.transform.position.x < player.transform.position.x )
		{
			playerMove.Add( player.transform.position );
		}

		if( mSTATE == STATE._WAITING ){
			if( gameObject.transform.position.x - player.transform.position.x < 0 )
			{
				mSTATE = STATE._ANING;
				tk2dani.Play("ChaserSearch");
			}
		}
		else if( mSTATE == STATE._ANING ){
			if( transform.position.x - player.transform.position.x < moveStartDis )
			{
				mSTATE = STATE._MOVING;
				// While chasing, it is tagged Trap and its collider is off; the collider comes
				// back on only in _JUMP.
				tag = "Trap";
				tk2dani.Play("ChaserRun");
				mBoxCollider.enabled = false;
				// The follow offset ahead of the player becomes the trigger distance plus 0.86.
				moveStartDis += 0.86f;
			}
		}
		else if( mSTATE == STATE._MOVING ){
			gameObject.transform.position = new Vector3( player.transform.position.x + moveStartDis + randX + mCameraMove.tripCamEffX, gameObject.transform.position.y, gameObject.transform.position.z );

			// randX wobbles at 0.5 units per second between roughly -0.2 and 0.7, and the bounds
			// are redrawn every frame.
			if( b_up ){
				randX += 0.5f * Time.deltaTime;
				if( randX > 0.5f + Random.Range(0,0.2f) ){
					b_up = false;
				}
			}
			else {
				randX -= 0.5f * Time.deltaTime;
				if( randX < -Random.Range(0,0.2f) ){
					b_up = true;
				}
			}

			// The i-- and i++ cancel, so i stays 0. Points already passed are removed from the
			// front until the first one ahead of the chaser, whose y and z it takes. An empty list
			// ends the loop.
			for( int i=0; i<playerMove.Count; i--, i++)
			{
				if( gameObject.transform.position.x < playerMove[i].x ){
					gameObject.transform.position = new Vector3( gameObject.transform.position.x, playerMove[i].y, playerMove[i].z );
					break;
				}
				else {
					playerMove.RemoveAt(i);
				}
			}

			// A rise from the oldest point to the third one starts a jump. The start height is
			// saved and the animator is stopped so that sprites can be set by hand.
			if( playerMove.Count > 2 && playerMove[0].y < playerMove[2].y && !b_Jump ){
				JumpStartY = transform.position.y;
				b_Jump = true;
				tk2dani.Stop();
			}
			else if( b_Jump && playerMove.Count > 2 ){
				if( playerMove[0].y < playerMove[2].y )
				{
					if( transform.position.y - JumpStartY < 1.0f ){
						s.SetSprite( 23 );
					}
					else{
						s.SetSprite( 22 ); 
					}
				}
				else {
					if( transform.position.y - JumpStartY > 1.0f ){
						s.SetSprite( 19 ); 
					}
					else{ 
						s.SetSprite( 24 ); 
					}
				}

				// The jump ends when points 0, 1 and 3 share one height, and then the run clip
				// resumes.
				if( playerMove.Count > 4 ){
					if( playerMove[0].y == playerMove[1].y ){
						if( playerMove[0].y == playerMove[3].y ){
							b_Jump = false;
							s.SetSprite( 20 );
							tk2dani.Play("ChaserRun");
						}
					}
				}
			}



			if( mCameraMove.tripCamEffX > 1 ){
				tk2dani.Play("ChaserCatch");
				mSTATE = STATE._JUMP;
				randX += mCameraMove.tripCamEffX;
				s.color = new Color(1,1,1,0);
				mark.SetActive(false);
			}
			
			startTime += Time.deltaTime;
			// startTime grows only while moving. Once it passes jumpTime, level ground with no
			// jump in progress switches to _JREADY.
			if( startTime > jumpTime ){
				if( playerMove.Count > 1 && playerMove[0].y == playerMove[1].y )
				{
					if( !b_Jump )
						mSTATE = STATE._JREADY;
				}
			}
		}
		else if( mSTATE == STATE._JREADY ){
			gameObject.transform.position = new Vector3( player.transform.position.x + moveStartDis + randX, gameObject.transform.position.y, gameObject.transform.position.z );
			if( randX > 0.5f ){
				randX -= 0.01f;
			}
			else{
				randX += 0.01f;
			}

			redTime += Time.deltaTime;
			if( redTime < redEndTime ){
				s.color = Color.Lerp( orColor, changeColor, redTime / redEndTime );
			}
			else {
				s.color = new Color(1,1,1,0);
			}
			// With jReadyEndTime 1, the mark appears once jReadyTime passes 0.7. The test runs
			// before the increment, so the mark shows one frame later.
			if( jReadyTime > jReadyEndTime - 0.3f )
			{
				mark.SetActive(true);
			}
			jReadyTime += Time.deltaTime;

			if( jReadyTime > jReadyEndTime ){
				tk2dani.Play("ChaserCatch");
				mSTATE = STATE._JUMP;
				randX = 1;
				s.color = new Color(1,1,1,0);
				mark.SetActive(false);
			}
		}
		else if( mSTATE == STATE._JUMP ){
			// The chaser keeps pushing ahead at 1 unit per second until the catch clip stops, then
			// it is destroyed 3 seconds later.
			if( !tk2dani.Playing ) {
				mSTATE = STATE._END;
				Destroy( gameObject, 3 );
			}
			else {
				mBoxCollider.enabled = true;
				randX += 1 * Time.deltaTime;
				gameObject.transform.position = new Vector3( player.transform.position.x + moveStartDis + randX, gameObject.transform.position.y, gameObject.transform.position.z );
			}
		}
	}
}
