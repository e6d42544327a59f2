/*
 * Runs the main menu's side controls: it wires its buttons, restores menu state from UserData in
 * Start, and then steps through a queue of pending popups, one per pass. Update calls popUpControl
 * only while b_popUp is false, and each branch that opens a window sets b_popUp, so the next popup
 * waits until popupDie or checkGiftPostCoroutine clears the flag. Pressing Ready reveals the start
 * controls. Start then spends a ticket, computes the treasure bonus and fades to black. The
 * Loading coroutine waits for the fade and for NetBreaking to clear before loading the game scene.
 */
using UnityEngine;
using System.Text;
using System.Xml;
using System;
using System.Collections;
using System.Collections.Generic;

public class RightUiCode : MonoBehaviour
{
	public tk2dUIItem u_BalloonBtn;
	public tk2dUIItem u_BalloonBtn1;
	public GameObject g_Ballon;
	public tk2dUIItem u_CharBtn;
	public tk2dUIItem u_CharBtn1;
	public tk2dUIItem u_Ready;
	public tk2dUIItem u_NextMapbtn;
	public tk2dSprite s_NextMapFlag;
	public GameObject g_RankWin;
	public tk2dUIItem u_Giveaway_Btn;
	public tk2dUIItem u_Start;
	public tk2dUIItem u_LadderStart;
	
	public tk2dUIItem u_LadderOn;
	public tk2dUIItem u_LadderOff;
	
	public TransEff trans_black;
	
	private AudioSource menuSound;
	
	public tk2dCamera ScrollCam;

	public tk2dUIItem u_ItemBtn;
	
	/// <summary>
	/// Gate for popUpControl: while it is true, Update stops picking popups. Branches that open a
	/// window set it, and popupDie or checkGiftPostCoroutine clear it.
	/// </summary>
	public bool b_popUp = false;
	/// <summary>
	/// Seconds accumulated before the next popup may be chosen; a choice is made only once this
	/// passes 0.1.
	/// </summary>
	private float popUpDelay = 0f;
	public bool b_rank = false;
	public int preRank;
	/// <summary>
	/// Stays true while level-up windows remain to be shown. It is cleared once preLevel catches up
	/// with level, or when the attendance popup is chosen.
	/// </summary>
	private bool b_LvUp = true;
	private bool b_newCollection = true;
	
	/// <summary>
	/// True until the curtain opening animation has been started once.
	/// </summary>
	private bool b_cutton = true;

	/// <summary>
	/// Set in Start on the 10th, 20th or 30th play when no review has been given; the review popup
	/// branch consumes it.
	/// </summary>
	private bool b_reviewView = false;

	/// <summary>
	/// Marks that the review link was opened, so the next resume from pause requests the review
	/// reward.
	/// </summary>
	private bool b_CallReView = false;

	/// <summary>
	/// Seconds since the last start press. f_Start acts only once this exceeds 1, which debounces
	/// repeated presses.
	/// </summary>
	private float keyLock;

	/// <summary>
	/// Ensures the purchase saved in PlayerPrefs is resent at most once per instance.
	/// </summary>
	private bool billingCheck = false;

	/// <summary>
	/// Curtain object found by name in Start; it is destroyed one second after its opening
	/// animation plays.
	/// </summary>
	private GameObject g_Cutton;

	/// <summary>
	/// Each handler added here is removed in OnDisable, so subscriptions stay balanced across
	/// enable cycles. The two balloon buttons share a handler, as do the two character buttons, and
	/// both ladder buttons toggle the same flag.
	/// </summary>
	private void OnEnable()
	{
		u_Ready.OnClick += this.f_Ready;
		u_Start.OnClick += this.f_Start;
		u_LadderStart.OnClick += this.f_LadderStart;
		
		u_LadderOn.OnClick += this.f_LadderOnOff;
		u_LadderOff.OnClick += this.f_LadderOnOff;
		
		u_NextMapbtn.OnClick += this.f_NextMapbtn;
		u_BalloonBtn.OnClick += this.f_BalloonBtn;
		u_CharBtn.OnClick += this.f_CharBtn;
		u_ItemBtn.OnClick += this.f_ItemBtn;
		
		u_BalloonBtn1.OnClick += this.f_BalloonBtn;
		u_CharBtn1.OnClick += this.f_CharBtn;
	}
	
