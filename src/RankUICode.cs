/*
 * Builds the main menu's right-hand panel: the rank window with weekly-score and asset tabs, the
 * social-currency counter, the mail badge, and buttons that open other menu windows. Start fills
 * the UI, builds both ranking lists from UserData.mFriendDataList, and works out the weekly reset
 * countdown. The two tab handlers clear the scroll content and centre it near the player's own
 * entry. Update and checkPos then keep only the rows near the visible area alive, creating and
 * destroying RankFriend prefabs by row index in g_friendContent. RivalDel and RivalReBirth remove
 * or re-add the rival entries and redraw whichever tab b_scoreRank names.
 */
using UnityEngine;
using System.Collections.Generic;
using System;
using Assets.Script.KakaoApi;

/// <summary>
/// 메인 메뉴 우측에 표시되는 유저정보 스크립트입니다.
/// File : Assets/Script/MainMenu/RankUICode.cs
/// </summary>
public class RankUICode : MonoBehaviour {
	
	// 랭크윈도우
	public GameObject RankWin;
	public GameObject g_Invite_ani;
	public TextMesh t_RankTime;
	
	//======================================================== 클릭 버튼_Start ========================================================//
	public tk2dUIItem u_TreasureStorage_Btn ; // 보관함 버튼
	/// <summary>
	/// Plays the open and close sound of the storage button; Start creates it as a component on
	/// this object.
	/// </summary>
	private AudioSource TreasureStorage_Btn_Sound; // 버튼사운드
	public tk2dUIItem u_TreasureStorage_CloseBtn ; // 보관함 닫기 버튼
	
	public tk2dUIItem u_RankingBtn01 ; // 점수 랭킹 버튼
	public tk2dUIItem u_RankingBtn02 ; // 자산 랭킹 버튼
	
	public tk2dUIItem u_Invite_Btn ; // 친구 초대 버튼
	public tk2dUIItem u_Message_Btn ; // 메시지 버튼

	public GameObject g_LetterBoxWin;
	public tk2dTextMesh tt_Invite_Count;
	
	public tk2dUIItem u_GalnoZa_Btn ; // 사회적 재화 버튼
	private tk2dTextMesh t_GalnoZa ; // 사회적 재화
	private tk2dTextMesh t_GalnoZa_Count ; // 사회적 재화 보내기 횟수
	private tk2dClippedSprite s_GalnoZa_Gauge ; // 사회적 재화 게이지
	
	public tk2dUIItem u_Option_Btn ; // 설정 버튼
	public tk2dTextMesh t_myMaxScore;
	private GameObject g_TreasureStorage_Btn_New;
	
	
	//======================================================== 클릭 버튼_End ========================================================//
	public List<FriendData> assetList;
	/// <summary>
	/// Copy of the friend list ordered by weekly score; each entry's rank field is its 1-based
	/// position.
	/// </summary>
	List<FriendData> scoretList;
	/// <summary>
	/// Live row objects keyed by their row index in the current list; rows outside the visible
	/// window are destroyed and removed from here.
	/// </summary>
	List<GameObject> g_scoretList;
	bool b_scoreRank = true; //true = score

	Dictionary<int,GameObject> g_friendContent = new Dictionary<int,GameObject>();

	public tk2dUIItem[] u_userInfo;

	public tk2dUIScrollableArea mtk2dUIScrollableArea ;
	public Transform t_scrollContent ;
	public Transform t_scrollContent1;

	public tk2dUIItem u_Giveaway_Btn;

	/// <summary>
	/// Goes up by one for each created row whose user_id is non-zero.
	/// </summary>
	int rankCount = 1;
	/// <summary>
	/// Row pitch in content units; ContentLength, the centring offset and checkPos all rely on this
	/// matching the -99.2385 step used to place rows.
	/// </summary>
	float standardY = 99.2385f;

	List<int> fristMake = new List<int>();
	public Vector3 downPos;

	/// <summary>
	/// Content world y that Update compares against; the tab handlers reset it to 0.
	/// </summary>
	float g_ContentY;
	int makeLine;
	/// <summary>
	/// Collider of the score tab, set in rankReset; once both tab colliders are disabled, Update
	/// turns this object's buttons off and clears both references so that happens once.
	/// </summary>
	BoxCollider b1;
	BoxCollider b2;

