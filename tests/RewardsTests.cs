using System;
using System.Linq;
using GameServer;
using msg;
using UnityEngine;
using Xunit;
using Object = UnityEngine.Object;

/// <summary>
/// Rewards (daily attendance, level up, review, coupon, medal), the user info windows and the GalnoZa
/// window, in the main menu.
/// </summary>
public class RewardsTests
{
	/// <summary>
	/// A new player, signed up; change runs on the server's account, then the player logs in again and
	/// the data is loaded anew.
	/// </summary>
	static NetMain Player(Action<Account> change = null)
	{
		Play.Reset();
		NetMain net = Play.SignUp();
		if (change != null)
			Relogin(net, change);
		return net;
	}

	static void Relogin(NetMain net, Action<Account> change)
	{
		lock (Play.Server.Lock)
			change(Play.Account);
		net.SendLoginCS(Play.Account.Id, "pw");
		Assert.True(Play.Until(() => net.netState == NET_STATE._Sending));
		Assert.True(Play.Until(() => net.netState == NET_STATE._FirstOk));
	}

	/// <summary>
	/// The main menu, for a player with a nickname; its pop-ups (those change leaves) shown and closed.
	/// </summary>
	static void Menu()
	{
		UserData.myUserData.nickName = "rewards";
		Application.LoadLevel("Menu0403");
		Host.Frame();
	}

	static void Today(Account a)
	{
		a.DailyRewardDay = DateTime.Today;
	}

	static T Find<T>() where T : Object
	{
		return Object.FindObjectOfType(typeof(T)) as T;
	}

	// The pop-up showing text, if one is open.
	static PopUpWin Shown(string text)
	{
		return Object.FindObjectsOfType(typeof(PopUpWin)).Cast<PopUpWin>().FirstOrDefault(p => p.t_text.text == text);
	}

	static int Posts(PostType type)
	{
		lock (Play.Server.Lock)
			return Play.Account.Posts.Count(p => p.PostType == (short)type);
	}

	#region daily attendance

	[Fact]
	public void DailyAttendanceShowsTheRankRewardOnceTheCardIsScratched()
	{
		Player();
		Menu();
		Assert.True(Play.Until(() => Find<AttendanceEventPopWinCode>() != null));
		AttendanceEventPopWinCode card = Find<AttendanceEventPopWinCode>();
		Assert.True(Play.Until(() => UserData.b_dailyRewarded));
		// first among no friends: the balloon and the bonus coins, both in the mailbox
		Assert.Equal("500", card.tt_Reward01Count02.text);
		Assert.Equal(2, Posts(PostType.DAILY_REWARD));
		Play.Scratch();
		PopUpWin reward = Shown("A balloon");
		Assert.NotNull(reward);
		reward.u_Btn_OK.SimulateClick();
		Host.Frames(2);
		Assert.Null(Find<AttendanceEventPopWinCode>());
		Assert.Empty(Host.Errors);
	}

	[Fact]
	public void DailyRewardIsGivenOnceADay()
	{
		// today's reward taken (as the card asks for it), then a login later the same day
		NetMain net = Player();
		Play.Request(net.DailyRewardCS);
		Relogin(net, a => { });
		Assert.True(UserData.b_dailyRewarded);
		Menu();
		Assert.True(Play.Until(() => StaticMenuData.mRightUiCode != null && StaticMenuData.mRightUiCode.b_popUp));
		Host.Frames(5);
		Assert.Null(Find<AttendanceEventPopWinCode>());
		// asked again the same day: refused with the code's own message, nothing more posted
		Play.Request(net.DailyRewardCS);
		Assert.NotNull(Shown(txtDataLoad.TextData("ERROR_REWARDED")));
		Assert.Equal(2, Posts(PostType.DAILY_REWARD));
		Assert.Empty(Host.Errors);
	}

	#endregion

	#region level up

	[Fact]
	public void LevelUpShowsAWindowForEachLevelGainedWithItsReward()
	{
		// a run's experience took the player from level 1 to 3 (the server gives the cash and coins)
		Player(a => { Today(a); Play.Server.AddExp(a, 300); });
		Assert.Equal(3, UserData.level);
		Menu();
		foreach (string level in new[] { "2", "3" })
		{
			Assert.True(Play.Until(() => Find<LvUpWinCode>() != null));
			LvUpWinCode win = Find<LvUpWinCode>();
			Host.Frame();
			Assert.Equal(level, win.tt_textLv.text);
			Assert.Equal("1", win.tt_CashNum.text);
			Assert.Equal(level + "00", win.tt_IconNum.text);
			win.u_close.SimulateClick();
			Assert.True(Play.Until(() => Find<LvUpWinCode>() == null));
		}
		Assert.Equal(Play.Account.Cash, UserData.cash);
		Assert.Equal(Play.Account.Coin, UserData.gold);
		Assert.Empty(Host.Errors);
	}

