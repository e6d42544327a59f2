/*
 * Holds the game's process-wide state as static fields and keeps a local copy of part of it in
 * PlayerPrefs. save writes the settings, the tutorial flags, the account counters, the giftCode
 * flags and every balloon's upgrade level. load reads them back, using each field's current value
 * as the default, and stops before the account values while mNetMain is set. savePost and LoadPost
 * store the mailbox as a Thrift binary list, encoded as one base64 string. Setting exp also raises
 * level from the LvReward table, so the order of assignments matters.
 */
using System;
using System.Collections.Generic;
using System.IO;
using UnityEngine;
using msg;
using Thrift.Protocol;
using Thrift.Transport;

/// <summary>
/// The player's state shared by every scene. save/load keep the local part in PlayerPrefs.
/// </summary>
public class UserData
{
	public enum CHARACTER_STATE { _READY, _START, _BIRTH, _JUMP, _SLIDING, _ROPE, _STEAL, _BONUS, _TUTO, _PAUSE, _ITEMSHOP, _GAMEOVER }
	// _BONUS_LEFT.._BONUS_RIGHT brackets the states that play the bonus music.
	public enum BONUS_STATE { _NONE, _BONUS_LEFT, _BIRTH, _JUMP, _FLY, _LAND, _LANDJUMP, _GUIDE, _RUN, _END, _ENDFLY, _BONUS_RIGHT, _ENDLAND }
	public enum BIRTH_STATE { _BIRTH, _FLY, _ENDLAND }

	public static NetMain mNetMain;
	public static int mNetServerSel;
	public static ServerInfoData mServerInfoData;
	public static bool b_NetError, NetBreaking, NetError;
	public static int msgNotifyMaintenanceSC;	// minutes until maintenance
	public static bool b_msgNotifyMaintenanceSC;
	public static DateTime NotifyMaintenanceTime;

	public static CHARACTER_STATE mCharacterState, mPreState, mPauseState;
	public static BONUS_STATE mBONUS_STATE;
	public static BIRTH_STATE mBIRTH_STATE;

	// Settings
	public static bool EffSound = true, BGMSound = true, Alram = true, LowEff, b_RivalView = true;
	// Tutorial and guides
	public static bool b_firstPlay = true, b_tutoPlay = true, b_tutoRePlay, b_tutoinMenu, b_BonusGuide = true, b_PremiumGuide = true;
	public static int tutoStep;

	// Menu
	public static bool b_loginScreen, b_logined, b_menuGameResult, b_menuPreEff, b_Premium, b_Review, b_dailyRewarded, b_ladderGame;
	public static bool b_AllowMessage, medalThisWeek, FirstConnThisWeek;
	public static int menuPreCash, menuPreGold, menuPreGalnoZa, menuPreCNum, tipTxtIndex;

	// Account
	public static FriendData myUserData = new FriendData(0);
	public static int cash, gold, ticket, specialTicket, level = 1, preLevel, giftPoint, totalPlayCount;
	/// <summary>
	/// Backing field of exp: writing it directly skips the level climb. The setter only ever raises
	/// level, and it stops when level + 1 reaches the table's Count. For example, at level 1 with
	/// table exps [2] = 100 and [3] = 250, setting 300 passes 100 and then 250 and ends at level 3.
	/// </summary>
	static int expValue;
	// Setting the experience raises the level by the LvReward table, as the server does.
	public static int exp { get { return expValue; } set { expValue = value; while (level + 1 < txtDataLoad.mLvRewardData.Count && value >= txtDataLoad.mLvRewardData[level + 1].exp) level++; } }
	public static int giftUsePoint = 100;
	public static DateTime ticketSTime;
	public static int startDashNum, lvX2Num, powBusterNum, barrierNum, revivalNum, addSlotNum;
	public static int startDash2Num, steal2Num, powBuster2Num, barrier2Num, revival2Num;
	public static int stealPowUpgrade, timeUpgrade, skillUpgrade;
	public static int selCharIndex, nowBallon, nowMapIndex, NextMapIndex;
	/// <summary>
	/// Five flags, one per first-buy product. Neither save nor load touches them.
	/// </summary>
	public static bool[] b_FirstCash = new bool[5];
	public static bool[] giftCode = new bool[5];
	public static int randomBoxType = -1, randomBoxBuff = -1;
	public static float TreasureBonus;
	/// <summary>
	/// Three equip slots, each starting as an empty string.
	/// </summary>
	public static List<string> sel_EquipItem = new List<string> { "", "", "" };
	public static List<int[]> getCollect;
	public static List<EventData> mEventDataList = new List<EventData>();

	// Friends, rivals, ladder
	public static List<FriendData> mFriendDataList;
	public static List<OutFriendData> mOutFriendDataList = new List<OutFriendData>();
	public static List<FriendReq> FriendReqList;
	public static int NextRivalId, OldRivalId, NextRivalAssetId, OldRivalAssetId, TodayLadderCount;
	public static int InviteCountToday, InviteCountTotal, FriendMsgTodayCount, TodayTicketSendCount;