	void Start () {

		if(UserData.mServerInfoData != null){
			if(UserData.mServerInfoData.GiveAway == 1){
				u_Giveaway_Btn.gameObject.SetActive(true);
			}else{
				u_Giveaway_Btn.gameObject.SetActive(false);
			}
		}

		StaticMenuData.mRankUiCode = this ;

		t_GalnoZa = u_GalnoZa_Btn.transform.FindChild("Text").gameObject.GetComponent<tk2dTextMesh>() ;
		t_GalnoZa_Count = u_GalnoZa_Btn.transform.FindChild("GalnoZa_CountBase").FindChild("GalnoZa_Count").gameObject.GetComponent<tk2dTextMesh>() ;
		s_GalnoZa_Gauge = u_GalnoZa_Btn.transform.FindChild("GalnoZa_Gauge").gameObject.GetComponent<tk2dClippedSprite>() ;
		// Shows the stored gift points and saves them back, unless the menu pre-effect is active.
		Apply_GalnoZa(UserData.giftPoint, false);
		
		u_TreasureStorage_CloseBtn.gameObject.SetActive(false);

		TreasureStorage_Btn_Sound = new AudioSource();
		TreasureStorage_Btn_Sound = this.gameObject.AddComponent("AudioSource") as AudioSource;
		TreasureStorage_Btn_Sound.clip = (AudioClip)Resources.Load( "sound/Lobby_005" );
		TreasureStorage_Btn_Sound.volume = 0.7f;
		
		g_TreasureStorage_Btn_New = u_TreasureStorage_Btn.gameObject.transform.FindChild("Icon_New2").gameObject;

		staticData.ButtonOn = false;

		//== 컬렉션 신상품 유무 ==//
		bool newItem = false ;
		// break only leaves the inner loop, but one new collection item is enough to set the flag.
		foreach(KeyValuePair<int, Dictionary<int,CollectionData>> item in txtDataLoad.mCollectionDataList){
			foreach(KeyValuePair<int, CollectionData> item2 in item.Value){
				if(item2.Value.b_new == true){
					newItem = true ;
					break ;
				}
			}
		}
		if(newItem == true){
			g_TreasureStorage_Btn_New.SetActive(true) ;
		}else{
			g_TreasureStorage_Btn_New.SetActive(false) ;
		}
		//== 컬렉션 신상품 유무 ==//

		if(UserData.mNetMain == null)
		{
			
			// Without a network session the asset total is rebuilt locally: each collection item
			// with rank >= 0 adds rankScore[rank], and items with a negative rank add nothing.
			UserData.myUserData.Asset = 0;
			foreach(KeyValuePair<int, Dictionary<int,CollectionData>> item in txtDataLoad.mCollectionDataList){
				foreach(KeyValuePair<int, CollectionData> item2 in item.Value){
					if(item2.Value.rank >= 0){
						UserData.myUserData.Asset += item2.Value.rankScore[item2.Value.rank];
					}
				}
			}
		}

		// With no friend list, ten placeholder friends are built, with weekly scores of 100000,
		// 200000 … 1000000, plus the player, so the panel still has rows to show.
		if (UserData.mFriendDataList == null) {
			print("UserData.mFriendDataList");
			if(UserData.mFriendDataList == null){
				UserData.mFriendDataList = new List<FriendData>();
			}
			for(int i = 0; i < 10; i ++){
				FriendData mData = new FriendData(i+100);
				mData.nickName = "임시친구"+i;
				mData.WeeklyBestScore = (i * 100000) + 100000;
				mData.sortScoreAdd(UserData.mFriendDataList);
			}
			
			UserData.mFriendDataList[0].LastWeekScore = 100;
			UserData.mFriendDataList[1].LastWeekScore = 100;
			UserData.mFriendDataList.Add(UserData.myUserData);
			assetList = new List<FriendData>(UserData.mFriendDataList);
		}
		if (UserData.mFriendDataList != null) {
			// Keeps the previous rank so a change after re-ranking can be detected below.
			StaticMenuData.mRightUiCode.preRank = UserData.myUserData.rank;
			scoretList = new List<FriendData>(UserData.mFriendDataList);
			UserData.myUserData.sortScoreAdd(scoretList);
			for(int i = 0; i < scoretList.Count; i ++){
				// Ranks are 1-based list positions, and they are set before the rivals are merged
				// in.
				scoretList[i].rank = i + 1;
			}
			if(UserData.b_RivalView){
				txtDataLoad.mrivalData.makeScoreRival(ref scoretList);
			}
			// b_rank is raised only when the rank number got smaller (better) and the player has a
			// best score above 0; a preRank of 0 is treated as having no previous rank and is just
			// taken over.
			if (StaticMenuData.mRightUiCode.preRank != UserData.myUserData.rank) {
				if(StaticMenuData.mRightUiCode.preRank == 0){
					StaticMenuData.mRightUiCode.preRank = UserData.myUserData.rank;
				}else if(StaticMenuData.mRightUiCode.preRank > UserData.myUserData.rank && UserData.myUserData.BestScore > 0){
					StaticMenuData.mRightUiCode.b_rank = true;
				}
			}
			// Builds the asset list from scratch, adding every friend through sortAssetAdd; the
			// player is added again only when rivals are shown.
			assetList = new List<FriendData>();
			for(int i = 0; i < UserData.mFriendDataList.Count; i ++){
				UserData.mFriendDataList[i].sortAssetAdd(assetList);
			}
			if(UserData.b_RivalView){
				UserData.myUserData.sortAssetAdd(assetList);
			}
			for(int i = 0; i < assetList.Count; i ++){
				assetList[i].AssetRank = i + 1;
			}

			if(UserData.b_RivalView){
				txtDataLoad.mrivalData.makeAssetRival(ref assetList);
			}
			
			// Starts on the score tab, which builds the first visible rows.
			f_RankingBtn01();
		}
		postCountView();
		
		
		// DayOfWeek runs from Sunday=0, so weekDay is 1 to 7. For example, with a reset weekday of
		// 2 on a Wednesday (4), 2-4=-2 becomes 5 days.
		int weekDay = (int)System.DateTime.Now.DayOfWeek + 1;
		int weekDay1 = BasicData.ScoreResetWeekday - weekDay;
		// On the reset day itself, once the reset hour has been reached, the countdown moves to
		// next week.
		if(weekDay1 < 0 || (weekDay1 == 0 && BasicData.ScoreResetTime - System.DateTime.Now.Hour <= 0)){
			weekDay1 += 7;
		}
		// Hours to the reset hour, wrapped into a day: a reset hour of 5 at 14 o'clock gives
		// -9+24=15.
		int hour1 = BasicData.ScoreResetTime - System.DateTime.Now.Hour;
		if(hour1 < 0){
			hour1 += 24;
		}
		int minute1 = 60-System.DateTime.Now.Minute;
		if(minute1 < 0){
			minute1 = 0;
		}
		
		// Shows days while more than one is left, then hours while more than one is left, and
		// otherwise minutes.
		if(weekDay1 > 1){
			t_RankTime.text = txtDataLoad.TextData("weekRankTime") + weekDay1.ToString() + txtDataLoad.TextData("day");
		}else if(hour1 < 24 && hour1 > 1){
			t_RankTime.text = txtDataLoad.TextData("weekRankTime") + hour1.ToString() + txtDataLoad.TextData("hour");
		}else{
			t_RankTime.text = txtDataLoad.TextData("weekRankTime") + minute1.ToString() + txtDataLoad.TextData("minute");
		}
		showNewsState();
	}
	