	#endregion

	#region review

	// The tenth run just ended (its GameOver reply sets the count): the review prompt comes up; the
	// player opens the review page and comes back.
	static void Review()
	{
		UserData.totalPlayCount = 10;
		Menu();
		Assert.True(Play.Until(() => Find<PopUp_SandCompassCode>() != null));
		Host.Frame();
		Find<PopUp_SandCompassCode>().u_Btn_OK.SimulateClick();
		Assert.Equal(txtDataLoad.TextData("ReviewUrl"), Host.OpenedURL);
		Host.Pause(true);
		Host.Pause(false);
	}

	[Fact]
	public void ReviewRewardIsGivenWhenThePlayerComesBackFromTheReviewPage()
	{
		Player(Today);
		int cash = UserData.cash;
		Review();
		Assert.True(Play.Until(() => UserData.b_Review));
		Assert.Equal(cash + 5, UserData.cash);
		Assert.Equal(Play.Account.Cash, UserData.cash);
		Assert.NotNull(Shown(Util.rewardName(rewardType.REWARD_CASH, 5)));
		Assert.Empty(Host.Errors);
	}

	[Fact]
	public void ReviewRewardIsGivenOnce()
	{
		NetMain net = Player(Today);
		Review();
		Assert.True(Play.Until(() => UserData.b_Review));
		int cash = Play.Account.Cash;
		Play.Request(net.SendReviewRewardCS);
		Assert.NotNull(Shown(txtDataLoad.TextData("ERROR_REWARDED")));
		Assert.Equal(cash, Play.Account.Cash);
		Assert.Equal(cash, UserData.cash);
		Assert.Empty(Host.Errors);
	}

	#endregion

	#region coupon

	// The coupon window, opened from the options (the rank window's option button), code typed, sent.
	static InputWin Coupon(string code)
	{
		InputWin win = Find<InputWin>();
		if (win == null)
		{
			Menu();
			Assert.True(Play.Until(() => StaticMenuData.mRankUiCode != null && StaticMenuData.mRightUiCode.b_popUp));
			StaticMenuData.mRankUiCode.u_Option_Btn.SimulateClick();
			Host.Frame();
			Find<OptionCode>().u_CouponBtn.SimulateClick();
			Host.Frame();
			win = Find<InputWin>();
		}
		Play.Type(win.u_Btn_Input, code);
		Play.Request(() => win.u_Btn_OK.SimulateClick());
		return win;
	}

	[Fact]
	public void CouponGivesItsRewardThroughTheMailbox()
	{
		Player(Today);
		// a character coupon: the character's pop-up, then the window closes
		Play.Server.Coupons["CHAR-" + Play.Account.Id] = new[] { 5, 1, 0 };
		Coupon("CHAR-" + Play.Account.Id);
		PopUp_EventReward_CharCode pop = Find<PopUp_EventReward_CharCode>();
		Assert.Equal(Util.rewardName2(rewardType.REWARD_CHAR, 1, 0), pop.t_text.text);
		pop.u_Btn_Ok.SimulateClick();
		Assert.True(Play.Until(() => Find<InputWin>() == null));
		// a coin coupon: the success message
		Play.Server.Coupons["COIN-" + Play.Account.Id] = new[] { 2, 300, 0 };
		Coupon("COIN-" + Play.Account.Id);
		Shown(txtDataLoad.TextData("CouponSUC")).u_Btn_OK.SimulateClick();
		Assert.True(Play.Until(() => Find<InputWin>() == null));
		lock (Play.Server.Lock)
		{
			Assert.Contains(Play.Account.Posts, p => p.PostType == (short)PostType.COUPON && p.AttachType == 5 && p.AttachParam1 == 1);
			Assert.Contains(Play.Account.Posts, p => p.PostType == (short)PostType.COUPON && p.AttachType == 2 && p.AttachParam1 == 300);
		}
		Assert.Empty(Host.Errors);
	}

	[Fact]
	public void AWrongOrUsedCouponIsRefusedWithItsOwnMessage()
	{
		Player(Today);
		InputWin win = Coupon("NO-SUCH-CODE");
		Shown(txtDataLoad.TextData("CouponCODE")).u_Btn_OK.SimulateClick();
		Host.Frames(40);
		// the window stays open for another try
		Assert.NotNull(Find<InputWin>());
		Play.Server.Coupons["ONCE-" + Play.Account.Id] = new[] { 2, 300, 0 };
		Coupon("ONCE-" + Play.Account.Id);
		Shown(txtDataLoad.TextData("CouponSUC")).u_Btn_OK.SimulateClick();
		Assert.True(Play.Until(() => Find<InputWin>() == null));
		Coupon("ONCE-" + Play.Account.Id);
		Assert.NotNull(Shown(txtDataLoad.TextData("CouponALREADY")));
		Assert.Equal(1, Posts(PostType.COUPON));
		Assert.Empty(Host.Errors);
	}

