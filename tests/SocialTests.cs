using System;
using System.Collections.Generic;
using System.Linq;
using GameServer;
using msg;
using UnityEngine;
using Xunit;

/// <summary>
/// Mailbox, friends and rankings, from the main menu, as the first player; the
/// others are accounts of the server stand-in.
/// </summary>
public class SocialTests
{
	/// <summary>
	/// Counts the accounts NewPlayer makes; the number goes into each id and nickname, so a second
	/// account made as NewPlayer("friend") is named "friend2".
	/// </summary>
	static int players;

	// An account on the server stand-in, with a nickname unless null (the player's own is set up at log-in);
	// the day's attendance reward taken (it would post more).
	static Account NewPlayer(string nick)
	{
		lock (Play.Server.Lock)
		{
			// The Guid fragment keeps the account id distinct beyond what the counter gives.
			Account a = Play.Server.NewAccount("social" + (++players) + "_" + Guid.NewGuid().ToString("N").Substring(0, 6), "pw");
			// A null nick gives an empty nickname, which Menu later sets to "me" plus the
			// AccountSeq.
			a.Nickname = nick == null ? string.Empty : nick + players;
			a.DailyRewardDay = DateTime.Today;
			return a;
		}
	}

	/// <summary>
	/// Adds each account to the other's list, since a one-sided entry would not make them friends
	/// on both sides.
	/// </summary>
	static void Befriend(Account a, Account b)
	{
		lock (Play.Server.Lock)
		{
			a.Friends.Add(b.AccountSeq);
			b.Friends.Add(a.AccountSeq);
		}
	}

	/// <summary>
	/// Returns the server's PostInfo so a test can find the post's row later by its PostId.
	/// </summary>
	static PostInfo Post(Account to, PostType type, Account from, RewardType attach, int p1, int p2 = 0)
	{
		lock (Play.Server.Lock)
			return Play.Server.SendPost(to, type, from, (int)attach, p1, p2);
	}

	// Logs in as the account (its data loaded), sets up its nickname, then opens the main menu.
	static NetMain Menu(Account me)
	{
		// Logs in, waits for _FirstOk so the account's data is loaded, sets the nickname through
		// Play.Request, and only then opens the menu.
		NetMain net = Play.Connect();
		net.SendLoginCS(me.Id, "pw");
		Assert.True(Play.Until(() => net.netState == NET_STATE._FirstOk));
		Play.Request(() => net.SendReqNickSetupCS("me" + me.AccountSeq));
		Play.Menu();
		return net;
	}

	static T Find<T>() where T : UnityEngine.Object
	{
		return (T)UnityEngine.Object.FindObjectOfType(typeof(T));
	}

	/// <summary>
	/// _FirstOk is the connection's resting state after log-in, so this reads as "no request in
	/// flight".
	/// </summary>
	static bool Idle()
	{
		return UserData.mNetMain.netState == NET_STATE._FirstOk;
	}

	#region mailbox

