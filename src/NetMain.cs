/*
 * Keeps one game connection alive across scenes and tracks each request until its reply comes.
 * Awake makes this object the single instance in UserData.mNetMain, loads the server info and
 * registers the reply handlers; Update then polls the NetManager, which runs those handlers. A
 * reply counts as the answer to the request numbered just before it: that request leaves
 * SendingList and SendDataList and, during the post-login chain, the next data request goes out.
 * netState is _Sending while a request or the chain is pending and returns to _FirstOk once
 * nothing is. Most Send methods pass m_accountSeq, so they expect a login to have set it.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using UnityEngine;
using csNet;
using msg;
using Thrift.Protocol;
using static msg.EM_PACKET_TYPE;

/// <summary>
/// _NotConnect: no game server session; _Sending: a request waits for its reply (or the player's data is
/// loading); _FirstOk: logged in, data loaded, nothing pending; _HeartbeatDie: the server's heartbeat stopped.
/// </summary>
public enum NET_STATE
{
	_NotConnect,
	_Sending,
	_FirstOk,
	_HeartbeatDie,
}

/// <summary>
/// Owns the NetManager for the whole run (kept across levels). netInit connects to the login server of
/// the server info, follows it to the game server; after a login the player's data is requested in a
/// chain (InitProcessList) and conVersion fills UserData from the replies. Update pumps the replies.
/// </summary>
public class NetMain : MonoBehaviour
{
	/// <summary>
	/// A request as sent (encrypted payload), kept for reSend.
	/// </summary>
	public class SendData
	{
		/// <summary>
		/// The packet type replies are matched against. Answered and Update look up saved copies by
		/// it, and reSend takes the newest of several with FindLast.
		/// </summary>
		public EM_PACKET_TYPE MsgType;
		/// <summary>
		/// Sent again unchanged by NetManager.ReSend; nothing in this class reads or alters the
		/// bytes.
		/// </summary>
		public byte[] Data;

		public SendData(EM_PACKET_TYPE msgType, byte[] data)
		{
			MsgType = msgType;
			Data = data;
		}
	}

	// The requests of the data chain after a login, one at a time, each waiting for its reply.
	static readonly EM_PACKET_TYPE[] InitRequests = {
		MSG_REQ_USERINFO_CS, MSG_REQ_CHARINFO_CS, MSG_REQ_PETINFO_CS, MSG_REQ_TREASUREINFO_CS,
		MSG_REQ_ITEMINFO_CS, MSG_REQ_GAMEINFO_CS, MSG_REQ_POSTINFO_CS, MSG_REQ_RANDOMBOXINFO_CS,
		MSG_REQ_SOCIALSLOTINFO_CS, MSG_REQ_EVENTINFO_CS, MSG_REQ_GEARINFO_CS, MSG_REQ_FRIENDREQ_CS };
	/// <summary>
	/// Worked example: after a fresh request the count is 0, so resend calls 1, 2 and 3 go out, and
	/// the 4th raises the count to 4 and reports an error instead.
	/// </summary>
	const int MAX_RESEND = 3;
	/// <summary>
	/// Update compares with ==, so the error shows once, on the 5th failing frame in a row. Later
	/// failures stay silent until a successful frame resets the count to 0.
	/// </summary>
	const int MAX_RECONNECT_FAIL = 5;

	public NetManager m_NetManager;
	public NET_STATE netState = NET_STATE._NotConnect;
	/// <summary>
	/// Written by the callback given to the NetManager in Awake; this class only stores it.
	/// </summary>
	public NETWORK_STATUS mSEND_STATUS;
	/// <summary>
	/// Chain steps still to do. The head is the request in flight, and only a reply to that request
	/// advances the chain.
	/// </summary>
	public List<EM_PACKET_TYPE> InitProcessList = new List<EM_PACKET_TYPE>();
	/// <summary>
	/// Read by reSend and by the reconnect path in Update. Each reply empties it of its request
	/// type through DelSendDataList.
	/// </summary>
	public List<SendData> SendDataList = new List<SendData>();
	/// <summary>
	/// Sending adds one entry per request, and duplicates are allowed; each reply removes one
	/// entry. Chain and friend-list requests are never added.
	/// </summary>
	public List<EM_PACKET_TYPE> SendingList = new List<EM_PACKET_TYPE>();
	/// <summary>
	/// Sent with the version info in netInit.
	/// </summary>
	public string BinVersion = "1.0.0";
	/// <summary>
	/// Passed to InitHeartbeatChecker after each successful login.
	/// </summary>
	public int HeartbeatFreq = 120;
	/// <summary>
	/// 0 until a login succeeds. Update, netInit and Close all read 0 as not logged in.
	/// </summary>
	public long m_accountSeq;
	/// <summary>
	/// Set from a successful game start reply and sent back with the next game over.
	/// </summary>
	public string m_gameKey;
	public bool gameBreak;
	/// <summary>
	/// Reaches InitRequests.Length, 12, once the chain ends. netInit sets it to 0 before sending
	/// the version.
	/// </summary>
	public int loadingIndex;	// data chain steps done; -1 no connection
	public int LoadfileNum, LoadfileMaxNum;
	public PostInfo startPost;	// the help post the current run was started from
	/// <summary>
	/// The map of the last ladder rank request.
	/// </summary>
	public int msgladderQueryRankMapId;
	/// <summary>
	/// Counts cash-request resends; a fresh cash request resets it to 0.
	/// </summary>
	public int billingTryNum;
	/// <summary>
	/// Lowered once per post page reply, and never below 0.
	/// </summary>
	public int getPostingNum;	// mail pages still awaited

	/// <summary>
	/// Kept from the last register, login or sign-in. Logined saves the pair, SendWithDrawCS sends
	/// the id, and a null password marks a service sign-in.
	/// </summary>
	string m_loginId, m_loginPw;
	/// <summary>
	/// m_cntConnection is the last connection count seen. m_reSendCount is shared by every request
	/// type. m_reconnectFail counts failing frames in a row.
	/// </summary>
	int m_cntConnection, m_reSendCount, m_reconnectFail;
	/// <summary>
	/// The friend of the last ticket send, handed to the ticket reply's handler.
	/// </summary>
	FriendData m_ticketFriend;
	/// <summary>
	/// Product of the last order-id request and order id of the last cash request; the resend
	/// methods send both again.
	/// </summary>
	int m_billingProductId;
	long m_billingOrderId;

	void Awake()
	{
		// A second copy destroys itself before it creates a NetManager, so its OnDestroy finds
		// none and Close does nothing.
		if (UserData.mNetMain != null && UserData.mNetMain != this)
		{
			Destroy(gameObject);
			return;
		}
		UserData.mNetMain = this;
		DontDestroyOnLoad(gameObject);
		// The parsed server info is kept in UserData, so the ServerInfo text asset is read only
		// when none is held yet.
		if (UserData.mServerInfoData == null)
		{
			XmlDocument doc = new XmlDocument();
			doc.LoadXml(((TextAsset)Resources.Load("ServerInfo", typeof(TextAsset))).text);
			UserData.mServerInfoData = new ServerInfoData(doc.DocumentElement);
		}
		// The tables are read before the first connection: netInit sends BasicData's Version.
		System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(txtDataLoad).TypeHandle);
		m_NetManager = new NetManager(s => mSEND_STATUS = s);
		// Handlers are registered right after the manager is created and before netInit can
		// connect, so every reply handled here already has its decoder.
		RegisterReceivers();
	}

	void Update()
	{
		if (m_NetManager == null)
			return;
		// In a failed reconnect frame the state drops to _NotConnect and no replies are processed.
		if (!m_NetManager.ProcessReconnectEvent())
		{
			netState = NET_STATE._NotConnect;
			if (++m_reconnectFail == MAX_RECONNECT_FAIL)
				conVersion.SendingError();
			return;
		}
		m_reconnectFail = 0;
		m_NetManager.Process();
		// a reply may have closed the connection (maintenance, quit, ban)
		if (m_NetManager != null && m_cntConnection != m_NetManager.m_cntConnection)
		{
			// A (re)connection to the game server: log in, or reload the player's data.
			m_cntConnection = m_NetManager.m_cntConnection;
			// No account yet means this is the first game-server connection, so the sign-in
			// starts.
			if (m_accountSeq == 0)
				SNSLinkMain.Instance.Login();
			else
			{
				// a reconnect: the heartbeat watch again, and the requests left unanswered sent again before the reload
				List<EM_PACKET_TYPE> unanswered = new List<EM_PACKET_TYPE>(SendingList);
				m_NetManager.ResetHeartbeatChecker();
				SendDataList.FindAll(d => unanswered.Contains(d.MsgType)).ForEach(m_NetManager.ReSend);
				// StartInit clears SendingList, so the copy taken above is added back right after
				// it. For example, an unanswered gear sale stays waiting, and netState stays
				// _Sending until its reply. The saved copies go out before the chain's first
				// request.
				StartInit();
				SendingList.AddRange(unanswered);
			}
		}
	}

	void OnDestroy()
	{
		// Also runs on a copy destroyed in Awake. That copy's m_NetManager is still null, so Close
		// returns at once.
		Close();
	}

	/// <summary>
	/// Connects to the login server and sends the version; once on the game server without a login,
	/// starts the sign-in.
	/// </summary>
	public void netInit()
	{
		// Only an unconnected manager connects. While on the login server nothing happens, and on
		// the game server only a session without an account starts the sign-in.
		if (m_NetManager.GetState() == NetManager.SERVER_CONNECT_STATE.NONE)
		{
			loadingIndex = 0;
			// The port is stored as text in the server info and parsed here; a non-numeric value
			// makes int.Parse throw.
			if (m_NetManager.ConnectLoginServer(UserData.mServerInfoData.LoginServerUrl, int.Parse(UserData.mServerInfoData.LoginServerPort)))
				m_NetManager.sendVersionInfo_CS(string.Empty, BinVersion, BasicData.Version, 1);
			else
			{
				loadingIndex = -1;
				conVersion.SendingErrorRetry(txtDataLoad.TextData("NotConnetRetry"));
			}
		}
		else if (m_accountSeq == 0 && m_NetManager.GetState() == NetManager.SERVER_CONNECT_STATE.GAME_SERVER)
			SNSLinkMain.Instance.Login();
	}

	public void Close()
	{
		if (m_NetManager == null)
			return;
		// A logged-in session is reset before disposal. Once the manager is null, Update does
		// nothing, and nothing in this class except Awake creates a new one.
		if (m_accountSeq != 0)
			m_NetManager.Reset();
		m_NetManager.Dispose();
		m_NetManager = null;
	}

	#region receive

	void On<T>(EM_PACKET_TYPE type, Action<T> handler) where T : TBase, new()
	{
		m_NetManager.RegisterFunc(type, data =>
		{
			// Decodes the raw buffer into T and hands it to the handler.
			T reply = Helper<T>.BufferToThriftObj(data);
			// the handler first: a resend (reSend) still finds the request it sends again
			handler(reply);
			// The request is taken to be the reply type minus one, so each reply must directly
			// follow its request in EM_PACKET_TYPE. For example, MSG_REQ_USERINFO_SC - 1 stands
			// for MSG_REQ_USERINFO_CS.
			Answered(type - 1);
		});
	}

	void RegisterReceivers()
	{
		// Registered directly rather than through On, so heartbeats never touch SendingList or the
		// chain.
		m_NetManager.RegisterFunc(MSG_HEARTBEAT_REQ, data =>
		{
			// While the heartbeat is marked dead, a server heartbeat revives the checker and is
			// not acknowledged. Otherwise it is acknowledged and the timeout restarts.
			if (netState == NET_STATE._HeartbeatDie)
			{
				m_NetManager.HeartbeatRebirth();
				return;
			}
			m_NetManager.sendHeartbeatACK();
			m_NetManager.ResetHeartbeatChecker();
		});
		On<PatchInfo_SC>(MSG_PATCH_INFO_SC, d => conVersion.SendingErrorOK());
		On<AesKeyIv_SC>(MSG_AES_KEY_IV_SC, d => m_NetManager.SetAesKeyIv(d.Key, d.Iv));
		// A successful connect raises the manager's connection count, and Update takes that as the
		// cue to sign in.
		On<GameServerInfo_SC>(MSG_GAME_SERVER_INFO_SC, d =>
		{
			if (!m_NetManager.ConnectGameServer(d.Ip, d.Port))
				conVersion.SendingErrorRetry(txtDataLoad.TextData("NotConnetRetry"));
		});
		// Close runs before the message, so the next Update returns at once and no further replies
		// are processed.
		On<Maintenance_SC>(MSG_MAINTENANCE_SC, d => { Close(); conVersion.SendingErrorOK(); });
		On<Quit_SC>(MSG_QUIT_SC, d => { Close(); conVersion.SendingErrorQuit(); });
		On<Ban_SC>(MSG_BAN_SC, d => { Close(); new SystemPopUp(PopUp.POPUP_TYPE._Ok, null, txtDataLoad.TextData("BanUserNofication"), conVersion.quit, conVersion.quit); });
		On<NotifyMaintenance_SC>(MSG_NOTIFY_MAINTENANCE_SC, d =>
		{
			UserData.msgNotifyMaintenanceSC = d.RemainMin;
			UserData.b_msgNotifyMaintenanceSC = true;
			UserData.NotifyMaintenanceTime = DateTime.Now;
		});
		On<Register_SC>(MSG_REGISTER_SC, conVersion.msgRegisterSC);
		On<Login_SC>(MSG_LOGIN_SC, conVersion.msgLoginSC);
		// Results up to SUCCESS_NOT_NICK count as success, which relies on the enum's order. A
		// failure shows 4600 plus the result: a result of 5 appears as code 4605.
		On<Authenticate_SC>(MSG_AUTHENTICATE_SC, d => Logined(d.Result <= AuthenticateResult.SUCCESS_NOT_NICK, d.Nick, d.AccountSeq, 4600 + (int)d.Result));

		On<ReqUserInfo_SC>(MSG_REQ_USERINFO_SC, conVersion.msgUserInfoSC);
		// Friend info and status are requested outside the chain. While the chain runs, their
		// replies pass through Answered without changing anything.
		On<FriendInfo>(MSG_REQ_FRIENDINFO_SC, conVersion.msgFriendInfoSC);
		On<FriendStatus>(MSG_REQ_FRIENDSTAT_SC, conVersion.msgFriendStatSC);
		On<ReqCharInfo_SC>(MSG_REQ_CHARINFO_SC, conVersion.msgCharInfoSC);
		On<ReqPetInfo_SC>(MSG_REQ_PETINFO_SC, conVersion.msgPetInfoSC);
		On<ReqTreasureInfo_SC>(MSG_REQ_TREASUREINFO_SC, conVersion.msgTreasureInfoSC);
		On<ReqItemInfo_SC>(MSG_REQ_ITEMINFO_SC, conVersion.msgItemInfoSC);
		On<ReqGameInfo_SC>(MSG_REQ_GAMEINFO_SC, conVersion.msgGameInfoSC);
		// The page counter is lowered before the handler runs, so the handler already sees this
		// page as received.
		On<ReqPostInfo_SC>(MSG_REQ_POSTINFO_SC, d => { if (getPostingNum > 0) getPostingNum--; conVersion.msgPostInfoSC(d); });
		On<ReqRandomBoxInfo_SC>(MSG_REQ_RANDOMBOXINFO_SC, conVersion.msgRandomBoxInfoSC);
		On<ReqSocialSlotInfo_SC>(MSG_REQ_SOCIALSLOTINFO_SC, conVersion.msgSocialSlotInfoSC);
		On<ReqEventInfo_SC>(MSG_REQ_EVENTINFO_SC, conVersion.msgEventInfoSC);
		On<ReqGearInfo_SC>(MSG_REQ_GEARINFO_SC, conVersion.msgReqGearInfoSC);
		On<ReqFriendReq_SC>(MSG_REQ_FRIENDREQ_SC, conVersion.Req_FriendReq);
		On<ReqNickSetup_SC>(MSG_REQ_NICK_SETUP_SC, conVersion.msgReqNickSetupSC);
		On<NickChange_SC>(MSG_NICK_CHANGE_SC, conVersion.NickChangeSC);
		On<Ticketing_SC>(MSG_TICKETING_SC, conVersion.msgTicketingSC);
		// The game key is stored only on success and before the handler runs, so the handler
		// already finds it in m_gameKey.
		On<GameStart_SC>(MSG_GAME_START_SC, d => { if (d.Result == GameStartResult.SUCCESS) m_gameKey = d.GameKey; conVersion.msgGameStartSC(d); });
		On<GameOver_SC>(MSG_GAME_OVER_SC, conVersion.msgGameOverSC);
		On<NotifyPost_SC>(MSG_NOTIFY_POST_SC, conVersion.msgNotifyPostSC);
		On<SelectMap_SC>(MSG_SELECT_MAP_SC, conVersion.msgSelectMapSC);
		On<GachaMap_SC>(MSG_GACHA_MAP_SC, conVersion.msgGachaMapSC);
		On<BuyChar_SC>(MSG_BUY_CHAR_SC, conVersion.msgBuyCharSC);
		On<GachaPet_SC>(MSG_GACHA_PET_SC, conVersion.msgGachaPetSC);
		On<SkillUp_SC>(MSG_SKILL_UP_SC, conVersion.msgSkillUpSC);
		On<BuyItem_SC>(MSG_BUY_ITEM_SC, conVersion.msgBuyItemSC);
		On<CharUp_SC>(MSG_CHAR_UP_SC, conVersion.msgCharUpSC);
		On<PetUp_SC>(MSG_PET_UP_SC, conVersion.msgPetUpSC);
		On<BuyRandomBox_SC>(MSG_BUY_RANDOMBOX_SC, conVersion.msgBuyRandomBoxSC);
		On<BillingGoogle_SC>(MSG_BILLING_GOOGLE_SC, conVersion.msgBillingGoogleSC);
		On<BillingNaver_SC>(MSG_BILLING_NAVER_SC, conVersion.msgBillingNaverSC);
		On<BillingAlipayReqOrderId_SC>(MSG_BILLING_ALIPAY_REQ_ORDERID_SC, conVersion.msgBillingAlipayReqOrderIdSC);
		On<BillingAlipayReqCash_SC>(MSG_BILLING_ALIPAY_REQ_CASH_SC, conVersion.msgBillingAlipayReqCashSC);
		On<BillingXiaomiReqOrderId_SC>(MSG_BILLING_XIAOMI_REQ_ORDERID_SC, conVersion.msgBillingXiaomiReqOrderIdSC);
		On<BillingXiaomiReqCash_SC>(MSG_BILLING_XIAOMI_REQ_CASH_SC, conVersion.msgBillingXiaomiReqCashSC);
		On<BuyCoin_SC>(MSG_BUY_COIN_SC, conVersion.msgBuyCoinSC);
		On<BuyTicket_SC>(MSG_BUY_TICKET_SC, conVersion.msgBuyTicketSC);
		On<SocialGacha_SC>(MSG_SOCIAL_GACHA_SC, conVersion.msgSocialGachaSC);
		On<AskHelp_SC>(MSG_ASK_HELP_SC, conVersion.msgAskHelpSC);
		On<DenyHelp_SC>(MSG_DENY_HELP_SC, conVersion.msgDenyHelpSC);
		On<RecvPost_SC>(MSG_RECV_POST_SC, conVersion.msgRecvPostSC);
		On<Invite_SC>(MSG_INVITE_SC, conVersion.msgInviteSC);
		On<FriendMessage_SC>(MSG_FRIEND_MESSAGE_SC, conVersion.msgFriendMessageSC);
		// Uses the friend stored by the latest SendTicketCS; a second send before this reply
		// replaces that friend.
		On<SendTicket_SC>(MSG_SEND_TICKET_SC, d => conVersion.msgSendTicketSC(d, m_ticketFriend));
		On<DailyReward_SC>(MSG_DAILY_REWARD_SC, conVersion.msgDailyRewardSC);
		On<AllowMessage_SC>(MSG_ALLOW_MESSAGE_SC, conVersion.msgAllowMessageSC);
		On<Withdraw_SC>(MSG_WITHDRAW_SC, conVersion.msgWithDrawSC);
		On<Medal_SC>(MSG_MEDAL_SC, conVersion.msgMedalSC);
		On<ReviewReward_SC>(MSG_REVIEW_REWARD_SC, conVersion.msgReviewRewardSC);
		On<Coupon_SC>(MSG_COUPON_SC, conVersion.msgSendCouponSC);
		On<KindStock_SC>(MSG_KIND_STOCK_SC, conVersion.msgKindStockSC);
		On<LadderQueryRank_SC>(MSG_LADDER_QUERY_RANK_SC, conVersion.ladderQueryRankSC);
		On<LadderQueryRankLastWeek_SC>(MSG_LADDER_QUERY_RANK_LASTWEEK_SC, conVersion.msgladderQueryRankLaskWeekSC);
		On<LadderReward_SC>(MSG_LADDER_REWARD_SC, conVersion.LadderRewardSC);
		On<LadderQueryMyRank_SC>(MSG_LADDER_QUERY_MY_RANK_SC, conVersion.LadderQueryMyRankSC);
		On<PetInven_SC>(MSG_PET_INVEN_SC, conVersion.PetInvenSC);
		On<GachaGear_SC>(MSG_GACHA_GEAR_SC, conVersion.GachaGearSC);
		On<TreasureCombine_SC>(MSG_TREASURE_COMBINE_SC, conVersion.TreasureCombineSC);
		On<GearUp_SC>(MSG_GEAR_UP_SC, conVersion.GearUpSC);
		On<SellGear_SC>(MSG_SELL_GEAR_SC, conVersion.SellGearSC);
		On<FriendSearch_SC>(MSG_FRIEND_SEARCH_SC, conVersion.FriendSearchSC);
		On<FriendRequest_SC>(MSG_FRIEND_REQUEST_SC, conVersion.FriendRequestSC);
		On<FriendAccept_SC>(MSG_FRIEND_ACCEPT_SC, conVersion.FriendAcceptSC);
		On<FriendDeny_SC>(MSG_FRIEND_DENY_SC, conVersion.FriendDenySC);
		On<FriendDelete_SC>(MSG_FRIEND_DELETE_SC, conVersion.FriendDeleteSC);
		On<FriendRecommend_SC>(MSG_FRIEND_RECOMMEND_SC, conVersion.FriendRecommendSC);
		On<AssetQueryRank_SC>(MSG_ASSET_QUERY_RANK_SC, conVersion.AssetQueryRankSC);
	}

	/// <summary>
	/// The reply to this request came: it is no longer resent, and the data chain moves on.
	/// </summary>
	void Answered(EM_PACKET_TYPE request)
	{
		// Every saved copy of the request is dropped, but only one SendingList entry is removed,
		// so two identical requests need two replies.
		DelSendDataList(request);
		SendingList.Remove(request);
		if (InitProcessList.Count > 0)
		{
			// While the chain runs, a reply to any other request changes no state. NextInit sets
			// netState once the chain is empty.
			if (InitProcessList[0] != request)
				return;
			InitProcessList.RemoveAt(0);
			// Counts finished steps: after the 12th chain reply it equals InitRequests.Length.
			loadingIndex++;
			NextInit();
		}
		else if (SendingList.Count == 0 && netState == NET_STATE._Sending)
			netState = NET_STATE._FirstOk;
	}

	/// <summary>
	/// The reply to a sign-up, login or social sign-in: a refusal shows its error code (its OK gives the
	/// open sign-in screen its buttons back); a success keeps the account (an ID/password one in the
	/// saved list), closes the login prompts and loads the data.
	/// </summary>
	public void Logined(bool success, string nick, long accountSeq, int errorCode)
	{
		if (!success)
		{
			new SystemPopUp(PopUp.POPUP_TYPE._Ok, SNSLinkMain.OpenPrompt(), txtDataLoad.TextData("NetError") + errorCode);
			return;
		}
		m_accountSeq = accountSeq;
		UserData.b_logined = true;
		// empty when there is none yet: the nickname step asks for one
		UserData.myUserData.nickName = nick ?? string.Empty;
		conVersion.fristCon = true;
		// A null password means a sign-in service login (SendAuthenticateCS), and that account is
		// not saved.
		if (m_loginPw != null)
		{
			// The account goes to saved slot 1; the one there before moves to slot 2.
			SNSLoginInfo info = new SNSLoginInfo(1);
			// Example: slot 1 holds id A and B logs in, so A moves to slot 2 and B takes slot 1.
			// Logging in as A again swaps them back. An empty slot 1 is simply overwritten.
			if (info.ID != m_loginId && info.ID != string.Empty)
				info.save(2);
			info.ID = m_loginId;
			info.Pass = m_loginPw;
			info.Type = 0;
			info.save(1);
		}
		// Every open prompt of these types is destroyed, whatever screen it belongs to.
		foreach (Type t in SNSLinkMain.Prompts)
		{
			MonoBehaviour prompt = FindObjectOfType(t) as MonoBehaviour;
			if (prompt != null)
				Destroy(prompt.gameObject);
		}
		// Heartbeat checking starts only after a login, and the data reload follows it.
		m_NetManager.InitHeartbeatChecker(HeartbeatFreq);
		StartInit();
	}

	/// <summary>
	/// Requests the player's data: friends (one reply per friend) at once, the rest as a chain.
	/// </summary>
	void StartInit()
	{
		netState = NET_STATE._Sending;
		// Any request still waiting is forgotten here. Update's reconnect path adds its own back
		// after this call.
		SendingList.Clear();
		// The list is created once and not cleared here, so a reload's friend replies arrive into
		// the list already held.
		if (UserData.mFriendDataList == null)
			UserData.mFriendDataList = new List<FriendData>();
		// Both friend requests go out at once and are not tracked, so the chain does not wait for
		// them.
		m_NetManager.sendReqFriendInfoCS(m_accountSeq, null);
		m_NetManager.sendReqFriendStatCS(m_accountSeq);
		InitProcessList.Clear();
		InitProcessList.AddRange(InitRequests);
		loadingIndex = 0;
		NextInit();
	}

	void NextInit()
	{
		if (InitProcessList.Count == 0)
		{
			// With the chain done, the state is _FirstOk unless requests sent meanwhile are still
			// waiting.
			netState = SendingList.Count == 0 ? NET_STATE._FirstOk : NET_STATE._Sending;
			return;
		}
		// Only the head is sent; it stays in the list until Answered sees its reply. Each of the
		// 12 InitRequests types has a case here, and a type added to the array needs one too, or
		// nothing is sent and the chain waits.
		switch (InitProcessList[0])
		{
			case MSG_REQ_USERINFO_CS: m_NetManager.sendReqUserInfoCS(m_accountSeq); break;
			case MSG_REQ_CHARINFO_CS: m_NetManager.sendReqCharInfoCS(m_accountSeq); break;
			case MSG_REQ_PETINFO_CS: m_NetManager.sendReqPetInfoCS(m_accountSeq); break;
			case MSG_REQ_TREASUREINFO_CS: m_NetManager.sendReqTreasureInfoCS(m_accountSeq); break;
			case MSG_REQ_ITEMINFO_CS: m_NetManager.sendReqItemInfoCS(m_accountSeq); break;
			case MSG_REQ_GAMEINFO_CS: m_NetManager.sendReqGameInfoCS(m_accountSeq); break;
			case MSG_REQ_POSTINFO_CS: m_NetManager.sendReqPostInfoCS(m_accountSeq, 1); break;
			case MSG_REQ_RANDOMBOXINFO_CS: m_NetManager.sendReqRandomBoxInfoCS(m_accountSeq); break;
			case MSG_REQ_SOCIALSLOTINFO_CS: m_NetManager.sendReqSocialSlotInfoCS(m_accountSeq); break;
			case MSG_REQ_EVENTINFO_CS: m_NetManager.sendReqEventInfoCS(m_accountSeq); break;
			case MSG_REQ_GEARINFO_CS: m_NetManager.sendReqGearInfoCS(m_accountSeq); break;
			case MSG_REQ_FRIENDREQ_CS: m_NetManager.sendReq_FriendReqCS(m_accountSeq); break;
		}
	}

	#endregion

	#region resend

	public void DelSendDataList(EM_PACKET_TYPE type)
	{
		SendDataList.RemoveAll(d => d.MsgType == type);
	}

	/// <summary>
	/// The server did not know the user (result): the last request of this type goes again, a few times at most.
	/// </summary>
	public void reSend(EM_PACKET_TYPE type, int result)
	{
		Debug.Log("reSend " + type + " result " + result);
		// Uses the newest saved copy. The count is shared by all types and reset only by a fresh
		// Sending, so the 4th resend since the last new request reports the error instead.
		SendData data = SendDataList.FindLast(d => d.MsgType == type);
		if (data == null || ++m_reSendCount > MAX_RESEND)
		{
			conVersion.SendingError(type);
			return;
		}
		// Marked as waiting again without resetting the count.
		Sending(type, false);
		m_NetManager.ReSend(data);
	}

	public void reSendBillingAlipayReqCashCS()
	{
		// Sent again from the stored order and product ids; billingTryNum counts these tries since
		// the last fresh cash request.
		billingTryNum++;
		Sending(MSG_BILLING_ALIPAY_REQ_CASH_CS, false);
		m_NetManager.sendBillingAlipayReqCashCS(m_accountSeq, m_billingOrderId, m_billingProductId);
	}

	public void reSendBillingXiaomiReqCashCS()
	{
		billingTryNum++;
		Sending(MSG_BILLING_XIAOMI_REQ_CASH_CS, false);
		m_NetManager.sendBillingXiaomiReqCashCS(m_accountSeq, m_billingOrderId, m_billingProductId);
	}

	#endregion

	#region send

	/// <summary>
	/// Marks a request as waiting for its reply; a new request (not a resend) restarts the resend count.
	/// </summary>
	void Sending(EM_PACKET_TYPE type, bool fresh = true)
	{
		if (fresh)
			m_reSendCount = 0;
		// Each call adds an entry, even for a type that is already waiting.
		SendingList.Add(type);
		// _NotConnect and _HeartbeatDie are left as they are; only the idle state switches to
		// _Sending.
		if (netState == NET_STATE._FirstOk)
			netState = NET_STATE._Sending;
	}

	string Nick { get { return UserData.myUserData.nickName; } }

	public void SendRegisterCS(string id, string pw)
	{
		// Kept so Logined can save them if the reply succeeds. Sending is not called, so the reply
		// changes no pending state.
		m_loginId = id;
		m_loginPw = pw;
		m_NetManager.sendRegisterCS(id, pw, string.Empty, 1);
	}

	public void SendLoginCS(string id, string pw)
	{
		m_loginId = id;
		m_loginPw = pw;
		m_NetManager.sendLoginCS(id, pw, string.Empty, 1);
	}

	/// <summary>
	/// Logs in with the id of a sign-in service.
	/// </summary>
	public void SendAuthenticateCS(string id)
	{
		m_loginId = id;
		// The id is still kept because SendWithDrawCS sends it; the null password keeps Logined
		// from saving it.
		m_loginPw = null;
		m_NetManager.sendAuthenticateCS(id, string.Empty, 1);
	}

	public void SendReqNickSetupCS(string nick) { Sending(MSG_REQ_NICK_SETUP_CS); m_NetManager.sendReqNickSetupCS(m_accountSeq, nick); }
	public void SendNickChangeCS(string nick) { Sending(MSG_NICK_CHANGE_CS); m_NetManager.sendNickChangeCS(m_accountSeq, nick); }
	public void SendTicketingCS() { Sending(MSG_TICKETING_CS); m_NetManager.sendTicketingCS(m_accountSeq); }
	public void sendReqPostInfoCS(int page) { Sending(MSG_REQ_POSTINFO_CS); m_NetManager.sendReqPostInfoCS(m_accountSeq, page); }

	/// <summary>
	/// Starts a run on the selected character, balloon and map; a restart keeps the help post of the run.
	/// </summary>
	public void SendGameStartCS(bool restart, bool ladder)
	{
		// A new run forgets the help post, while a restart sends the run's post again.
		if (!restart)
			startPost = null;
		Sending(MSG_GAME_START_CS);
		m_NetManager.sendGameStartCS(m_accountSeq, UserData.selCharIndex, UserData.nowBallon, UserData.nowMapIndex, restart,
			startPost != null, startPost != null ? startPost.PostId : null, ladder);
	}

	/// <summary>
	/// Starts a run to help the sender of this post.
	/// </summary>
	public void SendGameStartCS(bool restart, PostInfo post)
	{
		startPost = post;
		Sending(MSG_GAME_START_CS);
		// Always flagged as a help run, and never as a ladder run.
		m_NetManager.sendGameStartCS(m_accountSeq, UserData.selCharIndex, UserData.nowBallon, UserData.nowMapIndex, restart, true, post.PostId, false);
	}

	/// <summary>
	/// Ends the current run (the result window's figures).
	/// </summary>
	public void SendGameOverCS(int missionId, bool missionDone, float playTime, int expRatio, int coin, int boxHigh, int boxLow, bool resurrection)
	{
		// The cast truncates playTime, so 12.9 s is sent as 12, and the run's coin is added to
		// UserData.nowGold.
		msgGameOverCS(m_gameKey, UserData.selCharIndex, UserData.nowBallon, UserData.nowMapIndex, missionId, missionDone,
			UserData.nowScore, UserData.nowGold + coin, (int)playTime, expRatio, UserData.getedSocialNum, boxHigh, boxLow, resurrection);
	}

	/// <summary>
	/// Ends a run on the given map (the tutorial's).
	/// </summary>
	public void SendGameOverCS(int mapId, int missionId, bool missionDone, int playTime, int score, int coin, int boxHigh, int boxLow, bool resurrection)
	{
		// Experience ratio and social count go as 0; score and coin come from the caller rather
		// than from UserData.
		msgGameOverCS(m_gameKey, UserData.selCharIndex, UserData.nowBallon, mapId, missionId, missionDone,
			score, coin, playTime, 0, 0, boxHigh, boxLow, resurrection);
	}

	public void msgGameOverCS(string gameKey, int charId, int petId, int mapId, int missionId, bool missionDone, int score, int coin,
		int playTime, int expRatio, int galnoZa, int boxHigh, int boxLow, bool resurrection)
	{
		Sending(MSG_GAME_OVER_CS);
		// Every game over carries the player's current nickname.
		m_NetManager.sendGameOverCS(m_accountSeq, gameKey, charId, petId, mapId, missionId, missionDone, score, coin, playTime,
			expRatio, galnoZa, boxHigh, boxLow, resurrection, Nick);
	}

	public void SendSelectMapCS() { Sending(MSG_SELECT_MAP_CS); m_NetManager.sendSelectMapCS(m_accountSeq, UserData.nowMapIndex); }
	public void SendGachaMapCS() { Sending(MSG_GACHA_MAP_CS); m_NetManager.sendGachaMapCS(m_accountSeq); }
	public void SendBuyCharCS(int charId) { Sending(MSG_BUY_CHAR_CS); m_NetManager.sendBuyCharCS(m_accountSeq, charId); }
	public void SendGachaPetCS(GachaPetType type) { Sending(MSG_GACHA_PET_CS); m_NetManager.sendGachaPetCS(m_accountSeq, type); }
	/// <summary>
	/// SkillId is one above the class index, so index 0 sends SkillId 1.
	/// </summary>
	public void SendSkillUpCS(int classIndex) { Sending(MSG_SKILL_UP_CS); m_NetManager.sendSkillUpCS(m_accountSeq, (SkillId)(classIndex + 1)); }
	public void SendBuyItemCS(int itemId) { Sending(MSG_BUY_ITEM_CS); m_NetManager.sendBuyItemCS(m_accountSeq, itemId); }
	public void SendCharUpCS(int charId) { Sending(MSG_CHAR_UP_CS); m_NetManager.sendCharUpCS(m_accountSeq, charId); }
	public void SendPetUpCS(int petId) { Sending(MSG_PET_UP_CS); m_NetManager.sendPetUpCS(m_accountSeq, petId); }
	public void SendBuyRandomBoxCS() { Sending(MSG_BUY_RANDOMBOX_CS); m_NetManager.sendBuyRandomBoxCS(m_accountSeq); }

	public void SendBillingGoogleCS(int productId, long billingDate, string orderId, string signedData, string signature)
	{
		Sending(MSG_BILLING_GOOGLE_CS);
		m_NetManager.sendBillingGoogleCS(m_accountSeq, productId, billingDate, orderId, signedData, signature);
	}

	public void SendBillingNaverCS(int productId, long paymentTime, string paymentSeq, string signedData, string signature)
	{
		Sending(MSG_BILLING_NAVER_CS);
		m_NetManager.sendBillingNaverCS(m_accountSeq, productId, paymentTime, paymentSeq, signedData, signature);
	}

	public void SendBillingXiaomiReqOrderIdCS(int productId)
	{
		// The product is kept for the cash request that follows the order id, and for that
		// request's resends.
		m_billingProductId = productId;
		Sending(MSG_BILLING_XIAOMI_REQ_ORDERID_CS);
		m_NetManager.sendBillingXiaomiReqOrderIdCS(m_accountSeq, productId);
	}

	public void SendBillingAlipayReqCashCS(long orderId)
	{
		// Keeps the order id for resends and restarts the try count.
		m_billingOrderId = orderId;
		billingTryNum = 0;
		Sending(MSG_BILLING_ALIPAY_REQ_CASH_CS);
		m_NetManager.sendBillingAlipayReqCashCS(m_accountSeq, orderId, m_billingProductId);
	}

	public void SendBillingXiaomiReqCashCS(long orderId)
	{
		m_billingOrderId = orderId;
		billingTryNum = 0;
		Sending(MSG_BILLING_XIAOMI_REQ_CASH_CS);
		m_NetManager.sendBillingXiaomiReqCashCS(m_accountSeq, orderId, m_billingProductId);
	}

	public void SendBuyCoinCS(int moneyId) { Sending(MSG_BUY_COIN_CS); m_NetManager.sendBuyCoinCS(m_accountSeq, moneyId); }
	public void SendBuyTicketCS(int moneyId) { Sending(MSG_BUY_TICKET_CS); m_NetManager.sendBuyTicketCS(m_accountSeq, moneyId); }
	public void SendSocialGachaCS() { Sending(MSG_SOCIAL_GACHA_CS); m_NetManager.sendSocialGachaCS(m_accountSeq); }
	public void SendAskHelpCS(int mapId, int missionId, long friendUid) { Sending(MSG_ASK_HELP_CS); m_NetManager.sendAskHelpCS(m_accountSeq, Nick, friendUid, mapId, missionId); }
	public void SendDenyHelpCS(long senderSeq, string postId) { Sending(MSG_DENY_HELP_CS); m_NetManager.sendDenyHelpCS(m_accountSeq, Nick, senderSeq, postId); }

	/// <summary>
	/// Declines the help post the run was started from.
	/// </summary>
	public void SendDenyHelpCS()
	{
		// Expects the post that a help run started from. Clearing it afterwards keeps a later
		// restart from sending it again.
		SendDenyHelpCS(startPost.SenderSeq, startPost.PostId);
		startPost = null;
	}

	public void SendRecvPostCS(string postId) { Sending(MSG_RECV_POST_CS); m_NetManager.sendRecvPostCS(m_accountSeq, postId); }
	public void SendInviteCS(long friendUid) { Sending(MSG_INVITE_CS); m_NetManager.sendInviteCS(m_accountSeq, friendUid); }
	public void FriendMessageCS(long friendUid) { Sending(MSG_FRIEND_MESSAGE_CS); m_NetManager.sendFriendMessageCS(m_accountSeq, friendUid); }

	/// <summary>
	/// Sends a ticket; the reply updates this friend.
	/// </summary>
	public void SendTicketCS(long friendUid, FriendData friend)
	{
		m_ticketFriend = friend;
		Sending(MSG_SEND_TICKET_CS);
		m_NetManager.sendSendTicketCS(m_accountSeq, friendUid, Nick);
	}

	public void DailyRewardCS() { Sending(MSG_DAILY_REWARD_CS); m_NetManager.sendDailyRewardCS(m_accountSeq); }
	public void AllowMessageCS(bool allow) { Sending(MSG_ALLOW_MESSAGE_CS); m_NetManager.sendAllowMessageCS(m_accountSeq, allow); }
	/// <summary>
	/// Sends the id of the last register, login or sign-in.
	/// </summary>
	public void SendWithDrawCS() { Sending(MSG_WITHDRAW_CS); m_NetManager.sendWithDrawCS(m_accountSeq, m_loginId); }
	public void SendMedalCS(MedalType medal) { Sending(MSG_MEDAL_CS); m_NetManager.sendMedalCS(m_accountSeq, medal); }
	public void SendReviewRewardCS() { Sending(MSG_REVIEW_REWARD_CS); m_NetManager.sendReviewRewardCS(m_accountSeq); }
	public void SendCouponCS(string code) { Sending(MSG_COUPON_CS); m_NetManager.sendCouponCS(m_accountSeq, code); }

	public void sendladderQueryRankCS(int mapId)
	{
		msgladderQueryRankMapId = mapId;
		Sending(MSG_LADDER_QUERY_RANK_CS);
		m_NetManager.sendladderQueryRankCS(m_accountSeq, mapId);
	}

	public void sendladderWeeklyRankCS() { Sending(MSG_LADDER_QUERY_RANK_LASTWEEK_CS); m_NetManager.msgladderQueryRankLaskWeekSC(m_accountSeq); }
	public void sendLadderRewardCS(int mapId) { Sending(MSG_LADDER_REWARD_CS); m_NetManager.sendLadderRewardCS(m_accountSeq, mapId); }
	public void sendLadderQueryMyRankCS(int mapId) { Sending(MSG_LADDER_QUERY_MY_RANK_CS); m_NetManager.sendLadderQueryMyRankCS(m_accountSeq, mapId); }
	public void sendPetInvenCS(int petId) { Sending(MSG_PET_INVEN_CS); m_NetManager.sendPetInvenCS(m_accountSeq, petId); }
	public void sendGachaGearCS(bool premium) { Sending(MSG_GACHA_GEAR_CS); m_NetManager.sendGachaGearCS(m_accountSeq, premium); }
	public void sendTreasureCombineCS(List<int> treasureIds) { Sending(MSG_TREASURE_COMBINE_CS); m_NetManager.sendTreasureCombineCS(m_accountSeq, treasureIds); }
	public void sendGearUpCS(string targetId, string sourceId) { Sending(MSG_GEAR_UP_CS); m_NetManager.sendGearUpCS(m_accountSeq, targetId, sourceId); }
	public void sendSellGearCS(string gearId) { Sending(MSG_SELL_GEAR_CS); m_NetManager.sendSellGearCS(m_accountSeq, gearId); }
	public void sendFriendSearchCS(long friendUid) { Sending(MSG_FRIEND_SEARCH_CS); m_NetManager.sendFriendSearchCS(m_accountSeq, friendUid); }
	public void sendFriendRequestCS(long friendUid) { Sending(MSG_FRIEND_REQUEST_CS); m_NetManager.sendFriendRequestCS(m_accountSeq, friendUid); }
	public void sendFriendAcceptCS(long friendUid) { Sending(MSG_FRIEND_ACCEPT_CS); m_NetManager.sendFriendAcceptCS(m_accountSeq, friendUid); }
	public void sendFriendDenyCS(long friendUid) { Sending(MSG_FRIEND_DENY_CS); m_NetManager.sendFriendDenyCS(m_accountSeq, friendUid); }
	public void sendFriendDeleteCS(long friendUid) { Sending(MSG_FRIEND_DELETE_CS); m_NetManager.sendFriendDeleteCS(m_accountSeq, friendUid); }
	public void sendFriendRecommendCS() { Sending(MSG_FRIEND_RECOMMEND_CS); m_NetManager.sendFriendRecommendCS(m_accountSeq); }
	public void sendAssetQueryRankCS() { Sending(MSG_ASSET_QUERY_RANK_CS); m_NetManager.sendAssetQueryRankCS(m_accountSeq); }

	#endregion
}