	// Mail
	public static List<PostInfo> myPost;
	public static List<PostInfo> delPost = new List<PostInfo>();
	public static List<int> mLoadingMailPage = new List<int>();
	/// <summary>
	/// Mail is fetched in pages of RowPerPage posts; mLoadingMailPage lists the pages already
	/// requested.
	/// </summary>
	public static int postTotal, RowPerPage = 10;

	// The run
	public static int nowScore, score, nowGold, nowMissionIndex, nowMissionNum, missionRewardRank;
	public static float nowPlayTime, nowExpTimeValue = 1f;
	public static int getedItemMaxBasicNum = 3, getedItemMaxNum = getedItemMaxBasicNum, getedItemNum, getedSocialNum;
	/// <summary>
	/// Static initializers run in textual order, so the array is sized by getedItemMaxNum's value
	/// of 3 at that moment, giving 3 rows of 3. Changing getedItemMaxNum later does not resize it.
	/// </summary>
	public static int[,] getedItemIndex = new int[getedItemMaxNum, 3];
	public static int getTreasureBoxNum, netTreasureBoxNum;
	public static Vector3 boundPreX;
	public static float boundPreCamY;

	/// <summary>
	/// Bools are kept as the ints 1 and 0.
	/// </summary>
	static void SetBool(string key, bool v) { PlayerPrefs.SetInt(key, v ? 1 : 0); }
	/// <summary>
	/// The default is stored as 1 or 0 so that a missing key returns v unchanged. Any stored value
	/// other than 1 reads as false.
	/// </summary>
	static bool GetBool(string key, bool v) { return PlayerPrefs.GetInt(key, v ? 1 : 0) == 1; }

	/// <summary>
	/// Writes the settings, the tutorial flags and the offline account state.
	/// </summary>
	public static void save()
	{
		SetBool("EffSound", EffSound);
		SetBool("BGMSound", BGMSound);
		SetBool("Alram", Alram);
		SetBool("LowEff", LowEff);
		SetBool("b_RivalView", b_RivalView);
		SetBool("b_firstPlay", b_firstPlay);
		SetBool("b_tutoPlay", b_tutoPlay);
		SetBool("b_tutoinMenu", b_tutoinMenu);
		SetBool("b_BonusGuide", b_BonusGuide);
		SetBool("b_PremiumGuide", b_PremiumGuide);

		PlayerPrefs.SetInt("cash", cash);
		PlayerPrefs.SetInt("gold", gold);
		PlayerPrefs.SetInt("ticket", ticket);
		PlayerPrefs.SetInt("specialTicket", specialTicket);
		PlayerPrefs.SetInt("level", level);
		PlayerPrefs.SetInt("exp", exp);
		PlayerPrefs.SetInt("giftPoint", giftPoint);
		PlayerPrefs.SetInt("startDashNum", startDashNum);
		PlayerPrefs.SetInt("lvX2Num", lvX2Num);
		PlayerPrefs.SetInt("powBusterNum", powBusterNum);
		PlayerPrefs.SetInt("barrierNum", barrierNum);
		PlayerPrefs.SetInt("revivalNum", revivalNum);
		PlayerPrefs.SetInt("addSlotNum", addSlotNum);
		PlayerPrefs.SetInt("startDash2Num", startDash2Num);
		PlayerPrefs.SetInt("steal2Num", steal2Num);
		PlayerPrefs.SetInt("powBuster2Num", powBuster2Num);
		PlayerPrefs.SetInt("barrier2Num", barrier2Num);
		PlayerPrefs.SetInt("revival2Num", revival2Num);
		PlayerPrefs.SetInt("stealPowUpgrade", stealPowUpgrade);
		PlayerPrefs.SetInt("timeUpgrade", timeUpgrade);
		PlayerPrefs.SetInt("skillUpgrade", skillUpgrade);
		PlayerPrefs.SetInt("selCharIndex", selCharIndex);
		PlayerPrefs.SetInt("nowBallon", nowBallon);
		PlayerPrefs.SetInt("nowMapIndex", nowMapIndex);
		PlayerPrefs.SetInt("NextMapIndex", NextMapIndex);
		// Keys run from giftCode0 to giftCode4, one for each element of the array.
		for (int i = 0; i < giftCode.Length; i++)
			SetBool("giftCode" + i, giftCode[i]);
		// ballonData reads these back when it is built offline.
		if (txtDataLoad.mballonData != null)
			foreach (KeyValuePair<int, ballonData> b in txtDataLoad.mballonData)
				PlayerPrefs.SetInt("getBallon" + b.Value.ID, b.Value.upGrade);
		// Writes the pending PlayerPrefs changes to storage instead of waiting for the application
		// to quit.
		PlayerPrefs.Save();
	}

