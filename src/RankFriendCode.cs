/*
 * Fills one row of a friend ranking list from a FriendData, showing either the weekly best score
 * or the asset total. A user_id of 0 marks a rival row, which gets its own portrait and rank
 * badge, no send button and a revenge reward display. OnEnable wires the row's buttons and routes
 * their press and release to the rank UI object for scrolling. Each click handler returns early if
 * the pointer ended 50 units or more from the rank UI's recorded downPos, so drags are not taken
 * as taps. Handlers read the data stored by init or initAsset. Sending a ticket opens a popup
 * whose callback is SendTicket, which raises UserData.NetBreaking and runs SendTicketKakao until
 * that flag clears.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using msg;
using System;
using LitJson;

public class RankFriendCode : MonoBehaviour {
	//rival img index
	int[] rivalImgIndex = {47,59,56,60,58};
	
	/// <summary>
	/// Set by init or initAsset and read by every click handler and by the send callbacks.
	/// </summary>
	FriendData data;
	public TextMesh t_name;
	
	public tk2dSpriteFromTexture st_Pic;
	public tk2dSprite s_Rank, s_RankBase;
	public tk2dTextMesh t_Rank;
	public tk2dTextMesh tt_Score;

	public tk2dUIItem u_Btn_UserInfo,u_Btn_Send;
	public tk2dSprite s_Send;
	
	//리벤지 보상
	public tk2dUIItem u_RewardBalloon_Btn;
	public tk2dTextMesh tt_RewardBalloon_reward;
	public tk2dUIItem u_RewardCash_Btn;
	public tk2dTextMesh tt_RewardCash_reward;
	public tk2dUIItem u_RewardGold_Btn;
	public tk2dTextMesh tt_RewardGold_reward;
	public tk2dUIItem u_RewardGoldCompass_Btn;
	public tk2dTextMesh tt_RewardGoldCompass_reward;
	public tk2dUIItem u_RewardGoldPiece_Btn;
	public tk2dTextMesh tt_RewardGoldPiece_reward;
	
	BoxCollider mBoxCollider;

	// Use this for initialization
	void Start () {
	
	}
	
	Vector3 prePos;
	// Update is called once per frame
	void Update () {
		// Scale is forced back to one every frame.
		this.transform.localScale = Vector3.one;
		
		// Depth is re-evaluated only when the world position changes. For example, a row at world
		// y 100 gets local z -200, and one at y 80 or below gets z 2.1.
		if(prePos != transform.position) {
			prePos = transform.position;
			
			if(transform.position.y > 80)
				transform.localPosition = new Vector3(transform.localPosition.x,transform.localPosition.y,-200);
			
			if(transform.position.y <= 80)
				transform.localPosition = new Vector3(transform.localPosition.x,transform.localPosition.y,2.1f);
		}
	}

	//클릭시 유저 정보
	public void initAsset(FriendData data, int index)
	{
		this.data = data;
		// Asset view ranks by AssetRank and shows Asset; b_Asset makes apply disable the user-info
		// button and hide the send button.
		apply(data, data.AssetRank, data.Asset, index, true);
	}
	//클릭시 유저 정보
	public void init(FriendData data, int index)
	{
		this.data = data;
		apply(data, data.rank, data.WeeklyBestScore, index);
	}
	
	/// <summary>
	/// Written by rewardView and handed to the reward popup in f_Btn_Rival.
	/// </summary>
	rewardType nowRewardType;
	int nowRewardNum = 0;
	//UI표시
	void apply(FriendData data, int rank, int viewScore, int index, bool b_Asset = false)
	{
		// All five reward buttons start hidden; rewardView re-shows at most one, and only on rival
		// rows.
		u_RewardBalloon_Btn.gameObject.SetActive(false);
		u_RewardCash_Btn.gameObject.SetActive(false);
		u_RewardGold_Btn.gameObject.SetActive(false);
		u_RewardGoldPiece_Btn.gameObject.SetActive(false);
		u_RewardGoldCompass_Btn.gameObject.SetActive(false);


		// Three send-button cases: a rival row hides it; the player's own row shows sprite 20 or
		// 29 as a message on/off toggle; any other row loses its collider if a cooldown is still
		// running or the recipient refuses messages.
		if(data.user_id == 0) {
			//보내기 숨겨
			s_Send.gameObject.SetActive(false);
		}
		else if(data == UserData.myUserData) {
			if(UserData.b_AllowMessage && !UserData.myUserData.messageBlocked)
				s_Send.SetSprite(20);
			else
				s_Send.SetSprite(29);
		}
		else {
			// sendTicketRemainSec holds the time the cooldown ends, so a negative span means a
			// ticket can be sent again.
			TimeSpan remainDate = data.sendTicketRemainSec - DateTime.Now;
			
			if(remainDate.TotalSeconds > 0 || !data.AllowMessage || data.messageBlocked) {
				//보낼수 없을때
				if(!data.AllowMessage || data.messageBlocked)
					s_Send.SetSprite(66);
				else
					s_Send.SetSprite(3);
				
				// The collider is disabled as well as destroyed because Destroy takes effect only
				// at the end of the frame.
				s_Send.gameObject.GetComponent<BoxCollider>().enabled = false;
				GameObject.Destroy(s_Send.gameObject.GetComponent<BoxCollider>());
			}
		}
		
		//닉네임
		if(data.nickName == null)
			t_name.text = data.user_id.ToString();
		else
			t_name.text = Util.cutString(t_name, data.nickName, 270);
		
		//asset페이지일때
		if(b_Asset) {
			//컬렉션 버튼 비활성화
			u_Btn_UserInfo.OnClick -= f_Btn_UserInfo;
			// Removing the collider stops asset rows from opening the user window.
			BoxCollider tt = u_Btn_UserInfo.gameObject.GetComponent<BoxCollider>();
			tt.enabled = false;
			GameObject.Destroy(tt);
			
			//보내기 버튼 숨겨
			s_Send.gameObject.SetActive(false);
		}
		
		
		// Rival portraits are set further down from rivalImgIndex instead of charIDIndex.
		if(data.user_id != 0)
			st_Pic.GetComponent<tk2dSprite>().SetSprite(Util.CollectionDataLoad("WorldRank"),staticData.charIDIndex[data.LastPlayCharId]);
		
		//점수 프린트
		if(viewScore > 10000000)
			tt_Score.transform.localScale = new Vector3(0.9f,1,1);
		
		// Scores above 10,000,000 were narrowed to 0.9 width just above.
		tt_Score.text = "$" + Util.NumComPrint(viewScore);
		tt_Score.Commit();

		//랭킹 그림 or 숫자 표시
		t_Rank.gameObject.SetActive(false);
		// Ranks 1 to 3 use badge sprites 38, 11 and 9; any other rank, including 0, shows the
		// number as text.
		if(rank == 1) {
			s_Rank.gameObject.SetActive(true);
			s_Rank.SetSprite(38);
		} else if(rank == 2) {
			s_Rank.gameObject.SetActive(true);
			s_Rank.SetSprite(11);
		} else if(rank == 3) {
			s_Rank.gameObject.SetActive(true);
			s_Rank.SetSprite(9);
		} else {
			t_Rank.gameObject.SetActive(true);
			t_Rank.text = rank.ToString();
			t_Rank.Commit();
			
			s_Rank.gameObject.SetActive(false);
		}
		
		//자기자신이면 색상 다르게 표시
		if(data == UserData.myUserData) {
			// The player's own row gets a pale yellow tint and odd-indexed rows white;
			// even-indexed rows keep their existing color.
			s_RankBase.color = new Color(1f, 0.97f, 136 / 255f);
		}
		else if(index % 2 != 0) {
			//홀수일때 배경색 변경
			s_RankBase.color = new Color(1f, 1f, 1f);
		}
		
		
		//라이벌일때
		if(data.user_id == 0) {
			//라이벌이면 이름 표시 다르게
			t_name.color = new Color(143 / 255f, 50 / 255f, 161 / 255f);
			
			//라이벌이면 순위 표시 다르게
			s_Rank.gameObject.SetActive(true);
			// Rival rows replace any rank with badge sprite 55.
			t_Rank.gameObject.SetActive(false);
			s_Rank.SetSprite(55);
			
			//보내기 버튼 숨겨
			u_Btn_Send.gameObject.SetActive(false);

			// The texture sprite component is turned off so the tk2dSprite on the same object
			// shows the rival image.
			st_Pic.enabled = false;
			//이미지 나오게
			st_Pic.gameObject.GetComponent<tk2dSprite>().SetSprite(rivalImgIndex[data.LastPlayCharId]);
			
			//라이벌 정보 확인 삭제
			u_Btn_UserInfo.OnClick -= f_Btn_UserInfo;

			//보상 표시
			//-위클리 라이벌
			if(data.WeeklyBestScore > 0) {
				// The score table is indexed by the rival's BestScore. Reward = (1 + my last week
				// score / rewardParam1) * rewardParam2, with integer division, capped at
				// rewardMax; e.g. 2500 with param1 1000, param2 5 and max 20 gives (1 + 2) * 5 =
				// 15.
				ScoreTable nowSct = txtDataLoad.mrivalData.mScoreTable[data.BestScore];
				int myLastWeekScore = UserData.myUserData.LastWeekScore;
				int rewardNumber = (1 + myLastWeekScore / nowSct.rewardParam1) * nowSct.rewardParam2;
				rewardNumber = Math.Min(rewardNumber, nowSct.rewardMax);
				
				rewardView((rewardType)nowSct.rewardType, rewardNumber);
			}
			//-에셋 라이벌
			else {
				// Asset rivals give a fixed count of rewardParam1.
				AssetTable nowSct = txtDataLoad.mrivalData.mAssetTable[data.BestScore];
				rewardView((rewardType)nowSct.rewardType, nowSct.rewardParam1);
			}
			
			//메시지 넣기
			tk2dUIItem tt =s_Rank.gameObject.GetComponent<tk2dUIItem>();
			// The rival badge becomes a button wired to f_RivalDel_Btn; non-rival rows have the
			// badge button switched off.
			tt.OnClick += f_RivalDel_Btn;
		}
		else
		{
			Util.ButtonOnOff(s_Rank.gameObject, false);
		}
	}
	
	/// <summary>
	/// Remembers the reward and shows the single matching button: cash, coin, pet, golden ticket,
	/// or the gold piece button for every other type.
	/// </summary>
	void rewardView(rewardType mrewardType, int num)
	{
		//리벤지 보상
		nowRewardType = mrewardType;
		nowRewardNum = num;
		
		if(mrewardType == rewardType.REWARD_CASH)
		{
			u_RewardCash_Btn.gameObject.SetActive(true);
			tt_RewardCash_reward.text = Util.NumComPrint(num);
			tt_RewardCash_reward.Commit();
		}
		else if(mrewardType == rewardType.REWARD_COIN)
		{
			u_RewardGold_Btn.gameObject.SetActive(true);
			
			tt_RewardGold_reward.text = Util.NumComPrint(num);
			tt_RewardGold_reward.Commit();
		}
		else if(mrewardType == rewardType.REWARD_PET)
		{
			u_RewardBalloon_Btn.gameObject.SetActive(true);
			
			tk2dSprite tIcon = u_RewardBalloon_Btn.GetComponent<tk2dSprite>();
			// The pet icon sprite counts down from 10, so num 3 shows sprite 7.
			tIcon.SetSprite(10 - num);
			
		}
		else if(mrewardType == rewardType.REWARD_GOLDENTICKET)
		{
			u_RewardGoldCompass_Btn.gameObject.SetActive(true);
			
			tt_RewardGoldCompass_reward.text = Util.NumComPrint(num);
			tt_RewardGoldCompass_reward.Commit();
		}
		else
		{
			u_RewardGoldPiece_Btn.gameObject.SetActive(true);
			
			tk2dSprite tIcon = u_RewardGoldPiece_Btn.transform.FindChild("GoldPieceIcon").gameObject.GetComponent<tk2dSprite>();
			Util.rewardSprite(ref tIcon, mrewardType, num, true);
			// Dividing by 0.68 enlarges the icon about 1.47 times after Util.rewardSprite sets it.
			tIcon.scale /= 0.68f;
			
			tt_RewardGoldPiece_reward.text = Util.NumComPrint(num);
			tt_RewardGoldPiece_reward.Commit();
		}
	}
	
	//스크롤 제어
	void scrollControll(tk2dUIItem item) {
		
		// Unity's overloaded null check also catches a destroyed rank UI object.
		if(StaticMenuData.mRankUiCode.gameObject == null) {
			print("StaticMenuData.mRankUiCode.gameObject is null");
			return;
		}
		
		// Press and release on the item are forwarded as messages to f_Btn_Move and f_Btn_Up on
		// the rank UI.
		item.sendMessageTarget = StaticMenuData.mRankUiCode.gameObject;
		item.SendMessageOnDownMethodName = "f_Btn_Move";
		item.SendMessageOnReleaseMethodName = "f_Btn_Up";
	}
	
	//메시지
	void OnEnable() {
		// This re-adds f_Btn_UserInfo even on rows where apply removed it.
		u_Btn_UserInfo.OnClick += f_Btn_UserInfo;
		u_Btn_Send.OnClick += f_Btn_Send;
		u_RewardBalloon_Btn.OnClick += f_Btn_Rival;
		u_RewardCash_Btn.OnClick += f_Btn_Rival;
		u_RewardGold_Btn.OnClick += f_Btn_Rival;
		u_RewardGoldPiece_Btn.OnClick += f_Btn_Rival;
		u_RewardGoldCompass_Btn.OnClick += f_Btn_Rival;
		
		scrollControll(u_Btn_UserInfo);
		scrollControll(u_Btn_Send);
		scrollControll(u_RewardBalloon_Btn);
		scrollControll(u_RewardCash_Btn);
		scrollControll(u_RewardGold_Btn);
		scrollControll(u_RewardGoldPiece_Btn);
		scrollControll(u_RewardGoldCompass_Btn);
	}
	
	//메시지
	void OnDisable() {
		u_Btn_UserInfo.OnClick -= f_Btn_UserInfo;
		u_Btn_Send.OnClick -= f_Btn_Send;
		u_RewardBalloon_Btn.OnClick -= f_Btn_Rival;
		u_RewardCash_Btn.OnClick -= f_Btn_Rival;
		u_RewardGold_Btn.OnClick -= f_Btn_Rival;
		u_RewardGoldPiece_Btn.OnClick -= f_Btn_Rival;
		u_RewardGoldCompass_Btn.OnClick -= f_Btn_Rival;
	}
	
	
	//유저 정보 보기
	void f_Btn_UserInfo() {
		//스크롤 중 클릭 방지
		if(Vector3.Distance(StaticMenuData.mRankUiCode.downPos, Input.mousePosition) >= 50)
			return;
		
		//유저 윈도우 로드
		GameObject go = Util.MenuLoad("Prefab/MainMenu/Win/UserInfoWin");
		// The window receives this row's FriendData.
		UserInfoWinCode com = go.GetComponent<UserInfoWinCode>();
		
		//uiCode에 상단 메뉴에 유저 정보 넘겨줌
		com.Init(data);
	}
	
	//선물 보내기
	void f_Btn_Send() {
		//스크롤 중 클릭 방지
		if(Vector3.Distance(StaticMenuData.mRankUiCode.downPos, Input.mousePosition) >= 50)
			return;
		
		
		//자신일때
		if(data == UserData.myUserData) {
			// On the player's own row the button toggles message reception: blocked accounts only
			// get a notice, otherwise a yes/no popup calls tickReject or tickAccept.
			if(UserData.myUserData.messageBlocked) {
				new PopUp(PopUp.POPUP_TYPE._Ok, StaticMenuData.mCam, txtDataLoad.TextData("ticketBlock1"));
				return;
			}
			
			if(UserData.b_AllowMessage) {
				new PopUp(PopUp.POPUP_TYPE._YesNo, StaticMenuData.mCam, txtDataLoad.TextData("ticketBlock2"), tickReject);
			}
			else {
				new PopUp(PopUp.POPUP_TYPE._YesNo, StaticMenuData.mCam, txtDataLoad.TextData("ticketBlock3"), tickAccept);
			}
			return;
		}
		
		
		//샌드티켓 개수 제한
		if(UserData.TodayTicketSendCount >= BasicData.SendTicketLimit) {
			// Daily send count is checked before the recipient's setting.
			new PopUp(StaticMenuData.mCam, txtDataLoad.TextData("ticketLimit"), 1.0f);
			return;
		}
		
		//받기 거부일때
		if(!data.AllowMessage) {
			new PopUp(StaticMenuData.mCam, txtDataLoad.TextData("ticketBlock4"), 1.0f);
			return;
		}
		
		//샌드 컴파스 보내기
		GameObject go = Util.MenuLoad("Prefab/MainMenu/Win/PopUp_SandCompass");
		// The popup starts at zero scale and is handed SendTicket as its callback.
		go.transform.localScale = Vector3.zero;
		PopUp_SandCompassCode code = go.GetComponent<PopUp_SandCompassCode>();
		code.Init(StaticMenuData.mCam, SendTicket, data.nickName);
	}
	
	/// <summary>
	/// The local flag and icon change first; the server is told only when a network object exists.
	/// </summary>
	void tickReject() {
		UserData.b_AllowMessage = false;
		s_Send.SetSprite(29);
		
		//커맨드
		if(UserData.mNetMain != null)
			UserData.mNetMain.AllowMessageCS(UserData.b_AllowMessage);
	}
	
	void tickAccept() {
		UserData.b_AllowMessage = true;
		s_Send.SetSprite(20);
		
		//커맨드
		if(UserData.mNetMain != null)
			UserData.mNetMain.AllowMessageCS(UserData.b_AllowMessage);
	}
	
	void SendTicket() {
		if(UserData.mNetMain != null) {
			//샌드 아이콘 없앰
			s_Send.gameObject.GetComponent<BoxCollider>().enabled = false;
			// Removing the collider and setting the cooldown to now plus SendTicketCoolTime keeps
			// the button disabled here and on any later apply.
			GameObject.Destroy(s_Send.gameObject.GetComponent<BoxCollider>());
			
			//선물 보낼수 없게
			data.sendTicketRemainSec = DateTime.Now.AddSeconds(BasicData.SendTicketCoolTime);
			
			//통신차단 시작
			UserData.NetBreaking = true;
			s_Send.SetSprite(3);
			
			//parameter setting
			Dictionary<string, string> templateArgs = new Dictionary<string, string>();
			templateArgs.Add("sender_name", Util.ValidateUtf8(UserData.myUserData.nickName));
			
			//커맨드
			UserData.mNetMain.SendTicketCS(data.user_id, data);
			// The coroutine shows the reward popup while the send command is in flight.
			StartCoroutine(SendTicketKakao());
		}
		else {
			// Without a network object the send is handled locally by posting one ticket reward.
			s_Send.SetSprite(3);
			s_Send.gameObject.GetComponent<BoxCollider>().enabled = false;
			GameObject.Destroy(s_Send.gameObject.GetComponent<BoxCollider>());
			
			Util.makePost(msg.PostType.TICKET_REWARD, rewardType.REWARD_TICKET, 1);
		}
	}
	
	/// <summary>
	/// Loads the reward popup, then yields at least one frame and keeps waiting while NetBreaking
	/// stays true.
	/// </summary>
	IEnumerator SendTicketKakao() {
		//팝업 연출
		GameObject g_PopUp_SandCompassReward = Util.MenuLoad("Prefab/MainMenu/Win/PopUp_SandCompassReward");
		g_PopUp_SandCompassReward.transform.localScale = Vector3.zero;
		PopUpWin com_PopUp_SandCompassReward = g_PopUp_SandCompassReward.GetComponent<PopUpWin>();
		com_PopUp_SandCompassReward.Init(StaticMenuData.mCam, 1.0f, null);
		
		//통신 끝날때 까지 대기
		do {
			yield return 0;
		} while(UserData.NetBreaking);
	}
	
	//보내기 성공
	void onSendMessageComplete() {
		//통신재개,커멘드
		UserData.mNetMain.SendTicketCS(data.user_id, data);
		StartCoroutine(SendTicketKakao());
	}
	
	//보내기 실패
	void onSendMessageError(string status, string message) {
		//팝업
		string degree = string.Empty;
		// Statuses -14 and -16 also mark the recipient as blocked, so a later apply shows sprite
		// 66; unknown statuses look up "NetError" plus the status, e.g. "NetError-5".
		if(status == "-14" || status == "-16") {
			degree = txtDataLoad.TextData("kakaoError14");
			data.messageBlocked = true;
		}
		else if(status == "-32")
			degree = txtDataLoad.TextData("kakaoError32");
		else
			degree = txtDataLoad.TextData("NetError" + status);
		
		PopUp tp = new PopUp(StaticMenuData.mCam, degree, 1.0f);
	}
	
	
	//리벤지 보상 보기
	void f_Btn_Rival() {
		//스크롤 중 클릭 방지
		if(Vector3.Distance(StaticMenuData.mRankUiCode.downPos, Input.mousePosition) >= 50)
			return;
		
		// Buttons under the menu camera are switched off before the popup opens.
		Util.ButtonOnOff(StaticMenuData.mCam, false);
		
		//리벤지 보상 윈도우 로드
		GameObject go = Util.MenuLoad("Prefab/MainMenu/Win/ReverseRewardInfo_PopWin");
		ReverseRewardInfo_PopWinCode com = go.GetComponent<ReverseRewardInfo_PopWinCode>();
		
		//소스 넘겨줌
		int CharId = st_Pic.gameObject.GetComponent<tk2dSprite>().spriteId;
		// The portrait's current sprite id is passed as the character id, with the shown name and
		// the reward stored by rewardView.
		com.Init(CharId, t_name.text, nowRewardType, nowRewardNum);
	}
	
	//라이벌 삭제
	void f_RivalDel_Btn() {
	}
	
	void RivalDel() {
		// The first RankUICode found in the scene performs the removal.
		RankUICode com = FindObjectOfType(typeof(RankUICode)) as RankUICode;
		com.RivalDel();
	}
}
