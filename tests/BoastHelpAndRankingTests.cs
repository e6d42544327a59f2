/*
 * Tests the friends and ranking features from the main menu. Each test resets the world, makes
 * accounts on Play.Server with NewPlayer, links them with Befriend, logs the first in with Login
 * and opens the menu, then clicks through windows and checks UserData and the posts on the
 * server's accounts. NewPlayer numbers its accounts through the static players counter, which
 * keeps ids and nicknames distinct. Run plays a round by pressing start and reporting the score
 * straight away with SendGameOverCS, which is what brings the rank-up and rival reward windows.
 * Ranks scrolls the rank list to its top before reading its rows.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using GameServer;
using msg;
using UnityEngine;
using Xunit;
using Object = UnityEngine.Object;

/// <summary>
/// Friends (boast, ask help) and rankings (friends and asset ranking, weekly pop-up, rank up,
/// rival rewards), from the main menu, as the first player; the others are accounts of the server
/// stand-in.
/// </summary>
public class BoastHelpAndRankingTests
{
	/// <summary>
	/// Shared by all tests of the class and never reset; e.g. NewPlayer(null) then
	/// NewPlayer("friend") as the first two calls give an empty nickname, then friend2.
	/// </summary>
	static int players;

	// An account on the server stand-in, with a nickname unless null (the player's own is set up at log-in).
	static Account NewPlayer(string nick, int weekly = 0, int lastWeek = 0)
	{
		lock (Play.Server.Lock)
		{
			// The id is ranking_, the count and six hex digits of a GUID.
			Account a = Play.Server.NewAccount("ranking_" + (++players) + "_" + Guid.NewGuid().ToString("N").Substring(0, 6), "pw");
			// An empty nickname is left for Login to set.
			a.Nickname = nick == null ? string.Empty : nick + players;
			a.WeeklyBestScore = weekly;
			a.LastWeekScore = lastWeek;
			// seen this week: no roll of the week, the attendance taken
			a.Seen = DateTime.Now;
			a.DailyRewardDay = DateTime.Today;
			a.NextMap = 1;
			return a;
		}
	}

	/// <summary>
	/// Added on both sides, since each account keeps its own friend list.
	/// </summary>
	static void Befriend(Account a, params Account[] others)
	{
		lock (Play.Server.Lock)
			foreach (Account b in others)
			{
				a.Friends.Add(b.AccountSeq);
				b.Friends.Add(a.AccountSeq);
			}
	}

	// Logs in as the account (its data loaded) with a nickname.
	static NetMain Login(Account me)
	{
		NetMain net = Play.Connect();
		net.SendLoginCS(me.Id, "pw");
		Assert.True(Play.Until(() => net.netState == NET_STATE._FirstOk));
		// The nickname is me plus the account seq, e.g. me7 for seq 7, which tests match rows
		// against.
		Play.Request(() => net.SendReqNickSetupCS("me" + me.AccountSeq));
		return net;
	}

	// The main menu, once its pop-ups are through (the menu's buttons on).
	static void Menu()
	{
		Application.LoadLevel("Menu0403");
		Host.Frames(3);
	}

	static T Find<T>() where T : Object
	{
		return (T)Object.FindObjectOfType(typeof(T));
	}

	static IEnumerable<T> All<T>() where T : Object
	{
		return Object.FindObjectsOfType(typeof(T)).Cast<T>();
	}

	/// <summary>
	/// Tests wait on this after a click that sends a request, reading the return to _FirstOk as its
	/// answer having come.
	/// </summary>
	static bool Idle()
	{
		return UserData.mNetMain.netState == NET_STATE._FirstOk;
	}

	// A run from the menu's start button, ended at once with the score, then back to the menu (as the
	// result screen leaves it).
	static void Run(int score)
	{
		Host.Frames(80);
		// SendMessage calls the right UI's f_Start as its start button would.
		StaticMenuData.mRightUiCode.SendMessage("f_Start");
		Assert.True(Play.Until(() => Application.loadedLevelName == "Game" && Idle()));
		// The game over is reported at once with the score; the other arguments are fixed.
		Play.Request(() => UserData.mNetMain.SendGameOverCS(1, 0, false, 30, score, 0, 0, 0, false));
		Menu();
	}

	// The rows of the rank list, the list scrolled to its top.
	static List<RankFriendCode> Ranks()
	{
		// A y of 350 puts the list at its top before the frame that reads its rows.
		StaticMenuData.mRankUiCode.t_scrollContent.localPosition = new Vector3(0, 350, 0);
		Host.Frame();
		return All<RankFriendCode>().ToList();
	}

	static int Posts(Account a, PostType type)
	{
		// Counts the account's posts of one type, under the lock like every access to the server's
		// accounts.
		lock (Play.Server.Lock)
			return a.Posts.Count(p => p.PostType == (short)type);
	}

	#region friends

	// The friend's row of the boast window (rows are copies of its frame).
	static tk2dUIItem BoastRow(Popup_BoastCode boast, string nick)
	{
		// 40 frames let the window fill its rows; the name's grandparent must be the parent of
		// g_Frame01, so only rows of this window match, and HelpBtn is the button of that row.
		Host.Frames(40);
		TextMesh name = All<TextMesh>().First(t => t.text == nick && t.transform.parent.parent == boast.g_Frame01.transform.parent);
		return name.transform.parent.FindChild("HelpBtn").GetComponent<tk2dUIItem>();
	}

	[Fact]
	public void BoastingFromTheWeeklyWindowPostsToAFriendWhoTakesMessages()
	{
		Play.Reset();
		Account me = NewPlayer(null, 0, 0), friend = NewPlayer("friend", 0, 500), closed = NewPlayer("closed", 0, 800);
		lock (Play.Server.Lock)
		{
			// MinValue makes this login the first of the week, so the weekly pop-up opens in the
			// menu.
			me.Seen = DateTime.MinValue;
			closed.AllowMessage = false;
		}
		Befriend(me, friend, closed);
		Login(me);
		Menu();
		Assert.True(Play.Until(() => Find<WeeklyRankPopWinCode>() != null));
		Host.Frame();
		Find<WeeklyRankPopWinCode>().u_Btn_Boast.SimulateClick();
		Popup_BoastCode boast = Find<Popup_BoastCode>();
		Assert.NotNull(boast);
		Host.Frame();
		// The friend who takes no messages has no row.
		Assert.DoesNotContain(All<TextMesh>(), t => t.text == closed.Nickname && t.transform.parent.parent == boast.g_Frame01.transform.parent);

		BoastRow(boast, friend.Nickname).SimulateClick();
		// The confirmation naming the friend.
		All<PopUpWin>().Single(p => p.t_text.text.Contains(friend.Nickname)).u_Btn_OK.SimulateClick();
		Assert.True(Play.Until(Idle));
		Assert.Equal(1, UserData.FriendMsgTodayCount);
		Assert.Equal(1, Posts(friend, PostType.BOAST));
		// the friend boasted to leaves the list
		Host.Frame();
		Assert.DoesNotContain(All<TextMesh>(), t => t.text == friend.Nickname && t.transform.parent.parent == boast.g_Frame01.transform.parent);
		Assert.Empty(Host.Errors);
	}

	[Fact]
	public void AskingAFriendForHelpFromTheMissionResultPostsTheMission()
	{
		Play.Reset();
		Account me = NewPlayer(null), friend = NewPlayer("friend");
		Befriend(me, friend);
		Login(me);
		Menu();
		// Map 1 and mission 0 come back in the help post as AttachParam1 and AttachParam2.
		UserData.nowMapIndex = 1;
		UserData.nowMissionIndex = 0;
		MissionResult result = Host.Build<MissionResult>("MissionResult");
		Host.Frame();
		result.u_help.SimulateClick();
		Host.Frame();
		TextMesh name = All<TextMesh>().First(t => t.text == friend.Nickname && t.transform.parent.parent == result.g_helpFrame.transform.parent);
		name.transform.parent.FindChild("HelpBtn").GetComponent<tk2dUIItem>().SimulateClick();
		All<PopUpWin>().Single(p => p.t_text.text.Contains(friend.Nickname)).u_Btn_OK.SimulateClick();
		Assert.True(Play.Until(Idle));
		Assert.Equal(1, UserData.FriendMsgTodayCount);
		Assert.True(UserData.mFriendDataList.Single(f => f.user_id == friend.AccountSeq).TodayHelp);
		lock (Play.Server.Lock)
			Assert.Single(friend.Posts, p => p.PostType == (short)PostType.ASK_HELP && p.SenderSeq == me.AccountSeq && p.AttachParam1 == 1 && p.AttachParam2 == 0);
		Assert.Contains(All<PopUpWin>(), p => p.t_text.text == txtDataLoad.TextData("AskHelpOk"));
		Assert.Empty(Host.Errors);
	}

	[Fact]
	public void TheMessageToggleSentAsTheConnectionDropsIsSentAgainAfterTheReconnect()
	{
		Play.Reset();
		Account me = NewPlayer(null);
		NetMain net = Login(me);
		Menu();
		// The own row's f_Btn_Send, called through SendMessage.
		Ranks().Single(r => r.t_name.text == UserData.myUserData.nickName).SendMessage("f_Btn_Send");
		// the server drops the connection; the own row's toggle goes out before the client sees it
		lock (Play.Server.Lock)
			Play.Server.SessionsOf(me.AccountSeq).ForEach(s => s.Close());
		// The ticketBlock2 pop-up shows once the drop is seen; its OK goes on to the reconnect.
		All<PopUpWin>().Single(p => p.t_text.text == txtDataLoad.TextData("ticketBlock2")).u_Btn_OK.SimulateClick();
		Assert.True(Play.Until(() => net.m_NetManager.m_cntConnection == 2 && Idle()));
		// The toggle reached the server after the reconnect.
		lock (Play.Server.Lock)
			Assert.False(me.AllowMessage);
		Assert.False(UserData.b_AllowMessage);
		Assert.Empty(Host.Errors);
	}

	#endregion

	#region rankings

	[Fact]
	public void FriendsRankingListsWeeklyBestsWithTheRivalsAhead()
	{
		Play.Reset();
		Account me = NewPlayer(null, 1500), top = NewPlayer("top", 3000), low = NewPlayer("low", 1000), last = NewPlayer("last", 500);
		Befriend(me, top, low, last);
		Login(me);
		// The client's own weekly best is set to the 1500 the server holds.
		UserData.myUserData.WeeklyBestScore = 1500;
		Menu();
		// 1500 sits behind 3000 and ahead of 1000 and 500, so rank 2.
		Assert.Equal(2, UserData.myUserData.rank);
		List<RankFriendCode> rows = Ranks();
		Assert.Equal("$" + Util.NumComPrint(1500), rows.Single(r => r.t_name.text == UserData.myUserData.nickName).tt_Score.text);
		// last, at 500, is fourth.
		Assert.Equal("4", rows.Single(r => r.t_name.text == last.Nickname).t_Rank.text);
		// the week's last rival (300 percent of the base 1000), at the top
		RankFriendCode rival = rows.Single(r => r.t_name.text.StartsWith("Rival"));
		Assert.Equal("Rival 5", rival.t_name.text);
		// A higher y puts the rival's row above the top friend's.
		Assert.True(rival.transform.localPosition.y > rows.Single(r => r.t_name.text == top.Nickname).transform.localPosition.y);
		Assert.Empty(Host.Errors);
	}

	[Fact]
	public void AssetRankingRanksTheFriendsTreasures()
	{
		Play.Reset();
		Account me = NewPlayer(null), rich = NewPlayer("rich"), stranger = NewPlayer("stranger");
		lock (Play.Server.Lock)
		{
			// Treasure ranks 1, 3 and 2; the stranger's never counts, being no friend.
			me.Treasures.Add(new TreasureInfo { TreasureId = 1, TreasureRank = 1, PinCode = string.Empty });
			rich.Treasures.Add(new TreasureInfo { TreasureId = 1, TreasureRank = 3, PinCode = string.Empty });
			stranger.Treasures.Add(new TreasureInfo { TreasureId = 1, TreasureRank = 2, PinCode = string.Empty });
		}
		Befriend(me, rich);
		Login(me);
		Play.Menu();
		// The asset list holds the player and rich only.
		Assert.True(Play.Until(() => Idle() && StaticMenuData.mRankUiCode.assetList.Count == 2));
		StaticMenuData.mRankUiCode.u_RankingBtn02.SimulateClick();
		List<RankFriendCode> rows = Ranks();
		// In this data a treasure of rank 3 is worth 3000 and one of rank 1 is worth 300.
		Assert.Equal("$" + Util.NumComPrint(3000), rows.Single(r => r.t_name.text == rich.Nickname).tt_Score.text);
		Assert.Equal("$" + Util.NumComPrint(300), rows.Single(r => r.t_name.text == "me" + me.AccountSeq).tt_Score.text);
		// rich ranks 1 with 3000, the player 2 with 300.
		Assert.Equal(new[] { 1, 2 }, StaticMenuData.mRankUiCode.assetList.Select(f => f.AssetRank));
		Assert.Empty(Host.Errors);
	}

	[Fact]
	public void WeeklyPopUpShowsLastWeeksRankAmongFriends()
	{
		Play.Reset();
		Account me = NewPlayer(null, 2000), first = NewPlayer("first", 0, 3000), third = NewPlayer("third", 0, 1000), none = NewPlayer("none");
		lock (Play.Server.Lock)
			me.Seen = DateTime.MinValue;
		Befriend(me, first, third, none);
		Login(me);
		Menu();
		Assert.True(Play.Until(() => Find<WeeklyRankPopWinCode>() != null));
		WeeklyRankPopWinCode weekly = Find<WeeklyRankPopWinCode>();
		Host.Frame();
		// The list orders first (3000), the player (2000) and third (1000), so the player's rank
		// is 2.
		Assert.Equal("2", weekly.t_MyRank.text);
		Assert.Equal("1", weekly.t_WinFriend.text);
		Assert.Equal(new[] { first.Nickname, "me" + me.AccountSeq, third.Nickname }, weekly.t_rankname.Take(3).Select(t => t.text));
		Assert.Equal("$" + Util.NumComPrint(2000), weekly.tt_MyScore.text);

		weekly.u_Btn_Ok.SimulateClick();
		// OK clears the first-of-the-week flag, so the pop-up won't come again.
		Assert.False(UserData.FirstConnThisWeek);
		Assert.True(Play.Until(() => Find<WeeklyRankPopWinCode>() == null));
		Assert.Empty(Host.Errors);
	}

	[Fact]
	public void LadderRewardInfoListsTheRewardOfEachRankAndTier()
	{
		Play.Reset();
		Login(NewPlayer(null));
		Play.Menu();
		WorldRankWinCode.selMap = 0;
		StaticMenuData.mRightUiCode.u_Ready.SimulateClick();
		StaticMenuData.mRightUiCode.u_LadderStart.SimulateClick();
		Find<WorldRankWinCode>().u_RewardInfoBtn.SimulateClick();
		WorldRank_RewardInfoCode info = Find<WorldRank_RewardInfoCode>();
		Host.Frame();
		// Three rank tiers, then three percentage tiers, each with its reward.
		Assert.Equal(new[] { "1位", "2~3位", "4~10位" }, info.t_Rank.Select(t => t.text));
		Assert.Equal(Util.rewardName2(rewardType.REWARD_CASH, 20), info.t_Reward[1].text);
		Assert.Equal(new[] { "前 10%", "前 30%", "前 100%" }, info.t_pRank.Select(t => t.text));
		Assert.Equal(Util.rewardName2(rewardType.REWARD_COIN, 3000), info.t_pReward[0].text);
		info.u_Btn_Close1.SimulateClick();
		Assert.True(Play.Until(() => Find<WorldRank_RewardInfoCode>() == null));
		Assert.Empty(Host.Errors);
	}

	[Fact]
	public void PassingAFriendInARunShowsTheRankUpWindowAndItsBoast()
	{
		Play.Reset();
		// The friend's weekly best is 400.
		Account me = NewPlayer(null), friend = NewPlayer("friend", 400);
		Befriend(me, friend);
		Login(me);
		Menu();
		// Before the run, the player's 0 trails the friend's 400.
		Assert.Equal(2, UserData.myUserData.rank);
		// 450 passes 400, so the player moves to 1 and the friend to 2.
		Run(450);
		Assert.True(Play.Until(() => Find<RankUpWinCode>() != null));
		RankUpWinCode up = Find<RankUpWinCode>();
		Assert.Equal(friend.Nickname, up.t_friendName.text);
		Assert.Equal("2", up.t_friendRank.text);
		Assert.Equal("1", up.t_myRank.text);
		Assert.Equal("$" + Util.NumComPrint(450), up.t_myScore.text);

		up.u_Btn_Boast.SimulateClick();
		Assert.NotNull(Find<Popup_BoastCode>());
		Assert.Empty(Host.Errors);
	}

	[Fact]
	public void PassingARivalInARunGivesItsRewardWithThePopUp()
	{
		Play.Reset();
		Account me = NewPlayer(null);
		Login(me);
		Menu();
		// the rival's reward, from its row in the ranking
		// (the list holds one rival, the week's last: rivals share user id 0, which sortScoreAdd keeps once)
		RankFriendCode rival = Ranks().Single(r => r.t_name.text.StartsWith("Rival"));
		Assert.Equal("Rival 5", rival.t_name.text);
		rival.u_RewardCash_Btn.SimulateClick();
		ReverseRewardInfo_PopWinCode info = Find<ReverseRewardInfo_PopWinCode>();
		Assert.Equal("Rival 5", info.t_Name.text);
		Assert.Equal("2", info.tt_RewardNum.text);
		info.u_Close.SimulateClick();

		// a run of 500 passes the first rival (50 percent of the base 1000)
		int coin = Play.Account.Coin;
		Run(500);
		Assert.True(Play.Until(() => Find<ReverseReward_PopWinCode>() != null));
		ReverseReward_PopWinCode pop = Find<ReverseReward_PopWinCode>();
		Assert.StartsWith("[Rival 1]", pop.t_Info.text);
		// 50 coins, also posted to the player as a RIVAL_SCORE post.
		Assert.Equal("50", pop.tt_RewardNum.text);
		// The post's coin amount must match the pop-up's 50.
		lock (Play.Server.Lock)
			Assert.Single(me.Posts, p => p.PostType == (short)PostType.RIVAL_SCORE && p.AttachType == (short)RewardType.COIN && p.AttachParam1 == 50);
		pop.u_Close.SimulateClick();
		// OldRivalId is the last rival rewarded.
		Assert.Equal(1, UserData.OldRivalId);
		Assert.False(StaticMenuData.mRightUiCode.b_popUp);
		Assert.Empty(Host.Errors);
	}

	#endregion

	#region rules

	[Fact]
	public void BoastAndHelpRequestsStopAtTheDailyMessageLimit()
	{
		Play.Reset();
		Account me = NewPlayer(null, 0, 0), friend = NewPlayer("friend", 0, 500);
		lock (Play.Server.Lock)
		{
			me.Seen = DateTime.MinValue;
			// Today's sent messages filled up to SendMessageLimit before the login, so the count
			// arrives full.
			for (int i = 0; i < BasicData.SendMessageLimit; i++)
				me.MessagesSent.Add(DateTime.Now);
		}
		Befriend(me, friend);
		Login(me);
		Assert.Equal(BasicData.SendMessageLimit, UserData.FriendMsgTodayCount);
		Menu();
		Assert.True(Play.Until(() => Find<WeeklyRankPopWinCode>() != null));
		Host.Frame();
		Find<WeeklyRankPopWinCode>().u_Btn_Boast.SimulateClick();
		// The boast window doesn't open, and the weekly pop-up stays.
		Assert.Null(Find<Popup_BoastCode>());
		Assert.NotNull(Find<WeeklyRankPopWinCode>());

		UserData.nowMapIndex = 1;
		MissionResult result = Host.Build<MissionResult>("MissionResult");
		Host.Frame();
		result.u_help.SimulateClick();
		Host.Frame();
		TextMesh name = All<TextMesh>().First(t => t.text == friend.Nickname && t.transform.parent.parent == result.g_helpFrame.transform.parent);
		name.transform.parent.FindChild("HelpBtn").GetComponent<tk2dUIItem>().SimulateClick();
		Host.Frames(2);
		// No confirmation shows, so no request goes out.
		Assert.DoesNotContain(All<PopUpWin>(), p => p.t_text.text.Contains(friend.Nickname));
		Assert.Equal(0, Posts(friend, PostType.ASK_HELP) + Posts(friend, PostType.BOAST));
		Assert.Empty(Host.Errors);
	}

	[Fact]
	public void RivalRewardsComeOneAtATimeAndOnlyForRivalsPassed()
	{
		Play.Reset();
		Account me = NewPlayer(null);
		Login(me);
		Menu();
		// 1000 passes the first two rivals (500 and 1000)
		Run(1000);
		foreach (string rival in new[] { "Rival 1", "Rival 2" })
		{
			// Finds this rival's pop-up by its bracketed prefix, so the two are waited for one
			// after the other.
			Func<ReverseReward_PopWinCode> pop = () => All<ReverseReward_PopWinCode>().FirstOrDefault(p => p.t_Info.text.StartsWith("[" + rival + "]"));
			Assert.True(Play.Until(() => pop() != null));
			pop().u_Close.SimulateClick();
		}
		// Two rivals rewarded, so OldRivalId is 2 and two posts arrived.
		Assert.Equal(2, UserData.OldRivalId);
		Assert.Equal(2, Posts(me, PostType.RIVAL_SCORE));

		// 1200 passes none more (the third is at 1500)
		Run(1200);
		// Twenty frames give a pop-up time to show before checking that none did.
		Host.Frames(20);
		Assert.Empty(All<ReverseReward_PopWinCode>());
		Assert.Equal(2, Posts(me, PostType.RIVAL_SCORE));
		Assert.Empty(Host.Errors);
	}

	#endregion
}