	[Fact]
	public void MailboxLoadsItsPagesClaimsAPostAndDeniesAHelpRequest()
	{
		Play.Reset();
		Account me = NewPlayer(null), friend = NewPlayer("friend");
		Befriend(me, friend);
		// 15 posts in all: log-in loads the first page of 10, and opening the mailbox loads page
		// 2, after which the list holds all 15.
		for (int i = 0; i < 14; i++)
			Post(me, PostType.SYSTEM, null, RewardType.COIN, 100);
		Post(me, PostType.ASK_HELP, friend, RewardType.NOTHING, 0, 0);
		Menu(me);
		Assert.Equal(10, UserData.myPost.Count);
		Assert.Equal(15, UserData.postTotal);

		StaticMenuData.mRankUiCode.u_Message_Btn.SimulateClick();
		Assert.True(Play.Until(() => Idle() && UserData.myPost.Count == Play.Account.Posts.Count && UserData.postTotal == UserData.myPost.Count));
		Assert.Equal(new[] { 1, 2 }, UserData.mLoadingMailPage);
		// The help request comes first in the list, ahead of the coin posts.
		Assert.Equal(PostType.ASK_HELP, (PostType)UserData.myPost[0].PostType);

		// claim a coin post
		Assert.True(Play.Until(() => Find<MailContent>() != null));
		MailContent coin = UnityEngine.Object.FindObjectsOfType(typeof(MailContent)).Cast<MailContent>().First(m => m.mData.PostType == (short)PostType.SYSTEM);
		int gold = UserData.gold, posts = Play.Account.Posts.Count;
		coin.u_Get.SimulateClick();
		Assert.True(Play.Until(Idle));
		// The claim adds its 100 coins on both sides and removes the post from the server.
		Assert.Equal(gold + 100, UserData.gold);
		Assert.Equal(gold + 100, Play.Account.Coin);
		Assert.Equal(posts - 1, Play.Account.Posts.Count);
		// its message goes after a second, and the mailbox takes taps again
		Host.Frames(31);

		// deny the help request
		MailContent help = UnityEngine.Object.FindObjectsOfType(typeof(MailContent)).Cast<MailContent>().First(m => m.mData.PostType == (short)PostType.ASK_HELP);
		// The mission view opens the letter pop-up, whose Cancel denies the request, so the server
		// drops the post and the total falls to posts - 2.
		help.u_MissionView.SimulateClick();
		LetterBoxPopWinCode pop = Find<LetterBoxPopWinCode>();
		pop.u_Btn_Cancel.SimulateClick();
		Assert.True(Play.Until(Idle));
		Assert.Equal(posts - 2, Play.Account.Posts.Count);
		Assert.DoesNotContain(UserData.myPost, p => p.PostType == (short)PostType.ASK_HELP);
		Assert.Empty(Host.Errors);
	}

	// The mailbox's claim-all claims its posts one after another (each through the server, its reward
	// applied), and leaves a help request and a pet to be taken one by one.
	[Fact]
	public void ClaimAllTakesEachPostButAHelpRequestAndAPet()
	{
		Play.Reset();
		Account me = NewPlayer(null), friend = NewPlayer("friend");
		Befriend(me, friend);
		Post(me, PostType.SYSTEM, null, RewardType.COIN, 100);
		// Four posts: coin, cash, pet and a help request, of which claim-all should take only the
		// first two.
		Post(me, PostType.SYSTEM, null, RewardType.CASH, 5);
		Post(me, PostType.SYSTEM, null, RewardType.PET, 1);
		Post(me, PostType.ASK_HELP, friend, RewardType.NOTHING, 0, 0);
		Menu(me);
		StaticMenuData.mRankUiCode.u_Message_Btn.SimulateClick();
		Assert.True(Play.Until(() => Idle() && UserData.myPost.Count == 4 && UserData.postTotal == 4 && Find<MailContent>() != null));
		int gold = UserData.gold, cash = UserData.cash;
		// The claim-all button is found by its child name under the mailbox window.
		Assert.True(Find<LetterBoxWinCode>().transform.Find("Btn_GetAll").GetComponent<tk2dUIItem>().SimulateClick());
		Assert.True(Play.Until(() => Idle() && UserData.myPost.Count == 2));
		// the claim over, the Ready button takes taps again
		Assert.True(Play.Until(() => StaticMenuData.mRightUiCode.u_Ready.collider.enabled));
		Assert.Equal(gold + 100, UserData.gold);
		Assert.Equal(cash + 5, UserData.cash);
		lock (Play.Server.Lock)
		{
			Assert.Equal(gold + 100, me.Coin);
			Assert.Equal(cash + 5, me.Cash);
			Assert.Equal(2, me.Posts.Count);
		}
		Assert.Contains(UserData.myPost, p => p.PostType == (short)PostType.ASK_HELP);
		Assert.Contains(UserData.myPost, p => p.AttachType == (short)RewardType.PET);
		Assert.Empty(Host.Errors);
	}