	private void OnDisable()
	{
		u_Ready.OnClick -= this.f_Ready;
		u_Start.OnClick -= this.f_Start;
		u_LadderStart.OnClick -= this.f_LadderStart;
		
		u_LadderOn.OnClick -= this.f_LadderOnOff;
		u_LadderOff.OnClick -= this.f_LadderOnOff;
		
		u_NextMapbtn.OnClick -= this.f_NextMapbtn;
		u_BalloonBtn.OnClick -= this.f_BalloonBtn;
		u_CharBtn.OnClick -= this.f_CharBtn;
		u_ItemBtn.OnClick -= this.f_ItemBtn;
		
		u_BalloonBtn1.OnClick -= this.f_BalloonBtn;
		u_CharBtn1.OnClick -= this.f_CharBtn;
	}
	private void Start ()
	{
		// Compares current currencies with the snapshot taken in Loading. Any difference arms the
		// counter animation that menuPreEff plays once the popup queue is empty.
		if(UserData.menuPreGold == UserData.gold
		&& UserData.menuPreCash == UserData.cash
		&& UserData.menuPreGalnoZa == UserData.giftPoint)
		{
			UserData.b_menuPreEff = false;
		}else{
			UserData.b_menuPreEff = true;
		}
		
		// A balloon ID of 0 is treated as none and replaced by the default pet ID.
		if(0 == UserData.nowBallon)
		{
			UserData.nowBallon = BasicData.DefaultPetID;
		}
		StaticMenuData.mRightUiCode = this;
		StaticMenuData.Anchor_Middle = GameObject.Find ("Middle");
		UserData.load ();
		
		StaticMenuData.mCam = GameObject.Find("tk2dCamera");
		StaticMenuData.ScrollCam = GameObject.Find("tk2dCamera0").GetComponent<tk2dCamera>();
		// Buttons are enabled here and disabled again at the end of Start; the final branch of
		// popUpControl enables them once all popups are done.
		Util.ButtonOnOff(StaticMenuData.mCam, true);
		
		f_LadderOnOffView();
		
		// Start controls stay hidden until Ready is pressed, overriding what f_LadderOnOffView
		// just showed.
		u_Start.transform.parent.gameObject.SetActive(false);
		u_LadderStart.gameObject.SetActive(false);
		
		u_Ready.gameObject.SetActive(true);
		u_NextMapbtn.gameObject.SetActive(false);
		
		if(UserData.BGMSound)
		{
			AssetBundleLoad.Instance.Loadsound(this.gameObject, 15, "BG_000");
		}
		
		// Lv.up
		if(UserData.preLevel == 0)
		{
			UserData.preLevel = UserData.level;
		}
		
		// Without a server connection, a random map is chosen. Random.Range(0, 4) with ints picks
		// one of the first four MapViewIndex entries, and the loop retries while the entry is 0.
		if(null == UserData.mNetMain)
		{
			do
			{
				UserData.nowMapIndex = staticData.MapViewIndex[UnityEngine.Random.Range(0, 4)];
			} while (UserData.nowMapIndex == 0);
			UserData.save();
		}
		
	    s_NextMapFlag.SetSprite(txtDataLoad.mMapXmlData[UserData.nowMapIndex].flagSpirteId);
			      
		Util.Change_ballon(g_Ballon, UserData.nowBallon);
		
		if(UserData.mNetMain != null)
		{
			// Drops the server's start post from the local post list when both exist.
			if(UserData.myPost != null)
			{
				if(UserData.mNetMain.startPost != null)
				{
					UserData.myPost.Remove(UserData.mNetMain.startPost);
				}
			}
		}
		
		// Offline, the tutorial flags are cleared and posts are loaded locally; online, the rank
		// query is sent instead.
		if(null == UserData.mNetMain)
		{
			UserData.b_tutoPlay = false;
			UserData.b_firstPlay = false;
			UserData.save();
			
			UserData.LoadPost();
		}
		else
		{	
			UserData.mNetMain.sendAssetQueryRankCS();
		}
		
		if(UserData.b_Review == false)
		{
			// Only exactly 10, 20 or 30 plays qualify; for example, 11 plays offers no review
			// prompt.
			if(UserData.totalPlayCount == 10 || UserData.totalPlayCount == 20 || UserData.totalPlayCount == 30) b_reviewView = true;
		}
		
		g_Cutton = GameObject.Find("Cutton");
		
		Util.ButtonOnOff(StaticMenuData.mCam, false);
		
		b_newCollection = true;
		if(UserData.getCollect == null)
		{
			UserData.getCollect = new List<int[]>();
		}

		// Restores the last value written by TreasureBonusCount, defaulting to 0.
		UserData.TreasureBonus = PlayerPrefs.GetFloat("TreasureBonus", 0);
	}
	
	/// <summary>
	/// keyLock grows every frame, whether or not a popup is showing. While UserData.mNetMain is
	/// null, a system popup reports the network error, and its restart callback returns to the Logo
	/// scene.
	/// </summary>
	void Update()
	{
		if (!b_popUp)
		{
			popUpControl();
		}
		keyLock += Time.deltaTime;
		if(UserData.mNetMain == null)
		{
			new SystemPopUp(null, txtDataLoad.TextData("ErrorNetwork"), 2.0f, restart);
		}
	}
	
