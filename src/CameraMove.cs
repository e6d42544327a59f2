/*
 * Drives the character camera of a side-scrolling level. Each frame Update mirrors the character
 * camera onto the effects camera. CameraLine then picks a target height py by interpolating
 * between the camera-line points nowCam and nextCam, taken from MakePreFab.CamPosList, at the
 * character's x. CameraSlerp steps the camera y toward that target and ties x to the character
 * plus tripCamEffX and CamX, while CameraZoom eases orthographicSize toward CamBasicSize or the
 * zoom of a zone set by HitCamControl. Update also calls game over when the character leaves the
 * view with nothing below it on the raycast mask.
 */
using UnityEngine;
using System;
using LitJson;

public class CameraMove : MonoBehaviour {

	public float CamBasicSize = 480.0f;			//카메라 시야각
	public float CamX1 = 5f;					//카메라 x값 조정.
	public float CamY1 = -5f;					//카메라 y값 조정.
	private float CamX;							//카메라 x값
	private float CamY;							//카메라 y값
	/// <summary>
	/// Captured at the start of each Update and in resetCam; CameraSlerp compares the new x against
	/// it to stop the camera moving left.
	/// </summary>
	private Vector3 preCamPos;					//이전 카메라 위치(오류 수정용)
	private bool b_CameraSlerp = false;
	/// <summary>
	/// Target line height written by CameraLine and read by CameraSlerp; a local array in
	/// CameraLine shadows it, so that code writes this.py.
	/// </summary>
	private float py = 0;
	private camLinePos nowCam;
	private camLinePos nextCam;
	/// <summary>
	/// List index that nextCam was last built from in the run branch of CameraLine; it is advanced
	/// when the character passes nextCam.x.
	/// </summary>
	private int camIndex = 0;

	/// <summary>
	/// Extra horizontal camera offset; it grows while the character is x-stopped and decays back to
	/// zero otherwise.
	/// </summary>
	public float tripCamEffX = 0.0f;
	public float tripCamEffY = 0.0f;
	public bool b_CamControl = false;									//카메라 컨트롤 여부
	
	private CharMove mCharMove;
	private tk2dSprite s_bonusBG;
	private GameObject bonusCam;
	private GameObject bonusBack0;
	private GameObject bonusBack1;
	private BGControl mBGControl;
	private Transform camTransform;		//메인카메라의 transform
	private Transform MyTransform;		//고양이의 transform
	private float cameraMoveY = 10.0f;
	
	public Camera CharCamera;							//캐릭터 카메라
	public Camera EffCamera;							//이펙트 카메라
	
	public float tripCamEffXSpeed = 10.0f;
	
	private float CamControlSpeed = 15.0f;
	private float CamControlZoom = 15.0f;
	/// <summary>
	/// World x past which a zoom zone ends: the zone's scale x plus the character's x at first
	/// contact.
	/// </summary>
	private float CamControlW;