	[Fact]
	public void AGiftPostClaimedInTheMailboxShowsItsRewardAndGivesItOnce()
	{
		Play.Reset();
		Account me = NewPlayer(null), friend = NewPlayer("friend");
		// four posts before it (a list of more than three scrolls)
		for (int i = 0; i < 4; i++)
			Post(me, PostType.SYSTEM, null, RewardType.COIN, 100);
		Menu(me);
		// a friend's present, come while in the menu
		Post(me, PostType.PRESENT, friend, RewardType.COIN, 300);
		Assert.True(Play.Until(() => UserData.myPost.Any(p => p.PostType == (short)PostType.PRESENT)));
		StaticMenuData.mRankUiCode.u_Message_Btn.SimulateClick();
		Assert.True(Play.Until(() => Idle() && Find<MailContent>() != null));
		Host.Frame();
		MailContent gift = UnityEngine.Object.FindObjectsOfType(typeof(MailContent)).Cast<MailContent>().First(m => m.mData.PostType == (short)PostType.PRESENT);
		int gold = UserData.gold;
		gift.u_Get.SimulateClick();
		PopUp_EventReward_CharCode pop = Find<PopUp_EventReward_CharCode>();
		// The reward pop-up's text is checked before the reply arrives, against Util.rewardName2
		// for 300 coins.
		Assert.Equal(Util.rewardName2(rewardType.REWARD_COIN, 300, 0), pop.t_text.text);
		Assert.True(Play.Until(Idle));
		Assert.Equal(gold + 300, Play.Account.Coin);
		Assert.Equal(Play.Account.Coin, UserData.gold);
		Assert.DoesNotContain(Play.Account.Posts, p => p.PostType == (short)PostType.PRESENT);
		Assert.DoesNotContain(UserData.myPost, p => p.PostType == (short)PostType.PRESENT);
		pop.u_Btn_Ok.SimulateClick();
		Host.Frame();
		Assert.Null(Find<PopUp_EventReward_CharCode>());
		Assert.Empty(Host.Errors);
	}

	[Fact]
	public void AShortListShowsItsOnePostUnscrolledAndClaimsIt()
	{
		Play.Reset();
		Account me = NewPlayer(null);
		lock (Play.Server.Lock)
			me.DailyRewardDay = DateTime.Today;	// no attendance posts today
		Post(me, PostType.SYSTEM, null, RewardType.COIN, 100);
		Menu(me);
		StaticMenuData.mRankUiCode.u_Message_Btn.SimulateClick();
		Assert.True(Play.Until(() => Find<MailContent>() != null));
		Host.Frames(3);
		MailContent row = Assert.Single(UnityEngine.Object.FindObjectsOfType(typeof(MailContent)).Cast<MailContent>());
		// A content y of 0 means the one-post list has not scrolled.
		Assert.Equal(0f, Find<LetterBoxWinCode>().content.localPosition.y);
		int gold = UserData.gold;
		row.u_Get.SimulateClick();
		Assert.True(Play.Until(Idle));
		Assert.Equal(gold + 100, Play.Account.Coin);
		Assert.Equal(Play.Account.Coin, UserData.gold);
		Assert.Empty(Play.Account.Posts);
		Host.Frame();
		// After the reply and a frame, the claimed row is gone.
		Assert.Null(Find<MailContent>());
		Assert.Empty(Host.Errors);
	}

	// A gear present leaves the placeholder of its gear in the list; a gear post claimed after it gives
	// its gear, and the reply takes the placeholder away.
	[Fact]
	public void AGearPostClaimedAfterAGearPresentGivesItsGear()
	{
		Play.Reset();
		Account me = NewPlayer(null), friend = NewPlayer("friend");
		// The gear post (gear 2) exists before log-in, and the present (gear 1) arrives during the
		// menu.
		PostInfo post = Post(me, PostType.SYSTEM, null, RewardType.GEAR, 2);
		Menu(me);
		PostInfo present = Post(me, PostType.PRESENT, friend, RewardType.GEAR, 1);
		Assert.True(Play.Until(() => UserData.myPost.Any(p => p.PostId == present.PostId)));
		StaticMenuData.mRankUiCode.u_Message_Btn.SimulateClick();
		Assert.True(Play.Until(() => Idle() && Find<MailContent>() != null));
		Host.Frame();
		Row(present.PostId).u_Get.SimulateClick();
		Assert.True(Play.Until(Idle));
		Find<PopUp_EventReward_CharCode>().u_Btn_Ok.SimulateClick();
		Host.Frame();
		Assert.True(Row(post.PostId).u_Get.SimulateClick());
		Assert.True(Play.Until(() => Idle() && Play.Account.Gears.Count == 2));
		// Compared as sequences, so the owned gear ids must equal the table's keys in the same
		// order.
		Assert.Equal(Play.Account.Gears.Select(g => g.GearId), txtDataLoad.EquipItemList.Keys);
		Assert.Empty(Host.Errors);
	}

