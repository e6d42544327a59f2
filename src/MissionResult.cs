/*
 * Shows the end-of-mission result screen, then either returns to the menu scene or restarts the
 * run. Start compares the collected count with the mission's required count, fills the reward or
 * failure panel and closes the curtain. Update then runs a timed sequence of one-shot stages keyed
 * to playTime. The close and retry handlers set b_end, after which Update plays the closing
 * animations if the menu scene is loaded and destroys the object after endMaxTime. On a failed
 * rare mission a friend list can be opened; HelpUpdate builds and recycles its rows while it
 * scrolls.
 */
using UnityEngine;
using System.Collections;
using LitJson;
using System.Xml;
using System.Collections.Generic;

public class MissionResult : MonoBehaviour {
	public string[] sucExplan;
	public string[] failExplan;
	private string text_Explan;
	/// <summary>
	/// Set once in Start; Update and f_close read it to choose the success or failure branch.
	/// </summary>
	private bool missionSuc = false;
	public GameObject g_cutton;
	public TransEff Mission_BaseTransEff;
	public GameObject g_suc;
	public TransEff sucTransEff;
	public GameObject Mission_Complete;
	public tk2dUIItem u_close;
	public tk2dSprite s_getItem;
	public tk2dTextMesh Mission_Reward_Num;
	public tk2dSprite s_getItemRank;		//아이템 등급이미지
	public TextMesh sucMisson_Text;
	public GameObject Mission_Reward_EF0;
	public GameObject Mission_Reward_EF1;
	
	public GameObject g_fail;
	public TransEff failTransEff;
	public GameObject Mission_Fail;
	public tk2dUIItem u_close_fail;
	public tk2dUIItem u_help;
	public tk2dUIItem u_retry;
	public tk2dSprite s_failGetItem;
	public tk2dTextMesh failGetNum;
	public TextMesh failMisson_Text;
	
	
	/// <summary>
	/// Seconds of playTime at which each one-shot stage in Update fires; each stage has a matching
	/// flag, so it runs only once.
	/// </summary>
	public float viewStartTime = 1.0f;
	public float resultTxtStartTime = 2.0f;
	public float resultTxtEndTime = 3.0f;
	public float helpStartTime = 4.0f;
	public float rankStartTime = 2.0f;
	public float rankEndTime = 3.0f;
	private float playTime = 0.0f;
	/// <summary>
	/// After b_end, Update destroys this object once endTime passes this many seconds, whether or
	/// not the menu scene has loaded by then.
	/// </summary>
	private float endMaxTime = 1.0f;
	private bool b_resultTxtStart = false;
	private bool b_resultTxtEnd = false;
	private bool b_helpStart = false;
	private bool b_rankStart = false;
	private bool b_rankEnd = false;
	public bool suc = true;
	
	private bool b_end = false;
	private bool b_endAni = false;
	private float endTime = 0.0f;
	
	private GameObject g_resultWin;
	public GameObject g_BlackScreen;
	
	private MissionData mdata;
	private int getItemRank = 1;
	
	/// <summary>
	/// The close coroutine adds to this each frame, which caps its wait for the network state at
	/// one second.
	/// </summary>
	private float closeWaitTime = 0.0f;
	
	public GameObject g_helpWin;
	public tk2dUIItem u_help_Cancel;
	public GameObject g_helpFrame;
	public tk2dUIScrollableArea mtk2dUIScrollableArea;
	public tk2dUIItem[] u_btn_help;
	private int todayHelpTotal;
	
	private List<FriendData> mFriendData;
	private List<GameObject> viewList = new List<GameObject>();
	private long selUserId = 0;
	
	private Vector3 downPos;
	/// <summary>
	/// Scroll position at which rows were last recycled; HelpUpdate moves it in steps of standardY,
	/// the row height, and makeLine counts those steps.
	/// </summary>
	private float g_ContentY = 0;
	private float standardY = 110.0f;
	private int makeLine = 0;
	private Transform content;

	public tk2dTextMesh t_RestartCash;
	