	/// <summary>
	/// Picks the highest-priority pending popup once popUpDelay exceeds 0.1 seconds. The priority
	/// order is: curtain, saved purchase, nickname, server notices, game result, rank up, one
	/// window per gained level, collection rewards, rival score rewards, rival asset rewards, daily
	/// attendance, weekly rank, review, gift post. When none is pending, the final branch runs the
	/// maintenance notice and re-enables the buttons.
	/// </summary>
	public void popUpControl()
	{
		
		popUpDelay += Time.deltaTime;
		
		// While the curtain is still opening, the delay is pinned at 0.09. The first frame after
		// the animation finishes then passes the threshold at once; a 0.016 s frame, for example,
		// gives 0.106.
		if(g_Cutton != null && g_Cutton.animation.IsPlaying("cuttonOpen"))
		{
			popUpDelay = 0.09f;
			b_cutton = false;
		}
		
		if (popUpDelay > 0.1f)
		{
			// Starting the curtain resets the delay, so the next popup appears at least 0.1
			// seconds later.
			if(b_cutton && g_Cutton != null)
			{
				b_cutton = false;
				
				g_Cutton.animation.Play("cuttonOpen");
				Util.cuttonSound(g_Cutton);
				Destroy(g_Cutton,1.0f);
				popUpDelay = 0.0f;
				return;
			}
			else if (!billingCheck)
			{
				// A BillingType of -1 or a productId of 0 means no purchase is stored, and the
				// chain continues in the same frame.
				billingCheck = true;


				int BillingType = PlayerPrefs.GetInt("BillingType", -1);
				int productId = PlayerPrefs.GetInt("productId",0);
				long billingDate = long.Parse(PlayerPrefs.GetString("billingDate", "0"));
				string orderId = PlayerPrefs.GetString("orderId", string.Empty);
				string signedData = PlayerPrefs.GetString("signedData", string.Empty);
				string signature = PlayerPrefs.GetString("signature", string.Empty);
				
				if ( BillingType >= 0 && productId != 0){
					// The gift target and nickname are restored from PlayerPrefs before the
					// request is sent.
					StaticMenuData.giftIndex = PlayerPrefs.GetInt("giftIndex", -1);
					StaticMenuData.giftID = long.Parse(PlayerPrefs.GetString("giftID", "-1"));
					UserData.myUserData.nickName = PlayerPrefs.GetString("nickName", string.Empty);
					if ( BillingType == 1)
					{
						UserData.mNetMain.SendBillingGoogleCS(productId, billingDate, orderId, signedData, signature);
					}
					else if ( BillingType == 3)
					{
						UserData.mNetMain.SendBillingNaverCS(productId, billingDate, orderId, signedData, signature);
					}
					else if ( BillingType == 5)
					{
						long cash = long.Parse(orderId); //orderId as cash
						UserData.mNetMain.SendBillingAlipayReqCashCS(cash);
					}
					else if ( BillingType == 6)
					{
						long cash = long.Parse(orderId); //orderId as cash
						UserData.mNetMain.SendBillingXiaomiReqCashCS(cash);
					}
					// Any stored purchase sets b_popUp, including a BillingType other than 1, 3, 5
					// or 6.
					b_popUp = true;
					return;
				}
			}
			
			if ( UserData.myUserData.nickName.Length <= 1) //if too short
			{
				GameObject obj = Util.MenuLoad("Prefab/MainMenu/Win/WorldRank_NickInput");
				obj.transform.localPosition = new Vector3(0f,0f,-55f);
				// The placeholder has four characters, so this branch does not fire again on later
				// passes.
				UserData.myUserData.nickName = "temp";

				b_popUp = true;
				return;
			}
			// message event
			else if( UserData.mServerInfoData != null
				  && UserData.mServerInfoData.NoticeData != null
				  && UserData.mServerInfoData.NoticeData.Count > UserData.mServerInfoData.NoticeDataViewId )
			{
				// Shows the notice at NoticeDataViewId and advances the index, so each notice
				// appears once; with 3 notices, the branch fires for indices 0, 1 and 2.
				Util.ButtonOnOff(StaticMenuData.mCam,false);
				GameObject obj;
				obj = Util.MenuLoad("Prefab/MainMenu/Win/PopUp_Event");
				obj.GetComponent<PopUp_EventCode>().Init(UserData.mServerInfoData.NoticeData[UserData.mServerInfoData.NoticeDataViewId]);
				UserData.mServerInfoData.NoticeDataViewId ++;
				
				b_popUp = true;
				return;
			}
			else if(UserData.b_menuGameResult)
			{
				b_popUp = true;
				// Clearing the flag before instantiating keeps the result view from being rebuilt
				// on later passes.
				UserData.b_menuGameResult = false;
				GameObject temp = Instantiate(Resources.Load("Prefab/GameUI/ResultCamera"),Vector3.zero,Quaternion.identity) as GameObject;
				temp.transform.position = new Vector3(0f,0f,-8f); 
				return;
			}
			else if ( b_rank == true && UserData.b_ladderGame == false)
			{
				GameObject obj = Util.MenuLoad("Prefab/MainMenu/Win/RankUpWin");
				Util.ButtonOnOff(StaticMenuData.mCam, false);
				Util.ButtonOnOff(obj, true);
				obj.SetActive(true);
				obj.GetComponent<RankUpWinCode>().Init();
				b_rank = false;
				b_popUp = true;
				return;
			}
			else if(b_LvUp)
			{
				// preLevel advances one step per window, so going from level 3 to level 5 shows
				// two level-up windows on two successive passes.
				if(UserData.preLevel != UserData.level)
				{
					UserData.preLevel ++;
					
					GameObject obj = Util.MenuLoad("Prefab/MainMenu/Win/LvUpWin");
					obj.SetActive(true);
					obj.transform.position = Vector3.zero;
					Util.ButtonOnOff(StaticMenuData.mCam, false);
					Util.ButtonOnOff(obj, true);
					
					b_popUp = true;
					return;
				}
				else
				{
					b_LvUp = false;
				}
			}
			
			// Each getCollect entry holds an outer and an inner key into mCollectionDataList. The
			// head entry is removed on every pass, and a reward window opens only when its
			// prizeNum is above 0.
			if(b_newCollection && UserData.getCollect.Count > 0)
			{
				if ( txtDataLoad.mCollectionDataList[UserData.getCollect[0][0]][UserData.getCollect[0][1]].prizeNum > 0 ){
					b_popUp = true;
					GameObject obj = Util.MenuLoad("Prefab/MainMenu/Win/PopUp_Reward");
					obj.transform.localScale = Vector3.zero;
					PopUp_RewardCode disc = obj.GetComponent<PopUp_RewardCode>();
					disc.Init(txtDataLoad.mCollectionDataList[UserData.getCollect[0][0]][UserData.getCollect[0][1]]);
					b_popUp = true;
					UserData.getCollect.RemoveAt(0);
				}else{
					UserData.getCollect.RemoveAt(0);
					b_popUp = true;
				}
			}
			else if(UserData.OldRivalId < UserData.NextRivalId)
			{
				// Rival score rewards are shown one per pass, advancing OldRivalId until it
				// reaches NextRivalId.
				b_popUp = true;
				ScoreTable tempScore = txtDataLoad.mrivalData.mScoreTable[UserData.OldRivalId];
				Util.ButtonOnOff(StaticMenuData.mCam, false);
	
	            int last = UserData.myUserData.LastWeekScore;
	            // Integer division gives the step count. With LastWeekScore 2500, rewardParam1
	            // 1000 and rewardParam2 50, cal is (1 + 2) * 50 = 150, which is then capped at
	            // rewardMax.
	            int cal = ((1 + (last / tempScore.rewardParam1))) * tempScore.rewardParam2;
	            cal = Math.Min(cal, tempScore.rewardMax);
	
	
				
				GameObject obj = Util.MenuLoad ("Prefab/MainMenu/Win/ReverseReward_PopWin");
					
				ReverseReward_PopWinCode control = obj.GetComponent<ReverseReward_PopWinCode>();
				control.Init((rewardType)tempScore.rewardType, cal, tempScore.name);
					
				b_popUp =true;
				UserData.OldRivalId ++;
				
			}
			else if(UserData.OldRivalAssetId < UserData.NextRivalAssetId)
			{
				AssetTable tempAsset = txtDataLoad.mrivalData.mAssetTable[UserData.OldRivalAssetId];
				Util.ButtonOnOff(StaticMenuData.mCam, false);
	
				GameObject obj = Util.MenuLoad("Prefab/MainMenu/Win/ReverseReward_PopWin");
					
				ReverseReward_PopWinCode control = obj.GetComponent<ReverseReward_PopWinCode>();
				// The name comes from the score table at OldRivalAssetId % 5, so asset id 7 shows
				// the name of score entry 2.
				control.Init((rewardType)tempAsset.rewardType, tempAsset.rewardParam1, txtDataLoad.mrivalData.mScoreTable[UserData.OldRivalAssetId % 5].name);
					
				b_popUp = true;
				UserData.OldRivalAssetId++;
				
			}
			else if(false == UserData.b_dailyRewarded)
			{
				// Choosing attendance also ends the level-up checks for this instance.
				b_LvUp = false;

					GameObject obj = Util.MenuLoad("Prefab/MainMenu/Win/AttendanceEventPopWin");
					obj.transform.localScale = Vector3.zero;
					obj.transform.position = Vector3.zero;
					Util.ButtonOnOff(StaticMenuData.mCam, false);
					Util.ButtonOnOff(obj, true);
					
					b_popUp = true;

			}
			else if(UserData.FirstConnThisWeek)
			{
				GameObject obj = Util.MenuLoad("Prefab/MainMenu/Win/WeeklyRankPopWin");
				obj.transform.localScale = Vector3.zero;
				Util.ButtonOnOff(StaticMenuData.mCam, false);
				Util.ButtonOnOff(obj, true);
				// The weekly flag is cleared when its window opens, so the window appears once.
				UserData.FirstConnThisWeek = false;
			
				b_popUp = true;
				
			}
			else if(b_reviewView)
			{
				GameObject obj = Util.MenuLoad("Prefab/MainMenu/Win/PopUp_Review");
				obj.transform.localScale = Vector3.zero;
				obj.GetComponent<PopUp_SandCompassCode>().Init(StaticMenuData.mCam, ReView);
				b_reviewView = false;
				b_popUp = true;
				
			}
			//giftPost
			else if ( conVersion.giftPost != null ) {
				giftPostView();
			}
			else
			{
				// The queue is empty at this point. The maintenance notice may appear, the
				// currency counters animate if Start detected a change, and menu buttons are
				// enabled. After a ladder game, the buttons are turned off again and the world
				// rank window opens.
				NotifyMaintenanceView();
				if(UserData.b_menuPreEff)
				{
					UserData.b_menuPreEff = false;
					StartCoroutine(menuPreEff());
				}
				b_popUp = true;
				
				Util.ButtonOnOff(StaticMenuData.mCam, true);
				
				if ( UserData.b_ladderGame == true )
				{
					UserData.b_ladderGame = false;
					Util.ButtonOnOff(StaticMenuData.mCam, false);
					GameObject obj2 = Util.MenuLoad("Prefab/MainMenu/Win/WorldRankWin");
				}
			}
		}
		else
		{
			// Before the delay passes 0.1, menu buttons are held off while b_popUp is false.
			if(b_popUp == false)
			{
				Util.ButtonOnOff(StaticMenuData.mCam, false);
			}
		}
	}
	