	public void showNewsState(){
		// Friend-request news is shown only when a network session exists.
		if(UserData.mNetMain == null){
			return;
		}
		if(UserData.FriendReqList.Count > 0){
			InviteFriendWinCode.ShowNewsState(true);
			g_Invite_ani.SetActive(true);
		}else{
			InviteFriendWinCode.ShowNewsState(false);
			g_Invite_ani.SetActive(false);
		}
	
	}
	/// <summary>
	/// Re-ranks the score list after a score change and redraws the score tab; the asset list is
	/// left as it is.
	/// </summary>
	public void rankReset(){
		if (UserData.mFriendDataList != null) {
			StaticMenuData.mRightUiCode.preRank = UserData.myUserData.rank;
			scoretList = new List<FriendData>(UserData.mFriendDataList);
			UserData.myUserData.sortScoreAdd(scoretList);
			for(int i = 0; i < scoretList.Count; i ++){
				scoretList[i].rank = i + 1;
			}
			if(UserData.b_RivalView){
				txtDataLoad.mrivalData.makeScoreRival(ref scoretList);
			}
			if (StaticMenuData.mRightUiCode.preRank != UserData.myUserData.rank) {
				if(StaticMenuData.mRightUiCode.preRank == 0){
					StaticMenuData.mRightUiCode.preRank = UserData.myUserData.rank;
				}else if(StaticMenuData.mRightUiCode.preRank > UserData.myUserData.rank && UserData.myUserData.BestScore > 0){
					StaticMenuData.mRightUiCode.b_rank = true;
				}
			}
			// Caches the tab colliders that Update watches.
			b1 = u_RankingBtn01.GetComponent<BoxCollider>();
			b2 = u_RankingBtn02.GetComponent<BoxCollider>();
			f_RankingBtn01();
		}
	}
	
