/*
 * Turns each decoded server reply into client state. Every static handler reads one reply message
 * and copies its values into the shared static stores: UserData, txtDataLoad and the fields of
 * conVersion. It then calls into whichever open window Util.FindObjectOfType finds. Most handlers
 * branch on the reply's Result: they apply the data on success, call UserData.mNetMain.reSend on
 * ERROR_USER, and otherwise show a popup through SendingError or SendingErrorRetry, with a code
 * built as a per-handler base plus the result value. Some handlers pass state on to later calls:
 * msgGameStartSC saves a run record in PlayerPrefs for msgGameInfoSC to read back, msgUserInfoSC
 * reads and clears fristCon, and the post handlers share UserData.myPost, UserData.delPost and
 * giftPost.
 */
using System.Collections.Generic;
using UnityEngine;
using msg;

/// <summary>
/// Every member is static, so handlers are called through the class name and all state lives in
/// these static fields or in UserData and txtDataLoad.
/// </summary>
public class conVersion {

	#region values
		/// <summary>
		/// Latest post with PostType 19 seen by postCheck. msgRecvPostSC consumes it when a
		/// received post matches its AttachType and AttachParam1, then picks the next such post
		/// from UserData.myPost.
		/// </summary>
		public static PostInfo giftPost;
		/// <summary>
		/// Item list of the last successful msgGameStartSC reply, held as the same list object the
		/// reply carries.
		/// </summary>
		public static List<ItemInfo> applyItem;
		/// <summary>
		/// While true, msgUserInfoSC also copies the first-connection values: previous level, last
		/// character and pet, menu baselines and rival ids. That handler sets it back to false at
		/// its end.
		/// </summary>
		public static bool fristCon= false;

		/// <summary>
		/// Post ids of page 1 only, rebuilt each time msgPostInfoSC receives Page 1.
		/// </summary>
		public static List<string> netPostID = new List<string>();
		/// <summary>
		/// Reset to false at the start of every msgInviteSC and set true only on
		/// InviteResult.SUCCESS, so it reflects the latest invite reply.
		/// </summary>
		public static bool b_InviteOK = false;
		/// <summary>
		/// Coin gained by a run whose result arrived while UserData.b_menuGameResult was set,
		/// computed in msgGameOverSC as the reply's Coin minus the current UserData.gold.
		/// </summary>
		public static int menuGameResultGold;
		/// <summary>
		/// Exp gained in that same case, computed as the reply's Exp minus UserData.exp.
		/// </summary>
		public static int menuGameResultExp;
		/// <summary>
		/// Game-over reply held back for the menu in that case. It is cleared when msgGameOverSC
		/// finds a result window open.
		/// </summary>
		public static GameOver_SC menuGameResultData;
		/// <summary>
		/// Last successful post reply whose attachment was an egg, character, ball or skill. It is
		/// stored here instead of being applied.
		/// </summary>
		public static RecvPost_SC recvPostPet;
		/// <summary>
		/// Cached ladder rank list per map id. The error branches of ladderQueryRankSC store an
		/// empty list for the queried map.
		/// </summary>
		public static Dictionary<int, List<LadderRankInfo>> LadderRankListDic = new Dictionary<int,List<LadderRankInfo>>();
		/// <summary>
		/// Time of the last ladder rank reply per map. Every branch of ladderQueryRankSC ends by
		/// setting it to DateTime.Now.
		/// </summary>
		public static Dictionary<int, System.DateTime> LadderRankLoadingTime = new Dictionary<int,System.DateTime>();

		/// <summary>
		/// Set true by an ERROR_WEEKLY_RANKING reply to either ladder query, and false again after
		/// a successful rank query.
		/// </summary>
		public static bool LadderStoping = false;
		/// <summary>
		/// Own ladder entry per map. ladderQueryRankSC replaces it only with an equal or higher
		/// score, while a successful LadderQueryMyRankSC overwrites it outright.
		/// </summary>
		public static Dictionary<int, LadderRankInfo> LadderMyRankList = new Dictionary<int, LadderRankInfo>();
		/// <summary>
		/// Own entry from the last successful rank query. It is null when this account is not in
		/// the list, or after ERROR_NOT_EXIST.
		/// </summary>
		public static LadderRankInfo myRankInfo;
		/// <summary>
		/// Last-week results keyed by map id, rebuilt from scratch on each successful reply; it
		/// stays null until the first one arrives.
		/// </summary>
		public static Dictionary<int, LadderRankLastWeek> mRankLaskWeek;

		/// <summary>
		/// Starts true and is set false by a successful FriendRecommendSC, whether or not friends
		/// came back.
		/// </summary>
		public static bool b_RecommendFriendView = true;
		/// <summary>
		/// Recommended friends after pending requests and current friends are filtered out. This is
		/// the reply's own list object, modified in place.
		/// </summary>
		public static List<FriendDisplayInfo> RecommendFriend;

	#endregion

	#region register

	public static void msgRegisterSC(Register_SC data)
	{
		// Success only for RegisterResult.SUCCESS. No nickname exists yet, so string.Empty is
		// passed. The last argument is 4200 plus the result value, e.g. a result value of 3 gives
		// 4203.
		UserData.mNetMain.Logined(data.Result == RegisterResult.SUCCESS, string.Empty, data.AccountSeq, 4200 + (int)data.Result);
	}

	#endregion

	#region login

	public static void msgLoginSC(msg.Login_SC data)
	{
		// Any result up to SUCCESS_NOT_NICK in enum order counts as logged in, so an account
		// without a nickname still logs in. The code passed is 4400 plus the result value.
		UserData.mNetMain.Logined(data.Result <= LoginResult.SUCCESS_NOT_NICK, data.Nick, data.AccountSeq, 4400 + (int)data.Result);
	}

	#endregion

	#region  req nick set

	public static void msgReqNickSetupSC(msg.ReqNickSetup_SC data)
	{
		// On success the nickname is stored locally and pushed to KTAccountManager. Then any open
		// rank view, nickname window and tutorial are updated, each only if found.
		if (data.Result == NickSetupResult.SUCCESS) {
			UserData.myUserData.nickName = data.Nick;

			KTAccountManager.setNickname(data.Nick, KTPlayManage.Instance, KTPlayManage.Instance.onAccountManagerNickName);

			RankUICode RankCode = Util.FindObjectOfType (typeof(RankUICode)) as RankUICode;
			if (RankCode != null) {
				RankCode.rankReset ();
			}
			WorldRank_NickInputCode nickWin = Util.FindObjectOfType(typeof(WorldRank_NickInputCode)) as WorldRank_NickInputCode;
			if(nickWin!=null)
			{
				nickWin.f_Btn_Close();
			}
			
			TutorialCode tutoMan = Util.FindObjectOfType(typeof(TutorialCode)) as TutorialCode;	
			if(tutoMan!=null)
			{
				// b_nickSet is cleared before the step counter moves on and makeScene rebuilds the
				// tutorial for the new step.
				tutoMan.b_nickSet = false;
				tutoMan.step ++;
				tutoMan.makeScene();
			}
			
		} 
		else 
		{
			// The error popups below are parented to the nickname window's GameObject, so this
			// branch expects that window to be open.
			WorldRank_NickInputCode nickWin = Util.FindObjectOfType(typeof(WorldRank_NickInputCode)) as WorldRank_NickInputCode;
			if(data.Result == NickSetupResult.ERROR_TOO_LONG ||data.Result == NickSetupResult.ERROR_TOO_SHORT)
			{
				// Too long and too short share one message key.
				new PopUp(PopUp.POPUP_TYPE._Ok, nickWin.gameObject, txtDataLoad.TextData("nickTooLong", "텍스트는 2자에서 6자입니다."), null, null);
			}
			else if(data.Result == NickSetupResult.ERROR_ALREADY)
			{
				new PopUp(PopUp.POPUP_TYPE._Ok, nickWin.gameObject, txtDataLoad.TextData("nickAlready", "이미 존재하는 닉네임입니다."), null, null);
			}
			else
			{
				// Other results go through SendingErrorRetry with 7600 plus the result value, e.g.
				// a result value of 4 shows 7604.
				SendingErrorRetry (txtDataLoad.TextData ("NetError") + (7600 + (int)data.Result));
			}
		}		
	}


	public static void NickChangeSC(msg.NickChange_SC data)
	{
		// Unlike msgReqNickSetupSC, this reply also carries the account's cash, which is stored
		// and shown at once through Apply_Cash.
		if (data.Result == NickChangeResult.SUCCESS) 
		{
			KTAccountManager.setNickname(data.Nick, KTPlayManage.Instance, KTPlayManage.Instance.onAccountManagerNickName);

			UserData.myUserData.nickName = data.Nick;
			UserData.cash = data.Cash;
			StaticMenuData.mMainUpUICode.Apply_Cash(UserData.cash,false);

			UserData.myUserData.nickName = data.Nick;

			// On this success path the rank view and the nickname window are used without null
			// checks, so both are expected to be open.
			RankUICode RankCode = Util.FindObjectOfType (typeof(RankUICode)) as RankUICode;
			RankCode.rankReset ();
			WorldRank_NickInputCode nickWin = Util.FindObjectOfType(typeof(WorldRank_NickInputCode)) as WorldRank_NickInputCode;

			nickWin.f_Btn_Close();
			
		} 
		else 
		{
			WorldRank_NickInputCode nickWin = Util.FindObjectOfType(typeof(WorldRank_NickInputCode)) as WorldRank_NickInputCode;
			
			if(data.Result == NickChangeResult.ERROR_TOO_LONG || data.Result == NickChangeResult.ERROR_TOO_SHORT)
			{
				new PopUp(PopUp.POPUP_TYPE._Ok, nickWin.gameObject, txtDataLoad.TextData("nickTooLong", "텍스트는 2자에서 6자입니다."), null, null);
			}
			else if(data.Result == NickChangeResult.ERROR_ALREADY)
			{
				new PopUp(PopUp.POPUP_TYPE._Ok, nickWin.gameObject, txtDataLoad.TextData("nickAlready", "이미 존재하는 닉네임입니다."), null, null);
			}
			else
			{
				// Uses the same 7600 base as msgReqNickSetupSC.
				SendingErrorRetry (txtDataLoad.TextData ("NetError") + (7600 + (int)data.Result));
			}
		}		
	}

	#endregion

	#region info

	public static void msgUserInfoSC(msg.ReqUserInfo_SC data)
	{
		Umeng.GA.SetUserLevel (data.Level);
	
		// The account sequence is stored as text by concatenating it with an empty string.
		Plugins.userSeq = data.AccountSeq+"";
		// Push registration for this account (restarted only when the account changes).
		Plugins.Instance.PushStart(data.AccountSeq);
			
		if(fristCon)
		{
			// preLevel keeps the level from before this reply, and only on a first connection, so
			// it can be compared with data.Level stored just below.
			UserData.preLevel = UserData.level;
		}
		UserData.level = data.Level;
		UserData.exp = data.Exp;
		
		UserData.b_dailyRewarded = data.DailyRewarded;
		
		UserData.cash = data.Cash;
		UserData.gold = data.Coin;
		UserData.ticket = data.Ticket;
		UserData.specialTicket = data.SpecialTicket;
		// The remaining seconds become an absolute refill time: with TicketingRemainSec 90,
		// ticketSTime is now plus 90 seconds.
		UserData.ticketSTime = System.DateTime.Now.AddSeconds(data.TicketingRemainSec);
		UserData.myUserData.BestScore = data.BestScore;
		// UserData.score mirrors the weekly best, not the all-time BestScore.
		UserData.score = data.WeeklyBestScore;
		UserData.myUserData.WeeklyBestScore = data.WeeklyBestScore;
		UserData.myUserData.LastWeekScore = data.LastWeekScore;
		UserData.b_AllowMessage = data.AllowMessage;
		
		if(fristCon)
		{
			// The last played character and pet overwrite the current choice only on a first
			// connection, so a later refresh keeps what the player has picked since.
			UserData.selCharIndex = data.LastPlayCharId;
			UserData.nowBallon = data.LastPlayPetId;
			UserData.myUserData.LastPlayCharId = data.LastPlayCharId;
		}
		
		UserData.giftPoint = data.GalnoZa;
		UserData.FriendMsgTodayCount = data.FriendMsgTodayCount;
		UserData.TodayTicketSendCount = data.TodayTicketCount;
		UserData.b_Review = data.Review;
		UserData.FirstConnThisWeek = data.FirstConnThisWeek;
		UserData.InviteCountToday = data.InviteCountToday;
		UserData.InviteCountTotal = data.InviteCountTotal;	
		UserData.medalThisWeek = data.MedalThisWeek;
		
		UserData.myUserData.goldCount = data.Gold;
		UserData.myUserData.silverCount = data.Silver;
		UserData.myUserData.bronzeCount = data.Bronze;
		
		if(Application.loadedLevelName.Contains("tuto"))
		{
			// NextMap is taken from the reply only while a scene whose name contains "tuto" is
			// loaded.
			UserData.nowMapIndex = data.NextMap;
		}
		
		UserData.stealPowUpgrade = data.SkillA;
		UserData.timeUpgrade = data.SkillB;
		UserData.skillUpgrade = data.SkillC;
		UserData.TodayLadderCount = data.TodayLadderCount;
		
		
		if(fristCon)
		{
			// Menu baselines for gold, cash and giftPoint come from the values just copied, and
			// both rival ids start equal to NextRivalId.
			UserData.menuPreGold = UserData.gold;
			UserData.menuPreCash = UserData.cash;
			UserData.menuPreGalnoZa = UserData.giftPoint;
			
			UserData.NextRivalId = data.NextRivalId;
			UserData.OldRivalId = data.NextRivalId;
		}
		
		if(UserData.nowMapIndex == 0)
		{
			// Map index 0 turns on all three tutorial flags. This check runs after the
			// tutorial-scene update above, so that value can trigger it.
			UserData.b_tutoinMenu = true;
			UserData.b_tutoPlay = true;
			UserData.b_firstPlay = true;
		}
		
		
		UserData.myUserData.user_id = data.Uid;
		
		
		// Opens every map whose openLevel is at or below the new level, e.g. level 5 opens maps
		// with openLevel 1 to 5. Nothing here closes a map, so opened maps stay open.
		foreach ( KeyValuePair<int,MapXmlData> obj in txtDataLoad.mMapXmlData )
		{
			if(obj.Value.openLevel <= UserData.level)
			{
				obj.Value.b_open = true;
			}
		}
		
		// The first-connection window ends here. The pending MSG_REQ_USERINFO_CS request is then
		// dropped from the send list.
		fristCon = false;
		UserData.mNetMain.DelSendDataList(msg.EM_PACKET_TYPE.MSG_REQ_USERINFO_CS);
		Plugins.Instance.SubmitExtendData();
	}

	#endregion

	#region friend info