	#endregion

	#region medal

	[Fact]
	public void WeeklyMedalIsReportedOnTheWeeksFirstConnection()
	{
		// last week's best score, and the week's first connection: first among no friends, gold
		Player(a => { Today(a); a.WeeklyBestScore = 1000; a.Seen = DateTime.MinValue; });
		Assert.True(UserData.FirstConnThisWeek);
		Menu();
		Assert.True(Play.Until(() => Find<WeeklyRankPopWinCode>() != null));
		Host.Frame();
		Assert.True(Play.Until(() => Play.Account.Gold == 1));
		Assert.Equal("1", Find<WeeklyRankPopWinCode>().tt_RankCount01.text);
		Host.Frames(2);
		Assert.Null(Find<PopUpWin>());
		Assert.Empty(Host.Errors);
	}

	[Fact]
	public void NoMedalOutsideTheTopThreeIsReportedWithoutAnError()
	{
		// no score last week: no rank, the week marked as reported
		Player(a => { Today(a); a.Seen = DateTime.MinValue; });
		Menu();
		Assert.True(Play.Until(() => Find<WeeklyRankPopWinCode>() != null));
		Host.Frame();
		Assert.True(Play.Until(() => Play.Account.MedalTime > DateTime.MinValue));
		Host.Frames(5);
		Assert.Null(Find<PopUpWin>());
		lock (Play.Server.Lock)
			Assert.Equal(0, Play.Account.Gold + Play.Account.Silver + Play.Account.Bronze);
		Assert.Empty(Host.Errors);
	}

	#endregion

	#region user info

	[Fact]
	public void WorldRankUserInfoShowsThePlayerFound()
	{
		Player(Today);
		Menu();
		Assert.True(Play.Until(() => StaticMenuData.mRightUiCode != null && StaticMenuData.mRightUiCode.b_popUp));
		// another player, found by the friend search
		long uid;
		lock (Play.Server.Lock)
		{
			Account other = Play.Server.NewAccount("other_" + Guid.NewGuid().ToString("N").Substring(0, 8), "pw");
			other.Nickname = "other";
			other.BestScore = 4321;
			uid = other.AccountSeq;
		}
		InviteFriend_SearchCode search = Host.Build<InviteFriend_SearchCode>("Search", new GameObject("InviteFriendWin").transform);
		Host.Frame();
		Play.Type(search.u_inputBtn, uid.ToString());
		Play.Request(() => search.u_SearchBtn.SimulateClick());
		search.u_info.SimulateClick();
		Host.Frame();
		WorldRank_UserInfoWinCode world = Find<WorldRank_UserInfoWinCode>();
		Assert.Equal("$ 4,321", world.tt_BestScore.text);
		Assert.Equal("1", world.tt_textLv.text);
		world.u_Btn_Close.SimulateClick();
		Assert.True(Play.Until(() => Find<WorldRank_UserInfoWinCode>() == null));
		Assert.Empty(Host.Errors);
	}

	[Fact]
	public void AFriendsRowInTheRankListShowsTheFriendsInfo()
	{
		Account friend = null;
		Player(a =>
		{
			Today(a);
			friend = Play.Server.NewAccount("friend_" + Guid.NewGuid().ToString("N").Substring(0, 8), "pw");
			friend.Nickname = "pal";
			friend.WeeklyBestScore = 700;
			friend.BestScore = 1234;
			friend.Level = 4;
			a.Friends.Add(friend.AccountSeq);
			friend.Friends.Add(a.AccountSeq);
		});
		Menu();
		Assert.True(Play.Until(() => StaticMenuData.mRightUiCode != null && StaticMenuData.mRightUiCode.b_popUp));
		// the list scrolled to its top rows
		StaticMenuData.mRankUiCode.t_scrollContent.localPosition = new Vector3(0, 350, 0);
		Host.Frame();
		RankFriendCode row = Object.FindObjectsOfType(typeof(RankFriendCode)).Cast<RankFriendCode>().First(r => r.t_name.text == "pal");
		row.u_Btn_UserInfo.SimulateClick();
		Host.Frame();
		UserInfoWinCode info = Find<UserInfoWinCode>();
		Assert.Equal("$ 1,234", info.tt_BestScore.text);
		Assert.Equal("$ 700", info.tt_Score.text);
		Assert.Equal("4", info.t_Lv.text);
		Assert.Equal("pal", info.t_name.text);
		info.u_close.SimulateClick();
		Assert.True(Play.Until(() => Find<UserInfoWinCode>() == null));
		// the player's own row: the own character's picture and level
		row = Object.FindObjectsOfType(typeof(RankFriendCode)).Cast<RankFriendCode>().First(r => r.t_name.text == "rewards");
		row.u_Btn_UserInfo.SimulateClick();
		Host.Frame();
		info = Find<UserInfoWinCode>();
		Assert.Equal(UserData.level.ToString(), info.t_Lv.text);
		Assert.Equal(txtDataLoad.mCharData[UserData.selCharIndex].charImgSpriteID, info.s_CharImg.spriteId);
		Assert.Empty(Host.Errors);
	}