	bool b_bonusEnd = false;
	/// <summary>
	/// Stays true until the start pass of CameraLine finds a current point that has a following
	/// point.
	/// </summary>
	bool start = true;
	void Start () {
		// Publishes this instance in a static field of ResourcesCon.
		ResourcesCon.mCameraMove = this;
		start = true;
		mCharMove = GetComponent("CharMove") as CharMove;
		
		CharCamera = GameObject.Find("CharCamera").camera;
		EffCamera = GameObject.Find("EffCamera").camera;
		camTransform = CharCamera.transform;
		MyTransform = transform;
		
		//시작시 보너스(특정 위치 들어왔을 때)
		if(UserData.mCharacterState == UserData.CHARACTER_STATE._BONUS)
		{
			camTransform.position = new Vector3(0,0,0);
		}
		if(Application.loadedLevelName.Contains("bonus"))
		{
			bonusChangeBG();
		}
	}
	public void cBgChange(BgChange mBgChange)
	{
		if(mBGControl == null)
		{
			BGControl[] bgControl = (BGControl[])FindObjectsOfType(typeof(BGControl));
			if(bgControl.Length == 0)
			{
				GameObject g = (GameObject)Instantiate(Resources.Load("Prefab/BGCam/BgCamLondon"));
				mBGControl = g.GetComponent("BGControl") as BGControl;
			}
			else
			{
				mBGControl = bgControl[0];
			}
		}
		StartCoroutine(mBGControl.changeBG(mBgChange));
	}
	void Update () 
	{
		// While paused, at game over or at birth, the camera is frozen and no off-screen check
		// runs.
		if(UserData.mCharacterState == UserData.CHARACTER_STATE._PAUSE || UserData.mCharacterState == UserData.CHARACTER_STATE._GAMEOVER || UserData.mCharacterState == UserData.CHARACTER_STATE._BIRTH ) 
		{
			return;
		}
		preCamPos = camTransform.position;	//이전 카메라 위치(오류체크용)
		
		CameraLine();
		
		// Step is speed*deltaTime*30, e.g. 10 at 1/30 s gives 10 per frame; the decay is clamped
		// with Min so it never crosses zero, and values within 0.1 snap to 0.
		if(mCharMove.xStop == true && UserData.mCharacterState != UserData.CHARACTER_STATE._READY)
		{
			tripCamEffX += tripCamEffXSpeed*Time.deltaTime*30.0f;
		}else if(Mathf.Abs(tripCamEffX) > 0.1f)
		{
			if(tripCamEffX>0)
			{
				tripCamEffX -= Mathf.Min(tripCamEffXSpeed*Time.deltaTime*30.0f, tripCamEffX);
			}else if(tripCamEffX < 0)
			{
				tripCamEffX += Mathf.Min(tripCamEffXSpeed*Time.deltaTime*30.0f, -tripCamEffX);
			}
		}else{
			tripCamEffX = 0.0f;
		}
		EffCamera.transform.position = CharCamera.transform.position;
		EffCamera.orthographicSize = CharCamera.orthographicSize;
		Vector3 posOnViewport = CharCamera.WorldToViewportPoint (MyTransform.position);
		
		// Viewport test with a 0.2 margin; y has no upper bound, so leaving through the top never
		// counts.
		if(posOnViewport.x >= -0.2f && posOnViewport.x <= 1.2f && posOnViewport.y >= -0.2f && posOnViewport.z > -0.2f)
		{
			//보여지는 상황
		}else{
			
			if(UserData.mCharacterState == UserData.CHARACTER_STATE._READY) return;
			if(UserData.mCharacterState == UserData.CHARACTER_STATE._BONUS) return;
			if(UserData.mCharacterState == UserData.CHARACTER_STATE._BIRTH) return;
			if(UserData.b_tutoPlay) return;
			if(UserData.mCharacterState == UserData.CHARACTER_STATE._GAMEOVER) return;
			// Off-screen only vertically: a hit straight down means ground is still below, so the
			// character is left to fall.
			if(posOnViewport.x >= -0.2f && posOnViewport.x <= 1.2f)
			{
				
				RaycastHit hit;
				Ray downRay = new Ray(MyTransform.position, -Vector3.up);
				
				if (Physics.Raycast(downRay, out hit,Mathf.Infinity, 512)) 
				{
					return;
				}
				else {
					print("go1 " + UserData.mCharacterState);
					ResourcesCon.mGameUI.goGameOver();
					MyTransform.position += new Vector3(0,-1,0);
					return;
				}
			}else{
				print("go2"+UserData.mCharacterState);
				ResourcesCon.mGameUI.goGameOver();
				MyTransform.position += new Vector3(0,-1,0);
				return;
			}
		}
	}
	
	public void HitCamControl(GameObject CamControl)
	{
		// Only the first zone contact applies; later zones are ignored until CameraZoom or
		// resetCam clears b_CamControl.
		if(b_CamControl == false)
		{
			b_CamControl = true;
			CamControl cControl = CamControl.transform.gameObject.GetComponent("CamControl") as CamControl;
			
			CamControlSpeed = cControl.CamControlSpeed;
			CamControlZoom = cControl.CamControlZoom;
			
			CamControlW = CamControl.transform.localScale.x + MyTransform.position.x;
		}
		
	}
	public void checkCamReset()
	{
		if(MakePreFab.CamPosList.Count > 0)
		{
			camIndex = 0;
			// nextCam is rebuilt from the first list point with -MapX, as in the start pass; if
			// nowCam lies past it, nowCam.x is pulled back to the character.
			nextCam = new camLinePos((camLinePos)MakePreFab.CamPosList[0],-MakePreFab.MapX);
			
			if(nowCam.x > nextCam.x)
			{
				nowCam.x = MyTransform.position.x;
			}
			
		}
	}
	public void resetCam()
	{
		tripCamEffX = 0;
		
		// Snaps to the character but keeps the camera's z.
		camTransform.position = new Vector3(MyTransform.position.x, MyTransform.position.y, camTransform.position.z);
		preCamPos = camTransform.position;	//이전 카메라 위치(오류체크용)
		CharCamera.orthographicSize = CamBasicSize;
		
		b_CamControl = false;
	}
	