	/// <summary>
	/// Counts the gold, cash and gift point displays up from their pre-game values to the current
	/// ones over one second with a sine ease-out, then writes the exact values. At t = 0.5 the
	/// eased factor is sin(π/4) ≈ 0.707, so gold going from 100 to 300 shows 241.
	/// </summary>
	public IEnumerator menuPreEff()
	{
		float time = 1.0f;
		int gold = 0;
		int cash = 0;
		int social = 0;
		for (float t = 0; t < time; t += Time.deltaTime)
        {
			float nt = Mathf.Clamp01(t / time);
			nt = Mathf.Sin(nt*Mathf.PI*.5f);
			gold = (int)Mathf.Lerp(UserData.menuPreGold, UserData.gold, nt);
            cash = (int)Mathf.Lerp(UserData.menuPreCash, UserData.cash, nt);
            social = (int)Mathf.Lerp(UserData.menuPreGalnoZa, UserData.giftPoint, nt);
			
			
            StaticMenuData.mMainUpUICode.Apply_Gold(gold, true);
            StaticMenuData.mMainUpUICode.Apply_Cash(cash, true);
			StaticMenuData.mRankUiCode.Apply_GalnoZa(social, true);
            
			// Yielding 0 waits one frame, so t advances by each frame's delta.
			yield return 0;
        }
		
		
        // The exact totals are written with false after the loop, because the loop stops before
        // the eased factor reaches 1.
        StaticMenuData.mMainUpUICode.Apply_Gold(UserData.gold, false);
        StaticMenuData.mMainUpUICode.Apply_Cash(UserData.cash, false);
		StaticMenuData.mRankUiCode.Apply_GalnoZa(UserData.giftPoint, false);
	}
	