	void Awake(){
		// Keeps the result screen alive across the scene load that f_close triggers, so the
		// closing animation can play in the new scene.
		DontDestroyOnLoad(gameObject);
	}
	// Use this for initialization
	void Start () {
		// Success when the collected count reaches the requirement: getItemNum 5 with
		// nowMissionNum 5 succeeds, while nowMissionNum 4 fails.
		if(txtDataLoad.mMissionData[UserData.nowMapIndex][UserData.nowMissionIndex].getItemNum <= UserData.nowMissionNum){
			missionSuc = true;
		}else{
			missionSuc = false;
		}
		
		CollectionData CData = null;
		MissionData mData = txtDataLoad.mMissionData[UserData.nowMapIndex][UserData.nowMissionIndex];
		if(missionSuc){
			g_suc.SetActive(true);
			g_fail.SetActive(false);
			Debug.Log ("mData.priceItemIndex:" + mData.priceItemIndex);
			if(mData.priceItemIndex == rewardType.REWARD_COIN){
				UmengPluginsManage.GameReward(mData.priceItemNum, UmengPluginsManage.BonusSource.TaskReward_Coin);
			}
			else if(mData.priceItemIndex == rewardType.REWARD_CASH){
				UmengPluginsManage.GameReward(mData.priceItemNum, UmengPluginsManage.BonusSource.TaskReward_Diamonds);
			}
			
			UmengPluginsManage.FinishStage(txtDataLoad.mMapXmlData[UserData.nowMapIndex].ID, UmengPluginsManage.RECORDTRPE.IntoStage);
			//클리어스프라이트 교체
			Util.rewardSprite(ref s_getItem, mData.priceItemIndex, mData.priceItemNum);
			
			// Treasure icons differ in size, so the sprite is scaled until its longer side is 100
			// units; extents of 25 by 40 give max 80 and a scale of 1.25.
			if(mData.priceItemIndex == rewardType.REWARD_TREASURE){
				float max = 0;
				if(s_getItem.GetBounds().extents.x > s_getItem.GetBounds().extents.y){
					max = s_getItem.GetBounds().extents.x*2;
				}else{
					max = s_getItem.GetBounds().extents.y*2;
				}
				
				s_getItem.scale = new Vector3(100/max, 100/max, 1.0f);
				
				CData = txtDataLoad.mCollectionDataList[UserData.nowMapIndex][mData.priceItemNum];
				getItemRank = UserData.missionRewardRank;
				
				s_getItemRank.SetSprite((int)(1+getItemRank));
				s_getItemRank.gameObject.transform.localPosition += new Vector3(2000, 0, 0);
				// The collection keeps only its best rank; an equal or lower rank leaves the
				// stored data untouched and skips the save.
				if(CData.rank < getItemRank){
					CData.rank = getItemRank;
					CData.b_new = true;
					UserData.save();
				}
				
				Mission_Reward_Num.gameObject.SetActive(true);
			}else{
				s_getItemRank.gameObject.SetActive(false);
				Mission_Reward_Num.text = Util.NumComPrint(mData.priceItemNum);
				Mission_Reward_Num.Commit();
			}
			PlayerPrefs.Save();
			
			XmlNodeList XmlNodeList_Set = (txtDataLoad.TextXmlElement["Mission_SUC"] as XmlElement).ChildNodes;
			// The integer overload of Random.Range excludes its upper bound, so the index always
			// falls on an existing child of Mission_SUC.
			int ran2 = Random.Range(0,XmlNodeList_Set.Count);
			sucMisson_Text.text = XmlNodeList_Set[ran2].Attributes["text"].Value;
		}else{
			UmengPluginsManage.FailStage(txtDataLoad.mMapXmlData[UserData.nowMapIndex].ID, UmengPluginsManage.RECORDTRPE.IntoStage);
			g_suc.SetActive(false);
			g_fail.SetActive(true);
			//클리어스프라이트 교체
			Util.rewardSprite(ref s_failGetItem, mData.priceItemIndex, mData.priceItemNum);
			
			if(mData.priceItemIndex == rewardType.REWARD_TREASURE){
				float max = 0;
				if(s_failGetItem.GetBounds().extents.x > s_failGetItem.GetBounds().extents.y){
					max = s_failGetItem.GetBounds().extents.x*2;
				}else{
					max = s_failGetItem.GetBounds().extents.y*2;
				}
				
				s_failGetItem.scale = new Vector3(100/max, 100/max, 1.0f);
				
				failGetNum.gameObject.SetActive(false);
			}else{
				s_getItemRank.gameObject.SetActive(false);
				failGetNum.text = Util.NumComPrint(mData.priceItemNum);
				failGetNum.Commit();
			}
			
			XmlNodeList XmlNodeList_Set = (txtDataLoad.TextXmlElement["Mission_FAIL"] as XmlElement).ChildNodes;
			int ran2 = Random.Range(0,XmlNodeList_Set.Count);
			failMisson_Text.text = XmlNodeList_Set[ran2].Attributes["text"].Value;
			
			t_RestartCash.text = BasicData.RestartCash.ToString();
			t_RestartCash.Commit();
			
			// Map index 100 and the ladder game offer no retry, so the close button moves to x 0
			// in place of the pair.
			if(UserData.nowMapIndex == 100 || UserData.b_ladderGame){
				u_retry.gameObject.SetActive(false);
				u_close_fail.gameObject.transform.localPosition = new Vector3(0, -200, -1);
			}
		}
		
		g_helpWin.SetActive(false);
		g_BlackScreen.SetActive(false);
		
		{
			g_cutton.animation.Play("cuttonClose");
			Util.cuttonSound(g_cutton);

			// DontDestroyOnLoad applies only to root objects, so the object is detached from its
			// parent first.
			transform.parent = null;
			DontDestroyOnLoad(this);
			g_resultWin = GameObject.Find("ResultCamera(Clone)");
			
			
			Mission_BaseTransEff.Apply(0);
			Mission_BaseTransEff.gameObject.SetActive(true);
			Mission_BaseTransEff.Apply(0);
			Mission_BaseTransEff.animation.Play("Mission_Base_Result");
		}
	}
	