	static MailContent Row(string postId)
	{
		// First throws if no row carries the PostId, so a missing row ends the test.
		return UnityEngine.Object.FindObjectsOfType(typeof(MailContent)).Cast<MailContent>().First(m => m.mData.PostId == postId);
	}

	#endregion

	#region friends

	// The row of a list window (rows appear once the list scrolls, by a unit here).
	static MenuElement Row(Transform content, Func<MenuElement, bool> which)
	{
		// Moving the content one unit and waiting two frames makes the list build its rows; First
		// throws if no row matches.
		content.localPosition = new Vector3(0, 1, 0);
		Host.Frames(2);
		return content.GetComponentsInChildren<MenuElement>().First(which);
	}

	[Fact]
	public void FriendsWindowSearchesRequestsAcceptsDeniesDeletesAndRecommends()
	{
		Play.Reset();
		Account me = NewPlayer(null), found = NewPlayer("found"), asker = NewPlayer("asker"), pest = NewPlayer("pest"), old = NewPlayer("old");
		Account other = NewPlayer("other"), last = NewPlayer("last");
		Befriend(me, old);
		lock (Play.Server.Lock)
			me.FriendReqs.AddRange(new[] { asker.AccountSeq, other.AccountSeq, pest.AccountSeq, last.AccountSeq });
		Menu(me);
		StaticMenuData.mRankUiCode.u_Invite_Btn.SimulateClick();
		InviteFriendWinCode win = Find<InviteFriendWinCode>();
		Host.Frame();

		// search by id, then send a request
		win.u_Btn_Tab[1].SimulateClick();
		InviteFriend_SearchCode search = Find<InviteFriend_SearchCode>();
		Host.Frame();
		// Searches by account number, typed into the input field as text.
		Play.Type(search.u_inputBtn, found.AccountSeq.ToString());
		search.u_SearchBtn.SimulateClick();
		Assert.True(Play.Until(() => search.g_SearchFriend.activeSelf && Idle()));
		Assert.Equal(found.Nickname, search.t_name.text);
		search.u_RequestBtn.SimulateClick();
		Assert.True(Play.Until(Idle));
		lock (Play.Server.Lock)
			Assert.Contains(me.AccountSeq, found.FriendReqs);

		// accept one request, deny another (not the first row), then deny the rest at once
		win.u_Btn_Tab[3].SimulateClick();
		InviteFriend_RequestInfoCode requests = Find<InviteFriend_RequestInfoCode>();
		// On a request row, uiItem[0] accepts and uiItem[1] denies.
		Row(requests.t_scrollContent, e => e.text[0].text == asker.Nickname).uiItem[0].SimulateClick();
		Assert.True(Play.Until(Idle));
		Assert.Contains(UserData.mFriendDataList, f => f.user_id == asker.AccountSeq);
		Row(requests.t_scrollContent, e => e.text[0].text == pest.Nickname).uiItem[1].SimulateClick();
		Assert.True(Play.Until(Idle));
		Assert.Equal(new[] { other.AccountSeq, last.AccountSeq }, UserData.FriendReqList.Select(r => r.Uid));
		// The deny-all button clears the two remaining requests on both sides.
		Assert.True(requests.u_AllDelBtn.SimulateClick());
		Assert.True(Play.Until(Idle));
		Assert.Empty(UserData.FriendReqList);
		lock (Play.Server.Lock)
		{
			Assert.Contains(asker.AccountSeq, me.Friends);
			Assert.Empty(me.FriendReqs);
		}

		// delete a friend
		win.u_Btn_Tab[0].SimulateClick();
		InviteFriend_ManageCode manage = Find<InviteFriend_ManageCode>();
		// On a friend row, uiItem[0] deletes the friend, on both client and server.
		Row(manage.t_scrollContent, e => e.text[0].text == old.Nickname).uiItem[0].SimulateClick();
		Assert.True(Play.Until(Idle));
		Assert.DoesNotContain(UserData.mFriendDataList, f => f.user_id == old.AccountSeq);
		lock (Play.Server.Lock)
			Assert.DoesNotContain(old.AccountSeq, me.Friends);

		// recommendations, and a request to one
		win.u_Btn_Tab[2].SimulateClick();
		InviteFriend_RecommendCode recommend = Find<InviteFriend_RecommendCode>();
		Assert.True(Play.Until(() => conVersion.RecommendFriend != null && Idle()));
		// The new friend asker and the already requested found are not among the recommendations.
		Assert.DoesNotContain(conVersion.RecommendFriend, f => f.FriendUid == asker.AccountSeq || f.FriendUid == found.AccountSeq);
		FriendDisplayInfo first = conVersion.RecommendFriend[0];
		Row(recommend.t_scrollContent, e => e.text[0].text == first.FriendNick).uiItem[0].SimulateClick();
		Assert.True(Play.Until(Idle));
		lock (Play.Server.Lock)
			Assert.Contains(me.AccountSeq, Play.Server.Accounts[first.FriendUid].FriendReqs);
		Assert.Empty(Host.Errors);
	}