	//친구관련 뉴스
	public void postCountView(){
		if(tt_Invite_Count != null){
			LetterBoxWinCode winCode = Util.FindObjectOfType(typeof(LetterBoxWinCode)) as LetterBoxWinCode;
			if(winCode){
				// Keeps an open mailbox window's counter in step with the same total.
				winCode.t_LetterCount.text = UserData.postTotal.ToString();
			}
			if (UserData.myPost != null) {
				// The badge appears only when the post list has entries; a null or empty list
				// hides its parent.
				if (UserData.myPost.Count > 0) {
					tt_Invite_Count.transform.parent.gameObject.SetActive(true);
					tt_Invite_Count.text = UserData.postTotal.ToString();
					tt_Invite_Count.Commit();
				} else
					tt_Invite_Count.transform.parent.gameObject.SetActive(false);
			} else
				tt_Invite_Count.transform.parent.gameObject.SetActive(false);
		}
	}
	
	//======================================================== 랭킹 탭 SORT_Start ========================================================//
	public int assetSort(FriendData o1, FriendData o2) {
		// Negated comparison, so sorting puts the largest asset first.
		return -o1.Asset.CompareTo(o2.Asset);
	}
	/// <summary>
	/// Moves the player to the first position holding the same asset value, so the player ranks
	/// ahead of friends tied with them; with no match the player goes to index 0.
	/// </summary>
	private void assetSort2(ref List<FriendData> list){
		int index = 0 ;
		for(int i = 0 ; i < list.Count ; i ++){
			if(list[i].Asset == UserData.myUserData.Asset){
				index = i ;
				break ;
			}
		}
		list.Remove(UserData.myUserData);
		list.Insert(index, UserData.myUserData) ;
	}
	public int scoreSort(FriendData o1, FriendData o2) {
		return -o1.WeeklyBestScore.CompareTo(o2.WeeklyBestScore);
	}
	/// <summary>
	/// Same tie rule as assetSort2, using the weekly best score.
	/// </summary>
	private void scoreSort2(ref List<FriendData> list){
		int index = 0 ;
		for(int i = 0 ; i < list.Count ; i ++){
			if(list[i].WeeklyBestScore == UserData.myUserData.WeeklyBestScore){
				index = i ;
				break ;
			}
		}
		list.Remove(UserData.myUserData);
		list.Insert(index, UserData.myUserData) ;
	}