	// Update is called once per frame
	void Update () {
		// Once closing or retrying, the result sequence stops; the closing animations run at most
		// once, and only if the menu scene is already loaded.
		if(b_end){
			if(!b_endAni && Application.loadedLevelName == "Menu0403"){
				b_endAni = true;
				Mission_BaseTransEff.animation.Play("Mission_Base_End");
				g_cutton.animation.Play("cuttonOpen");
				Util.cuttonSound(g_cutton);
				Mission_Reward_Num.gameObject.SetActive(false);
				failGetNum.gameObject.SetActive(false);
				UserData.randomBoxType = 2;
			}
			
			endTime += Time.deltaTime;
			if(endTime > endMaxTime){
				Destroy(gameObject);
			}
			return;
		}
		
		//연출
		playTime += Time.deltaTime;
		if(missionSuc){
			// The rank animations run only on success; the second is queued to follow the first.
			if(!b_rankStart && rankStartTime < playTime){
				b_rankStart = true;
				if(s_getItemRank.gameObject.activeSelf){
					s_getItemRank.gameObject.animation.Play("Mission_Reward_Rank_0");
				}
			}
			if(!b_rankEnd && rankEndTime < playTime){
				b_rankEnd = true;
				s_getItemRank.gameObject.animation.PlayQueued("Mission_Reward_Rank_1");
			}
		}
		
		// The map is torn down, and the UI manager is pointed at this object's camera and
		// unparented before the result camera found in Start is destroyed.
		if(!b_resultTxtStart && resultTxtStartTime < playTime){
			b_resultTxtStart = true;
			LandMake mLM = GameObject.Find("Char").GetComponent<LandMake>();
			mLM.delMap();
			
			tk2dUIManager g_tk2dUIManager = Util.FindObjectOfType(typeof(tk2dUIManager)) as tk2dUIManager;
			g_tk2dUIManager.UICamera = GetComponent<Camera>();
			g_tk2dUIManager.gameObject.transform.parent = null;
			
			Destroy(g_resultWin);
			if(missionSuc){
				Mission_Complete.SetActive(true);
			}else{
				Mission_Fail.SetActive(true);
			}
		}
		if(!b_resultTxtEnd && resultTxtEndTime < playTime){
			b_resultTxtEnd = true;
			if(missionSuc){
				Mission_Complete.animation.Play("Mission_Complete_1");
			}else{
				Mission_Fail.animation.Play("Mission_Complete_1");
			}
		}
		
		//도움요청버튼등장
		if(!b_helpStart && txtDataLoad.mMissionData[UserData.nowMapIndex][UserData.nowMissionIndex].b_Rare && helpStartTime < playTime){
			b_helpStart = true;
			if(!missionSuc && UserData.nowMapIndex != 100){
				// A run started from a help post gets no help button; this return also skips the
				// rest of this frame's Update.
				if(UserData.mNetMain != null && UserData.mNetMain.startPost != null && UserData.mNetMain.startPost.PostId != null){
					return;
				}
				Mission_Fail.SetActive(false);
				//도움요청
				if(UserData.nowMapIndex != 100 && !UserData.b_ladderGame){
					u_help.gameObject.SetActive(true);
				}
			}
		}
		
		if(!missionSuc){
			// Each idle effect restarts with a 1 in 30 chance per frame while it is not already
			// playing.
			if(!Mission_Reward_EF0.animation.isPlaying && Random.Range(0, 30) == 0){
				Mission_Reward_EF0.animation.Play("Mission_Reward_EF0");
			}
			if(!Mission_Reward_EF1.animation.isPlaying && Random.Range(0, 30) == 0){
				Mission_Reward_EF1.animation.Play("Mission_Reward_EF1");
			}
		}
		
		if(g_helpWin.activeSelf){
			HelpUpdate();
		}
	}
	
