/*
 * Holds static state shared across the main menu. This includes the top bar's colliders, cached UI
 * components and cameras, fixed Vector4 camera sizes, the current menu state and the selected
 * gift. It also lazily creates one shared buy window, UpBuyPopWin, and opens it in cash, coin or
 * ticket mode. Destroy and UnLoad remove these objects. Static fields outlive scene loads, so
 * UnLoad is where the scene objects they point to get destroyed.
 */
using UnityEngine;

public static class StaticMenuData{
	public enum MENU_STATE{
		_BASIC,			// 로비
		_OPTION,		// 환경설정
		_SOCIAL,		// 친구설정

		_POST,			// 쪽지 확인
		_INVITE,		// 초대하기
		_BALLON,		// 풍선 모으기
		_BALLONMAKE,	// 풍선 뽑기
		_CHAR,			// 각종 멀티윈도우
		_SHOP,			// 상점 이동
		_MAPSEL			// Used to select a map to enter the map.
	}

	/// <summary>
	/// Has the same members in the same order as MENU_STATE.
	/// </summary>
	public enum POP_STATE{
		_BASIC,			// 로비
		_OPTION,		// 환경설정
		_SOCIAL,		// 친구설정
		
		_POST,			// 쪽지 확인
		_INVITE,		// 초대하기
		_BALLON,		// 풍선 모으기
		_BALLONMAKE,	// 풍선 뽑기
		_CHAR,			// 각종 멀티윈도우
		_SHOP,			// 상점 이동
		_MAPSEL			// Used to select a map to enter the map.
	}


	public static BoxCollider box_Cash;
	public static BoxCollider box_Gold;
	public static BoxCollider box_ticketBox;

	public static UpBuyPopWinCode mUpBuyPopWinCode;
	public static MainUpUICode mMainUpUICode;
	
	public static GameObject mCam;
	public static tk2dCamera ScrollCam;
	
	public static RightUiCode mRightUiCode;
	public static RankUICode mRankUiCode;
	public static WorldRankWinCode mWorldRankWinCode;
	
	public static GameObject Anchor_Middle;

	/// <summary>
	/// Evaluates to (45, 108, 670, 431). rankMoveCamSize below is (0, 108, 710, 431).
	/// </summary>
	public static Vector4 rankCamSize = new Vector4(45, 108, 610+60, 211+2*110);
	public static Vector4 rankMoveCamSize = new Vector4(0, 108, 710, 211+2*110);

	public static Vector4 Event01_PopupWinCamSize = new Vector4(102, 95, 1030, 450);
	public static Vector4 LetterBoxWinCamSize = new Vector4(37, 77, 685, 435);
	/// <summary>
	/// Evaluates to (130, 140, 640, 313).
	/// </summary>
	public static Vector4 WorldRankWinCamSize = new Vector4(130, 140, 320*2, 313);

	public static MENU_STATE mMENU_STATE = MENU_STATE._BASIC;


	public static TreasureCombineWinCode mTreasureCombineWinCode;

	public static bool b_TreasureAddMode = false;

	//선물상자 전역 변수
	public static int giftIndex;
	public static long giftID;
	public static string giftName;

	/// <summary>
	/// Toggles the three top-bar colliders together; all three must already be assigned.
	/// </summary>
	public static void upMenuBox(bool On)
	{
		box_Cash.enabled = On;
		box_Gold.enabled = On;
		box_ticketBox.enabled = On;
	}

	//구매창 생성
	public static void makePopBuy()
	{
		// The window is created at most once and then reused. After Unity destroys it, the field
		// compares equal to null, so the next call creates a new one.
		if(mUpBuyPopWinCode == null)
		{
			if(Application.loadedLevelName.Contains("Game"))
			{
				// In game scenes the window is attached to the first child of the result camera at
				// local zero, so MResultCamera(Clone) must exist at this point.
				GameObject recamera = GameObject.Find("MResultCamera(Clone)");
				GameObject obj = Resources.Load("Prefab/MainMenu/Win/UpBuyPopWin") as GameObject;
				obj = GameObject.Instantiate(obj) as GameObject;
				obj.transform.parent =  recamera.transform.GetChild(0);
				obj.transform.localPosition = Vector3.zero;
				mUpBuyPopWinCode = obj.GetComponent<UpBuyPopWinCode>();
			}
			else
			{
				GameObject tempObj = Util.MenuLoad("Prefab/MainMenu/Win/UpBuyPopWin");
				mUpBuyPopWinCode = tempObj.GetComponent<UpBuyPopWinCode>();
			}
		}
	}

	//캐쉬 상점구매 창.
	public static void popBuyCash(GameObject parent = null)
	{
		makePopBuy();
		
		// Birth mode 0 is used by popBuyCash, 1 by popBuyCoin and 2 by popBuyTicket.
		mUpBuyPopWinCode.Birth(0, parent);
	}


	//코인 상점구매창.
	public static void popBuyCoin(GameObject parent = null)
    {
		makePopBuy();
		mUpBuyPopWinCode.Birth(1, parent);
	}
	
	public static void popBuyTicket(GameObject parent = null)
	{
		makePopBuy();
		mUpBuyPopWinCode.Birth(2, parent);
	}

	public static void Destroy()
	{
		// mUpBuyPopWinCode itself must be non-null here, because reading .gameObject comes before
		// the check.
		if(mUpBuyPopWinCode.gameObject != null)
		{
			MonoBehaviour.DestroyImmediate(mUpBuyPopWinCode.gameObject);
		}
	}
	
	public static void UnLoad()
	{
		// For the component fields this destroys only the component, leaving its GameObject in
		// place. mCam and Anchor_Middle are GameObjects and are removed whole.
		MonoBehaviour.DestroyImmediate(box_Cash);
		MonoBehaviour.DestroyImmediate(box_Gold);
		MonoBehaviour.DestroyImmediate(box_ticketBox);
		MonoBehaviour.DestroyImmediate(mUpBuyPopWinCode);
		MonoBehaviour.DestroyImmediate(mMainUpUICode);
		MonoBehaviour.DestroyImmediate(mCam);
		MonoBehaviour.DestroyImmediate(ScrollCam);
		MonoBehaviour.DestroyImmediate(mRightUiCode);
		MonoBehaviour.DestroyImmediate(mRankUiCode);
		MonoBehaviour.DestroyImmediate(Anchor_Middle);
	}
}
