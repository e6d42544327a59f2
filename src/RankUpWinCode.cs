/*
 * Shows a rank-change popup that compares one friend with the player. Init looks for the friend
 * whose rank equals the stored preRank. If none is found, it turns the camera's buttons back on,
 * destroys the popup and clears b_popUp. Otherwise it fills both score stands and grows the popup
 * in 0.5 seconds later through ani. The close and OK buttons share f_close. The boast button swaps
 * this popup for the Popup_Boast prefab while Update keeps the background effect spinning.
 */
using UnityEngine;

public class RankUpWinCode : MonoBehaviour
{
	/// <summary>
	/// 昨日排名達到顯示頁面分成兩個部分
	/// 1.他超越你 by FriendData
	/// 2.你超越他 by UserData
	/// </summary>
	#region 物件
	public tk2dUIItem u_close; //關閉UI ButtonObject
	public tk2dUIItem u_Btn_OK; //OK ButtonObject
	public tk2dUIItem u_Btn_Boast; //跳窗 ButtonObject
	
	//朋友區域
	public GameObject g_RankUp_FriendScoreBase; //小人站台 gobject
	public TextMesh t_friendName; //friendName textMesh
	public tk2dTextMesh t_friendScore; //Score tk2dTextMesh
	public tk2dTextMesh t_friendRank; //rank tk2dTextMesh
	public tk2dSpriteFromTexture st_pic1; //steup tk2dSprite

	//自己區域
	public GameObject g_RankUp_MyScoreBase; //小人站台 gobject
	public TextMesh t_myName; //friendName textMesh
	public tk2dTextMesh t_myScore; //Score tk2dTextMesh
	public tk2dTextMesh t_myRank; //rank tk2dTextMesh
	public tk2dSpriteFromTexture st_pic2; //steup tk2dSprite

	public GameObject g_Reward_PopupEF; //背景Effect
	#endregion

	void Start ()
	{

	}
	
	/// <summary>
	/// The rotation is 90 degrees per second scaled by frame time, so a 0.02 s frame adds 1.8
	/// degrees on z.
	/// </summary>
	void Update ()
	{
		//窗景轉動
		g_Reward_PopupEF.transform.localEulerAngles += new Vector3(0, 0, 90) * Time.deltaTime;
	}

	/// <summary>
	/// 初始化設定
	/// </summary>
	public void Init()
	{
		// Activating first runs OnEnable, which hooks the button handlers before any lookup.
		gameObject.SetActive(true);
//		超越你
		FriendData me = null;
		// This is a linear search in which only the first friend whose rank equals preRank is
		// used, because of the break.
		for (int i = 0; i < UserData.mFriendDataList.Count; i++)
		{
			if (UserData.mFriendDataList[i].rank == StaticMenuData.mRightUiCode.preRank)
			{
				// preRank is overwritten with the player's current rank only on a match, so the
				// next Init compares against that value.
				me = UserData.mFriendDataList[i];

				//超越你之後，我要記住自己當時的排名
				StaticMenuData.mRightUiCode.preRank = UserData.myUserData.rank;
				break;
			}
		}

		// When no friend holds the old rank, the popup is thrown away unseen and b_popUp is
		// cleared, as f_close does.
		if (me == null)
		{
			GameObject cam = GameObject.Find("tk2dCamera");
			Util.ButtonOnOff (cam,true);
			Destroy(gameObject);
			
			StaticMenuData.mRightUiCode.b_popUp = false;
		}
		else
		{
		t_friendName.text = me.nickName;
		// tk2dTextMesh changes appear only after Commit, while the plain TextMesh names need none.
		t_friendScore.text = "$" + Util.NumComPrint(me.WeeklyBestScore);
		t_friendScore.Commit();
		t_friendRank.text = me.rank.ToString();
		t_friendRank.Commit();
		// The WorldRank sprite is picked by mapping the friend's LastPlayCharId through
		// staticData.charIDIndex.
		st_pic1.GetComponent<tk2dSprite>().SetSprite(Util.CollectionDataLoad("WorldRank"),
		                                             staticData.charIDIndex[me.LastPlayCharId]);

		//超越我
		t_myName.text = UserData.myUserData.nickName;
		t_myScore.text = "$" + Util.NumComPrint(UserData.myUserData.WeeklyBestScore);
		t_myScore.Commit();
		t_myRank.text = UserData.myUserData.rank.ToString();
		t_myRank.Commit();
		st_pic2.GetComponent<tk2dSprite>().SetSprite(Util.CollectionDataLoad("WorldRank"),
		                                             staticData.charIDIndex[UserData.myUserData.LastPlayCharId]);

		// Zero scale hides the popup until ani plays popUpBirth 0.5 seconds later.
		transform.position = Vector3.zero;
		transform.localScale = Vector3.zero;
		Invoke ("ani", 0.5f);
		}

	}

	/// <summary>
	/// 執行動作
	/// </summary>
	void ani()
	{
		animation.Play ("popUpBirth");
		g_RankUp_FriendScoreBase.animation.Play ("RankUp_FriendScoreBase");
		g_RankUp_MyScoreBase.animation.Play ("RankUp_MyScoreBase");
	}

	#region OnEable OnDisable
	void OnEnable() 
	{
		// These subscriptions are paired with the removals in OnDisable, so re-enabling never adds
		// a handler twice.
		u_close.OnClick += f_close;
		u_Btn_OK.OnClick += f_close;
		u_Btn_Boast.OnClick += f_Btn_Boast;
	}

	void OnDisable() 
	{
		u_close.OnClick -= f_close;
		u_Btn_OK.OnClick -= f_close;
		u_Btn_Boast.OnClick -= f_Btn_Boast;
	}

	#endregion

	/// <summary>
	/// 關閉窗景
	/// 
	/// esc可以跟Ok按鈕來共用
	/// </summary>
	void f_close()
	{
		// The camera's buttons are turned back on and popUpDie plays, with the object's removal
		// left to the Util.DelAfterAni coroutine.
		GameObject cam = GameObject.Find("tk2dCamera");
		Util.ButtonOnOff (cam,true);

		animation.Play ("popUpDie");
		StartCoroutine (Util.DelAfterAni (gameObject));

		StaticMenuData.mRightUiCode.b_popUp = false;
	}

	/// <summary>
	/// 開啟炫耀窗景
	/// </summary>
	void f_Btn_Boast()
	{	
		// Once today's count reaches the limit (for example 5 of 5), a ticketLimit message is
		// shown and this popup stays open.
		if (UserData.FriendMsgTodayCount >= BasicData.SendMessageLimit) 
		{
			new PopUp(gameObject,txtDataLoad.TextData("ticketLimit"),1.0f);
			return;
		}

		animation.Play ("popUpDie");
		StartCoroutine (Util.DelAfterAni (gameObject));

		// The boast popup starts at zero scale, 20 units toward negative z, with its own buttons
		// enabled, and this path leaves b_popUp as it is.
		GameObject obj = Util.MenuLoad("Prefab/MainMenu/Win/Popup_Boast");
		obj.transform.localScale = Vector3.zero;
		obj.transform.position += new Vector3(0, 0, -20);
		Util.ButtonOnOff (obj,true);
	}
}