	public void checkCamY()
	{
		// Selects the point with the largest x at or left of the character, using raw list x
		// without MapX; nextCam is its successor unless it is the last point.
		nowCam = new camLinePos(-Mathf.Infinity,0);
	
		for(int i =0; i< MakePreFab.CamPosList.Count; i++)
		{
			camLinePos getlinePos = (camLinePos)MakePreFab.CamPosList[i];
			if(getlinePos.x <= MyTransform.position.x && nowCam.x <= getlinePos.x )
			{
				nowCam = getlinePos;
				if(i != MakePreFab.CamPosList.Count-1 )
				{
					nextCam = (camLinePos)MakePreFab.CamPosList[i+1];
				}
			}
		}
	}
	public void bonusChangeBG()
	{
	}
	public void bonusEndBG()
	{
		// Blocks vertical stepping in CameraSlerp until the state is neither jump nor bonus.
		b_bonusEnd = true;
		 b_CameraSlerp = false;
	}
	void CameraLine()
	{

		if(UserData.mCharacterState == UserData.CHARACTER_STATE._BONUS)
		{
			py =  0;
			CameraZoom();
			if(UserData.mBONUS_STATE == UserData.BONUS_STATE._BIRTH || 
			   UserData.mBONUS_STATE == UserData.BONUS_STATE._JUMP)
			{	
				// y is saved and restored, so during bonus birth or jump only x follows the
				// character.
				float y = camTransform.position.y;
				b_CameraSlerp = true;
				CameraSlerp();
				camTransform.position = new Vector3(camTransform.position.x,y,camTransform.position.z);

			}else if(UserData.mBONUS_STATE == UserData.BONUS_STATE._RUN ||
				UserData.mBONUS_STATE == UserData.BONUS_STATE._LANDJUMP||
				UserData.mBONUS_STATE == UserData.BONUS_STATE._LAND)
			{
				float safeY = 1.3f;
				b_CameraSlerp = true;
				CameraSlerp();
				camTransform.position = new Vector3(camTransform.position.x,safeY,camTransform.position.z);
			}
			else if( UserData.mBONUS_STATE == UserData.BONUS_STATE._ENDLAND)//주인공이 맵에 떨어지기 시작할 때
			{
				if(nextCam.x <= MyTransform.position.x)
				{
					nowCam = nextCam;
					// Searches the list for nowCam so that nextCam becomes the point after it.
					for(int i =0; i< MakePreFab.CamPosList.Count-1; i++)
					{
						if(MakePreFab.CamPosList[i] == nowCam)
						{
							nextCam = (camLinePos)MakePreFab.CamPosList[i+1];
						}
					}
				}
			
				if(nextCam.y1 - nowCam.y1 == 0)
				{
					py = nextCam.y1;
				}
				else
				{
					// Linear interpolation: nowCam (x 0, y1 2), nextCam (x 10, y1 6), character x
					// 5 gives 4*5/10 = 2, so py = 4.
					float pointY =(nextCam.y1-nowCam.y1)*(MyTransform.position.x-nowCam.x)/(nextCam.x-nowCam.x);
					py = pointY + nowCam.y1;
				}
				b_CameraSlerp = true;
				CameraSlerp();
			}
		}else{
			if(start)
			{
				// Seeding runs only with a non-empty list and MapAllLoad false; otherwise the
				// camera just snaps to the character every frame.
				if(MakePreFab.CamPosList.Count >0 && MakePreFab.MapAllLoad == false)
				{
					nowCam =  new camLinePos(-Mathf.Infinity,0);
				for(int i =0; i< MakePreFab.CamPosList.Count; i++)
				{
						camLinePos getlinePos = (camLinePos)MakePreFab.CamPosList[i];
						// Keeps the point with the greatest x, less MapX, at or left of the
						// character.
						if(getlinePos.x - MakePreFab.MapX <= MyTransform.position.x && nowCam.x <= getlinePos.x-MakePreFab.MapX)
						{
							nowCam = new camLinePos(getlinePos,-MakePreFab.MapX);
							if(i != MakePreFab.CamPosList.Count-1 )
							{
								start = false;
								nextCam = new camLinePos((camLinePos)MakePreFab.CamPosList[i+1],-MakePreFab.MapX);
								camIndex = i;
							}
						}
					}
				}
				
				CharCamera.orthographicSize = CamBasicSize;
				CameraZoom();
				// During the start pass the camera y is set straight to the character's y, with no
				// line.
				camTransform.position = new Vector3(MyTransform.position.x+tripCamEffX+CamX,MyTransform.position.y,camTransform.position.z);
			}else{
				
				// Past nextCam: shift forward; once camIndex reaches the list count, nextCam stays
				// as it is.
				if(nextCam.x <= MyTransform.position.x)
				{
					nowCam = nextCam;
					camIndex++;
					if(camIndex < MakePreFab.CamPosList.Count)
					{
						nextCam = new camLinePos((camLinePos)MakePreFab.CamPosList[camIndex],-MakePreFab.MapX);
					}
				}
				
				// Candidate heights; Infinity marks an unused slot, which then loses every
				// distance comparison below.
				float[] py = {Mathf.Infinity,Mathf.Infinity,Mathf.Infinity};//1의 y1,2의y1,2의y2
				// When only the current point has two heights, the one nearer the character
				// (clamped to jumpStartY while jumping) is the start of the line.
				if(nowCam.extendPos == true && nextCam.extendPos == false)
				{
					//캐릭터가 올라갈 수도 있으니 캐릭터 기준 가까운것 체크
					float charY = MyTransform.position.y;
					float nY = nowCam.y1;
					if(UserData.mCharacterState == UserData.CHARACTER_STATE._JUMP)
					{
						if(charY > mCharMove.jumpStartY)
						{
							charY = mCharMove.jumpStartY;
						}
					}
					//가까운 y 체크하기
					if(Mathf.Abs(charY-nowCam.y2) < Mathf.Abs(charY-nowCam.y1))
					{
						nY = nowCam.y2;
					}
					if(nextCam.y1 - nY == 0)
					{
						py[0] = nY;
					}
					else
					{
						float pointY =(nextCam.y1-nY)*(MyTransform.position.x-nowCam.x)/(nextCam.x-nowCam.x);
						py[0] = pointY + nY;
					}
				}
				else{
					if(nextCam.y1 - nowCam.y1 == 0)
					{
						py[0] = nextCam.y1;
					}
					else
					{
						float pointY =(nextCam.y1-nowCam.y1)*(MyTransform.position.x-nowCam.x)/(nextCam.x-nowCam.x);
						py[0] = pointY + nowCam.y1;
					}
				}
				// A two-height next point adds the line y1 to y2 in py[1]; if both points have two
				// heights, that is dropped and y2 to y2 goes in py[2].
				if(nextCam.extendPos == true)
				{
					if(nextCam.y2 - nowCam.y1 == 0)
					{
						py[1] = nextCam.y2;
					}
					else
					{
						float pointY =(nextCam.y2-nowCam.y1)*(MyTransform.position.x-nowCam.x)/(nextCam.x-nowCam.x);
						py[1] = pointY + nowCam.y1;
					}
					
					if(	nowCam.extendPos == true)
					{
						py[1] = Mathf.Infinity;
						if(nextCam.y2 - nowCam.y2 == 0)
						{
							py[2] = nextCam.y2;
						}
						else
						{
							float pointY =(nextCam.y2-nowCam.y2)*(MyTransform.position.x-nowCam.x)/(nextCam.x-nowCam.x);
							py[2] = pointY + nowCam.y2;
						}
					}
				}
				for(int i=0;i<3;i++)
				{
					// Constant offset on every candidate; Infinity stays Infinity.
					py[i] += 0.533f;
				}

				//원래 길고 아래로 갈 때 y는 중간이 아니라 위의 위치를 가져야함
				float charY2 = MyTransform.position.y;
				if(UserData.mCharacterState == UserData.CHARACTER_STATE._JUMP)
				{
					if(charY2 > mCharMove.jumpStartY)
					{
						charY2 = mCharMove.jumpStartY;
					}
				}
				// Pairwise pick of the nearest: the winner of slots 0 and 1 is copied into slot 1,
				// then compared with slot 2. With charY2 3 and {2.5, Inf, 8}, the result is 2.5.
				for(int i=0;i<2;i++)
				{
					if(Mathf.Abs(charY2-py[i]) < Mathf.Abs(charY2-py[i+1]) )
					{
						this.py = py[i];
						py[i+1] = this.py;
					}else
					{
						this.py = py[i+1];
					}
				}
				b_CameraSlerp = true;
				CameraSlerp();
				CameraZoom();
			}
		}

	}
	