	/// <summary>
	/// Callback from the review popup. It plays the counter animation, opens the review URL from
	/// text data, and sets b_CallReView so the reward is requested when the app resumes.
	/// </summary>
	void ReView()
	{
		
		UserData.b_menuPreEff = false;
		StartCoroutine(menuPreEff());
	
		System.GC.Collect();
		Application.OpenURL(txtDataLoad.TextData("ReviewUrl"));
		
		b_CallReView = true;
	}

	void OnApplicationPause(bool pauseStatus)
	{
		System.GC.Collect();
		
		// On resume after the review link, the reward request is sent only when a server
		// connection exists; otherwise b_CallReView stays set for a later resume.
		if(pauseStatus == false)
		{
			if(b_CallReView && UserData.mNetMain != null)
			{
				b_CallReView = false;
				
				UserData.mNetMain.SendReviewRewardCS();
			}
		}
	}
	public void ReViewRereward()
	{
		// The blackScreen prefab is instantiated only to borrow a tk2dSprite. The sprite is set to
		// the review reward image, shown in a popup with the reward name, and the object is
		// destroyed afterwards.
		GameObject obj = (GameObject)Instantiate(Resources.Load("Prefab/MainMenu/blackScreen")) as GameObject;
		tk2dSprite tempSprite = obj.GetComponent<tk2dSprite>();
		Util.rewardSprite(ref tempSprite, (rewardType)BasicData.ReviewRewardRewardType,BasicData.ReviewRewardValue);
		
		new PopUp(StaticMenuData.mCam, tempSprite, Util.rewardName((rewardType)BasicData.ReviewRewardRewardType, BasicData.ReviewRewardValue));
		
		Destroy(obj);
		
		UserData.b_menuPreEff = false;
			// The cash display is refreshed to the current total without the counting animation.
			StaticMenuData.mMainUpUICode.Apply_Cash(UserData.cash, false);
	}
	void popupDie()
	{
		// Clearing b_popUp lets Update resume popUpControl on the next frame, which picks the next
		// pending popup.
		b_popUp = false;
	}
	
	/// <summary>
	/// Opens the gift reward window with giftOk as its confirm callback. The menu buttons are off
	/// and b_popUp is set while the window is open.
	/// </summary>
	public void giftPostView()
	{
		Util.ButtonOnOff(StaticMenuData.mCam,false);
		b_popUp = true;
		GameObject obj = Util.MenuLoad("Prefab/MainMenu/Win/PopUp_GiftReward");
		obj.transform.localScale = Vector3.zero;
		obj.GetComponent<PopUp_EventReward_CharCode>().Giftinit(null, giftOk);
	}
	
	
	/// <summary>
	/// Requests the gift post by its PostId and shows the native loading bar; without a server, the
	/// buttons are re-enabled instead.
	/// </summary>
	void giftOk()
	{
		Util.ButtonOnOff(StaticMenuData.mCam,false);
		print(conVersion.giftPost.PostId);
		if(UserData.mNetMain != null)
		{
			UserData.mNetMain.SendRecvPostCS(conVersion.giftPost.PostId);
		}
		else
		{
		Util.ButtonOnOff(StaticMenuData.mCam,true);
		}
		
		Plugins.Instance.NativeLoadingBar(true);
	}
	