	public static void msgFriendInfoSC(msg.FriendInfo data)
	{
		Debug.Log( "serverRec friend " +
			 	"AccountSeq"+data.AccountSeq + 
			 	"UID "+data.Uid + 
			 	"name "+data.Nick +
			 	"level "+data.Level +
				"BestScore "+data.BestScore +
				"WeeklyBestScore "+data.WeeklyBestScore +
				"LastWeekScore "+data.LastWeekScore +
				"WeeklyBestScore "+data.WeeklyBestScore +
				"LastPlayCharId "+data.LastPlayCharId +
				"LastPlayPetId "+data.LastPlayPetId +
				"AllowMessage "+data.AllowMessage +
				"Gold "+data.Gold +
				"Silver "+data.Silver +
				"Bronze "+data.Bronze);
										
		int i = 0;
		bool b_addNo = false;
		
		// Looks up an existing entry by user_id and refreshes its stats in place; the nickname is
		// not copied on this path.
		for(i = 0; i < UserData.mFriendDataList.Count; i ++)
		{
			if(UserData.mFriendDataList[i].user_id == data.Uid)
			{
				UserData.mFriendDataList[i].Level = data.Level;
				UserData.mFriendDataList[i].BestScore = data.BestScore;
				UserData.mFriendDataList[i].WeeklyBestScore = data.WeeklyBestScore;
				UserData.mFriendDataList[i].LastWeekScore = data.LastWeekScore;
				UserData.mFriendDataList[i].LastPlayCharId = data.LastPlayCharId;
				UserData.mFriendDataList[i].LastPlayPetId = data.LastPlayPetId;
				UserData.mFriendDataList[i].AllowMessage = data.AllowMessage;
				UserData.mFriendDataList[i].goldCount = data.Gold;
				UserData.mFriendDataList[i].silverCount = data.Silver;
				UserData.mFriendDataList[i].bronzeCount = data.Bronze;
				
				b_addNo = true;
				break;
			}
		}

		FriendData temp = new FriendData (data.Uid);
		temp.Level = data.Level;
		temp.BestScore = data.BestScore;
		temp.WeeklyBestScore = data.WeeklyBestScore;
		temp.LastWeekScore = data.LastWeekScore;
		temp.LastPlayCharId = data.LastPlayCharId;
		temp.LastPlayPetId = data.LastPlayPetId;
		temp.AllowMessage = data.AllowMessage;
		temp.goldCount = data.Gold;
		temp.silverCount = data.Silver;
		temp.bronzeCount = data.Bronze;
		temp.nickName = data.Nick;
		
		b_addNo = false;
		
		if(!b_addNo) //최초 생성
		{
			
			// A new FriendData is filled from the reply. A null Nick falls back to the user id as
			// text, so the list never holds a null nickname from this path.
			FriendData addFriend = new FriendData(data.Uid);
			
			addFriend.Level = data.Level;
			addFriend.BestScore = data.BestScore;
			addFriend.WeeklyBestScore = data.WeeklyBestScore;
			addFriend.LastWeekScore = data.LastWeekScore;
			addFriend.LastPlayCharId = data.LastPlayCharId;
			addFriend.LastPlayPetId = data.LastPlayPetId;
			addFriend.AllowMessage = data.AllowMessage;
			addFriend.goldCount = data.Gold;
			addFriend.silverCount = data.Silver;
			addFriend.bronzeCount = data.Bronze;
			addFriend.nickName = data.Nick;
			if (addFriend.nickName == null) {
				addFriend.nickName = addFriend.user_id.ToString();
			}

			addFriend.sortScoreAdd(UserData.mFriendDataList);
		}
		else{
			
			UserData.mFriendDataList[i].sortScoreAdd(UserData.mFriendDataList);
		}

		// Each entry in the shared list then calls sortScoreAdd on the list again, once per entry.
		for(int ij = 0; ij < UserData.mFriendDataList.Count; ij ++)
		{
			UserData.mFriendDataList[ij].sortScoreAdd(UserData.mFriendDataList);
		}
		
		Debug.Log("friend name "+data.Nick+" c "+UserData.mFriendDataList.Count);
	}

	#endregion

	#region frind stat

	public static void msgFriendStatSC(msg.FriendStatus data)
	{
		for(int i = 0; i < UserData.mFriendDataList.Count; i ++)
		{
			// Only the first friend with a matching Uid is updated. The ticket cooldown becomes an
			// absolute time, now plus TicketSendRemainSec.
			if(UserData.mFriendDataList[i].user_id == data.Uid)
			{
				UserData.mFriendDataList[i].sendTicketRemainSec = System.DateTime.Now.AddSeconds(data.TicketSendRemainSec);
				UserData.mFriendDataList[i].CanSendInvite = data.CanSendInvite;
				UserData.mFriendDataList[i].InviteHistory = data.InviteHistory;
				UserData.mFriendDataList[i].TodayHelp = data.TodayHelp;
				break;
			}
		}
	
		// The out-of-game friend list may be null, and its entries take only the two invite
		// fields.
		if(UserData.mOutFriendDataList != null)
		{
			for(int i = 0; i < UserData.mOutFriendDataList.Count; i ++)
			{
				if(UserData.mOutFriendDataList[i].user_id == data.Uid)
				{
					UserData.mOutFriendDataList[i].CanSendInvite = data.CanSendInvite;
					UserData.mOutFriendDataList[i].InviteHistory = data.InviteHistory;
					break;
				}
			}
		}
		if(StaticMenuData.mRankUiCode != null)
		{
			// Redraws the rank view so the new ticket and invite state shows.
			StaticMenuData.mRankUiCode.rankReset();
		}
	}

	#endregion
	
	#region  char info

	public static void msgCharInfoSC(msg.ReqCharInfo_SC data)
	{
		bool b_inSel = false;
		
		foreach ( KeyValuePair<int,CharData> obj in txtDataLoad.mCharData )
		{
			// Every known character is first set to -1, so a character missing from the reply
			// reads -1 afterwards.
			obj.Value.upGrade = -1;
		}
	
		for(int i = 0; i < data.Characters.Count; i ++)
		{
			// Character ids absent from txtDataLoad.mCharData are skipped entirely.
			if(txtDataLoad.mCharData.ContainsKey(data.Characters[i].CharId))
			{
				txtDataLoad.mCharData[data.Characters[i].CharId].upGrade = data.Characters[i].CharLevel;
				
				if(UserData.selCharIndex == data.Characters[i].CharId)
				{
					b_inSel = true;
				}
			}
		}
		
		if(!b_inSel)
		{
			// If the selected character is not in the reply, selection falls back to the first
			// character listed, which needs Characters to hold at least one entry.
			UserData.selCharIndex = data.Characters[0].CharId;
		}
	}
	
	#endregion
	
	#region petInfo

	public static void msgPetInfoSC(msg.ReqPetInfo_SC data)
	{
		bool b_inSel = false;
		
		foreach ( KeyValuePair<int,ballonData> obj in txtDataLoad.mballonData )
		{
			// Same reset as for characters: every pet is set to -1 before the reply's pets are
			// applied.
			obj.Value.upGrade = -1;
		}
	
		for(int i = 0; i < data.Pets.Count; i ++)
		{
			if(txtDataLoad.mballonData.ContainsKey(data.Pets[i].PetId))
			{
				txtDataLoad.mballonData[data.Pets[i].PetId].upGrade = data.Pets[i].PetLevel;
				// A pet's Inven is updated only for pets listed in the reply; pets missing from it
				// keep their old Inven value.
				txtDataLoad.mballonData[data.Pets[i].PetId].Inven = data.Pets[i].PetInven;
				
				if(UserData.nowBallon == data.Pets[i].PetId)
				{
					b_inSel = true;
				}
			}
		}
		
		if(!b_inSel)
		{
			// Falls back to the first listed pet when the current one is not in the reply, which
			// needs Pets to hold at least one entry.
			UserData.nowBallon = data.Pets[0].PetId;
		}
	}

	#endregion
	
	#region treasure

	public static void msgTreasureInfoSC(msg.ReqTreasureInfo_SC data)
	{
		// menuPreCNum records how many treasures the reply listed, counting both kinds handled
		// below.
		UserData.menuPreCNum = data.Treasures.Count;
		for(int i = 0; i < data.Treasures.Count; i ++)
		{
			// Give-away treasures take their pin code. Any other id sets the rank in every
			// collection that contains it, so an id present in two collections updates both.
			if(txtDataLoad.mGiveAwayDataList.ContainsKey(data.Treasures[i].TreasureId))
			{
				txtDataLoad.mGiveAwayDataList[data.Treasures[i].TreasureId].code = data.Treasures[i].PinCode;
				Debug.Log (txtDataLoad.mGiveAwayDataList[data.Treasures[i].TreasureId].code);
			}
			else{
				
				foreach ( KeyValuePair<int, Dictionary<int, CollectionData>> obj1 in txtDataLoad.mCollectionDataList )
				{
					if(obj1.Value.ContainsKey(data.Treasures[i].TreasureId))
					{
						obj1.Value[data.Treasures[i].TreasureId].rank = data.Treasures[i].TreasureRank;
					}
				}
				
			}
		}
	}

	#endregion

	#region item
	public static void msgItemInfoSC(msg.ReqItemInfo_SC data)
	{
		// All ten counters are zeroed first, so an item missing from the reply ends at 0 instead
		// of keeping an earlier count.
		UserData.startDashNum = 0; //대쉬
		UserData.lvX2Num = 0; //x2
		UserData.barrierNum = 0;  //베리어
		UserData.powBusterNum = 0; //파워
		UserData.revivalNum = 0; //부활

		UserData.startDash2Num = 0; //대쉬
		UserData.steal2Num = 0;
		UserData.powBuster2Num = 0; //파워
		UserData.barrier2Num = 0;  //베리어
		UserData.revival2Num = 0; //부활
		
		// Ids 0 to 4 fill the first set of counters and 100 to 104 the second; any other id is
		// ignored. Note that id 2 is powBusterNum and id 3 is barrierNum.
		for(int i = 0; i < data.Items.Count; i ++)
		{
			if(data.Items[i].ItemId == 0){
				UserData.startDashNum = data.Items[i].ItemAmount;
			}
			else if(data.Items[i].ItemId == 1){
				UserData.lvX2Num = data.Items[i].ItemAmount;
			}
			else if(data.Items[i].ItemId == 3){
				UserData.barrierNum = data.Items[i].ItemAmount;
			}
			else if(data.Items[i].ItemId == 2){
				UserData.powBusterNum = data.Items[i].ItemAmount;
			}
			else if(data.Items[i].ItemId == 4){
				UserData.revivalNum = data.Items[i].ItemAmount;
			}


			else if(data.Items[i].ItemId == 100){
				UserData.startDash2Num = data.Items[i].ItemAmount;
			}
			else if(data.Items[i].ItemId == 101){
				UserData.steal2Num = data.Items[i].ItemAmount;
			}
			else if(data.Items[i].ItemId == 103){
				UserData.barrier2Num = data.Items[i].ItemAmount;
			}
			else if(data.Items[i].ItemId == 102){
				UserData.powBuster2Num = data.Items[i].ItemAmount;
			}
			else if(data.Items[i].ItemId == 104){
				UserData.revival2Num = data.Items[i].ItemAmount;
			}
		}
	}
	#endregion

	#region post
	public static void postCheck(PostInfo post)
	{	
		// Only PostType 19 is kept, and each later match replaces the earlier one.
		if(post.PostType == 19)
		{
			giftPost = post;
		}
	}

	public static void msgPostInfoSC(msg.ReqPostInfo_SC data)
	{
		// Page 1 starts a fresh listing: netPostID is rebuilt from this page alone, and in a
		// tutorial scene the deleted-post list starts empty.
		if(data.Page == 1)
		{
			netPostID.Clear();
			for(int i = 0; i < data.Posts.Count; i ++)
			{
				netPostID.Add(data.Posts[i].PostId); 
			}			

			if(Application.loadedLevelName.Contains("tuto"))
			{
				UserData.delPost = new List<PostInfo>();
			}
		}

		UserData.RowPerPage = data.RowPerPage;
		
		// Page 1 also resets postTotal and clears the current list. It then either resets the open
		// letter box and raises NetBreaking, or, with no box open, forgets which pages were
		// loaded.
		if(data.Page == 1) //최초나 reset 상황
		{
			UserData.postTotal = data.Total;
		
			if(UserData.myPost != null)
			{
				UserData.myPost.Clear();
			}
			
			LetterBoxWinCode letterBox = Util.FindObjectOfType(typeof(LetterBoxWinCode)) as LetterBoxWinCode;
			if(letterBox != null)
			{
				letterBox.postReset();
				UserData.NetBreaking = true;
			}
			else{
				UserData.mLoadingMailPage.Clear();
			}
		}
		
		// Each page number is recorded once in mLoadingMailPage.
		if(!UserData.mLoadingMailPage.Contains(data.Page))
		{
			UserData.mLoadingMailPage.Add(data.Page);
		}
		
		if (UserData.delPost == null) {
			UserData.delPost = new List<PostInfo>();
		}
		
		if(data.Page == 1)
		{
			// Page 1 replaces myPost with a new list, and later pages append to it. A later page
			// therefore needs myPost to exist already.
			UserData.myPost = new List<PostInfo> ();
		}
		
		// Each post is gift-checked, then skipped if myPost already holds its PostId. It is also
		// skipped if delPost has an entry with the same PostId and SendDate, and each such delPost
		// match lowers postTotal by one.
		for(int i = 0; i < data.Posts.Count; i ++)
		{
			
			postCheck(data.Posts[i]); //선물 체크
			
			bool b_dele = false;
			for(int j = 0; j < UserData.myPost.Count; j ++)
			{
				if(UserData.myPost[j].PostId == data.Posts[i].PostId)
				{
					b_dele = true;
                    break;
				}
			}
			
			if(!b_dele)
			{
				for(int j = 0; j < UserData.delPost.Count; j ++)
				{
					if(data.Posts[i].PostId == UserData.delPost[j].PostId && data.Posts[i].SendDate == UserData.delPost[j].SendDate)
					{
						b_dele = true;
						UserData.postTotal--;
					}
				}
			}
			
			if(!b_dele)
			{
				UserData.myPost.Add(data.Posts[i]);
			}
			
			

		}

		// The open letter box, if any, is given the number of posts this page carried, including
		// skipped ones.
		LetterBoxWinCode letterBox1 = Util.FindObjectOfType(typeof(LetterBoxWinCode)) as LetterBoxWinCode;
		if(letterBox1)
		{
			letterBox1.RecvPost(data.Posts.Count);
		}
		
	}

	/// <summary>
	/// Puts mData back into mList in order: all PostType 2 posts come first, newest first among
	/// them, then the rest, newest first. mData is removed first, and a post found in delPost with
	/// the same PostId and SendDate is not put back.
	/// </summary>
	public static void sortPost(List<PostInfo> mList, PostInfo mData)
	{

		bool b_end = false;
		mList.Remove(mData);

		if (UserData.delPost == null) {
			UserData.delPost = new List<PostInfo> ();
		}
		
		for(int i = 0; i < UserData.delPost.Count; i ++)
		{
			if(
				mData.PostId == UserData.delPost[i].PostId 
				&& mData.SendDate == UserData.delPost[i].SendDate)
			{
				return;
			}
		}

		// A type-2 post goes before the first non-type-2 post, or before the first type-2 post not
		// newer than it. E.g. with [2@10, 2@5, 7@20], a new 2@8 lands at index 1.
		if(mData.PostType == 2)
		{
			for(int i = 0; i < mList.Count; i ++)
			{
				if(mList[i].PostType != 2)
				{
					mList.Insert(i, mData);
					b_end = true;
					break;
				}
				else if(mList[i].SendDate <= mData.SendDate)
				{
					mList.Insert(i, mData);
					b_end = true;
					break;
				}
			}
			
			if(!b_end)
			{
				mList.Add(mData);
			}
		}
		else
		{
			// Other types go before the first non-type-2 post not newer than them, so they never
			// enter the type-2 block. E.g. with [2@10, 7@20, 7@5], a 7@8 lands at index 2; with no
			// match the post is appended.
			for(int i = 0; i < mList.Count; i ++)
			{
				if(mList[i].SendDate <= mData.SendDate && mList[i].PostType != 2)
				{
					mList.Insert(i, mData);
					b_end = true;
					break;
				}
			}

			if(!b_end)
			{
				mList.Add(mData);
			}
		}
	}

	public static void msgNotifyPostSC(msg.NotifyPost_SC data)
	{
		// A pushed post is gift-checked, placed by sortPost and counted in postTotal. A post
		// already in delPost is not inserted by sortPost, but it is still counted.
		if(data.Post != null)
		{		
			if(UserData.myPost == null)
			{
				UserData.myPost = new List<PostInfo>();
			}
			
			postCheck(data.Post);

			sortPost(UserData.myPost, data.Post);
			
			UserData.postTotal ++;

			if(StaticMenuData.mRankUiCode != null)
			{
				StaticMenuData.mRankUiCode.postCountView();
			}
		}
	}

	#endregion
	
	#region sns Code
	public static void msgSocialSlotInfoSC(msg.ReqSocialSlotInfo_SC data)
	{
		// Each of the five slots sets its giftCode flag only when the slot value is 4; any other
		// value clears the flag.
		UserData.giftCode [0] = data.Info.Slot1 == 4 ? true : false;
		UserData.giftCode [1] = data.Info.Slot2 == 4 ? true : false;
		UserData.giftCode [2] = data.Info.Slot3 == 4 ? true : false;
		UserData.giftCode [3] = data.Info.Slot4 == 4 ? true : false;
		UserData.giftCode [4] = data.Info.Slot5 == 4 ? true : false;
	}
	#endregion