	/// <summary>
	/// These subscriptions are paired with removals in OnDisable, so re-enabling the object does
	/// not add a second handler.
	/// </summary>
	void OnEnable(){
		u_close.OnClick += f_close;
		u_close_fail.OnClick += f_close;
		u_help.OnClick += f_help;
		u_retry.OnClick += f_retry;
		u_help_Cancel.OnClick += f_help_Cancel;
	}
	
	void OnDisable(){
		u_close.OnClick -= f_close;
		u_close_fail.OnClick -= f_close;
		u_help.OnClick -= f_help;
		u_retry.OnClick -= f_retry;
		// u_help_Cancel can already be destroyed when this runs, so it is checked before
		// unsubscribing.
		if(u_help_Cancel != null){
			u_help_Cancel.OnClick -= f_help_Cancel;
		}
	}
	
	private void f_close(){
		Mission_BaseTransEff.GetComponent<TransEff>().Apply(1);
		Util.ButtonOnOff(u_close.gameObject, false);
		ResourcesCon.UnLoad();
		MakePreFab.UnLoadCollectionData();
		
		System.GC.Collect();
		
		// The next menu visit uses the map held in NextMapIndex.
		UserData.nowMapIndex	= UserData.NextMapIndex;
		
		b_end = true;
		
		if(UserData.mNetMain == null){
			Application.LoadLevel("Menu0403");
		}else{
			// A failed run that came from a help post declines that request before leaving.
			if(!missionSuc && UserData.mNetMain.startPost != null && UserData.mNetMain.startPost.PostId != null){
				UserData.mNetMain.SendDenyHelpCS();
			}
			StartCoroutine(close());
		}
	}
	
	IEnumerator close(){
		Destroy(g_helpWin);//팝업 꼬임방지
		// yield return 0 resumes on the next frame; the loop exits as soon as the network reports
		// _FirstOk or after about one second.
		do{
			closeWaitTime += Time.deltaTime; //최대 1초까지만 기다림
			yield return 0;
		}while(UserData.mNetMain.netState != NET_STATE._FirstOk && closeWaitTime < 1.0f);
		Application.LoadLevel("Menu0403");
	}
	