	void makeScoreRank(int index){
		// Indices outside the list are skipped, so checkPos may ask for negative or too-large
		// rows.
		if(index >= 0 && scoretList.Count > index){
			GameObject mobj1 = Instantiate(Resources.Load("Prefab/MainMenu/RankFriend")) as GameObject;
			mobj1.name = string.Empty + index;
			RankFriendCode itemCode = mobj1.GetComponent<RankFriendCode>();
			itemCode.init(scoretList[index], index);
			mobj1.transform.parent = t_scrollContent;
			// Row n sits at y = -48.5064 - 99.2385·n, so row 2 is at about -246.98.
			mobj1.transform.localPosition = new Vector3(400, -48.5064f + -99.2385f * index , 2.1f);
			// Dictionary.Add throws if the index already has a row; checkPos only asks for indices
			// that were not in the previous window.
			g_friendContent.Add(index,mobj1);
			if(scoretList[index].user_id != 0){
				rankCount ++;
			}
		}
	}
	void delScoreRank(int index){
		if(index >= 0 && scoretList.Count > index){
			// Assumes the row exists; an index that is in range but has no entry in
			// g_friendContent would throw KeyNotFoundException.
			Destroy(g_friendContent[index].gameObject);
			g_friendContent.Remove(index);
		}
	}
	void makeAssetRank(int index){
		if(index >= 0 && assetList.Count > index){
			GameObject mobj1 = Instantiate(Resources.Load("Prefab/MainMenu/RankFriend")) as GameObject;
			// Every asset row gets the same name, unlike score rows, which are named by their
			// index.
			mobj1.name = "2";
			RankFriendCode itemCode = mobj1.GetComponent<RankFriendCode>();
			itemCode.initAsset(assetList[index], index);
			mobj1.transform.parent = t_scrollContent;
			mobj1.transform.localPosition = new Vector3(400, -48.5064f + -99.2385f * index , 2.1f);
			g_friendContent.Add(index,mobj1);
			if(assetList[index].user_id != 0){
				rankCount ++;
			}
		}
	}
	void delAssetRank(int index){
		if(index >= 0 && assetList.Count > index){
			Destroy(g_friendContent[index].gameObject);
			g_friendContent.Remove(index);
		}
	}
	//======================================================== 랭킹 탭 SORT_End ========================================================//
	
	//======================================================== 버튼 액션_Start ========================================================//
	void OnEnable(){
		u_RankingBtn01.OnClick += f_RankingBtn01 ;
		u_RankingBtn02.OnClick += f_RankingBtn02 ;

		u_GalnoZa_Btn.OnClick += f_giftBtn ;
		u_TreasureStorage_Btn.OnClick += f_TreasureStorage_Btn ;
		u_TreasureStorage_CloseBtn.OnClick += f_TreasureStorage_CloseBtn ;
		u_Option_Btn.OnClick += f_Option_Btn ;
		u_Message_Btn.OnClick += f_Message_Btn ;
		
		u_Invite_Btn.OnClick += f_Invite_Btn ;
		u_Giveaway_Btn.OnClick += f_Giveaway_Btn;
	}
	
	void OnDisable(){
		u_RankingBtn01.OnClick -= f_RankingBtn01 ;
		u_RankingBtn02.OnClick -= f_RankingBtn02 ;

		u_GalnoZa_Btn.OnClick -= f_giftBtn ;
		u_TreasureStorage_Btn.OnClick -= f_TreasureStorage_Btn ;
		u_TreasureStorage_CloseBtn.OnClick -= f_TreasureStorage_CloseBtn ;
		u_Option_Btn.OnClick -= f_Option_Btn ;
		u_Message_Btn.OnClick -= f_Message_Btn ;
		
		u_Invite_Btn.OnClick -= f_Invite_Btn ;
		u_Giveaway_Btn.OnClick -= f_Giveaway_Btn;
	}

	// 사회적 재화
	// point		: 보유량
	// onlyView		: true = 표시만 || false = 표시 후 보유량 저장
	public void Apply_GalnoZa(int point, bool onlyView=false){
		// While the menu pre-effect is active, the shown value comes from menuPreGalnoZa and
		// is never saved to giftPoint.
		if(UserData.b_menuPreEff){
			point = UserData.menuPreGalnoZa;
		}
		t_GalnoZa.text = point.ToString() ;
		t_GalnoZa.Commit() ;
		
		// Integer division gives the number of sends: 250 points with a cost of 100 shows 2.
		if(point / UserData.giftUsePoint > 0){
			t_GalnoZa_Count.transform.parent.gameObject.SetActive(true);
			t_GalnoZa_Count.text = (point / UserData.giftUsePoint).ToString() ; // 보유한 사회적 재화로 보낼 수 있는 횟수
			t_GalnoZa_Count.Commit() ;
		}else{
			t_GalnoZa_Count.transform.parent.gameObject.SetActive(false);
		}
		// The gauge's clip width is the fraction of one send: 50 of 100 clips the gauge to 0.5.
		s_GalnoZa_Gauge.ClipRect = new Rect(0,0,(float)point/(float)UserData.giftUsePoint,1);
		
		if(onlyView == false && UserData.b_menuPreEff == false){
			UserData.giftPoint = point;
		}
	}
	