	#region  gameInfo

	public static void msgGameInfoSC(msg.ReqGameInfo_SC data)
	{
		// Acts only in the "tuto" or "Game" scene; anywhere else it just logs.
		if(Application.loadedLevelName == "tuto" || Application.loadedLevelName == "Game")
		{		
			if(Application.loadedLevelName == "Game" && UserData.nowScore == 0 && UserData.nowPlayTime == 0)
			{
				// In the Game scene, a reply that comes before any score or play time exists is
				// ignored.
				return;
			}
		
			// missionDone is stored as 1 or 0; msgGameStartSC resets it to 0 at the start of each
			// run.
			bool missionDone = PlayerPrefs.GetInt("missionDone",0) == 1 ? true : false;
			string missionPostID = PlayerPrefs.GetString("missionPostID",null);
			
			if(Application.loadedLevelName == "tuto")
			{
				// In the tutorial, a stored mission post id longer than one character is declined
				// with SendDenyHelpCS if the mission was not done. Either way the post is then
				// dropped from myPost and from postTotal.
				if(missionPostID != null && missionPostID.Length >1)
				{
					if(!missionDone)
					{
						UserData.mNetMain.SendDenyHelpCS(0 , missionPostID);
						
						PlayerPrefs.SetString("missionPostID",null);
					}
					
					for(int i = 0; i < UserData.myPost.Count; i ++)
					{
						if(UserData.myPost[i].PostId == missionPostID)
						{
							UserData.myPost.RemoveAt(i);
							UserData.postTotal--;
							break;
						}
					}	
				}
			}
			
			if(data.Done == true)
			{
				// A finished game only clears the current game key.
				UserData.mNetMain.m_gameKey = null;

				return;
			}
			else if(data.GameKey != null){

				// The reply's key must match the Over_gameKey saved by msgGameStartSC. A mismatch
				// clears m_gameKey and nothing is reported.
				string originGameKey = PlayerPrefs.GetString("Over_gameKey",null);
				
				if(originGameKey != data.GameKey)
				{		
					Debug.Log(originGameKey + " != " + data.GameKey);
						
					UserData.mNetMain.m_gameKey = null;
					return;
				}
				
				// The run's ids and counters come back from PlayerPrefs, using the defaults shown
				// for missing keys. msgGameStartSC wrote the ids and zeroed the counters.
				int nowCharID = PlayerPrefs.GetInt("Over_charId",1);
				int nowBallonID = PlayerPrefs.GetInt("petId",1000);
				int maxMap = PlayerPrefs.GetInt("mapId",1);
				
				int nowScore = PlayerPrefs.GetInt("nowScore",0);
				int nowGold = PlayerPrefs.GetInt("nowGold",0);
				int playTime = PlayerPrefs.GetInt("playTime",0);
				
				int expRatio = PlayerPrefs.GetInt("expRatio",0);
				int getedSocialNum = PlayerPrefs.GetInt("getedSocialNum",0);
				int boxHighNum = PlayerPrefs.GetInt("boxHighNum",0);
				int boxLowNum = PlayerPrefs.GetInt("boxLowNum",0);
			
			
				int missionID = PlayerPrefs.GetInt("missionId",0);
				bool b_resurection = PlayerPrefs.GetInt("b_resurection",0) == 1 ? true : false;

				Debug.Log("L " + nowScore + " " + nowGold + " " + playTime);
			
				// A run with map 0 or zero play time is not reported; its key is just cleared.
				if(maxMap == 0 || playTime == 0)
				{
					Debug.Log("playTime = 0");
					UserData.mNetMain.m_gameKey = null;
				}
				else
				{				
                    
					// Otherwise the saved run is sent through msgGameOverCS under the reply's
					// GameKey, together with the mission and revival flags.
					UserData.mNetMain.msgGameOverCS(data.GameKey, nowCharID, nowBallonID,maxMap,missionID, 
						missionDone,nowScore,nowGold,playTime,expRatio, 
						getedSocialNum,boxHighNum,boxLowNum, b_resurection);
						
					// Outside the Game scene, a positive score sets b_menuGameResult.
					// msgGameOverSC then holds its reply in menuGameResultData instead of applying
					// it.
					if(Application.loadedLevelName != "Game")
					{
						if(nowScore > 0)
						{
							UserData.b_menuGameResult = true;
						}
					}
				}

			}
			else{
				Debug.Log("1234123521");
				// No finished flag and no key: the stored game key is cleared.
				UserData.mNetMain.m_gameKey = null;
			}
		}
		else{
			Debug.Log("??");
		}
	}
	#endregion
	
	#region event

	public static void msgEventInfoSC(msg.ReqEventInfo_SC data)
	{
		// Five purchase-offer flags, one per Avail field, in the order shown.
		UserData.b_FirstCash [0] = data.Avail1k;  
		UserData.b_FirstCash [1] = data.Avail5k;  
		UserData.b_FirstCash [2] = data.Avail10k;  
		UserData.b_FirstCash [3] = data.Avail30k;  
		UserData.b_FirstCash [4] = data.Avail50k;   
	}

	#endregion

	#region item Info
	public static void msgReqGearInfoSC(msg.ReqGearInfo_SC data)
	{
		// The gear dictionary is replaced, not merged. Dictionary.Add throws if the reply repeats
		// a GearId.
		txtDataLoad.EquipItemList = new Dictionary<string, GearInfo>();  
		for(int i = 0; i < data.Gears.Count; i ++)
		{			
			txtDataLoad.EquipItemList.Add(data.Gears[i].GearId,data.Gears[i]);
		}
	}
	#endregion
	
	#region ticketSub

	public static void msgTicketingSC(msg.Ticketing_SC data)
	{
		UserData.ticket = data.Ticket;
		UserData.ticketSTime = System.DateTime.Now.AddSeconds(data.TicketingRemainSec);
	}

	#endregion

	#region gameStart
	
	public static void msgGameStartSC(msg.GameStart_SC data)
	{
		if(data.Result == GameStartResult.SUCCESS)
		{
			// On success the map, character, pet, currencies, mission and treasure box count all
			// come from the reply.
			UserData.nowMapIndex = data.MapId;
			UserData.selCharIndex = data.CharId;
			UserData.nowBallon = data.PetId;
			UserData.ticket = data.Ticket;
			UserData.specialTicket = data.SpecialTicket;
			UserData.gold = data.Coin;
			UserData.cash = data.Cash;
			UserData.nowMissionIndex = data.Mission;
			UserData.netTreasureBoxNum = data.TreasureBoxNum;
			UserData.ticketSTime = System.DateTime.Now.AddSeconds(data.TicketingRemainSec);
			// the reply lets the menu's Loading go on to the run
			UserData.NetBreaking = UserData.NetError = false;

			
			// These keys form the run record that msgGameInfoSC reads back. The key and ids are
			// written here, every counter is reset to 0, missionId comes from the reply, and
			// missionDone and b_resurection are cleared.
			PlayerPrefs.SetString("Over_gameKey",data.GameKey);
			PlayerPrefs.SetInt("Over_charId",data.CharId);
			PlayerPrefs.SetInt("petId",data.PetId);
			PlayerPrefs.SetInt("mapId",data.MapId);
			
			PlayerPrefs.SetInt("nowScore",0);
			PlayerPrefs.SetInt("nowGold",0);
			PlayerPrefs.SetInt("playTime",0);
		
			PlayerPrefs.SetInt("expRatio",0);
			PlayerPrefs.SetInt("getedSocialNum",0);
			PlayerPrefs.SetInt("boxHighNum",0);
			PlayerPrefs.SetInt("boxLowNum",0);
		
			PlayerPrefs.SetInt("missionId",UserData.nowMissionIndex);
			PlayerPrefs.SetInt("missionDone",0);
			PlayerPrefs.SetInt("b_resurection",0);

			// PlayerPrefs.Save writes the record to disk now instead of waiting for the
			// application to quit.
			PlayerPrefs.Save();

            applyItem = data. Items;

            // Only ids 0 to 4 update counters here; other ids in Items are reachable only through
            // applyItem.
            if (data.Items != null)
            {
                for (int i = 0; i < data.Items.Count; i++)
                {
                    if (data.Items[i].ItemId == 0)
                    {
                        UserData.startDashNum = data.Items[i].ItemAmount;
                    }
                    else if (data.Items[i].ItemId == 1)
                    {
                        UserData.lvX2Num = data.Items[i].ItemAmount;
                    }
                    else if (data.Items[i].ItemId == 3)
                    {
                        UserData.barrierNum = data.Items[i].ItemAmount;
                    }
                    else if (data.Items[i].ItemId == 2)
                    {
                        UserData.powBusterNum = data.Items[i].ItemAmount;
                    }
                    else if (data.Items[i].ItemId == 4)
                    {
                        UserData.revivalNum = data.Items[i].ItemAmount;
                    }
                }
            } 
        }
		else
		{
            // NetBreaking is raised first. When the right-side UI exists, its overlay gets
            // Apply(0) and the state switches to NetError instead.
            UserData.NetBreaking = true;
			//재전송못하게 다른 버튼막기
			if(StaticMenuData.mRightUiCode != null)
			{
				StaticMenuData.mRightUiCode.trans_black.Apply(0);
				UserData.NetBreaking = false;
                UserData.NetError = true;
			}
			
			// Listed errors show a plain popup. Ticket and map errors, and any unlisted result, go
			// through SendingErrorRetry, whose OK reloads the Logo scene.
			if(data.Result == GameStartResult.ERROR_WEEKLY_RANKING)
			{
				SendingError(txtDataLoad.TextData("LadderStoping"));
			}
			else if(data.Result == GameStartResult.ERROR_CHAR)
			{
				SendingError(txtDataLoad.TextData("ERROR_CHAR"));
			}
			else if(data.Result == GameStartResult.ERROR_PET)
			{
				SendingError(txtDataLoad.TextData("ERROR_PET"));
			}
			else if(data.Result == GameStartResult.ERROR_TICKET)
			{
				SendingErrorRetry(txtDataLoad.TextData("ERROR_TICKET"));
			
			}
			else if(data.Result == GameStartResult.ERROR_CASH)
			{				
				SendingError(txtDataLoad.TextData("ERROR_CASH"));

			}
			else if(data.Result == GameStartResult.ERROR_MAP)
			{				
				SendingErrorRetry(txtDataLoad.TextData("ERROR_MAP"));
			}
			else if(data.Result == GameStartResult.ERROR_MAPID
				|| data.Result == GameStartResult.ERROR_POST_TYPE
				|| data.Result == GameStartResult.ERROR_MISSIONID
				|| data.Result == GameStartResult.ERROR_MISSIONTYPE)
			{
				// The code is 9400 plus the result value; these four results also empty delPost.
				SendingError(txtDataLoad.TextData("NetError") + (9400 + (int)data.Result));
				UserData.delPost.Clear(); //다 지우고 새로 리셋
			}
			else if(data.Result == GameStartResult.ERROR_USER)
			{				
				// ERROR_USER resends MSG_GAME_START_CS instead of showing a popup.
				UserData.mNetMain.reSend(msg.EM_PACKET_TYPE.MSG_GAME_START_CS , (int)data.Result);
			}
			else{
				SendingErrorRetry(txtDataLoad.TextData("NetError") + (9400 + (int)data.Result));
			}
		}
	}
	
	#endregion

	#region game Over
	public static void msgGameOverSC(msg.GameOver_SC data)
	{
		// the reply takes down the result window's loading overlay
		UserData.NetBreaking = false;
		// Pin codes for high and low treasures are stored before the result is checked, so they
		// apply for every result. Ids not in mGiveAwayDataList are ignored.
		if(data.TreasuresHigh != null)
		{
			for(int i = 0; i < data.TreasuresHigh.Count; i ++)
		    {			
				if(txtDataLoad.mGiveAwayDataList.ContainsKey(data.TreasuresHigh[i].TreasureId))
				{
					txtDataLoad.mGiveAwayDataList[data.TreasuresHigh[i].TreasureId].code = data.TreasuresHigh[i].PinCode;
				}
				else{
				
				}
			}
		}
		
		if(data.TreasuresLow != null)
		{
			for(int i = 0; i < data.TreasuresLow.Count; i ++)
		    {			
				if(txtDataLoad.mGiveAwayDataList.ContainsKey(data.TreasuresLow[i].TreasureId))
				{
					txtDataLoad.mGiveAwayDataList[data.TreasuresLow[i].TreasureId].code = data.TreasuresLow[i].PinCode;
				}
				else{
				
				}
			}
		}
		
		if(data.Result == GameOverResult.SUCCESS 
			|| data.Result == GameOverResult.SUCCESS_BESTSCORE)
	    {

			Plugins.Instance.IgawAdbrix_firstTimeExperience("MapClear_" + UserData.nowMapIndex);
				
			// An open result window means the result is shown in the game, so any held menu result
			// is dropped.
			resultWinCode resultWin = Util.FindObjectOfType(typeof(resultWinCode)) as resultWinCode;
			
			if(resultWin)
			{
				UserData.b_menuGameResult = false;
				menuGameResultData = null;
			}
			
			// With b_menuGameResult set, the reply is only held and nothing else is applied. E.g.
			// Coin 1500 against gold 1200 stores 300 in menuGameResultGold.
			if(UserData.b_menuGameResult)
			{ //메뉴로 나갔다 들어오기
				
				menuGameResultData = data;
				
				menuGameResultGold = menuGameResultData.Coin - UserData.gold;
				menuGameResultExp = menuGameResultData.Exp - UserData.exp;;
				return;
			}
			
			// Otherwise the server values replace the local ones.
			UserData.exp = data.Exp;
			UserData.ticket = data.Ticket;
			UserData.specialTicket = data.SpecialTicket;
			UserData.gold = data.Coin;
			UserData.cash = data.Cash;
			UserData.myUserData.WeeklyBestScore = data.WeeklyBestScore;
			UserData.myUserData.BestScore = data.BestScore;
			UserData.NextMapIndex = data.NextMap;
			UserData.giftPoint = data.GalnoZa;
			GameOutWinCode gameOut = Util.FindObjectOfType(typeof(GameOutWinCode)) as GameOutWinCode;

			// When the game-out window is open, the next map becomes current, and in a Game scene
			// that window returns to the menu.
			if(gameOut)
			{
				UserData.nowMapIndex = UserData.NextMapIndex;

				if(Application.loadedLevelName.Contains("Game"))
				{
					gameOut.menuGo();
				}
			}
			
			UserData.totalPlayCount = data.TotalPlayCount;
			UserData.TodayLadderCount = data.TodayLadderCount;
			
			// A ladder reward stores RewardParam2 as the mission reward rank.
			if(data.RewardType == (short)rewardType.Ladder) //미션보상
			{
				UserData.missionRewardRank = data.RewardParam2;
			}
					
			// Only in a Game scene outside a tutorial run: the result window gets the treasure
			// lists, and a saved revival use lowers revivalNum by one. With no window, each
			// collection rank is raised to the reply's rank but never lowered.
			if(Application.loadedLevelName.Contains("Game"))
			{
				if(UserData.b_tutoPlay)
				{
				}
				else{
				
					
					resultWinCode resultWinCode = Util.FindObjectOfType(typeof(resultWinCode)) as resultWinCode;
					
					if(resultWinCode != null)
					{
						resultWinCode.ApplyData(data.TreasuresLow, data.TreasuresHigh);
						
						bool b_resurection = PlayerPrefs.GetInt("b_resurection",0) == 1 ? true : false;
						
						if(b_resurection)
						{
							UserData.revivalNum -- ;
						}
					}
					else{
					
						if(data.TreasuresHigh != null)
						{
							for(int i = 0; i < data.TreasuresHigh.Count; i ++)
						    {				
								foreach ( KeyValuePair<int, Dictionary<int, CollectionData>> obj1 in txtDataLoad.mCollectionDataList )
								{
									if(obj1.Value.ContainsKey(data.TreasuresHigh[i].TreasureId))
									{	
										CollectionData mCoData = obj1.Value[data.TreasuresHigh[i].TreasureId];
										
										if( mCoData.rank < data.TreasuresHigh[i].TreasureRank)
										{
											mCoData.rank = data.TreasuresHigh[i].TreasureRank;
										}
									}
								} 
							}
						}
						
						if(data.TreasuresLow != null)
						{
							for(int i = 0; i < data.TreasuresLow.Count; i ++)
						    {				
								foreach ( KeyValuePair<int, Dictionary<int, CollectionData>> obj1 in txtDataLoad.mCollectionDataList )
								{
									if(obj1.Value.ContainsKey(data.TreasuresLow[i].TreasureId))
									{				
										CollectionData mCoData = obj1.Value[data.TreasuresLow[i].TreasureId];
										
										if( mCoData.rank < data.TreasuresLow[i].TreasureRank)
										{
											mCoData.rank = data.TreasuresLow[i].TreasureRank;
										}
									}
								} 
							}
						}
					}					 	        
				}
				
				// Rival ids are updated only in a Game scene.
				UserData.OldRivalId = data.OldRivalId;
				UserData.NextRivalId = data.NextRivalId;
			}
			
			UserData.ticket = data.Ticket;
			UserData.ticketSTime = System.DateTime.Now.AddSeconds(data.TicketingRemainSec);
        }
		else if(data.Result == GameOverResult.ERROR_KEY 
				|| data.Result == GameOverResult.ERROR_DUPLICATED)
        {
		}
		else if (data.Result == GameOverResult.ERROR_ABUSING) 
		{
			// Abusing shows a ban notice whose two callbacks both quit the application.
			new SystemPopUp(PopUp.POPUP_TYPE._Ok, null, txtDataLoad.TextData("BanUserNofication"), quit, quit);
		}
		else if(data.Result == GameOverResult.ERROR_GAMEINFO 
			|| data.Result == GameOverResult.ERROR_SERVER)
        {
			// The code is 9600 plus the result value. ERROR_KEY and ERROR_DUPLICATED above show
			// nothing.
			SendingError(txtDataLoad.TextData("NetError") + (9600 + (int)data.Result));
		}
		else if(data.Result == GameOverResult.ERROR_USER)
		{
			UserData.mNetMain.reSend(msg.EM_PACKET_TYPE.MSG_GAME_OVER_CS , (int)data.Result);
		}
		else{
			SendingErrorRetry(txtDataLoad.TextData("NetError") + (9600 + (int)data.Result));
        }		
	}
	