	void checkGiftPost()
	{
		StartCoroutine(checkGiftPostCoroutine());
	}
	
	/// <summary>
	/// Waits one frame at a time until the connection reaches _FirstOk. It then shows the gift
	/// window if a gift post exists, or otherwise reopens the popup queue.
	/// </summary>
	IEnumerator checkGiftPostCoroutine()
	{
		do
		{
			yield return 0;
		}while(UserData.mNetMain.netState != NET_STATE._FirstOk);
		if ( conVersion.giftPost != null ) {
			giftPostView();
		}else{
			b_popUp = false;
		}
	}
	
	void NotifyMaintenanceView()
	{

		// The flag is cleared first, so each notification is shown once.
		if ( UserData.msgNotifyMaintenanceSC > 0 && UserData.b_msgNotifyMaintenanceSC == true)
		{
			UserData.b_msgNotifyMaintenanceSC = false;
			
			Util.ButtonOnOff(StaticMenuData.mCam,false);
			// Remaining minutes are the announced count minus the Minutes part of the time since
			// the notification; for example, 30 announced with 12 minutes elapsed gives 18.
			TimeSpan elapsed = DateTime.Now - UserData.NotifyMaintenanceTime;
			GameObject obj = Util.MenuLoad("Prefab/MainMenu/Win/PopUp_Notice");
			
			obj.transform.localScale = Vector3.zero;
			obj.GetComponent<PopUp_NoticeCode>().Init( txtDataLoad.TextData("NotifyMaintenance1") + ( UserData.msgNotifyMaintenanceSC - elapsed.Minutes ) + txtDataLoad.TextData("NotifyMaintenance2") );
		}
	}
	
		
	/// <summary>
	/// Switches from the Ready state to the start state. It closes any open letter box and option
	/// windows, hides Ready and the rank window, and shows the start controls, the map button and
	/// the shop window. It also closes a collection popup if one exists.
	/// </summary>
	void f_Ready ()
	{
		 LetterBoxWinCode tt = (LetterBoxWinCode)Util.FindObjectOfType(typeof(LetterBoxWinCode)) as LetterBoxWinCode;
		 if(tt != null) tt.f_close ();
		 
		 OptionCode op = (OptionCode)Util.FindObjectOfType(typeof(OptionCode)) as OptionCode;
		 if(op != null) op.f_close ();
		 
		 // Because f_Start requires keyLock above 1, a start press responds only after about half
		 // a second more.
		 keyLock = 0.5f;
		
		 s_NextMapFlag.SetSprite(txtDataLoad.mMapXmlData[UserData.nowMapIndex].flagSpirteId);
		 u_Ready.gameObject.SetActive(false);
		
		 g_RankWin.animation.Play("popUpDie");
		
		 u_Start.transform.parent.gameObject.SetActive(true);
		 u_LadderStart.gameObject.SetActive(true);
		
		 // Both start buttons are made visible here regardless of b_ladderGame.
		 u_Start.gameObject.SetActive(true);
		 u_LadderStart.gameObject.SetActive(true);

		 u_NextMapbtn.gameObject.SetActive(true);
		 u_Giveaway_Btn.gameObject.SetActive(false);
		 GameObject shop = Util.MenuLoad("Prefab/MainMenu/Win/ShopWin");
		shop.SetActive(true);
		shop.transform.localPosition = Vector3.zero;
		Util.ButtonOnOff(shop, true);

		CollectionWinCode collect = (CollectionWinCode)Util.FindObjectOfType(typeof(CollectionWinCode)) as CollectionWinCode;
		 if (collect!= null) collect.PopUpEventDie();

		//giftPostView
		if ( conVersion.giftPost != null ) {
			giftPostView();
		}else
		{
			NotifyMaintenanceView();
		}
	}
	
	
	
 	void BlockMessageComplete()
    {
    }
    
    void BlockMessageError(string status,string message)
    {
		print("status " + status + " message " + message);
    }
	