	// 점수 랭킹 버튼
	void f_RankingBtn01(){
		b_scoreRank = true;
		u_RankingBtn01.gameObject.GetComponent<tk2dSprite>().SetSprite(1);
		u_RankingBtn02.gameObject.GetComponent<tk2dSprite>().SetSprite(28);
		
		// The scroll area is disabled while its length and the content position change, then
		// enabled again.
		mtk2dUIScrollableArea.enabled = false;
		// Scroll range is the total row height minus the visible height; for 10 rows that is
		// 992.385 minus VisibleAreaLength.
		mtk2dUIScrollableArea.ContentLength = standardY * scoretList.Count - mtk2dUIScrollableArea.VisibleAreaLength;
		t_scrollContent.localPosition = new Vector3(0, 0, -.1f);
		mtk2dUIScrollableArea.enabled = true;
		
		g_ContentY = 0;
		makeLine = 0;

		foreach(KeyValuePair<int,GameObject> item in g_friendContent){
			Destroy(g_friendContent[item.Key].gameObject);
		}
		g_friendContent.Clear();
		// If the player is not in the list, the stored rank is used as the index instead.
		int num = UserData.myUserData.rank;

		
		for(int i = 0 ; i < scoretList.Count ; i ++){
			if(scoretList[i] == UserData.myUserData){
				num = i;
				break;
			}
		}
		// Puts the player's row one below the top, and no further than two rows before the end.
		// With 10 rows: index 5 becomes 4, so y=396.954; index 9 is capped at 8 and then becomes
		// 7.
		num = Math.Min(scoretList.Count - 2, num);
		if(num > 0){
			num = num - 1;
		}
		if(scoretList.Count == 1){
			t_scrollContent.localPosition = new Vector3(0, 0, -.1f);
		}else{
			t_scrollContent.localPosition = new Vector3(0, num * standardY, -.1f);
		}
		
		// Clearing viewIndex makes checkPos treat every index in the new window as new, so it
		// recreates the rows destroyed above.
		viewIndex.Clear();
		checkPos(t_scrollContent.transform.position.y, standardY,4);
	}
	
	// 자산 랭킹 버튼
	void f_RankingBtn02(){
		b_scoreRank = false;
		u_RankingBtn01.gameObject.GetComponent<tk2dSprite>().SetSprite(18);
		u_RankingBtn02.gameObject.GetComponent<tk2dSprite>().SetSprite(35);
		
		mtk2dUIScrollableArea.enabled = false;
		mtk2dUIScrollableArea.ContentLength = standardY * assetList.Count - mtk2dUIScrollableArea.VisibleAreaLength;
		t_scrollContent.localPosition = new Vector3(0, 0, -.1f);
		mtk2dUIScrollableArea.enabled = true;
		
		g_ContentY = 0;
		makeLine = 0;
		foreach(KeyValuePair<int,GameObject> item in g_friendContent){
			Destroy(g_friendContent[item.Key].gameObject);
		}
		g_friendContent.Clear();
		int num = UserData.myUserData.rank;
		for(int i = 0 ; i < assetList.Count ; i ++){
			if(assetList[i] == UserData.myUserData){
				num = i;
				break;
			}
		}

		// Same centring rule as the score tab, applied to asset positions.
		num = Math.Min(assetList.Count - 2, num);
		if(num > 0){
			num = num - 1;
		}
		if(assetList.Count == 1){
			t_scrollContent.localPosition = new Vector3(0, 0, -.1f);
		}else{
			t_scrollContent.localPosition = new Vector3(0, num * standardY, -.1f);
		}
		
		viewIndex.Clear();
		checkPos(t_scrollContent.transform.position.y, standardY,4);
	}
	
	// 사회적재화 버튼
	void f_giftBtn(){
		// Turns off the menu camera's buttons and enables only the opened window's buttons, so
		// clicks can't reach the menu behind it.
		Util.ButtonOnOff(StaticMenuData.mCam, false);
		GameObject obj = Util.MenuLoad("Prefab/MainMenu/Win/GalnoZaWin") ;
		obj.SetActive(true) ;
		Util.ButtonOnOff(obj, true);
	}
	