	#endregion

	#region selMap

	public static void msgSelectMapSC(msg.SelectMap_SC data)
	{
		if(data.Result == SelectMapResult.SUCCESS)
		{
			// Success takes the charged cash and the chosen map from the reply. ERROR_ONLYRANDOM
			// is passed over silently.
			UserData.cash = data.Cash;
			UserData.nowMapIndex = data.MapId;
		}
		else if(data.Result == SelectMapResult.ERROR_ONLYRANDOM)
		{
		}
		else
		{
			// Within this branch only ERROR_CASH, ERROR_MAPID, ERROR_LEVEL and ERROR_USER act; any
			// other result shows nothing.
			if(data.Result == SelectMapResult.ERROR_CASH)
			{
				SendingError(txtDataLoad.TextData("ERROR_CASH"));
			}
			else if(data.Result == SelectMapResult.ERROR_MAPID 
					|| data.Result == SelectMapResult.ERROR_LEVEL)
			{
				SendingError(txtDataLoad.TextData("NetError") + (10000 + (int)data.Result));
			}
			else if(data.Result == SelectMapResult.ERROR_USER)
			{
				UserData.mNetMain.reSend(msg.EM_PACKET_TYPE.MSG_SELECT_MAP_CS , (int)data.Result);
			}
		}
	}

	#endregion

	#region gSelMap

	public static void msgGachaMapSC(msg.GachaMap_SC data)
	{
		if(data.Result == GachaMapResult.SUCCESS)
		{
			// The map selection window must be open on success; it receives the drawn map id.
			MapSelPopWinCode mapWin = Util.FindObjectOfType(typeof(MapSelPopWinCode)) as MapSelPopWinCode;
			
			mapWin.msgGachaMapSC(data.MapId);
		}
		else if(data.Result == GachaMapResult.ERROR_COIN)
		{
			SendingError(txtDataLoad.TextData("ERROR_COIN"));
		}
		else if(data.Result == GachaMapResult.ERROR_USER)
		{
			UserData.mNetMain.reSend(msg.EM_PACKET_TYPE.MSG_GACHA_MAP_CS , (int)data.Result);
		}
		else{
			SendingErrorRetry(txtDataLoad.TextData("NetError") + (10200 + (int)data.Result));
		}
	}

	#endregion
	
	#region buyChar

	public static void msgBuyCharSC(msg.BuyChar_SC data)
	{
		// Both success kinds only refresh coin and cash. Unlisted errors use 10400 plus the result
		// value.
		if(data.Result == BuyCharResult.SUCCESS || data.Result == BuyCharResult.SUCCESS_COIN)
		{
			UserData.gold = data.Coin;
			UserData.cash = data.Cash;
		}
		else if(data.Result == BuyCharResult.ERROR_CHARID)
		{
			SendingError(txtDataLoad.TextData("ERROR_CHARID"));
		}
		else if(data.Result == BuyCharResult.ERROR_HAVE)
		{
			SendingError(txtDataLoad.TextData("ERROR_CHARHAVE"));
		}
		else if(data.Result == BuyCharResult.ERROR_CASH)
		{
			SendingError(txtDataLoad.TextData("ERROR_CASH"));
		}
		else if(data.Result == BuyCharResult.ERROR_COIN)
		{
			SendingError(txtDataLoad.TextData("ERROR_COIN"));
		}
		else if(data.Result == BuyCharResult.ERROR_NOTSELL)
		{
			SendingError(txtDataLoad.TextData("ERROR_NOTSELL"));
		}
		else if(data.Result == BuyCharResult.ERROR_USER)
		{
			UserData.mNetMain.reSend(msg.EM_PACKET_TYPE.MSG_BUY_CHAR_CS , (int)data.Result);
		}
		else{
			SendingErrorRetry(txtDataLoad.TextData("NetError") + (10400 + (int)data.Result));
		}
	}

	#endregion

	#region gPet

	public static void msgGachaPetSC(msg.GachaPet_SC data)
	{
		// New and overlapping draws set the pet's level in mballonData, while a payback draw only
		// refreshes currency. In both cases the open pet window gets the id and the result.
		if(data.Result == GachaPetResult.SUCCESS || data.Result == GachaPetResult.SUCCESS_OVERLAP)
		{
			txtDataLoad.mballonData[data.PetId].upGrade = data.PetLevel;
			UserData.gold = data.Coin;
			UserData.cash = data.Cash;
			
			BallonMakeWinCode ballonMakeWin = Util.FindObjectOfType(typeof(BallonMakeWinCode)) as BallonMakeWinCode;
			ballonMakeWin.msgGachaPetSC(data.PetId,data.Result);
		}
		else if(data.Result == GachaPetResult.SUCCESS_PAYBACK)
		{
			UserData.gold = data.Coin;
			UserData.cash = data.Cash;
			BallonMakeWinCode ballonMakeWin = Util.FindObjectOfType(typeof(BallonMakeWinCode)) as BallonMakeWinCode;
			ballonMakeWin.msgGachaPetSC(data.PetId,data.Result);
		}
		else if(data.Result == GachaPetResult.ERROR_CASH)
		{
			SendingError(txtDataLoad.TextData("ERROR_CASH"));
		}
		else if(data.Result == GachaPetResult.ERROR_COIN)
		{
			SendingError(txtDataLoad.TextData("ERROR_COIN"));
		}
		else if(data.Result == GachaPetResult.ERROR_TYPE
				|| data.Result == GachaPetResult.ERROR_SERVER)
		{
			SendingError(txtDataLoad.TextData("NetError") + (10600 + (int)data.Result));
		}
		else if(data.Result == GachaPetResult.ERROR_USER)
		{
			UserData.mNetMain.reSend(msg.EM_PACKET_TYPE.MSG_GACHA_PET_CS , (int)data.Result);
		}
		else{
			SendingErrorRetry(txtDataLoad.TextData("NetError") + (10600 + (int)data.Result));
		}
	}

	#endregion

	#region skillUp

	public static void msgSkillUpSC(msg.SkillUp_SC data)
	{
		if(data.Result == SkillUpResult.SUCCESS)
		{
			// SKILL_A, SKILL_B and SKILL_C map to stealPowUpgrade, timeUpgrade and skillUpgrade.
			if(data.SkillId == SkillId.SKILL_A)
			{
				UserData.stealPowUpgrade = data.Level;
			}
			else if(data.SkillId == SkillId.SKILL_B)
			{
				UserData.timeUpgrade = data.Level;
			}
			else if(data.SkillId == SkillId.SKILL_C)
			{
				UserData.skillUpgrade = data.Level;
			}
			
			UserData.gold = data.Coin;
			
			// The upgrade window is told only if it is open.
			ShopUpgradePopWinCode shopUpGrade = Util.FindObjectOfType(typeof(ShopUpgradePopWinCode)) as ShopUpgradePopWinCode;
			if(shopUpGrade != null)
			{
				shopUpGrade.msgSkillUpSC();
			}
		}
		else if(data.Result == SkillUpResult.ERROR_MAX)
		{
			SendingError(txtDataLoad.TextData("NetError") + (10800 + (int)data.Result));
		}
		else if(data.Result == SkillUpResult.ERROR_COIN)
		{
			SendingError(txtDataLoad.TextData("ERROR_COIN"));
		}
		else if(data.Result == SkillUpResult.ERROR_ID)
		{
			SendingError(txtDataLoad.TextData("NetError") + (10800 + (int)data.Result));
		}
		else if(data.Result == SkillUpResult.ERROR_USER)
		{
			UserData.mNetMain.reSend(msg.EM_PACKET_TYPE.MSG_SKILL_UP_CS , (int)data.Result);
		}
		else{
			SendingErrorRetry(txtDataLoad.TextData("NetError") + (10800 + (int)data.Result));
		}
	}
	
	#endregion
	
	#region shopBuy

	public static void msgBuyItemSC(msg.BuyItem_SC data)
	{
		if(data.Result == BuyItemResult.SUCCESS)
		{
			// Each purchase logs a general event. The counter for its id is then set to the
			// reply's Amount, the new total rather than an increment, and a per-item event is
			// logged.
			Plugins.Instance.IgawAdbrix_retention("item_buy");
			if(data.ItemId == 0){
				UserData.startDashNum = data.Amount;
				Plugins.Instance.IgawAdbrix_retention("item_Dash");
			}
			else if(data.ItemId == 1){
				UserData.lvX2Num = data.Amount;
				Plugins.Instance.IgawAdbrix_retention("item_Lv");
			}
			else if(data.ItemId == 2){
				UserData.powBusterNum = data.Amount;
				Plugins.Instance.IgawAdbrix_retention("item_Power");
			}
			else if(data.ItemId == 3){
				UserData.barrierNum = data.Amount;
				Plugins.Instance.IgawAdbrix_retention("item_Barrier");
			}
			else if(data.ItemId == 4){
				UserData.revivalNum = data.Amount;
				Plugins.Instance.IgawAdbrix_retention("item_Revival");
			}
			else if(data.ItemId == 5){
				UserData.addSlotNum = data.Amount;
				Plugins.Instance.IgawAdbrix_retention("item_ADDSLOT");
			}
			else if(data.ItemId == 10){
				
			}
			
			
			// A second chain covers ids 100 to 104. An id matches in at most one chain; id 10 and
			// unknown ids change no counter.
			if(data.ItemId == 100){
				UserData.startDash2Num = data.Amount;
				Plugins.Instance.IgawAdbrix_retention("item_Dash2");
			}
			else if(data.ItemId == 101){
				UserData.steal2Num = data.Amount;
				Plugins.Instance.IgawAdbrix_retention("item_StealUp");
			}
			else if(data.ItemId == 102){
				UserData.powBuster2Num = data.Amount;
				Plugins.Instance.IgawAdbrix_retention("item_Power2");
			}
			else if(data.ItemId == 103){
				UserData.barrier2Num = data.Amount;
				Plugins.Instance.IgawAdbrix_retention("item_Barrier2");
			}
			else if(data.ItemId == 104){
				UserData.revival2Num = data.Amount;
				Plugins.Instance.IgawAdbrix_retention("item_Revival2");
			}
			
			UserData.gold = data.Coin;
			UserData.cash = data.Cash;
			// The shop window must be open to receive the success.
			ShopUICode shopWin = Util.FindObjectOfType(typeof(ShopUICode)) as ShopUICode;
			shopWin.msgBuyItemSC();
		}
		else if(data.Result == BuyItemResult.ERROR_MAX)
		{
			SendingError(txtDataLoad.TextData("NetError") + (11000 + (int)data.Result));
		}
		else if(data.Result == BuyItemResult.ERROR_COIN)
		{
			SendingError(txtDataLoad.TextData("ERROR_COIN"));
		}
		else if(data.Result == BuyItemResult.ERROR_ID)
		{
			SendingError(txtDataLoad.TextData("NetError") + (11000 + (int)data.Result));
		}
		else if(data.Result == BuyItemResult.ERROR_USER)
		{
			UserData.mNetMain.reSend(msg.EM_PACKET_TYPE.MSG_BUY_ITEM_CS , (int)data.Result);
		}
		else{
			SendingErrorRetry(txtDataLoad.TextData("NetError") + (11000 + (int)data.Result));
		}
	}
	#endregion

	#region char Up

	public static void msgCharUpSC(msg.CharUp_SC data)
	{		
		if(data.Result == CharUpResult.SUCCESS)
		{
			// The new level is written straight into mCharData under CharId, which must be a known
			// key. The upgrade window is then told.
			txtDataLoad.mCharData[data.CharId].upGrade = data.Level;
			UserData.gold = data.Coin;
			
			CharSelUpgradePopWinCode charUpGradeWin = Util.FindObjectOfType(typeof(CharSelUpgradePopWinCode)) as CharSelUpgradePopWinCode;
			charUpGradeWin.msgCharUpSC();
		}
		else if(data.Result == CharUpResult.ERROR_MAX)
		{
			SendingError(txtDataLoad.TextData("NetError") + (11200 + (int)data.Result));
		}
		else if(data.Result == CharUpResult.ERROR_HAVE)
		{
			SendingError(txtDataLoad.TextData("ERROR_CHARHAVE"));
		}
		else if(data.Result == CharUpResult.ERROR_COIN)
		{
			SendingError(txtDataLoad.TextData("ERROR_COIN"));
		}
		else if(data.Result == CharUpResult.ERROR_ID)
		{
			SendingError(txtDataLoad.TextData("NetError") + (11200 + (int)data.Result));
		}
		else if(data.Result == CharUpResult.ERROR_USER)
		{
			UserData.mNetMain.reSend(msg.EM_PACKET_TYPE.MSG_CHAR_UP_CS , (int)data.Result);
		}
		else{
			SendingErrorRetry(txtDataLoad.TextData("NetError") + (11200 + (int)data.Result));
		}
	}
	
	#endregion

	#region pet Up
	
	public static void msgPetUpSC(msg.PetUp_SC data)
	{	
		if(data.Result == PetUpResult.SUCCESS)
		{
			// Same pattern as msgCharUpSC for pets, with codes on the 11400 base.
			txtDataLoad.mballonData[data.PetId].upGrade = data.Level;
			UserData.gold = data.Coin;
			
			BallonUpgradePopWinCode petUpGradeWin = Util.FindObjectOfType(typeof(BallonUpgradePopWinCode)) as BallonUpgradePopWinCode;
			petUpGradeWin.msgPetUpSC();
		}
		else if(data.Result == PetUpResult.ERROR_MAX)
		{
			SendingError(txtDataLoad.TextData("NetError") + (11400 + (int)data.Result));
		}
		else if(data.Result == PetUpResult.ERROR_HAVE)
		{
			SendingError(txtDataLoad.TextData("ERROR_PETHAVE"));
		}
		else if(data.Result == PetUpResult.ERROR_COIN)
		{
			SendingError(txtDataLoad.TextData("ERROR_COIN"));
		}
		else if(data.Result == PetUpResult.ERROR_ID)
		{
			SendingError(txtDataLoad.TextData("NetError") + (11400 + (int)data.Result));
		}
		else if(data.Result == PetUpResult.ERROR_USER)
		{
			UserData.mNetMain.reSend(msg.EM_PACKET_TYPE.MSG_PET_UP_CS , (int)data.Result);
		}
		else{
			SendingErrorRetry(txtDataLoad.TextData("NetError") + (11400 + (int)data.Result));
		}
	}
	