	/// <summary>
	/// Reads back what save wrote. The account state is read only offline (no mNetMain): online the
	/// server's values stand. With nothing saved, every field keeps its first-play value.
	/// </summary>
	public static void load()
	{
		EffSound = GetBool("EffSound", EffSound);
		BGMSound = GetBool("BGMSound", BGMSound);
		Alram = GetBool("Alram", Alram);
		LowEff = GetBool("LowEff", LowEff);
		b_RivalView = GetBool("b_RivalView", b_RivalView);
		b_firstPlay = GetBool("b_firstPlay", b_firstPlay);
		b_tutoPlay = GetBool("b_tutoPlay", b_tutoPlay);
		b_tutoinMenu = GetBool("b_tutoinMenu", b_tutoinMenu);
		b_BonusGuide = GetBool("b_BonusGuide", b_BonusGuide);
		b_PremiumGuide = GetBool("b_PremiumGuide", b_PremiumGuide);
		// While a network connection exists, only the settings and tutorial flags come from local
		// storage.
		if (mNetMain != null)
			return;

		cash = PlayerPrefs.GetInt("cash", cash);
		gold = PlayerPrefs.GetInt("gold", gold);
		ticket = PlayerPrefs.GetInt("ticket", ticket);
		specialTicket = PlayerPrefs.GetInt("specialTicket", specialTicket);
		// level is read before exp so that the exp setter climbs from the saved level. If exp came
		// first, the climb would start from the current level and then be overwritten.
		level = PlayerPrefs.GetInt("level", level);
		exp = PlayerPrefs.GetInt("exp", exp);
		giftPoint = PlayerPrefs.GetInt("giftPoint", giftPoint);
		startDashNum = PlayerPrefs.GetInt("startDashNum", startDashNum);
		lvX2Num = PlayerPrefs.GetInt("lvX2Num", lvX2Num);
		powBusterNum = PlayerPrefs.GetInt("powBusterNum", powBusterNum);
		barrierNum = PlayerPrefs.GetInt("barrierNum", barrierNum);
		revivalNum = PlayerPrefs.GetInt("revivalNum", revivalNum);
		addSlotNum = PlayerPrefs.GetInt("addSlotNum", addSlotNum);
		startDash2Num = PlayerPrefs.GetInt("startDash2Num", startDash2Num);
		steal2Num = PlayerPrefs.GetInt("steal2Num", steal2Num);
		powBuster2Num = PlayerPrefs.GetInt("powBuster2Num", powBuster2Num);
		barrier2Num = PlayerPrefs.GetInt("barrier2Num", barrier2Num);
		revival2Num = PlayerPrefs.GetInt("revival2Num", revival2Num);
		stealPowUpgrade = PlayerPrefs.GetInt("stealPowUpgrade", stealPowUpgrade);
		timeUpgrade = PlayerPrefs.GetInt("timeUpgrade", timeUpgrade);
		skillUpgrade = PlayerPrefs.GetInt("skillUpgrade", skillUpgrade);
		selCharIndex = PlayerPrefs.GetInt("selCharIndex", selCharIndex);
		nowBallon = PlayerPrefs.GetInt("nowBallon", nowBallon);
		nowMapIndex = PlayerPrefs.GetInt("nowMapIndex", nowMapIndex);
		NextMapIndex = PlayerPrefs.GetInt("NextMapIndex", NextMapIndex);
		// A missing giftCode key leaves that flag as it is.
		for (int i = 0; i < giftCode.Length; i++)
			giftCode[i] = GetBool("giftCode" + i, giftCode[i]);
	}

	/// <summary>
	/// Keeps the offline mailbox: the posts in their binary protocol form.
	/// </summary>
	public static void savePost()
	{
		// The transport gets no input stream and writes into ms. ms.ToArray then returns exactly
		// the bytes written.
		MemoryStream ms = new MemoryStream();
		TBinaryProtocol p = new TBinaryProtocol(new TStreamTransport(null, ms));
		// The list header records the element type and the count, and LoadPost uses that count to
		// know how many posts to read back.
		p.WriteListBegin(new TList(TType.Struct, myPost.Count));
		foreach (PostInfo post in myPost)
			post.Write(p);
		// PlayerPrefs stores only strings and numbers, so the bytes are saved as base64.
		PlayerPrefs.SetString("myPost", Convert.ToBase64String(ms.ToArray()));
		PlayerPrefs.Save();
	}

	/// <summary>
	/// Reads back what savePost wrote; with nothing saved myPost is left as it is.
	/// </summary>
	public static void LoadPost()
	{
		string s = PlayerPrefs.GetString("myPost", string.Empty);
		// An empty string means savePost has never run, so myPost keeps its current list, which
		// may be null.
		if (s.Length == 0)
			return;
		// Read-only transport: a null output stream, with the decoded bytes as input.
		TBinaryProtocol p = new TBinaryProtocol(new TStreamTransport(new MemoryStream(Convert.FromBase64String(s)), null));
		TList list = p.ReadListBegin();
		// A new list replaces the old one, so every post held before the load is dropped.
		myPost = new List<PostInfo>();
		for (int i = 0; i < list.Count; i++)
		{
			// Each PostInfo reads its own fields from the stream in the order Write produced them.
			PostInfo post = new PostInfo();
			post.Read(p);
			myPost.Add(post);
		}
	}
}