	// 메시지 버튼
	void f_Message_Btn(){		
		Util.ButtonOnOff(StaticMenuData.mCam, false);
		GameObject obj = Util.MenuLoad("Prefab/MainMenu/Win/LetterBoxWin") ;
		obj.SetActive(true);
		obj.transform.position = new Vector3(0,0,-20);
		Util.ButtonOnOff(obj, true);
		// Passes this panel's parent to the window through birth.
		obj.GetComponent<LetterBoxWinCode>().birth(this.gameObject.transform.parent.gameObject) ;
	}
	
	// 친구 초대 버튼
	void f_Invite_Btn(){
		Util.ButtonOnOff(StaticMenuData.mCam, false);
		GameObject obj = Util.MenuLoad("Prefab/MainMenu/Win/InviteFriend/InviteFriendWin");
		obj.SetActive(true);
		obj.transform.position = Vector3.zero;
		Util.ButtonOnOff(obj, true);
	}
	
	void f_TreasureStorage_Btn(){
		// ButtonOn blocks reopening while the storage window is up; outWin clears it.
		if(staticData.ButtonOn == false){
			// Opening the storage window hides the new-item marker.
			g_TreasureStorage_Btn_New.SetActive(false);
			GameObject obj = Util.MenuLoad("Prefab/MainMenu/Win/CollectionWin") ;
			obj.transform.parent = this.transform.parent ;
			obj.GetComponent<CollectionWinCode>().init(this) ;
			obj.SetActive(true);
			obj.transform.localPosition = Vector3.zero ;
			u_TreasureStorage_Btn.gameObject.SetActive(false) ;
			u_TreasureStorage_CloseBtn.gameObject.SetActive(true) ;
			Util.ButtonOnOff(obj, true);
			Util.ButtonOnOff(u_TreasureStorage_CloseBtn.gameObject, true);
			staticData.ButtonOn = true;
			if(UserData.EffSound == true){
				TreasureStorage_Btn_Sound.Play();
			}
			// Queues the rank window's slide-out animation 0.1 s after the storage window opens.
			Invoke("ani", 0.1f);
		}
	}
	
	void ani(){
		RankWin.animation.PlayQueued("RankWinLeft");
	}
	
	void f_TreasureStorage_CloseBtn() {
		// Plays the sound only when ButtonOn is already false.
		if(staticData.ButtonOn == false){
			if(UserData.EffSound == true){
				TreasureStorage_Btn_Sound.Play();
			}
		}
	}

	void f_Option_Btn(){
		Util.ButtonOnOff(StaticMenuData.mCam, false);
		GameObject obj = Util.MenuLoad("Prefab/MainMenu/Win/OptionWin") ;
		OptionCode winCode = obj.GetComponent<OptionCode>() ;
		winCode.gameObject.SetActive(true);
		winCode.gameObject.transform.position = Vector3.zero;
		Util.ButtonOnOff(winCode.gameObject, true);
		winCode.birth(this.gameObject.transform.parent.gameObject) ;
	}
	
	//======================================================== 버튼 액션_End ========================================================//
	
	//======================================================== 다른사람들 정보보기_Start ========================================================//
	void outWin(){
		// Clears the flag set by f_TreasureStorage_Btn so the storage button works again.
		staticData.ButtonOn = false;
	}
	
	void f_userInfo(tk2dUIItem item){
		// Counts as a tap only if the pointer moved less than 50 pixels since f_Btn_Move recorded
		// downPos; longer moves are scroll drags.
		if(Vector3.Distance(downPos, Input.mousePosition) < 50){
			for(int i = 0; i < u_userInfo.Length; i++){
				if(item == u_userInfo[i]){
					GameObject obj = Util.MenuLoad("Prefab/MainMenu/Win/UserInfoWin");
					UserInfoWinCode winCode = obj.GetComponent<UserInfoWinCode>();
					winCode.Init(gameObject.transform.parent.gameObject);
				}
			}
		}
	}
	
	#region 이벤트팝업
	void f_Giveaway_Btn(){
		GameObject obj = Util.MenuLoad("Prefab/MainMenu/Win/Event01_PopupWin");
	}
	#endregion
	//======================================================== 다른사람들 정보보기_End ========================================================//
	