	#endregion
	
	#region random box req

	public static void msgRandomBoxInfoSC(msg.ReqRandomBoxInfo_SC data)
	{	
		// Content is stored as an int type. Only type 0 also records Id in randomBoxBuff; other
		// types leave the previous buff value.
		UserData.randomBoxType = (int)data.Info.Content;
		
		if(UserData.randomBoxType == 0)
		{		
			//item
			UserData.randomBoxBuff = data.Info.Id;
		}
	}
	#endregion

	#region random box buy
	public static void msgBuyRandomBoxSC(msg.BuyRandomBox_SC data)
	{	
		// Both success kinds update the box the same way, then store the coin total and refresh
		// the gold display.
		if(data.Result == BuyRandomBoxResult.SUCCESS || data.Result == BuyRandomBoxResult.SUCCESS_SALE)
		{		
			Plugins.Instance.IgawAdbrix_retention("item_Random");

			UserData.randomBoxType = (int)data.Info.Content;
			
			if(UserData.randomBoxType == 0)
			{
				
				UserData.randomBoxBuff = data.Info.Id;
				
			}
			
			UserData.gold = data.Coin;
			StaticMenuData.mMainUpUICode.Apply_Gold(UserData.gold,false);
		}
		else if(data.Result == BuyRandomBoxResult.ERROR_COIN)
		{
			SendingError(txtDataLoad.TextData("ERROR_COIN"));
		}
		else if(data.Result == BuyRandomBoxResult.ERROR_SERVER)
		{
			SendingError(txtDataLoad.TextData("NetError") + (11600 + (int)data.Result));
		}
		else if(data.Result == BuyRandomBoxResult.ERROR_USER)
		{
			UserData.mNetMain.reSend(msg.EM_PACKET_TYPE.MSG_BUY_RANDOMBOX_CS , (int)data.Result);
		}
		else{
			SendingErrorRetry(txtDataLoad.TextData("NetError") + (11600 + (int)data.Result));
		}
	}
	#endregion
	
	#region billing
	/// <summary>
	/// Overwrites each stored billing key with its cleared value (-1, 0, "0", empty or "-1") and
	/// saves at once. The billing handlers call it on success, on ERROR_ALREADY and on their listed
	/// terminal errors, but not on ERROR_USER or the SendingErrorRetry fallback, where the stored
	/// values stay.
	/// </summary>
	public static void BillingSaveDel()
	{
		PlayerPrefs.SetInt("BillingType",-1);
		
		PlayerPrefs.SetInt("productId",0);
		PlayerPrefs.SetString("billingDate","0");
		
		
		PlayerPrefs.SetString("orderId", string.Empty);
		PlayerPrefs.SetString("signedData", string.Empty);
		PlayerPrefs.SetString("signature", string.Empty);
		PlayerPrefs.SetInt("giftIndex",-1); 
		PlayerPrefs.SetString("giftID","-1"); 
		PlayerPrefs.SetString("nickName",string.Empty); 
		
		PlayerPrefs.Save();
	}
	public static void msgBillingGoogleSC(msg.BillingGoogle_SC data)
	{
		// Success clears the stored purchase and stores cash. It opens the cash purchase window
		// through popBuyCash(null) if none is found, then passes true to its NetResult.
		if(data.Result == BillingGoogleResult.SUCCESS)
		{
			BillingSaveDel();
			UserData.cash = data.Cash;
			
			UpBuyPopWinCode upBuyWin = Util.FindObjectOfType(typeof(UpBuyPopWinCode)) as UpBuyPopWinCode;
			if( upBuyWin == null)
			{
				StaticMenuData.popBuyCash(null);
				upBuyWin = Util.FindObjectOfType(typeof(UpBuyPopWinCode)) as UpBuyPopWinCode;
			}
            upBuyWin.NetResult(true);
		}
		else if(data.Result == BillingGoogleResult.ERROR_ALREADY)
		{
			// ERROR_ALREADY clears the stored purchase and resets the right-side UI's popup flag,
			// without showing a message.
			BillingSaveDel();
			RightUiCode rightUi = Util.FindObjectOfType(typeof(RightUiCode)) as RightUiCode;
			
			if(rightUi != null)
			{
				rightUi.b_popUp = false;
			}
		}
		else if(data.Result == BillingGoogleResult.ERROR_PRODUCT
				|| data.Result == BillingGoogleResult.ERROR_ALREADY
				|| data.Result == BillingGoogleResult.ERROR_RECEIPT
				|| data.Result == BillingGoogleResult.ERROR_PURCHASE
				|| data.Result == BillingGoogleResult.ERROR_VERIFY
				|| data.Result == BillingGoogleResult.ERROR_ORDERID
				|| data.Result == BillingGoogleResult.ERROR_PRODUCTID)
		{
			// Terminal errors show 11800 plus the result value and clear the stored purchase.
			SendingError(txtDataLoad.TextData("NetError") + (11800 + (int)data.Result));
			BillingSaveDel();
		}
		else if(data.Result == BillingGoogleResult.ERROR_USER)
		{
			UserData.mNetMain.reSend(msg.EM_PACKET_TYPE.MSG_BILLING_GOOGLE_SC , (int)data.Result);
		}
		else{
			SendingErrorRetry(txtDataLoad.TextData("NetError") + (11800 + (int)data.Result));
		}
	}
	public static void msgBillingNaverSC(msg.BillingNaver_SC data)
	{
		// Same flow as msgBillingGoogleSC, with base 12000 and ERROR_PAYSEQ in place of
		// ERROR_ORDERID.
		if(data.Result == BillingNaverResult.SUCCESS)
		{
			BillingSaveDel();
			UserData.cash = data.Cash;
			
			UpBuyPopWinCode upBuyWin = Util.FindObjectOfType(typeof(UpBuyPopWinCode)) as UpBuyPopWinCode;
			if( upBuyWin == null)
			{
				StaticMenuData.popBuyCash(null);
				upBuyWin = Util.FindObjectOfType(typeof(UpBuyPopWinCode)) as UpBuyPopWinCode;
			}
            upBuyWin.NetResult(true);
		}
		else if(data.Result == BillingNaverResult.ERROR_ALREADY)
		{
			BillingSaveDel();
			RightUiCode rightUi = Util.FindObjectOfType(typeof(RightUiCode)) as RightUiCode;
			
			if(rightUi != null)
			{
				rightUi.b_popUp = false;
			}
		}

		else if(data.Result == BillingNaverResult.ERROR_PRODUCT
				|| data.Result == BillingNaverResult.ERROR_ALREADY
				|| data.Result == BillingNaverResult.ERROR_RECEIPT
				|| data.Result == BillingNaverResult.ERROR_PURCHASE
				|| data.Result == BillingNaverResult.ERROR_VERIFY
				|| data.Result == BillingNaverResult.ERROR_PAYSEQ
				|| data.Result == BillingNaverResult.ERROR_PRODUCTID)
		{
			BillingSaveDel();
			SendingError(txtDataLoad.TextData("NetError") + (12000 + (int)data.Result));
		}
		else if(data.Result == BillingNaverResult.ERROR_USER)
		{
			UserData.mNetMain.reSend(msg.EM_PACKET_TYPE.MSG_BILLING_NAVER_SC , (int)data.Result);
		}
		else{
			SendingErrorRetry(txtDataLoad.TextData("NetError") + (12000 + (int)data.Result));
		}
	}
	public static void msgBillingAlipayReqOrderIdSC(msg.BillingAlipayReqOrderId_SC data)
	{
		if(data.Result == BillingAlipayReqOrderIdResult.SUCCESS)
		{
			// An order id from the server starts the payment through Plugins.Instance.alipay. A
			// failure offers only the Logo restart, with 12400 plus the result value.
			Plugins.Instance.alipay(data.OrderId);
		}
		else
		{
			SendingErrorRetry(txtDataLoad.TextData("NetError") + (12400 + (int)data.Result));
		}
	}	
	public static void msgBillingAlipayReqCashSC(msg.BillingAlipayReqCash_SC data)
	{
		if(data.Result == AlipayReqCashResult.SUCCESS)
		{
			// Settles the payment; success credits cash and shows the purchase window, the same
			// way as the other billing handlers.
			BillingSaveDel();
			UserData.cash = data.Cash;
			UpBuyPopWinCode upBuyWin = Util.FindObjectOfType(typeof(UpBuyPopWinCode)) as UpBuyPopWinCode;
			if( upBuyWin == null)
			{
				StaticMenuData.popBuyCash(null);
				upBuyWin = Util.FindObjectOfType(typeof(UpBuyPopWinCode)) as UpBuyPopWinCode;
			}
            upBuyWin.NetResult(true);
		}
		else
		{
			Debug.Log(data.Result + " " + UserData.mNetMain.billingTryNum);
		
			if(data.Result == AlipayReqCashResult.ERROR_ALREADY)
			{
				BillingSaveDel();
				RightUiCode rightUi = Util.FindObjectOfType(typeof(RightUiCode)) as RightUiCode;
				
				if(rightUi != null)
				{
					rightUi.b_popUp = false;
				}
			}
			else if(data.Result == AlipayReqCashResult.ERROR_FAILED
				&& UserData.mNetMain.billingTryNum < 15)
			{
				// ERROR_FAILED resends while billingTryNum is below 15. At 15 or more,
				// ERROR_FAILED matches neither the next list nor ERROR_USER, so SendingErrorRetry
				// shows 12600 plus the result value and the order id.
				UserData.mNetMain.reSendBillingAlipayReqCashCS();
			}
			else if(data.Result == AlipayReqCashResult.ERROR_AMOUNT
				|| data.Result == AlipayReqCashResult.ERROR_ALREADY
				|| data.Result == AlipayReqCashResult.ERROR_ORDERID)
			{
				BillingSaveDel();
				// The order id is appended after " | " so it appears in the error text.
				SendingError(txtDataLoad.TextData("NetError") + (12600 + (int)data.Result) + " | "+data.OrderId);
			}
			else if(data.Result == AlipayReqCashResult.ERROR_USER)
			{
				UserData.mNetMain.reSend(msg.EM_PACKET_TYPE.MSG_BILLING_ALIPAY_REQ_CASH_SC , (int)data.Result);
			}
			else{
				SendingErrorRetry(txtDataLoad.TextData("NetError") + (12600 + (int)data.Result) + " | "+data.OrderId);
			}
		}
	}

	public static void msgBillingXiaomiReqOrderIdSC(msg.BillingXiaomiReqOrderId_SC data)
	{
		if(data.Result == BillingXiaomiReqOrderIdResult.SUCCESS)
		{
			// Same as the Alipay order step, but the payment starts through otherPay.
			Plugins.Instance.otherPay(data.OrderId);
		}
		else
		{
			SendingErrorRetry(txtDataLoad.TextData("NetError") + (12400 + (int)data.Result));
		}
	}
	public static void msgBillingXiaomiReqCashSC(msg.BillingXiaomiReqCash_SC data)
	{
		// Same settling flow as msgBillingAlipayReqCashSC; success also calls umengPay.
		if(data.Result == XiaomiReqCashResult.SUCCESS)
		{
			BillingSaveDel();
			UserData.cash = data.Cash;
			UpBuyPopWinCode upBuyWin = Util.FindObjectOfType(typeof(UpBuyPopWinCode)) as UpBuyPopWinCode;
			if( upBuyWin == null)
			{
				StaticMenuData.popBuyCash(null);
				upBuyWin = Util.FindObjectOfType(typeof(UpBuyPopWinCode)) as UpBuyPopWinCode;
			}
            upBuyWin.NetResult(true);
			Plugins.Instance.umengPay();
		}
		else
		{
			Debug.Log(data.Result+" "+UserData.mNetMain.billingTryNum);
		
			if(data.Result == XiaomiReqCashResult.ERROR_ALREADY)
			{
				BillingSaveDel();
				RightUiCode rightUi = Util.FindObjectOfType(typeof(RightUiCode)) as RightUiCode;
				
				if(rightUi != null)
				{
					rightUi.b_popUp = false;
				}
			}
			else if(data.Result == XiaomiReqCashResult.ERROR_FAILED
				&& UserData.mNetMain.billingTryNum < 15)
			{

				// When a failure arrives with billingTryNum exactly 3, RechargeFail is asked
				// first, and a true result ends handling with no resend.
				if(UserData.mNetMain.billingTryNum == 3)
				{
					if(Plugins.Instance.RechargeFail())
						return;
				}
				
				UserData.mNetMain.reSendBillingXiaomiReqCashCS();
			}
			else if(data.Result == XiaomiReqCashResult.ERROR_AMOUNT
				|| data.Result == XiaomiReqCashResult.ERROR_ALREADY
				|| data.Result == XiaomiReqCashResult.ERROR_ORDERID)
			{
				BillingSaveDel();
				SendingError(txtDataLoad.TextData("NetError") + (12600 + (int)data.Result) + " | "+data.OrderId);
			}
			else if(data.Result == XiaomiReqCashResult.ERROR_USER)
			{
				UserData.mNetMain.reSend(msg.EM_PACKET_TYPE.MSG_BILLING_ALIPAY_REQ_CASH_SC , (int)data.Result);
			}
			else{
				SendingErrorRetry(txtDataLoad.TextData("NetError") + (12600 + (int)data.Result) + " | "+data.OrderId);
			}
		}
	}

	#endregion
	
	#region shop
	public static void msgBuyCoinSC(msg.BuyCoin_SC data)
	{		
		// Success refreshes both the cash and gold displays. Codes use the 13000 base.
		if(data.Result == BuyCoinResult.SUCCESS)
		{
			UserData.cash = data.Cash;
			UserData.gold = data.Coin;
			StaticMenuData.mMainUpUICode.Apply_Cash(UserData.cash,false);
			StaticMenuData.mMainUpUICode.Apply_Gold(UserData.gold,false);
		}
		else if(data.Result == BuyCoinResult.ERROR_CASH)
		{
			SendingError(txtDataLoad.TextData("ERROR_CASH"));
		}
		else if(data.Result == BuyCoinResult.ERROR_ID)
		{
			SendingError(txtDataLoad.TextData("NetError") + (13000 + (int)data.Result));
		}
		else if(data.Result == BuyCoinResult.ERROR_USER)
		{
			UserData.mNetMain.reSend(msg.EM_PACKET_TYPE.MSG_BUY_COIN_CS , (int)data.Result);
		}
		else{
			SendingErrorRetry(txtDataLoad.TextData("NetError") + (13000 + (int)data.Result));
		}
	}
	
	public static void msgBuyTicketSC(msg.BuyTicket_SC data)
	{		
		// Only the cash display is refreshed; the ticket count is stored without a display call.
		if(data.Result == BuyTicketResult.SUCCESS)
		{
			UserData.cash = data.Cash;
			UserData.ticket= data.Ticket;
			StaticMenuData.mMainUpUICode.Apply_Cash(UserData.cash,false);
		}
		else if(data.Result == BuyTicketResult.ERROR_CASH)
		{
			SendingError(txtDataLoad.TextData("ERROR_CASH"));
		}
		else if(data.Result == BuyTicketResult.ERROR_ID)
		{
			SendingError(txtDataLoad.TextData("NetError") + (13200 + (int)data.Result));
		}
		else if(data.Result == BuyTicketResult.ERROR_USER)
		{
			UserData.mNetMain.reSend(msg.EM_PACKET_TYPE.MSG_BUY_TICKET_CS , (int)data.Result);
		}
		else{
			SendingErrorRetry(txtDataLoad.TextData("NetError") + (13200 + (int)data.Result));
		}
	}
	#endregion
	