	/// <summary>
	/// Sums the treasure bonus over every collection entry with a non-negative rank. On map 100,
	/// only entries of map 100 count, using Treasure_bonusRare. On other maps, entries of that map
	/// use Treasure_bonusNormal and entries of map 100 use Treasure_bonusRare.
	/// </summary>
	void TreasureBonusCount(int nowMapIndex)
	{		
		UserData.TreasureBonus = 0;

		if(nowMapIndex == 100) 
		{		
			foreach (KeyValuePair<int, Dictionary<int, CollectionData>> rare in txtDataLoad.mCollectionDataList)
			{
				foreach (KeyValuePair<int, CollectionData> data in rare.Value)
				{
					if(data.Value.rank >= 0 && data.Value.mapIndex == 100)
					{
						UserData.TreasureBonus += txtDataLoad.Treasure_bonusRare[data.Value.rank];
					}
				}
				
			}
		}else{
			foreach (KeyValuePair<int, Dictionary<int, CollectionData>> rare in txtDataLoad.mCollectionDataList)
			{
				foreach (KeyValuePair<int, CollectionData> data in rare.Value)
				{
					if(data.Value.rank >= 0)
					{
						if(data.Value.mapIndex == nowMapIndex)
						{
							UserData.TreasureBonus += txtDataLoad.Treasure_bonusNormal[data.Value.rank];
						}
	                    else if(data.Value.mapIndex == 100)
						{
							UserData.TreasureBonus += txtDataLoad.Treasure_bonusRare[data.Value.rank];
						}
						
					}	
				}
			}
		}

		// Adding 0.05 before truncating to tenths rounds half up: 0.37 becomes 0.42, then 4, then
		// 0.4; 0.34 becomes 0.39, then 3, then 0.3.
		UserData.TreasureBonus += 0.05f;
        int iA = (int)(UserData.TreasureBonus * 10);
        UserData.TreasureBonus = iA / 10.0f;
		 
		// Persisted so that Start restores it on the next menu load.
		PlayerPrefs.SetFloat("TreasureBonus", UserData.TreasureBonus);
	}
	
	/// <summary>
	/// Does nothing until keyLock exceeds 1, then resets it. With a ticket, it disables buttons,
	/// starts the fade, schedules GoGame, spends the ticket, recomputes the bonus and saves.
	/// Without a ticket, a yes/no popup offers to buy tickets.
	/// </summary>
	private void f_Start ()
	{		
		if ( keyLock > 1 )
		{
			keyLock = 0f;
			if(UserData.ticket > 0)
			{
				Util.ButtonOnOff(StaticMenuData.mCam, false);
				trans_black.gameObject.SetActive(true);
				trans_black.ApplyOn(0.3f);
				Invoke("GoGame", 0.1f);
				UserData.ticket --;
				
				TreasureBonusCount(UserData.nowMapIndex);
				
				UserData.save();

				if(null != UserData.mNetMain)
				{
					UserData.mNetMain.SendGameStartCS(false, false);
					// Loading keeps polling while NetBreaking stays true. A short loading window
					// appears if the connection is not in _FirstOk.
					UserData.NetBreaking = true;
					
					if(UserData.mNetMain != null && UserData.mNetMain.netState != NET_STATE._FirstOk)
					{
						GameObject g_ShotTimeLoading = Util.MenuLoad("Prefab/MainMenu/Win/ShotTimeLoading");
						
						g_ShotTimeLoading.transform.localPosition = new Vector3(0f,0f,-90f);
					}

				}


				UmengPluginsManage.StartStage(txtDataLoad.mMapXmlData[UserData.nowMapIndex].ID, 
				                              UmengPluginsManage.RECORDTRPE.IntoStage);
			}
			else
			{
				new PopUp(PopUp.POPUP_TYPE._YesNo, StaticMenuData.mCam, txtDataLoad.TextData("notEnough_GOTicket"), () => StaticMenuData.popBuyTicket());
			}
		}
	}
	
	/// <summary>
	/// Begins the same fade and load as f_Start, but without the keyLock check, ticket use, save or
	/// server request.
	/// </summary>
	public void start ()
	{
		TreasureBonusCount(UserData.nowMapIndex);
		trans_black.gameObject.SetActive(true);
		trans_black.ApplyOn(0.3f);
		Invoke("GoGame", 0.1f);

	}
	
 	/// <summary>
 	/// Invoked by name from f_Start and start, 0.1 seconds after the fade begins.
 	/// </summary>
 	void GoGame()
    {
        StartCoroutine("Loading");
    }