	//======================================================== ScrollView_Start ========================================================//

	public void f_Btn_Move(tk2dUIItem item){
		// Hands the pressed row to the scroll area, so pressing on a row can start a scroll drag.
		mtk2dUIScrollableArea.childUIItem = item;
		mtk2dUIScrollableArea.BackgroundButtonDown();
		downPos = Input.mousePosition;
	}
	public void f_Btn_Up(tk2dUIItem item){
		mtk2dUIScrollableArea.childUIItem = null;
		mtk2dUIScrollableArea.BackgroundButtonRelease();
	}

	public void RivalDel(){
		UserData.b_RivalView = false;
		
		// Removes entries whose user_id is 0; i-- steps back so the next element, which shifts
		// into the same index, is not skipped.
		for(int i = 0; i < scoretList.Count; i ++){
			if(scoretList[i].user_id == 0){
				scoretList.Remove(scoretList[i]);
				i--;
			}
		}
		for(int i = 0; i < assetList.Count; i ++){
			if(assetList[i].user_id == 0){
				assetList.Remove(assetList[i]);
				i--;
			}
		}
		// The parent is scaled to one while the tab is rebuilt, because checkPos reads the
		// content's world y, which depends on that scale; afterwards it goes back to zero.
		transform.parent.localScale = Vector3.one;
		if(b_scoreRank){
			f_RankingBtn01();
		}else{
			f_RankingBtn02();
		}
		transform.parent.localScale = Vector3.zero;
	}
	public void RivalReBirth(){
		UserData.b_RivalView = true;
		
		// Merges the rival entries back into both lists before the active tab is redrawn.
		txtDataLoad.mrivalData.makeScoreRival(ref scoretList);
		txtDataLoad.mrivalData.makeAssetRival(ref assetList);
		
		transform.parent.localScale = Vector3.one;
		if(b_scoreRank){
			f_RankingBtn01();
		}else{
			f_RankingBtn02();
		}
		transform.parent.localScale = Vector3.zero;
	}

	List<int> viewIndex = new List<int>();
	List<int> delIndex = new List<int>();
	void Update(){
		// Rows are refreshed only while the rank window is shown at almost full scale.
		if(StaticMenuData.mRightUiCode.g_RankWin.transform.localScale.x > 0.9f){
			 // When the content's world y differs from g_ContentY, a ten-row window is worked out.
			 if(t_scrollContent.transform.position.y != g_ContentY){
				checkPos(t_scrollContent.transform.position.y, standardY,10);
				if(b1 != null && b1.enabled == false && b2.enabled == false){
					Util.ButtonOnOff(gameObject, false);
					b1 = null;
					b2 = null;
				}
			}
		}
	}
	/// <summary>
	/// Keeps rows only near the visible area: len consecutive indices are built from the position,
	/// rows that left the window are destroyed, and rows that entered it are created for the active
	/// tab.
	/// </summary>
	public void checkPos(float pos, float width, float len){
		// The 250-unit shift and the -1 below start the window before the first visible row. For
		// example, pos 500 with width 99.2385 gives (int)2.519-1=1, and len 4 gives rows 1-4.
		pos -= 250f;
		// Keeps the previous window so only the difference between the two windows is built or
		// destroyed.
		delIndex = new List<int>(viewIndex);
		viewIndex.Clear();
		int startIndex = (int)(pos/width) - 1;
		for(int i = startIndex ; i < startIndex+ (len) ; i ++){
			viewIndex.Add(i);
		}
		// First pass destroys rows that are no longer in the window.
		for(int i = 0; i < delIndex.Count; i ++){
			if(viewIndex.Contains(delIndex[i])){
				continue;
			}
			if(b_scoreRank){
				delScoreRank(delIndex[i]);
			}else{
				delAssetRank(delIndex[i]);
			}
		}
		// Second pass creates only rows that were not in the previous window, so rows that stay in
		// view are kept as they are.
		for(int i = 0; i < viewIndex.Count; i ++){
			if(delIndex.Contains(viewIndex[i])){
				continue;
			}
			if(b_scoreRank){
				makeScoreRank(viewIndex[i]);
			}else{
				makeAssetRank(viewIndex[i]);
			}
		}
	}
}