	#region sns
	public static void msgSocialGachaSC(msg.SocialGacha_SC data)
	{	
		// Both success kinds hand the whole reply to the gacha window, which must be open.
		if(data.Result == SocialGachaResult.SUCCESS || data.Result == SocialGachaResult.SUCCESS_OPEN)
		{		
			GalnoZaWinCode galnoZaWin = Util.FindObjectOfType(typeof(GalnoZaWinCode)) as GalnoZaWinCode;
			galnoZaWin.msgSocialGachaSC(data);
		}
		else if(data.Result == SocialGachaResult.ERROR_POINT)
		{
			SendingError(txtDataLoad.TextData("ERROR_POINT"));
		}
		else if(data.Result == SocialGachaResult.ERROR_SERVER)
		{
			SendingError(txtDataLoad.TextData("NetError") + (13400 + (int)data.Result));
		}
		else if(data.Result == SocialGachaResult.ERROR_USER)
		{
			UserData.mNetMain.reSend(msg.EM_PACKET_TYPE.MSG_SOCIAL_GACHA_CS , (int)data.Result);
		}
		else{
			SendingErrorRetry(txtDataLoad.TextData("NetError") + (13400 + (int)data.Result));
		}
	}
	#endregion

	#region missionReward
	
	public static void msgAskHelpSC(msg.AskHelp_SC data)
	{
		// ERROR_USER is handled together with SUCCESS here: the daily message count is stored and
		// the mission window, which must be open, gets the result.
		if(data.Result == AskHelpResult.SUCCESS || data.Result == AskHelpResult.ERROR_USER)
		{
			UserData.FriendMsgTodayCount = data.TodayMsgSendCount;
			
			MissionResult missionResult = Util.FindObjectOfType(typeof(MissionResult)) as MissionResult;
			missionResult.helpNetResult(data.Result);
		}				
		else if(data.Result == AskHelpResult.ERROR_FRIEND)
		{
			SendingError(txtDataLoad.TextData("ERROR_FRIEND"));
		}
		else if(data.Result == AskHelpResult.ERROR_ALREADY)
		{
			SendingError(txtDataLoad.TextData("ERROR_ALREADYHelp"));
		}
		else if(data.Result == AskHelpResult.ERROR_MAPID)
		{
			SendingError(txtDataLoad.TextData("ERROR_MAPID"));
		}
		else if(data.Result == AskHelpResult.ERROR_GAMEINFO)
		{
			SendingError(txtDataLoad.TextData("ERROR_GAMEINFO"));
		}
		else if(data.Result == AskHelpResult.ERROR_MISSIONID)
		{
			SendingError(txtDataLoad.TextData("ERROR_MISSIONID"));
		}
		else if(data.Result == AskHelpResult.ERROR_MISSION)
		{
			SendingError(txtDataLoad.TextData("ERROR_MISSION"));
		}
		else if(data.Result == AskHelpResult.ERROR_MAX)
		{
			SendingError(txtDataLoad.TextData("ERROR_MAX"));
		}
		else if(data.Result == AskHelpResult.ERROR_USER)
		{
			UserData.mNetMain.reSend(msg.EM_PACKET_TYPE.MSG_ASK_HELP_CS , (int)data.Result);
		}
		else{
			SendingErrorRetry(txtDataLoad.TextData("NetError") + (13800 + (int)data.Result));
		}
	}
	
	public static void msgDenyHelpSC(msg.DenyHelp_SC data)
	{
		// SUCCESS, ERROR_FRIEND and ERROR_POST need no response. Only ERROR_POSTTYPE shows 14000
		// plus the result value.
		if(data.Result == DenyHelpResult.SUCCESS)
		{
		}
		else if(data.Result == DenyHelpResult.ERROR_FRIEND 
				|| data.Result == DenyHelpResult.ERROR_POST)
		{
		
		}
		else if(data.Result == DenyHelpResult.ERROR_POSTTYPE)
		{
			SendingError(txtDataLoad.TextData("NetError") + (14000 + (int)data.Result));
		}
		else if(data.Result == DenyHelpResult.ERROR_USER)
		{
			UserData.mNetMain.reSend(msg.EM_PACKET_TYPE.MSG_DENY_HELP_CS , (int)data.Result);
		}
		else{
			SendingErrorRetry(txtDataLoad.TextData("NetError") + (14000 + (int)data.Result));
		}
	}
	
	#endregion

	#region recv reward

	public static void msgRecvPostSC(msg.RecvPost_SC data)
	{		
		if(data.Result == RecvPostResult.SUCCESS)
		{
			// A coupon-code attachment starts a game start request at once and raises NetBreaking.
			if(data.AttachType == (int)rewardType.CouponCode) //couponCode
			{
				UserData.mNetMain.SendGameStartCS(false, false);
				UserData.NetBreaking = true;
			}
			else if(data.AttachType == (int)rewardType.Equipment) 
			{
				// An equipment attachment becomes a GearInfo built from ExtraInfo, AttachParam1
				// and AttachParam2. Any entry under the key "temp" is removed before the new gear
				// is added.
				GearInfo temp = new GearInfo();
				
				temp.GearId = data.ExtraInfo;
				temp.GearType = data.AttachParam1;
				temp.GearLevel = data.AttachParam2;
				
				txtDataLoad.EquipItemList.Remove("temp");
				//장비획득시 
				txtDataLoad.EquipItemList.Add(temp.GearId,temp);
			}
			else if( data.AttachType == (int)rewardType.Egg || data.AttachType == (int)rewardType.Char 
				|| data.AttachType == (int)rewardType.Ball || data.AttachType == (int)rewardType.Skill)
			{
				// Egg, character, ball and skill rewards are only stored in recvPostPet.
				recvPostPet = data;
			}

			
			
			if(StaticMenuData.mRankUiCode != null)
			{
				StaticMenuData.mRankUiCode.postCountView();
			}

			// If the received post matches the pending gift post by AttachType and AttachParam1,
			// the reward is applied, the post leaves myPost and giftPost is cleared. Then the
			// first PostType 19 post left in myPost, if any, becomes giftPost.
			if(giftPost != null)
			{
				if(giftPost.AttachType == data.AttachType && giftPost.AttachParam1 == data.AttachParam1)
				{
					Util.rewardApply((rewardType)(int)giftPost.AttachType,(ushort)giftPost.AttachParam1,0);
					
					UserData.myPost.Remove(giftPost);
					
					giftPost = null;
				}
			
				foreach(PostInfo posts in UserData.myPost)
				{
				
					if(posts.PostType == 19)
					{
						giftPost = posts;
						break;
					}
				}
				
				// With a gift still pending, the right-side UI shows it; otherwise its popup flag
				// is cleared.
				if(giftPost != null)
				{
					if( StaticMenuData.mRightUiCode != null)
					{ 
						Debug.Log("1");
						StaticMenuData.mRightUiCode.giftPostView();	
					}
				}
				else{
					if( StaticMenuData.mRightUiCode != null)
					{		
						Debug.Log("2");
						StaticMenuData.mRightUiCode.b_popUp = false;
					}	
				}
			}
		}
		else if(data.Result == RecvPostResult.ERROR_POST 
				|| data.Result == RecvPostResult.ERROR_TYPE 
				|| data.Result == RecvPostResult.ERROR_ATTACH 
				|| data.Result == RecvPostResult.ERROR_SERVER)
		{
			// Post errors let the letter box undo its state before 14200 plus the result value is
			// shown.
			LetterBoxWinCode letterBox = Util.FindObjectOfType(typeof(LetterBoxWinCode)) as LetterBoxWinCode;
			
			if(letterBox != null)
			{
				letterBox.PostError();
			}
			
			SendingError(txtDataLoad.TextData("NetError") + (14200 + (int)data.Result));
		}
		else if(data.Result == RecvPostResult.ERROR_USER)
		{
			UserData.mNetMain.reSend(msg.EM_PACKET_TYPE.MSG_RECV_POST_CS , (int)data.Result);
		}
		else{
			SendingErrorRetry(txtDataLoad.TextData("NetError") + (14200 + (int)data.Result));
		}		
	}
	
	#endregion



	#region send invite

	public static void msgInviteSC(msg.Invite_SC data)
	{
		b_InviteOK = false;
	
		if(data.Result == InviteResult.SUCCESS)
		{
			// Success stores the daily and total invite counts and refreshes the invite window,
			// which must be open.
			b_InviteOK = true;
	
			UserData.InviteCountToday = data.InviteTodayCount;
			UserData.InviteCountTotal = data.InviteTotalCount;
			
			InviteWinCode inviteWin = Util.FindObjectOfType(typeof(InviteWinCode)) as InviteWinCode;
			inviteWin.applyInviteNum();
		}
		else if(data.Result == InviteResult.ERROR_INVITED)
		{
			// An already-invited friend shows the message with the raw result value appended, then
			// also refreshes the invite window.
			new SystemPopUp(PopUp.POPUP_TYPE._Ok,null, txtDataLoad.TextData("kakaoError31") + data.Result,null,null);

			InviteWinCode inviteWin = Util.FindObjectOfType(typeof(InviteWinCode)) as InviteWinCode;
			inviteWin.applyInviteNum();
		}
		else if(data.Result == InviteResult.ERROR_FRIEND)
		{
			SendingError(txtDataLoad.TextData("ERROR_FRIEND"));
		}
		else if(data.Result == InviteResult.ERROR_MAX)
		{
			SendingError(txtDataLoad.TextData("ERROR_FRIEND_MAX"));
		}
		else if(data.Result == InviteResult.ERROR_USER)
		{
			UserData.mNetMain.reSend(msg.EM_PACKET_TYPE.MSG_INVITE_CS , (int)data.Result);
		}
		else{
			SendingErrorRetry(txtDataLoad.TextData("NetError") + (14400 + (int)data.Result));
		}
	}
	
	#endregion

	#region friend kakao Msg

	public static void msgFriendMessageSC(msg.FriendMessage_SC data)
	{	
		if(data.Result == FriendMessageResult.SUCCESS)
		{
			// Success stores the daily message count and calls BoastKakao on the boast popup,
			// which must be open. ERROR_USER shows the unregistered-user notice.
			UserData.FriendMsgTodayCount = data.FriendMessageTodayCount;	
			
			Popup_BoastCode boastPopUp = Util.FindObjectOfType(typeof(Popup_BoastCode)) as Popup_BoastCode;	
			boastPopUp.BoastKakao();	
		}
		else if(data.Result == FriendMessageResult.ERROR_USER)
		{
			new SystemPopUp(PopUp.POPUP_TYPE._Ok,StaticMenuData.mCam,
				txtDataLoad.TextData("UnregisterUser"),null,null);
		}
		else if(data.Result == FriendMessageResult.ERROR_MAX)
		{
			new SystemPopUp(PopUp.POPUP_TYPE._Ok,StaticMenuData.mCam,
				txtDataLoad.TextData("kakaoError50"),null,null);
		}
		else if(data.Result == FriendMessageResult.ERROR_USER)
		{
			UserData.mNetMain.reSend(msg.EM_PACKET_TYPE.MSG_FRIEND_MESSAGE_CS , (int)data.Result);
		}
		else{
			SendingErrorRetry(txtDataLoad.TextData("NetError") + (14600 + (int)data.Result));
		}
	}
	
	#endregion

	#region send Ticket

	public static void msgSendTicketSC(msg.SendTicket_SC data, FriendData fData)
	{	
		if(data.Result == SendTicketResult.SUCCESS)
		{
			// fData is the friend the caller sent to. Its cooldown is set only when the reply's
			// FriendUid matches its user_id, as now plus SendTicketRemainSec.
			UserData.TodayTicketSendCount = data.TodayTicketSendCount;
			
			if(data.FriendUid == fData.user_id)
			{
				fData.sendTicketRemainSec = System.DateTime.Now.AddSeconds(data.SendTicketRemainSec);
			}
		}
		else if(data.Result == SendTicketResult.ERROR_USER)
		{
			SendingError(txtDataLoad.TextData("UnregisterUser"));
		}
		else if(data.Result == SendTicketResult.ERROR_MAX)
		{
			SendingError(txtDataLoad.TextData("ERROR_MAX"));
		}
		else if(data.Result == SendTicketResult.ERROR_FRIEND)
		{
			SendingError(txtDataLoad.TextData("ERROR_FRIEND"));
		}
		else if(data.Result == SendTicketResult.ERROR_COOLTIME)
		{
			SendingError(txtDataLoad.TextData("ERROR_COOLTIME"));
		}
		else if(data.Result == SendTicketResult.ERROR_OFF)
		{
			SendingError(txtDataLoad.TextData("ERROR_OFF"));
		}
		else if(data.Result == SendTicketResult.ERROR_USER)
		{
			UserData.mNetMain.reSend(msg.EM_PACKET_TYPE.MSG_SEND_TICKET_CS , (int)data.Result);
		}
		else{
			SendingErrorRetry(txtDataLoad.TextData("NetError") + (14800 + (int)data.Result));
		}
	}
	
	#endregion

	#region daily Reward
	public static void msgDailyRewardSC(msg.DailyReward_SC data)
	{
		if(data.Result == DailyRewardResult.SUCCESS)
		{
			AttendanceEventPopWinCode attWin = Util.FindObjectOfType(typeof(AttendanceEventPopWinCode)) as AttendanceEventPopWinCode;
	
			// With no attendance window open, the reply is only logged and b_dailyRewarded stays
			// unchanged.
			if( attWin == null)
			{
				Debug.Log(attWin);
				return;
			}
				
			attWin.reward(data.Rank, data.Amount);
		
			UserData.b_dailyRewarded = true;
		}
		else if(data.Result == DailyRewardResult.ERROR_REWARDED)
		{
			SendingError(txtDataLoad.TextData("ERROR_REWARDED"));
		}
		else if(data.Result == DailyRewardResult.ERROR_SERVER)
		{
			SendingError(txtDataLoad.TextData("NetError") + (15000 + (int)data.Result));
		}
		else if(data.Result == DailyRewardResult.ERROR_USER)
		{
			UserData.mNetMain.reSend(msg.EM_PACKET_TYPE.MSG_DAILY_REWARD_CS , (int)data.Result);
		}
		else{
			SendingErrorRetry(txtDataLoad.TextData("NetError") + (15000 + (int)data.Result));
		}

	}

	#endregion

	#region keep

	public static void msgAllowMessageSC(msg.AllowMessage_SC data)
	{
		if(data.Result == AllowMessageResult.SUCCESS)
		{
			// Stores the Allow value from the reply.
			UserData.b_AllowMessage = data.Allow;
		}
		else if(data.Result == AllowMessageResult.ERROR_USER)
		{
			UserData.mNetMain.reSend(msg.EM_PACKET_TYPE.MSG_ALLOW_MESSAGE_CS , (int)data.Result);
		}
		else{
			SendingErrorRetry(txtDataLoad.TextData("NetError") + (15400 + (int)data.Result));
		}
	}
	
	#endregion

	#region drop

	public static void msgWithDrawSC(msg.Withdraw_SC data)
	{
		if(data.Result == WithdrawResult.SUCCESS)
		{			
			OptionCode optionMan = Util.FindObjectOfType(typeof(OptionCode)) as OptionCode;
			// Success needs the option window; without it the reply is only logged.
			if( optionMan == null)
			{
				Debug.Log(optionMan);
				return;
			}
			
			optionMan.kakakoUnregister();
		}
		else if(data.Result == WithdrawResult.ERROR_USER)
		{
			UserData.mNetMain.reSend(msg.EM_PACKET_TYPE.MSG_WITHDRAW_CS , (int)data.Result);
		}
		else{
			SendingErrorRetry(txtDataLoad.TextData("NetError") + (15600 + (int)data.Result));
		}
	}

	#endregion

	#region medal

	public static void msgMedalSC(msg.Medal_SC data)
	{	
		// SUCCESS and ERROR_ALREADY need no response; ERROR_MEDAL shows 15800 plus the result
		// value.
		if(data.Result == MedalResult.SUCCESS)
		{
		}
		else if(data.Result == MedalResult.ERROR_ALREADY)
		{
		}
		else if(data.Result == MedalResult.ERROR_MEDAL)
		{
			SendingError(txtDataLoad.TextData("NetError") + (15800 + (int)data.Result));
		}
		else if(data.Result == MedalResult.ERROR_USER)
		{
			UserData.mNetMain.reSend(msg.EM_PACKET_TYPE.MSG_MEDAL_CS , (int)data.Result);
		}
		else{
			SendingErrorRetry(txtDataLoad.TextData("NetError") + (15800 + (int)data.Result));
		}
	}

	#endregion

	#region review