	/// <summary>
	/// Polls every 0.2 seconds until the fade is opaque, sets the map loading flags and a random
	/// loading tip, then polls until NetBreaking is false. Without a network error, it adds
	/// blackLive to a fully black popup and to trans_black, snapshots currencies for the next
	/// menu's counter animation, unloads menu data and asset bundles, and loads the tutorial or
	/// game scene. On error, it clears the fade and stays in the menu.
	/// </summary>
	IEnumerator Loading()
	{
		do
		{
			yield return new WaitForSeconds(0.2f);
		}while(trans_black.alpha < 1);

		yield return 0;
		
		MakePreFab.MapLoadingStartCan = false;
		MakePreFab.MapAllLoad = true;
		MakePreFab.startX = 0f;
		
		XmlNodeList tempTipTxtList = (XmlNodeList)txtDataLoad.TextXmlElement["LoadingTip"].ChildNodes;
		// Random.Range with ints excludes the upper bound, so the index always names an existing
		// child of the LoadingTip node.
		UserData.tipTxtIndex = UnityEngine.Random.Range(0,tempTipTxtList.Count);
			
		do
		{
			yield return new WaitForSeconds(0.2f);
		
		}while(UserData.NetBreaking);
		
		if(!UserData.NetError)
		{
			GameObject systemPop = (GameObject)Instantiate(Resources.Load("Prefab/MainMenu/SystemPop"));
			systemPop.transform.FindChild("Anchor (MiddleCenter)").FindChild("PopUp_YesNo").gameObject.SetActive(false);
			systemPop.transform.FindChild("Anchor (MiddleCenter)").FindChild("PopUp_ShotTimeMessage").gameObject.SetActive(false);
			GameObject blackObj = systemPop.transform.FindChild("Anchor (MiddleCenter)").FindChild("black").gameObject;
			blackObj.GetComponent<tk2dSprite>().color = new Color(0f,0f,0f,1.0f);
			systemPop.AddComponent<blackLive>();
			trans_black.gameObject.SetActive(false);
			trans_black.transform.parent = null;
			trans_black.gameObject.AddComponent<blackLive>();

			UserData.menuPreGold = UserData.gold;
			UserData.menuPreCash = UserData.cash;
			UserData.menuPreGalnoZa = UserData.giftPoint;
			
            StaticMenuData.UnLoad();
				
			AssetBundleLoad.unLoadAll();
			
			// A tutorial replay saves the current map into NextMapIndex unless that map is 0, then
			// switches to map 0 and loads the tutoMap scene.
			if(UserData.b_tutoRePlay)
			{
				if(UserData.nowMapIndex != 0)
				{
					UserData.NextMapIndex = UserData.nowMapIndex;
				}
				UserData.nowMapIndex = 0;
				
				UserData.b_firstPlay = false;
				
				UserData.b_tutoPlay = true;
				UserData.b_tutoRePlay = true;
				
				UserData.save();
				Application.LoadLevel("tutoMap");
			}else{
				Application.LoadLevel("Game");
			}
			
			
			
		}else{
			trans_black.Apply(0f);
            trans_black.gameObject.SetActive(false);
		}
	}

	/// <summary>
	/// Opens the balloon window, turns off buttons under the main tk2dCamera, and enables the
	/// window's own buttons.
	/// </summary>
	public void f_BalloonBtn()
	{
		GameObject obj = Util.MenuLoad("Prefab/MainMenu/Win/BallonPop/BallonPopWin");
		obj.SetActive(true);
		obj.transform.localPosition = Vector3.zero;
		GameObject cam = GameObject.Find("tk2dCamera");
		
		Util.ButtonOnOff(cam, false);
		Util.ButtonOnOff(obj, true);
		StaticMenuData.upMenuBox(true);
	}

	void f_CharBtn()
	{
		GameObject obj = Util.MenuLoad("Prefab/MainMenu/Win/CharSelPopWin");

		obj.SetActive(true);
		obj.transform.localPosition = Vector3.zero;
		GameObject cam = GameObject.Find("tk2dCamera");
		
		Util.ButtonOnOff(cam, false);
		Util.ButtonOnOff(obj, true);
		StaticMenuData.upMenuBox(true);
		StaticMenuData.ScrollCam.viewportRegion = new Vector4(106f,44f,1067f,570f);
	}

	void f_ItemBtn()
	{
		GameObject obj = Util.MenuLoad("Prefab/MainMenu/Win/ItemEquipListWin");
	}


	void f_NextMapbtn()
	{
		GameObject obj = Util.MenuLoad("Prefab/MainMenu/Win/MapSelPopWin");

		obj.SetActive(true);
		obj.transform.localPosition = new Vector3(0f,0f,-5f);
		GameObject cam = GameObject.Find("tk2dCamera");
		
		Util.ButtonOnOff(cam, false);
		Util.ButtonOnOff(obj, true);
		StaticMenuData.upMenuBox(true);
	}


	void f_LadderStart()
	{
		print(1234);
		
		Util.ButtonOnOff(StaticMenuData.mCam, false);
		
		GameObject obj2 = Util.MenuLoad("Prefab/MainMenu/Win/WorldRankWin");
	}

	/// <summary>
	/// Flips ladder mode and refreshes the indicator and start buttons to match.
	/// </summary>
	void f_LadderOnOff()
	{
		UserData.b_ladderGame = !UserData.b_ladderGame;
		
		f_LadderOnOffView();
	}

	/// <summary>
	/// Shows the on or off indicator for the current mode; u_Start is hidden in ladder mode and
	/// shown otherwise.
	/// </summary>
	void f_LadderOnOffView()
	{
		if ( UserData.b_ladderGame == true )
		{
			u_LadderOn.gameObject.SetActive(true);
			u_LadderOff.gameObject.SetActive(false);
			u_LadderStart.gameObject.SetActive(true);
			u_Start.gameObject.SetActive(false);
			u_LadderStart.gameObject.SetActive(false);
		}else{
			u_LadderOn.gameObject.SetActive(false);
			u_LadderOff.gameObject.SetActive(true);
			u_LadderStart.gameObject.SetActive(false);
			u_Start.gameObject.SetActive(true);
			u_LadderStart.gameObject.SetActive(true);
		}
	}
	
	/// <summary>
	/// Callback of the network error popup raised in Update; reloads the Logo scene.
	/// </summary>
	void restart()
	{
		Application.LoadLevel("Logo");
	}
}