	void CameraZoom()
	{
		if(b_CamControl == true)//미니어쳐 보기처럼 줌 기능을 활성화 시
		{
			// Steps only while the gap exceeds one CamControlSpeed, otherwise snaps; at 60 fps the
			// step is CamControlSpeed per frame.
			if(CamControlZoom > CharCamera.orthographicSize + CamControlSpeed)//줌이 더 작은지 체크// 얼마정도 차이나는지 체크에 +
			{
				CharCamera.orthographicSize += CamControlSpeed*Time.deltaTime*60.0f;
			}else if(CamControlZoom < CharCamera.orthographicSize - CamControlSpeed)
			{
				CharCamera.orthographicSize -= CamControlSpeed*Time.deltaTime*60.0f;
			}else{
				CharCamera.orthographicSize = CamControlZoom;
			}
			
			// Passing CamControlW hands zoom back to CamBasicSize.
			if(CamControlW < transform.position.x)
			{
				b_CamControl = false;
			}
		}else if(CamBasicSize > CharCamera.orthographicSize + CamControlSpeed)
		{
			CharCamera.orthographicSize += CamControlSpeed*Time.deltaTime*60.0f;
		}else if(CamBasicSize < CharCamera.orthographicSize - CamControlSpeed)
		{
			CharCamera.orthographicSize -= CamControlSpeed*Time.deltaTime*60.0f;
		}else{
			CharCamera.orthographicSize = CamBasicSize;
		}
		
		// A negative size restores the base size and ends any zone zoom.
		if(CharCamera.orthographicSize < 0)
		{
			CharCamera.orthographicSize = CamBasicSize;
			b_CamControl = false;
		}
		// Frustum height just past the near plane from the field of view; CamX and CamY scale its
		// width and height by CamX1 and CamY1.
		float CamClipSpace = CharCamera.nearClipPlane+0.01f;
		float CamHeight = Mathf.Tan(CharCamera.fieldOfView*Mathf.Deg2Rad*0.5f)*CamClipSpace*2.0f;
		Vector3 CamSize = new Vector3(CamHeight*CharCamera.aspect,CamHeight,0);
		
		CamX = CamX1*CamSize.x;
		CamY = CamY1*CamSize.y;
	}
	void CameraSlerp()
	{
		if(b_bonusEnd && UserData.mCharacterState != UserData.CHARACTER_STATE._JUMP && UserData.mCharacterState != UserData.CHARACTER_STATE._BONUS)
		{
			b_bonusEnd = false;
		}
		if(b_CameraSlerp == true && b_bonusEnd == false)
		{
			// In the ready state a 1000 step reaches the target in one frame; otherwise the camera
			// moves 0.1 per frame and snaps once within one step.
			if(UserData.mCharacterState == UserData.CHARACTER_STATE._READY)
			{
				cameraMoveY = 1000;
			}else{
				cameraMoveY = 0.1f;
			}
			
			if(camTransform.position.y-cameraMoveY >= py+tripCamEffY+CamY)
			{
				camTransform.position -= new Vector3(0,cameraMoveY,0); 
			}else if(camTransform.position.y+cameraMoveY <= py+tripCamEffY+CamY)
			{
				
				camTransform.position += new Vector3(0,cameraMoveY,0); 
			}else{
				camTransform.position = new Vector3(MyTransform.position.x+tripCamEffX+CamX,py+tripCamEffY+CamY,camTransform.position.z);
				b_CameraSlerp = false;
			}
		}
		
		// x always follows the character plus offsets, and z is fixed at -500.
		camTransform.position = new Vector3(MyTransform.position.x+tripCamEffX+CamX,camTransform.position.y,-500);
		//카메라 왼쪽으로 움직이는거 체크
		if(!UserData.b_tutoPlay && UserData.mCharacterState != UserData.CHARACTER_STATE._BONUS && UserData.mCharacterState != UserData.CHARACTER_STATE._READY)//튜토리얼 플레이 중이 아닐 시
		{
			// If x went left of last frame, the camera holds at the previous x plus one step, adds
			// the difference to tripCamEffX and sets xStop, so the next Update grows tripCamEffX.
			if(camTransform.position.x < preCamPos.x)//떨림현상 check
			{
				tripCamEffX += preCamPos.x-camTransform.position.x;
				camTransform.position = new Vector3(preCamPos.x + tripCamEffXSpeed*Time.deltaTime*30.0f,camTransform.position.y,-500);
					mCharMove.xStop = true;
			}
		}
	}
}