	public static void msgReviewRewardSC(msg.ReviewReward_SC data)
	{	
		if(data.Result == ReviewRewardResult.SUCCESS)
		{			
			// Applies the reward, stores and shows the reply's cash, and marks the review as done
			// before the right-side UI is told.
			Util.rewardApply((rewardType)data.RewardType,data.RewardValue,0);
	
			UserData.cash = data.Cash;
			if( StaticMenuData.mMainUpUICode != null)
			{
				StaticMenuData.mMainUpUICode.Apply_Cash(data.Cash,false);
			}
			
			UserData.b_Review = true;
			
			if (StaticMenuData.mRightUiCode != null) {
					StaticMenuData.mRightUiCode.ReViewRereward();
			}
		}
		else if(data.Result == ReviewRewardResult.ERROR_ALREADY)
		{
			SendingError(txtDataLoad.TextData("ERROR_REWARDED"));
		}
		else if(data.Result == ReviewRewardResult.ERROR_USER)
		{
			UserData.mNetMain.reSend(msg.EM_PACKET_TYPE.MSG_REVIEW_REWARD_CS , (int)data.Result);
		}
		else{
			SendingErrorRetry(txtDataLoad.TextData("NetError") + (16000 + (int)data.Result));
		}
	}

	#endregion

	#region coupon

	public static void msgSendCouponSC(msg.Coupon_SC data)
	{
		// Every result goes to the coupon window first, if one is open. The result is then checked
		// only for ERROR_USER, which resends.
		InputWin coupWin = Util.FindObjectOfType(typeof(InputWin)) as InputWin;
		if( coupWin == null)
		{
			Debug.Log(coupWin);
		}
		else
		{
			coupWin.msgSendCouponSC(data);
		}
		
		
		if(data.Result == CouponResult.SUCCESS)
		{
		}


		else if(data.Result == CouponResult.ERROR_USER)
		{
			UserData.mNetMain.reSend(msg.EM_PACKET_TYPE.MSG_COUPON_CS , (int)data.Result);
		}
	}

	#endregion

	#region ladder
	public static void ladderQueryRankSC(msg.LadderQueryRank_SC data)
	{
		if(data.Result == LadderQueryRankResult.SUCCESS)
		{			
			// On success the own entry is found by matching m_accountSeq, and the whole list is
			// cached under the map id of its first entry.
			myRankInfo = null;
			
			if(data.Ranks != null)
			{
				for(int i = 0; i < data.Ranks.Count; i ++)
				{
					if(data.Ranks[i].AccountSeq == UserData.mNetMain.m_accountSeq)
					{
						myRankInfo = data.Ranks[i];
						break;
					}
				}
				
				// Remove followed by Add replaces any older list for that map.
				if(LadderRankListDic.ContainsKey(data.Ranks[0].MapId))
				{
					LadderRankListDic.Remove(data.Ranks[0].MapId);
				}
				LadderRankListDic.Add(data.Ranks[0].MapId, data.Ranks);
				
				// Sets the loading time for the first entry's map to now, adding the key if it is
				// new.
				if(LadderRankLoadingTime.ContainsKey(data.Ranks[0].MapId))
				{
					LadderRankLoadingTime[data.Ranks[0].MapId] = System.DateTime.Now; 
				}
				else{
					LadderRankLoadingTime.Add(data.Ranks[0].MapId,System.DateTime.Now);
				}
				
				// These two assignments work on the requested map id, not Ranks[0].MapId, so that
				// entry must already exist. The second assignment leaves it at DateTime.Now.
				LadderRankLoadingTime[UserData.mNetMain.msgladderQueryRankMapId] = LadderRankLoadingTime[UserData.mNetMain.msgladderQueryRankMapId].AddSeconds(
				-LadderRankLoadingTime[UserData.mNetMain.msgladderQueryRankMapId].Second);
				LadderRankLoadingTime[UserData.mNetMain.msgladderQueryRankMapId] = System.DateTime.Now; 
				

				// The cached own entry is replaced only by an equal or higher score: cached 900
				// against a new 850 keeps 900.
				if(myRankInfo != null)
				{
					if(LadderMyRankList.ContainsKey(data.Ranks[0].MapId))
					{
						if(LadderMyRankList[data.Ranks[0].MapId].Score <= myRankInfo.Score)
						{
							LadderMyRankList[data.Ranks[0].MapId] = myRankInfo;
						}
					}
					else
					{
						LadderMyRankList.Add(data.Ranks[0].MapId, myRankInfo);
					}
				}
			}
			
			// The world rank window must be set; viewMap redraws from the cache.
			StaticMenuData.mWorldRankWinCode.viewMap();
			
			LadderStoping = false;
		}
		else if(data.Result == LadderQueryRankResult.ERROR_WEEKLY_RANKING)
		{
			// Weekly ranking stopped: the requested map gets a loading time, an empty list and
			// LadderStoping before the view redraws.
			if(LadderRankLoadingTime.ContainsKey(UserData.mNetMain.msgladderQueryRankMapId))
			{
				LadderRankLoadingTime[UserData.mNetMain.msgladderQueryRankMapId] = System.DateTime.Now;
			}
			else{
				// A new entry first gets the time rounded down to a multiple of
				// LadderScoreUpdateFreqMin minutes, e.g. 10 and minute 37 give minute 30. The
				// assignments that follow leave it at DateTime.Now.
				LadderRankLoadingTime.Add(UserData.mNetMain.msgladderQueryRankMapId, System.DateTime.Now.
				AddMinutes(-(System.DateTime.Now.Minute % BasicData.LadderScoreUpdateFreqMin)));
			}
			LadderRankLoadingTime[UserData.mNetMain.msgladderQueryRankMapId] =
			LadderRankLoadingTime[UserData.mNetMain.msgladderQueryRankMapId].
				AddSeconds( -LadderRankLoadingTime[UserData.mNetMain.msgladderQueryRankMapId].Second);
			LadderRankLoadingTime[UserData.mNetMain.msgladderQueryRankMapId] = System.DateTime.Now;

			if(LadderRankListDic.ContainsKey(UserData.mNetMain.msgladderQueryRankMapId))
			{
				LadderRankListDic[UserData.mNetMain.msgladderQueryRankMapId] = new List<LadderRankInfo>();
			}
			else{
				LadderRankListDic.Add(UserData.mNetMain.msgladderQueryRankMapId, new List<LadderRankInfo>());
			}
			
			LadderStoping = true;
		
			StaticMenuData.mWorldRankWinCode.viewMap();
		}
		else if(data.Result == LadderQueryRankResult.ERROR_NOT_EXIST)
		{
			// Not-exist likewise stores the time and an empty list for the requested map and
			// clears myRankInfo, but leaves LadderStoping unchanged.
			if(LadderRankLoadingTime.ContainsKey(UserData.mNetMain.msgladderQueryRankMapId))
			{
				LadderRankLoadingTime[UserData.mNetMain.msgladderQueryRankMapId] = System.DateTime.Now.
				AddMinutes(-(System.DateTime.Now.Minute % BasicData.LadderScoreUpdateFreqMin));
			}
			else{
				LadderRankLoadingTime.Add(UserData.mNetMain.msgladderQueryRankMapId, System.DateTime.Now.
				AddMinutes(-(System.DateTime.Now.Minute % BasicData.LadderScoreUpdateFreqMin)));
			}
			LadderRankLoadingTime[UserData.mNetMain.msgladderQueryRankMapId] = 
			LadderRankLoadingTime[UserData.mNetMain.msgladderQueryRankMapId].AddSeconds(
			-LadderRankLoadingTime[UserData.mNetMain.msgladderQueryRankMapId].Second);
			LadderRankLoadingTime[UserData.mNetMain.msgladderQueryRankMapId] = System.DateTime.Now;
			
			if(LadderRankListDic.ContainsKey(UserData.mNetMain.msgladderQueryRankMapId))
			{
				LadderRankListDic[UserData.mNetMain.msgladderQueryRankMapId] = new List<LadderRankInfo>();
			}
			else{
				LadderRankListDic.Add(UserData.mNetMain.msgladderQueryRankMapId, new List<LadderRankInfo>());
			}
			
			myRankInfo = null;
			
			StaticMenuData.mWorldRankWinCode.viewMap();
		}
	}
	
	public static void msgladderQueryRankLaskWeekSC(msg.LadderQueryRankLastWeek_SC data)
	{		
		if(data.Result == LadderRankLastWeekResult.SUCCESS)
		{			
			// Each success rebuilds mRankLaskWeek keyed by MapId; Add throws if a MapId repeats.
			mRankLaskWeek = new Dictionary<int, LadderRankLastWeek>();
			for(int i = 0; i < data.Ranks.Count; i++){
				mRankLaskWeek.Add(data.Ranks[i].MapId, data.Ranks[i]);
			}
			
			WorldRank_WeekRewardCode worldRankreward = Util.FindObjectOfType(typeof(WorldRank_WeekRewardCode)) as WorldRank_WeekRewardCode;
			if(worldRankreward != null)
			{
				worldRankreward.viewInfo();
			}
		}
		else if(data.Result == LadderRankLastWeekResult.ERROR_NOT_EXIST)
		{			
		}
		else if(data.Result == LadderRankLastWeekResult.ERROR_WEEKLY_RANKING)
		{			
			// Weekly ranking stopped only sets LadderStoping, and ERROR_NOT_EXIST above does
			// nothing.
			LadderStoping = true;
		}
		else
		{
			// Uses the same 17400 base as LadderRewardSC.
			SendingError(txtDataLoad.TextData("NetError") + (17400 + (int)data.Result));
		}
	}

	public static void LadderRewardSC(msg.LadderReward_SC data)
	{
		if(data.Result == LadderRewardResult.SUCCESS)
		{
		}
		else
		{
			SendingError(txtDataLoad.TextData("NetError") + (17400 + (int)data.Result));
		}
	}
	
	public static void LadderQueryMyRankSC(msg.LadderQueryMyRank_SC data)
	{
		if(data.Result == LadderQueryMyRankResult.SUCCESS)
		{
			// On success the own rank for one map replaces the cached entry. ERROR_NOT_EXIST still
			// redraws the own-rank view with whatever is cached.
			if(LadderMyRankList.ContainsKey(data.Rank.MapId))
			{
				LadderMyRankList[data.Rank.MapId] = data.Rank;
			}
			else{
				LadderMyRankList.Add(data.Rank.MapId, data.Rank);
			}

			StaticMenuData.mWorldRankWinCode.viewMyRank();
		}
		else if(data.Result == LadderQueryMyRankResult.ERROR_NOT_EXIST)
		{
			StaticMenuData.mWorldRankWinCode.viewMyRank();
		}
		else
		{
			SendingError(txtDataLoad.TextData("NetError") + (17600 + (int)data.Result));
		}
	}

	#endregion

	#region pet Inven
	public static void PetInvenSC(msg.PetInven_SC data)
    {
		if(data.Result == PetInvenResult.SUCCESS)
		{
			// The pet's inventory value and the cash come from the reply. The upgrade window must
			// be open to receive the success.
			txtDataLoad.mballonData[data.PetId].Inven = data.Inven;
			UserData.cash = data.Cash;
			
			BallonUpgradePopWinCode petUpGradeWin = Util.FindObjectOfType(typeof(BallonUpgradePopWinCode)) as BallonUpgradePopWinCode;
			petUpGradeWin.msgPetInvenSC();
			
			Plugins.Instance.IgawAdbrix_retention("PetInven+");
		}
        else
		{
			SendingError(txtDataLoad.TextData("NetError") + (17800 + (int)data.Result));
		}
	}
	
	#endregion

	#region EquipItem System
	
	public static void GachaGearSC(msg.GachaGear_SC data)
    {
		// The native loading bar is closed before the result is checked, so it closes for every
		// result.
		Plugins.Instance.NativeLoadingBar(false);
		
		if(data.Result == GachaGearResult.SUCCESS)
		{
			UserData.cash = data.Cash;
			UserData.gold = data.Coin;
			StaticMenuData.mMainUpUICode.Apply_Cash(UserData.cash,false);
			StaticMenuData.mMainUpUICode.Apply_Gold(UserData.gold,false);
	
			for(int i = 0; i < data.Gears.Count; i ++)
			{ 
				// New gears are added to EquipItemList; Add throws on a GearId already present.
				txtDataLoad.EquipItemList.Add(data.Gears[i].GearId, data.Gears[i]);
			}
			
			TreasureShopWinCode TreasureShopWin = Util.FindObjectOfType(typeof(TreasureShopWinCode)) as TreasureShopWinCode;
			TreasureShopWin.recvNet(data.Gears);
			
			// One gear records 240 in BuyRecords; any other count records 480.
			int BuyAmount = 0;
			if(data.Gears.Count == 1)
			{
				BuyAmount = 240;
			}
			else
			{
				BuyAmount = 480;
			}
			
			UmengPluginsManage.BuyRecords(data.Gears.Count,1,BuyAmount, UmengPluginsManage.RECORDTRPE.BuyRogueProps)	;
		}
		else{
			SendingError(txtDataLoad.TextData("NetError") + (18000 + (int)data.Result));
		}
	}
	
	/// <summary>
	/// On success the gear made joins the player's gear and the combine window shows it (the reward
	/// pop-up's OK gives the buttons back); a refusal gives them back at once.
	/// </summary>
	public static void TreasureCombineSC(msg.TreasureCombine_SC data)
	{
		if(data.Result == TreasureCombineResult.SUCCESS)
		{
			// The combine window is looked up and the gear is added before BirthGear is set, so
			// recvNet can read BirthGear.
			TreasureCombineWinCode combineWin = Util.FindObjectOfType(typeof(TreasureCombineWinCode)) as TreasureCombineWinCode;
			txtDataLoad.EquipItemList.Add(data.Gear.GearId, data.Gear);
			
			combineWin.BirthGear = data.Gear;
			combineWin.recvNet();
		}
		else{
			// On failure, the buttons under StaticMenuData.mCam are turned back on before the
			// error popup appears.
			Util.ButtonOnOff(StaticMenuData.mCam, true);
			SendingError(txtDataLoad.TextData("NetError") + (18200 + (int)data.Result));
		}
	}
	
	public static void GearUpSC(msg.GearUp_SC data)
    {

		Plugins.Instance.NativeLoadingBar(false);
		// The source gear leaves EquipItemList before the result is checked, so it is gone for
		// every result.
		txtDataLoad.EquipItemList.Remove(data.GearSourceId);
		
		if(data.Result == GearUpResult.SUCCESS)
		{
			Plugins.Instance.IgawAdbrix_retention("GearUpSuc");
			
			ItemEnchantPopWinCode enchant = Util.FindObjectOfType(typeof(ItemEnchantPopWinCode)) as ItemEnchantPopWinCode;
			// SUCCESS and SUCCESS_FAILURE differ only in b_EnchantSuc and the logged event.
			// recvNet runs after the flag is set.
			enchant.b_EnchantSuc = true;
			
			enchant.recvNet();
		}
		else if(data.Result == GearUpResult.SUCCESS_FAILURE)
		{	
			Plugins.Instance.IgawAdbrix_retention("GearUpFail");
			
			ItemEnchantPopWinCode enchant = Util.FindObjectOfType(typeof(ItemEnchantPopWinCode)) as ItemEnchantPopWinCode;
			enchant.b_EnchantSuc = false;
			
			enchant.recvNet();
		}
		else{
			SendingError(txtDataLoad.TextData("NetError") + (18400 + (int)data.Result));
		}
	}


	public static void SellGearSC(msg.SellGear_SC data)
    {
		if(data.Result == SellGearResult.SUCCESS)
		{		
			// Stores and shows the coin total from the sale, then calls NetSell on the gear list
			// window, which must be open.
			UserData.gold = data.Coin;
			StaticMenuData.mMainUpUICode.Apply_Gold(UserData.gold,false);
			
			ItemEquipList_SubWinCode ItemEquipWin = Util.FindObjectOfType(typeof(ItemEquipList_SubWinCode)) as ItemEquipList_SubWinCode;
			
			ItemEquipWin.NetSell();
		}
        else
		{
			SendingError(txtDataLoad.TextData("NetError") + (18600 + (int)data.Result));
		}
	}
	#endregion

    #region friend search