	private void f_help(){
		g_helpWin.transform.localScale = Vector3.zero;
		g_helpWin.SetActive(true);
		g_BlackScreen.SetActive(true);
		g_helpWin.animation.Play("popUpBirth");
		Util.ButtonOnOff(gameObject, false);
		Util.ButtonOnOff(g_helpWin, true);
		
		mFriendData = new List<FriendData>(UserData.mFriendDataList);	//복사(원본건들지 않기위해)
		mFriendData.Remove(UserData.myUserData);						//내 정보 삭제
		for(int i = 0; i < mFriendData.Count; ++i){						//nullUserId삭제		
			if(mFriendData[i].user_id == 0 || mFriendData[i].user_id == UserData.myUserData.user_id || mFriendData[i].messageBlocked || !mFriendData[i].AllowMessage){
				mFriendData.RemoveAt(i);
				// Stepping back after RemoveAt re-checks the element that shifted into slot i, so
				// neighbouring entries that should go are all removed.
				--i;
			}
		}
		
		content = g_helpFrame.transform.parent;
		g_helpFrame.SetActive(false);
		// Each row takes 110 units, plus 95 units of margin, so 12 friends give a length of 1415.
		mtk2dUIScrollableArea.ContentLength = mFriendData.Count * 110 + 95;
		// At most ten rows are built up front; HelpUpdate creates later rows as the list scrolls.
		for(int i = 0; i < 10 && i < mFriendData.Count; ++i){
			makeFriend(true, mFriendData[i], i);
		}
	}
	
	private void makeFriend(bool add, FriendData f, int count){
		GameObject friend = (GameObject)Instantiate(g_helpFrame);
		friend.SetActive(true);
		friend.transform.parent = g_helpFrame.transform.parent;
		// Rows sit 110 units apart, starting at -50, so count 3 lands at y -380; f_btn_help
		// inverts this to recover the friend's index.
		friend.transform.localPosition = new Vector3(403, -50 - 110 * count, -0.1f);
		friend.transform.localScale = Vector3.one;
		GameObject g_name = friend.transform.FindChild("Name").gameObject;
		GameObject g_image = friend.transform.FindChild("Img").gameObject;
		GameObject g_HelpBtn = friend.transform.FindChild("HelpBtn").gameObject;
		
		TextMesh tMesh = g_name.GetComponent<TextMesh>();
		tMesh.text = Util.cutString(tMesh, f.nickName, 270);
		g_image.GetComponent<tk2dSprite>().SetSprite(Util.CollectionDataLoad("WorldRank"), staticData.charIDIndex[f.LastPlayCharId]);
		// A friend already asked today gets a grey button with no collider; other rows send click,
		// press and release to this object by method name.
		if(f.TodayHelp){
			tk2dSprite ts = g_HelpBtn.GetComponent<tk2dSprite>();
			ts.SetSprite(18);
			ts.color = new Color(0.3f, 0.3f, 0.3f);
			BoxCollider b = g_HelpBtn.GetComponent<BoxCollider>();
			b.enabled = false;
		}else{
			tk2dUIItem u = g_HelpBtn.GetComponent<tk2dUIItem>();
			u.sendMessageTarget = gameObject;
			u.SendMessageOnClickMethodName = "f_btn_help";
			u.SendMessageOnDownMethodName = "f_Btn_Move";
			u.SendMessageOnReleaseMethodName = "f_Btn_Up";
		}
		
		// viewList stays in top-to-bottom order: rows scrolled in below are appended, and rows
		// scrolled in above are inserted at the front.
		if(add){
			viewList.Add(friend);
		}else{
			viewList.Insert(0, friend);
		}
	}
	
	private void delFriend(int index){
		Destroy(viewList[index].gameObject);
		viewList.RemoveAt(index);
	}
	
	private void f_help_Cancel(){
		for(int i = 0; i < viewList.Count; ++i){
			if(viewList[i].gameObject != null){
				Destroy(viewList[i].gameObject);
			}
		}
		viewList.Clear();
		
		Util.ButtonOnOff(g_helpWin, false);
		Util.ButtonOnOff(gameObject, true);
		g_helpWin.animation.Play("popUpDie");
		g_BlackScreen.SetActive(false);
	}
		