	[Fact]
	public void SendingATicketFromTheRankingPostsItToTheFriendOnce()
	{
		Play.Reset();
		Account me = NewPlayer(null), friend = NewPlayer("friend");
		Befriend(me, friend);
		lock (Play.Server.Lock)
			friend.WeeklyBestScore = 500;
		Menu(me);
		// the list scrolled to its top rows
		StaticMenuData.mRankUiCode.t_scrollContent.localPosition = new Vector3(0, 350, 0);
		Host.Frame();
		RankFriendCode row = UnityEngine.Object.FindObjectsOfType(typeof(RankFriendCode)).Cast<RankFriendCode>().First(r => r.t_name.text == friend.Nickname);
		row.u_Btn_Send.SimulateClick();
		Find<PopUp_SandCompassCode>().u_Btn_OK.SimulateClick();
		Assert.True(Play.Until(Idle));
		Assert.Equal(1, UserData.TodayTicketSendCount);
		// The friend's send cooldown now ends in the future.
		Assert.True(UserData.mFriendDataList.Single(f => f.user_id == friend.AccountSeq).sendTicketRemainSec > DateTime.Now);
		// once the sent notice's time is up, the row's send button refuses a second tap
		Assert.True(Play.Until(() => StaticMenuData.mRightUiCode.u_Ready.collider.enabled));
		// The second tap is refused and the friend holds exactly one ticket post from this player.
		Assert.False(row.u_Btn_Send.SimulateClick());
		lock (Play.Server.Lock)
			Assert.Single(friend.Posts, p => p.PostType == (short)PostType.SEND_TICKET && p.SenderSeq == me.AccountSeq);
		Assert.Empty(Host.Errors);
	}

	#endregion

	#region rankings