	public static void FriendSearchSC(msg.FriendSearch_SC data)
    {
		// Both outcomes go to the search window: the found Info on success, otherwise the Result
		// through the other recv_SearchFriend overload.
		if(data.Result == FriendSearchResult.SUCCESS)
		{	
			InviteFriend_SearchCode inviteFriend_Search = Util.FindObjectOfType(typeof(InviteFriend_SearchCode)) as InviteFriend_SearchCode;
			inviteFriend_Search.recv_SearchFriend(data.Info);
		}
		else
		{
			InviteFriend_SearchCode inviteFriend_Search = Util.FindObjectOfType(typeof(InviteFriend_SearchCode)) as InviteFriend_SearchCode;
			inviteFriend_Search.recv_SearchFriend(data.Result);
		}
	}
	#endregion Friend Search

	#region  friend Request
	
	public static void FriendRequestSC(msg.FriendRequest_SC data)
    {
		if(data.Result == FriendRequestResult.SUCCESS)
		{
			//논리적 처리는 서버통신 이전에 이루러진다.
			
			InviteFriend_SearchCode script = Util.FindObjectOfType(typeof(InviteFriend_SearchCode)) as InviteFriend_SearchCode;
			// Each of the two friend windows is told only if it is open; either, both or neither
			// may be.
			if (script != null) script.recv_RequestFriend();
			
			InviteFriend_RecommendCode script2 = Util.FindObjectOfType(typeof(InviteFriend_RecommendCode)) as InviteFriend_RecommendCode;
			if (script2 != null) script2.recv_RequestFriend();
		}
		else
		{
			InviteFriend_SearchCode script = Util.FindObjectOfType(typeof(InviteFriend_SearchCode)) as InviteFriend_SearchCode;
			if (script != null) script.recv_RequestFriend(data.Result);
			
			InviteFriend_RecommendCode script2 = Util.FindObjectOfType(typeof(InviteFriend_RecommendCode)) as InviteFriend_RecommendCode;
			if (script2 != null) script2.recv_RequestFriend(data.Result);
		}
	}
	
	public static void Req_FriendReq(msg.ReqFriendReq_SC data)
    {	
		// FriendReqList is created on first use. Incoming requests are appended, skipping any the
		// list already Contains by FriendReq's equality.
		if(UserData.FriendReqList == null){
			UserData.FriendReqList = new List<FriendReq>();
		}
		
		for(int i = 0 ; i < data.Requests.Count;i ++)
		{
			if(!UserData.FriendReqList.Contains(data.Requests[i]))
			{
				UserData.FriendReqList.Add(data.Requests[i]);
			}
		}
	}
	#endregion Friend Request
	
	#region  friend Accept / Deny
	
	public static void FriendAcceptSC(msg.FriendAccept_SC data)
    {
		if(data.Result == FriendAcceptResult.SUCCESS)
		{
			// The new friend is built from FriendInfo and appended directly to mFriendDataList;
			// AllowMessage is not copied on this path.
			FriendData addFriend = new FriendData(data.FriendInfo.Uid);	
			
			addFriend.Level = data.FriendInfo.Level;
			addFriend.nickName = data.FriendInfo.Nick;
			addFriend.BestScore = data.FriendInfo.BestScore;
			addFriend.bronzeCount = data.FriendInfo.Bronze;
			addFriend.goldCount = data.FriendInfo.Gold;
			addFriend.LastPlayCharId = data.FriendInfo.LastPlayCharId;
			addFriend.LastPlayPetId = data.FriendInfo.LastPlayPetId;
			addFriend.LastWeekScore = data.FriendInfo.LastWeekScore;
			addFriend.silverCount = data.FriendInfo.Silver;
			addFriend.user_id = data.FriendInfo.Uid;
			addFriend.WeeklyBestScore = data.FriendInfo.WeeklyBestScore;
			
			UserData.mFriendDataList.Add(addFriend);
							
			// The request window and the rank UI are then updated; both are used without null
			// checks.
			InviteFriend_RequestInfoCode script = Util.FindObjectOfType(typeof(InviteFriend_RequestInfoCode)) as InviteFriend_RequestInfoCode;
			script.recvRequestAgree();
			RankUICode RankUICode = Object.FindObjectOfType(typeof(RankUICode)) as RankUICode;
			RankUICode.showNewsState();
		}
		else
		{
			InviteFriend_RequestInfoCode script = Util.FindObjectOfType(typeof(InviteFriend_RequestInfoCode)) as InviteFriend_RequestInfoCode;
			script.recvRequestAgree(data.Result);
		}
	}
	
	public static void FriendDenySC(msg.FriendDeny_SC data)
	{
        if(data.Result == FriendDenyResult.SUCCESS)
		{
			// Here the request window is optional, while the rank UI is used directly.
			InviteFriend_RequestInfoCode script = Util.FindObjectOfType(typeof(InviteFriend_RequestInfoCode)) as InviteFriend_RequestInfoCode;
			if (script != null) script.recvRequestDeny();

			RankUICode RankUICode = Object.FindObjectOfType(typeof(RankUICode)) as RankUICode;
			RankUICode.showNewsState();
		}
		else
		{
			InviteFriend_RequestInfoCode script = Util.FindObjectOfType(typeof(InviteFriend_RequestInfoCode)) as InviteFriend_RequestInfoCode;
			if (script != null) script.recvRequestDeny(data.Result);
		}
    }
	
	#endregion

	#region  friend Delete
	
	public static void FriendDeleteSC(msg.FriendDelete_SC data)
    {
		if(data.Result == FriendDeleteResult.SUCCESS)
		{
			InviteFriend_ManageCode script = Util.FindObjectOfType(typeof(InviteFriend_ManageCode)) as InviteFriend_ManageCode;
			script.recvFriendDel();
		}
		else
		{
			InviteFriend_ManageCode script = Util.FindObjectOfType(typeof(InviteFriend_ManageCode)) as InviteFriend_ManageCode;
			script.recvFriendDel(data.Result);
		}
    }
	#endregion Friend Delete


	#region  friend recommend
	
	public static void FriendRecommendSC(msg.FriendRecommend_SC data)
	{
	    if (data.Result == FriendRecommendResult.SUCCESS
	        || data.Result == FriendRecommendResult.SUCCESS_BUT_EMPTY)
		{
			// A success without a list only ends the recommendation view.
			if (data.Friends == null) {
				b_RecommendFriendView = false;
				return;
			}

			// Entries already pending in FriendReqList or already in mFriendDataList are removed
			// in place. The i-- after RemoveAt keeps the next entry from being skipped.
			for(int i = 0; i < data.Friends.Count; i ++)
			{
				bool res = false;
				// A null FriendReqList throws inside this try. The exception is logged, res stays
				// false, and the friend-list check below still runs.
				try {
					for(int j = 0; j < UserData.FriendReqList.Count; j ++)
					{
						if(data.Friends[i].FriendUid == UserData.FriendReqList[j].Uid)
						{
							data.Friends.RemoveAt(i);
							i--;
							res = true;
							break;
						}
					}
				} catch(System.Exception e1)
				{
					Debug.Log(e1);
				}
				if(res == false){
					for(int k = 0; k < UserData.mFriendDataList.Count ; k ++)
					{
						if(data.Friends[i].FriendUid == UserData.mFriendDataList[k].user_id)
						{
							data.Friends.RemoveAt(i);
							i--;
							break;
						}
					}
				}
			}
			// The filtered reply list object itself is kept.
			RecommendFriend = data.Friends;
			b_RecommendFriendView = false;
	    }
	    else
	    {
			SendingError(txtDataLoad.TextData("NetError") + (20000 + (int)data.Result));
		}
	}
	#endregion Friend Recommend

	#region asset

	public static void AssetQueryRankSC(msg.AssetQueryRank_SC data)
    {
	    // ERROR_NOT_EXIST is handled like success. Both need the rank UI, and a null Ranks list
	    // leaves assetList empty.
	    if (data.Result == AssetQueryRankResult.SUCCESS
	        || data.Result == AssetQueryRankResult.ERROR_NOT_EXIST)
	    {
	        if (StaticMenuData.mRankUiCode != null)
	        {
	            StaticMenuData.mRankUiCode.assetList = new List<FriendData>();
				
	            if (data.Ranks != null)
	            {
                    bool b_resetRank = false;
	                int userAsset = 0;

	                // The own asset is summed locally: each collection item with rank 0 or more
	                // adds rankScore[rank]. E.g. two items at rank 1 with rankScore[1] of 50 give
	                // 100.
	                foreach (var obj in txtDataLoad.mCollectionDataList)
	                {
	                    foreach (var obj1 in obj.Value)
	                    {
	                        if (obj1.Value.rank >= 0)
	                        {
	                            userAsset += obj1.Value.rankScore[obj1.Value.rank];
	                        }
	                    }
	                }

	                FriendData fdResetData = null;
	                int userRank = 0;
					
	                for (int i = 0; i < data.Ranks.Count; i ++)
	                {
	                    // If the server's asset for this account differs from the local sum, a
	                    // replacement own entry is built with the local asset and the server rank.
	                    if (data.Ranks[i].AccountSeq == UserData.mNetMain.m_accountSeq)
	                    {
	                        if (data.Ranks[i].Asset != userAsset)
	                        {
	                            b_resetRank = true;

	                            fdResetData = new FriendData(data.Ranks[i].AccountSeq);
	                            fdResetData.Asset = userAsset;
	                            fdResetData.AssetRank = data.Ranks[i].Rank;
	                            userRank = data.Ranks[i].Rank; //다른 사람들 보다 낮아지면 내려가기		
	                            fdResetData.LastPlayCharId = data.Ranks[i].CharId;
	                            fdResetData.Level = data.Ranks[i].Level;
	                            fdResetData.nickName = data.Ranks[i].Name;
	                            fdResetData.LastPlayPetId = data.Ranks[i].PetId;
	                        }
	                    }
	                }

	                // The list is then rebuilt around that entry. E.g. A(300,r1), B(150,r2),
	                // C(80,r4) with own server rank 3 and local sum 200 give A r1, own r2, B r3, C
	                // r4.
	                if (b_resetRank)
	                {
	                    Debug.Log("b_resetRank");
	                    bool b_add = false;
						
	                    for (int i = 0; i < data.Ranks.Count; i ++)
	                    {
	                        if (data.Ranks[i].AccountSeq == UserData.mNetMain.m_accountSeq)
	                        {
	                            continue;
	                        }

	                        FriendData fData = new FriendData(data.Ranks[i].AccountSeq);

	                        // The own entry goes in just before the first other player whose asset
	                        // is at or below the local sum, taking that player's rank.
	                        if (!b_add && (int)data.Ranks[i].Asset <= userAsset)
	                        {
	                            b_add = true;
	                            fdResetData.AssetRank = data.Ranks[i].Rank;
	                            StaticMenuData.mRankUiCode.assetList.Add(fdResetData);
	                        }

	                        // Players at or below the sum whose rank is not above the server's own
	                        // rank move down one place.
	                        if ((int)data.Ranks[i].Asset <= userAsset && userRank >= data.Ranks[i].Rank)
	                        {  
	                            fData.Asset = (int)data.Ranks[i].Asset;
	                            fData.AssetRank = data.Ranks[i].Rank + 1;
	                            fData.LastPlayCharId = data.Ranks[i].CharId;
	                            fData.Level = data.Ranks[i].Level;
	                            fData.nickName = data.Ranks[i].Name;
	                            fData.LastPlayPetId = data.Ranks[i].PetId;
	                        }
	                        else
	                        {
	                            fData.Asset = (int)data.Ranks[i].Asset;
	                            fData.AssetRank = data.Ranks[i].Rank;
	                            fData.LastPlayCharId = data.Ranks[i].CharId;
	                            fData.Level = data.Ranks[i].Level;
	                            fData.nickName = data.Ranks[i].Name;
	                            fData.LastPlayPetId = data.Ranks[i].PetId;
	                        }
							
	                        StaticMenuData.mRankUiCode.assetList.Add(fData);
	                    }

	                    if (!b_add && fdResetData != null)
	                    {
	                        // If no other player is at or below the sum, the own entry is appended
	                        // last.
	                        StaticMenuData.mRankUiCode.assetList.Add(fdResetData);
	                    }
	                }
	                else
	                {
		                for (int i = 0; i < data.Ranks.Count; i ++)
		                {
		                    FriendData fData = new FriendData(data.Ranks[i].AccountSeq);

		                    fData.Asset = (int)data.Ranks[i].Asset;
		                    fData.AssetRank = data.Ranks[i].Rank;
		                    fData.LastPlayCharId = data.Ranks[i].CharId;
		                    fData.Level = data.Ranks[i].Level;
		                    fData.nickName = data.Ranks[i].Name;
		                    fData.LastPlayPetId = data.Ranks[i].PetId;

		                    StaticMenuData.mRankUiCode.assetList.Add(fData);
				        }
	                }
					
	                // assetSort orders the list by Asset, largest first.
	                StaticMenuData.mRankUiCode.assetList.Sort(assetSort);
	            }
	        }
	    }
	    else
	    {
			SendingError(txtDataLoad.TextData("NetError") + (20000 + (int)data.Result));
		}
    }
	
	/// <summary>
	/// Negating CompareTo puts larger Asset first: comparing 300 with 200 gives -1, so 300 sorts
	/// earlier.
	/// </summary>
	public static int assetSort(FriendData o1, FriendData o2)
	{
	    return -o1.Asset.CompareTo(o2.Asset);
	}
	#endregion

	public static void msgKindStockSC(msg.KindStock_SC data)
    {
		// Every give-away's remain is zeroed first, then set from Kinds where the key is present,
		// so kinds missing from the reply end at 0.
		foreach ( KeyValuePair<int,GiveAwayData> obj in txtDataLoad.mGiveAwayDataList ) 
		{
			obj.Value.remain = 0;
		}
		
		foreach ( KeyValuePair<int,GiveAwayData> obj in txtDataLoad.mGiveAwayDataList ) 
		{
		    if (data.Kinds.ContainsKey(obj.Key))
		    {
		        obj.Value.remain = data.Kinds[obj.Key];
		    }
		}		
	}

	#region general

	/// <summary>
	/// Destroys the network object at once, clears NetBreaking, empties SendingList, removes any
	/// open mission result window and loads the Logo scene. SendingErrorRetry and the timed error
	/// popups pass it as their callback.
	/// </summary>
	public static void error()
	{
		GameObject.DestroyImmediate(UserData.mNetMain.gameObject);
		UserData.NetBreaking = false;
		
		UserData.mNetMain.SendingList = new List<msg.EM_PACKET_TYPE>();
		
		MissionResult missionWin = Util.FindObjectOfType(typeof(MissionResult)) as MissionResult;
		
		if(missionWin != null)
		{
			GameObject.Destroy(missionWin.gameObject);
		}
		
		Application.LoadLevel("Logo");
	}



	public static void quit()
	{
		// Passed as the callback of the quit popups below and of the ban notice.
		Application.Quit();
	}
	
	
	public static void SendingError(string ErrorCode)
	{
		// OK has no callback, so the popup only closes.
		new SystemPopUp(PopUp.POPUP_TYPE._Ok, null, ErrorCode, null, null);
	}	
	
	public static void SendingErrorRetry(string ErrorCode)
	{
		// The OK callback is error, so acknowledging the popup restarts from the Logo scene.
		new SystemPopUp(PopUp.POPUP_TYPE._Ok, null, ErrorCode, error, null);
	}
	
	public static void SendingError(msg.EM_PACKET_TYPE mEM_PACKET_TYPE)
	{
		// Shows NetError2 with the packet type number appended; the popup is built with 2.0f and
		// error as its callback.
		new SystemPopUp(null, txtDataLoad.TextData("NetError2") + (int)mEM_PACKET_TYPE, 2.0f, error);
	}
	
	public static void SendingError()
	{
		// Same as the overload above, without a packet number.
		new SystemPopUp(null, txtDataLoad.TextData("NetError2"), 2.0f, error);
	}
	
	public static void SendingErrorQuit()
	{
		// Same timed form, with quit as the callback.
		new SystemPopUp(null, txtDataLoad.TextData("NotConnetRetry"), 2.0f, quit);
	}
	
	public static void SendingErrorOK()
	{
		// OK and the second callback both quit.
		new SystemPopUp(PopUp.POPUP_TYPE._Ok, null, txtDataLoad.TextData("NotConnetOut"), quit, quit);
	}
	
	#endregion

	
}