	private void f_retry(){
		// A restart costs RestartCash; with too little cash, a yes/no popup offers to buy more
		// instead.
		if(UserData.cash < BasicData.RestartCash){
			PopUp pu = new PopUp(PopUp.POPUP_TYPE._YesNo, gameObject, txtDataLoad.TextData("notEnough_Cash"), popBuyCash);
			pu.g_PopUpWin.transform.parent = transform.GetChild(0);
			pu.g_PopUpWin.transform.localPosition = new Vector3(0, 0, -50);
		}else if(UserData.cash >= BasicData.RestartCash){
			// Restarting destroys the result camera and UI manager, takes the cash, and resets
			// items, map and character before the run resumes sliding.
			Destroy(g_resultWin);
			GameObject ResultCamera = GameObject.Find("ResultCamera(Clone)");
			if(ResultCamera != null){
				Destroy (ResultCamera);
			}
			ResultCamera = GameObject.Find("tk2dUIManager");
			if(ResultCamera != null){
				Destroy (ResultCamera);
			}
			UserData.cash -= BasicData.RestartCash;
			
			ResourcesCon.mItemFuc.reset();
			ResourcesCon.mLandMake.resetMap();
			ResourcesCon.mCharMove.reset();
			
			UserData.mCharacterState = UserData.CHARACTER_STATE._SLIDING;
			
			//각종 갓겟템 초기화
				UserData.getedItemNum	= 0;
				// Every collected-item slot goes back to sprite 15 and hides its icon, and a fresh
				// index table replaces the old one.
				for(int i = 0; i < UserData.getedItemMaxNum; i++){
					ResourcesCon.s_getItemWin[i].SetSprite(15);
					ResourcesCon.s_getItem[i].gameObject.SetActive(false);
				}
				
				UserData.getedItemIndex = new int[UserData.getedItemMaxNum, 3];
			
			//reTryAni
			Mission_BaseTransEff.Apply(1);
			Mission_BaseTransEff.ApplyOff(0.5f);
			g_cutton.animation.Play("cuttonOpen");
			Util.cuttonSound(g_cutton);

			// Setting b_end makes Update destroy the result screen about endMaxTime later; the
			// closing animations meant for the menu scene are skipped unless that scene is loaded.
			b_end = true;
			
			if(UserData.BGMSound){
				ResourcesCon.BGSound.Play();
			}
			if(UserData.mNetMain != null){
				UserData.mNetMain.SendGameStartCS(true, false);
			}
		}
	}
	private void popBuyCash(){
		StaticMenuData.popBuyCash(gameObject);
	}
	private void popBuyTicket(){
		StaticMenuData.popBuyTicket(gameObject);
	}
	
	private void f_btn_help(tk2dUIItem item){
		// A press that moved less than 50 pixels since f_Btn_Move counts as a tap; longer moves
		// are treated as scrolling and ignored.
		if(Vector3.Distance(downPos, Input.mousePosition) < 50){
			// Recovers the list index from the row's y position: y -380 gives (-380 + 50) / -110 =
			// 3.
			int index = (int)((item.transform.parent.localPosition.y + 50)/-110);
			selUserId = mFriendData[index].user_id;
			// The daily message limit is checked before the confirmation popup; goHelp runs only
			// if the player confirms.
			if(UserData.FriendMsgTodayCount >= BasicData.SendMessageLimit){
				PopUp pu = new PopUp(StaticMenuData.mCam, txtDataLoad.TextData("ticketLimit"), 1, null);
				pu.g_PopUpWin.transform.parent = gameObject.transform;
				pu.g_PopUpWin.transform.localPosition = Vector3.zero;
			}else{
				PopUp pu = new PopUp(PopUp.POPUP_TYPE._YesNo, gameObject, txtDataLoad.TextData("AskHelpCheck1") + mFriendData[index].nickName + txtDataLoad.TextData("AskHelpCheck2"), goHelp);
				pu.g_PopUpWin.transform.parent = g_helpWin.transform.parent;
				pu.g_PopUpWin.transform.localPosition = new Vector3(0, 0, -60);
			}
		}
	}
	
	private void goHelp(){
		// Without a network object the request cannot be sent, so an error popup is shown and the
		// screen closes.
		if(UserData.mNetMain != null){
			onSendMessageComplete();
		}else{
			PopUp pu = new PopUp(PopUp.POPUP_TYPE._Ok, g_helpWin, txtDataLoad.TextData("NetError"));
			pu.g_PopUpWin.transform.parent = g_helpWin.transform.parent;
			pu.g_PopUpWin.transform.localPosition = new Vector3(0, 0, -60);
			g_helpWin.animation.Play("popUpDie");
			f_close();
		}
	}
	