	[Fact]
	public void WorldLadderShowsEachMapsRanksMyRankAndLastWeeksReward()
	{
		Play.Reset();
		Account me = NewPlayer(null), rival = NewPlayer("rival");
		lock (Play.Server.Lock)
		{
			// On map 1 the rival's 5000 ranks above the player's 3000; on map 2 only the rival has
			// a score.
			Play.Server.LadderScore(rival, 1, 5000);
			Play.Server.LadderScore(me, 1, 3000);
			Play.Server.LadderScore(rival, 2, 100);
			me.LadderLastWeek[1] = 9000;
		}
		Menu(me);
		// The static selection is reset so the window opens on its first map, whose data is keyed
		// 1.
		WorldRankWinCode.selMap = 0;
		StaticMenuData.mRightUiCode.u_Ready.SimulateClick();
		StaticMenuData.mRightUiCode.u_LadderStart.SimulateClick();
		WorldRankWinCode world = Find<WorldRankWinCode>();
		Assert.True(Play.Until(() => conVersion.LadderRankListDic.ContainsKey(1) && conVersion.LadderMyRankList.ContainsKey(1) && Idle()));
		List<long> seqs = conVersion.LadderRankListDic[1].Select(r => r.AccountSeq).ToList();
		Assert.True(seqs.IndexOf(rival.AccountSeq) < seqs.IndexOf(me.AccountSeq));
		Assert.Equal(seqs.IndexOf(me.AccountSeq) + 1, conVersion.LadderMyRankList[1].Rank);
		// The rank text starts with the player's rank followed by "位 (".
		Assert.StartsWith(conVersion.LadderMyRankList[1].Rank + "位 (", world.t_RankCount.text);

		// another map
		world.u_mapBtn[1].SimulateClick();
		Assert.True(Play.Until(() => conVersion.LadderRankListDic.ContainsKey(2) && Idle()));
		Assert.Contains(conVersion.LadderRankListDic[2], r => r.AccountSeq == rival.AccountSeq);
		// With no score on map 2 the player's rank shows the LadderDefaultRank text.
		Assert.Equal(txtDataLoad.TextData("LadderDefaultRank"), world.t_RankCount.text);

		// last week's rank on the first map, and its reward (first of one: the top rank's 30 cash)
		world.u_WeekReward.SimulateClick();
		WorldRank_WeekRewardCode week = Find<WorldRank_WeekRewardCode>();
		Assert.True(Play.Until(() => conVersion.mRankLaskWeek != null && Idle()));
		Assert.True(week.u_Btn_Get.gameObject.activeSelf);
		week.u_Btn_Get.SimulateClick();
		Assert.True(Play.Until(Idle));
		lock (Play.Server.Lock)
		{
			// The server marks map 1 as rewarded and posts the 30 cash as a LADDER_REWARD.
			Assert.Contains(1, me.LadderRewarded);
			Assert.Contains(me.Posts, p => p.PostType == (short)PostType.LADDER_REWARD && p.AttachType == (short)RewardType.CASH && p.AttachParam1 == 30);
		}
		Assert.Empty(Host.Errors);
	}

	#endregion

	#region rules

	[Fact]
	public void ASecondClaimTicketOrLadderRewardIsRefusedAndGivesNothing()
	{
		Play.Reset();
		Account me = NewPlayer(null), friend = NewPlayer("friend");
		Befriend(me, friend);
		string post = Post(me, PostType.SYSTEM, null, RewardType.COIN, 100).PostId;
		lock (Play.Server.Lock)
		{
			Play.Server.LadderScore(me, 1, 3000);
			me.LadderLastWeek[1] = 3000;
		}
		NetMain net = Menu(me);
		int coin = Play.Account.Coin;
		FriendData f = UserData.mFriendDataList.Single(x => x.user_id == friend.AccountSeq);
		// Each of the three requests is sent twice, and the server must refuse the second of each.
		for (int i = 0; i < 2; i++)
		{
			Play.Request(() => net.SendRecvPostCS(post));
			Play.Request(() => net.SendTicketCS(friend.AccountSeq, f));
			Play.Request(() => net.sendLadderRewardCS(1));
			Host.Frame();
		}
		// The post's 100 coins are added once, one ticket is counted, and the server holds exactly
		// one ticket post and one ladder reward post.
		Assert.Equal(coin + 100, Play.Account.Coin);
		Assert.Equal(1, UserData.TodayTicketSendCount);
		lock (Play.Server.Lock)
		{
			Assert.Single(friend.Posts, p => p.PostType == (short)PostType.SEND_TICKET);
			Assert.Single(me.Posts, p => p.PostType == (short)PostType.LADDER_REWARD);
		}
	}

	#endregion
}