	#endregion

	#region GalnoZa

	static GalnoZaWinCode GalnoZa()
	{
		Menu();
		Assert.True(Play.Until(() => StaticMenuData.mRightUiCode != null && StaticMenuData.mRightUiCode.b_popUp));
		StaticMenuData.mRankUiCode.u_GalnoZa_Btn.SimulateClick();
		Host.Frames(5);
		return Find<GalnoZaWinCode>();
	}

	// One try, its reward pop-ups closed as they come (their die animation hides them), then the window closed.
	static void Try(GalnoZaWinCode win)
	{
		win.u_open.SimulateClick();
		Assert.True(Play.Until(() =>
		{
			if (win.GalnoZa_PopupBase.activeSelf)
			{
				win.u_GalnoZa_PopupClose.SimulateClick();
				win.GalnoZa_PopupBase.SetActive(false);
			}
			else
				win.u_close.SimulateClick();
			return Find<GalnoZaWinCode>() == null;
		}));
	}

	[Fact]
	public void GalnoZaTriesOpenTheBoxOnceAllFiveCodesMatch()
	{
		// four codes matched on earlier tries, enough points for two more
		Player(a => { Today(a); a.GalnoZa = 250; a.Slots = new SocialSlotInfo { Slot1 = 4, Slot2 = 4, Slot3 = 4, Slot4 = 4, Slot5 = 4 }; });
		Assert.True(UserData.giftCode.All(c => c));
		Try(GalnoZa());
		// the box opened: its rewards given, the codes start again
		Assert.False(UserData.giftCode.Any(c => c));
		Assert.Equal(150, UserData.giftPoint);
		Try(GalnoZa());
		Assert.Equal(50, UserData.giftPoint);
		lock (Play.Server.Lock)
		{
			Assert.Equal(50, Play.Account.GalnoZa);
			Assert.Equal(Play.Account.Coin, UserData.gold);
		}
		Assert.Empty(Host.Errors);
	}

	[Fact]
	public void AGalnoZaTryNeedsItsPoints()
	{
		Player(a => { Today(a); a.GalnoZa = 50; });
		GalnoZaWinCode win = GalnoZa();
		win.u_open.SimulateClick();
		Assert.NotNull(Shown(txtDataLoad.TextData("notEnough_GiftPoint")));
		Assert.Equal(50, UserData.giftPoint);
		// points the server no longer holds (spent on another device): its error
		Relogin(UserData.mNetMain, a => a.GalnoZa = 100);
		lock (Play.Server.Lock)
			Play.Account.GalnoZa = 0;
		win = GalnoZa();
		Play.Request(() => win.u_open.SimulateClick());
		Assert.NotNull(Shown(txtDataLoad.TextData("ERROR_POINT")));
		Assert.Empty(Host.Errors);
	}

	#endregion

	#region event notice

	[Fact]
	public void EventNoticeOpensItsLinkAndCanBeHiddenForTheDay()
	{
		Player(Today);
		// the server info lists one event notice
		System.Xml.XmlDocument doc = new System.Xml.XmlDocument();
		doc.LoadXml("<Notice id=\"7\" activation=\"1\" imgUrl=\"\" link=\"http://127.0.0.1/event\"/>");
		UserData.mServerInfoData.NoticeData.Add(new NoticeData(doc.DocumentElement));
		Menu();
		Assert.True(Play.Until(() => Find<PopUp_EventCode>() != null));
		PopUp_EventCode notice = Find<PopUp_EventCode>();
		notice.u_Btn_Link.SimulateClick();
		Assert.Equal("http://127.0.0.1/event", Host.OpenedURL);
		notice.u_Btn_NoView.SimulateClick();
		Host.Frame();
		Assert.Null(Find<PopUp_EventCode>());
		Assert.Equal(DateTime.Now.Day, PlayerPrefs.GetInt("NoView7", -1));
		Assert.Empty(Host.Errors);
	}

	#endregion
}