	public void helpNetResult(msg.AskHelpResult Result){
		// Only OK and ERROR_USER show a popup; acknowledging OK closes the result screen, and any
		// other result does nothing.
		if(Result == msg.AskHelpResult.OK){
			PopUp pu = new PopUp(PopUp.POPUP_TYPE._Ok, gameObject, txtDataLoad.TextData("AskHelpOk"), goOut);
			pu.g_PopUpWin.transform.parent = g_helpWin.transform.parent;
			pu.g_PopUpWin.transform.localPosition = new Vector3(0, 0, -60);
		}else if(Result == msg.AskHelpResult.ERROR_USER){
			PopUp pu = new PopUp(PopUp.POPUP_TYPE._Ok, gameObject, txtDataLoad.TextData("UnregisterUser"));
			pu.g_PopUpWin.transform.parent = g_helpWin.transform.parent;
			pu.g_PopUpWin.transform.localPosition = new Vector3(0, 0, -60);
		}
	}
	
	public void helpKakao(){
		KakaoSendLog mLog = new KakaoSendLog(KakaoSendType._ASKHELP, selUserId);
		
		Dictionary<string, string> UploadImages = new Dictionary<string, string>();
		UploadImages.Add("sender_name", Util.ValidateUtf8(UserData.myUserData.nickName));
	}
	
	private void onSendMessageComplete(){
		UserData.mNetMain.SendAskHelpCS(UserData.nowMapIndex, UserData.nowMissionIndex, selUserId);
		// Marking the shared friend list means a later f_help copy shows this friend as already
		// asked today.
		for(int i = 0; i < UserData.mFriendDataList.Count; ++i){
			if(UserData.mFriendDataList[i].user_id == selUserId){
				UserData.mFriendDataList[i].TodayHelp = true;
				break;
			}
		}
	}
	
	private void goOut(){
		g_helpWin.animation.Play("popUpDie");
		f_close();
	}
	
	private void onSendMessageError(string status, string message){
		string MessageHead = "";
		// Statuses -14, -16 and -32 map to their own text keys; any other status builds the key
		// from itself, so "-5" looks up "NetError-5".
		if(status == "-14" || status == "-16"){	
			MessageHead = txtDataLoad.TextData("kakaoError14");
		}else if(status == "-32"){
			MessageHead = txtDataLoad.TextData("kakaoError32");
		}else{
			MessageHead = txtDataLoad.TextData("NetError" + status);
		}
		PopUp pu = new PopUp(gameObject, MessageHead, 1, goOut);
	}
	
	
	private void f_Btn_Move(tk2dUIItem item){
		// Hands the pressed row to the scroll area, so a drag that starts on a button still
		// scrolls the list.
		mtk2dUIScrollableArea.childUIItem = item;
		mtk2dUIScrollableArea.BackgroundButtonDown();
		downPos = Input.mousePosition;
	}
	
	private void f_Btn_Up(tk2dUIItem item){
		mtk2dUIScrollableArea.childUIItem = null;
		mtk2dUIScrollableArea.BackgroundButtonRelease();
	}
	
	private void HelpUpdate(){
		// Rows are recycled only while the content position changes and stays between 0 and
		// ContentLength minus two rows.
		if(content.localPosition.y != g_ContentY){
			if(mtk2dUIScrollableArea.ContentLength - standardY*2 > content.localPosition.y){
				if(content.localPosition.y > 0){
					// Fires when the offset from g_ContentY leaves the band of 0 to 220: above it
					// the list steps forward, below 0 it steps back.
					if(Mathf.Abs(content.localPosition.y - g_ContentY - standardY) > standardY){
						//position변화가 찼다.
						if(content.localPosition.y - g_ContentY - standardY > 0){
							//다음줄 생성
							if((6) + makeLine + 1 < mFriendData.Count){
								g_ContentY += standardY;
								makeLine++;
								
								int index = (6) + makeLine;
								if(g_ContentY > standardY*2){
									delFriend(0);
									makeFriend(true, mFriendData[index], index);
								}
							}
						}else{
							//전줄 생성
							if((-2) + makeLine + 1 >= 0){
								g_ContentY -= standardY;
								makeLine--;
								
								int index = (-2) + makeLine;
								if(index >= 0){
									delFriend(viewList.Count - 1);
									makeFriend(false, mFriendData[index], index);
								}
							}
						}
					}
				}
			}
		}
	}
}
