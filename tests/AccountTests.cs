/*
 * Drives the game client end to end through xUnit facts. Each test resets the shared world with
 * Play.Reset, sets accounts up on Play.Server under its Lock, and connects a NetMain. It then
 * presses UI buttons with SimulateClick and advances Unity frames with Host.Frame or Play.Until,
 * and asserts on UserData, the server's accounts and Host.Errors. Helpers find the open screen or
 * pop-up by type or by the SystemPop(Clone) object, and give new accounts random ids so tests
 * don't collide. FakeServer replaces the game server for the wire tests: it listens on loopback,
 * has NetMain connect, completes the version, key and login exchange, then lets a test read the
 * client's packets and write whole, split or tampered replies.
 */
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using csNet;
using GameServer;
using msg;
using Msdk;
using Thrift.Protocol;
using UnityEngine;
using Xunit;
using static msg.EM_PACKET_TYPE;

/// <summary>
/// Account and connection: sign-up, login, social sign-in, the player's data, nickname, options, and
/// staying connected (heartbeat, reconnect, resend, maintenance, error pop-ups, the wire).
/// </summary>
public class AccountTests
{
	/// <summary>
	/// Gives null when no object of type T exists; callers use it where a single open instance is
	/// expected.
	/// </summary>
	static T Opened<T>() where T : UnityEngine.Object
	{
		return (T)UnityEngine.Object.FindObjectOfType(typeof(T));
	}

	/// <summary>
	/// The text of the system pop-up shown (conVersion.SendingError*), or null.
	/// </summary>
	static string SystemPopText()
	{
		GameObject pop = GameObject.Find("SystemPop(Clone)");
		// Null when no SystemPop clone exists; otherwise the text comes from the PopUpWin found
		// among the clone's children.
		return pop == null ? null : pop.GetComponentInChildren<PopUpWin>().t_text.text;
	}

	/// <summary>
	/// Presses OK on the last pop-up opened.
	/// </summary>
	static void PressOk()
	{
		PopUpWin[] wins = (PopUpWin[])UnityEngine.Object.FindObjectsOfType(typeof(PopUpWin));
		// The click must be accepted, since SimulateClick gives false for a button that takes no
		// tap; the frame after it lets the pop-up's handler run before the caller goes on.
		Assert.True(wins.Last().u_Btn_OK.SimulateClick());
		Host.Frame();
	}

	static Account NewAccount(string pw = "secret1")
	{
		// The id is acc_ followed by ten hex digits of a new GUID, so accounts of different tests
		// never share an id; the server's accounts are only touched under its Lock, as everywhere
		// in these tests.
		lock (Play.Server.Lock)
			return Play.Server.NewAccount("acc_" + Guid.NewGuid().ToString("N").Substring(0, 10), pw);
	}

	/// <summary>
	/// Passes on Play.Until's result, which the callers assert; _FirstOk is the state the tests
	/// read as logged in with the data loaded.
	/// </summary>
	static bool LoggedIn(NetMain net) { return Play.Until(() => net.netState == NET_STATE._FirstOk); }

	#region sign-up and login

	// The title's ID login: with nothing saved it opens the account choice, whose "other" is the ID login.
	static LoginPrompt_AccountLoginCode IdLogin()
	{
		// The account choice opens some frames after connecting, hence the wait; its Other button
		// leads to the ID login screen, returned after one frame.
		Assert.True(Play.Until(() => Opened<LoginPrompt_AccountSelectCode>() != null));
		Opened<LoginPrompt_AccountSelectCode>().u_Btn_Other.SimulateClick();
		Host.Frame();
		return Opened<LoginPrompt_AccountLoginCode>();
	}

	[Fact]
	public void SignUpFromTheTitlesScreensAgainAfterATakenId()
	{
		Play.Reset();
		Account taken = NewAccount();
		NetMain net = Play.Connect();
		IdLogin().u_Btn_SignUp.SimulateClick();
		Host.Frame();
		var screen = Opened<LoginPrompt_SignUpCode>();
		Play.Type(screen.u_Btn_InputID, taken.Id);
		Play.Type(screen.u_Btn_InputPassword1, "secret1");
		Play.Type(screen.u_Btn_InputPassword2, "secret1");
		screen.u_Btn_SignUp.SimulateClick();
		// The refusal arrives from the server asynchronously, so frames run until the system
		// pop-up exists.
		Assert.True(Play.Until(() => SystemPopText() != null));
		// The expected text is the NetError text with 4200 plus RegisterResult.ERROR_ALREADY's
		// value appended, as one string.
		Assert.Equal(txtDataLoad.TextData("NetError") + (4200 + (int)RegisterResult.ERROR_ALREADY), SystemPopText());
		PressOk();
		string id = "signup_" + Guid.NewGuid().ToString("N").Substring(0, 8);
		// Only the ID is retyped: both password fields keep what was typed on the first try.
		Play.Type(screen.u_Btn_InputID, id);
		// Assert.True also checks that the button takes taps again once the refusal's OK was
		// pressed.
		Assert.True(screen.u_Btn_SignUp.SimulateClick());
		Assert.True(LoggedIn(net));
		Assert.Equal(id, Play.Account.Id);
		// The gold shown is the coin count the server holds for the new account.
		Assert.Equal(Play.Account.Coin, UserData.gold);
		// kept in the saved list, the screen closed, no nickname yet
		Assert.Equal(id, new SNSLoginInfo(1).ID);
		Assert.Null(Opened<LoginPrompt_SignUpCode>());
		Assert.Equal(string.Empty, UserData.myUserData.nickName);
		Assert.Empty(Host.Errors);
	}

	[Fact]
	public void LogInFromTheTitlesScreensAgainAfterAWrongPassword()
	{
		Play.Reset();
		Account a = NewAccount();
		NetMain net = Play.Connect();
		var screen = IdLogin();
		Play.Type(screen.u_Btn_InputID, a.Id);
		Play.Type(screen.u_Btn_InputPassword, "wrong!");
		screen.u_Btn_Login.SimulateClick();
		Assert.True(Play.Until(() => SystemPopText() != null));
		// As with sign-up, the text is NetError followed by 4400 plus LoginResult.ERROR_PW's
		// value.
		Assert.Equal(txtDataLoad.TextData("NetError") + (4400 + (int)LoginResult.ERROR_PW), SystemPopText());
		// m_accountSeq stays 0 until a login succeeds.
		Assert.Equal(0, net.m_accountSeq);
		// the screen takes no tap until the refusal's OK gives its buttons back
		Assert.False(screen.u_Btn_Login.SimulateClick());
		PressOk();
		Play.Type(screen.u_Btn_InputPassword, "secret1");
		Assert.True(screen.u_Btn_Login.SimulateClick());
		Assert.True(LoggedIn(net));
		Assert.Equal(a.AccountSeq, net.m_accountSeq);
		Assert.Equal(a.Cash, UserData.cash);
		// The ID that signed in is saved in slot 1.
		Assert.Equal(a.Id, new SNSLoginInfo(1).ID);
		Assert.Null(Opened<LoginPrompt_AccountLoginCode>());
		Assert.Empty(Host.Errors);
	}

	[Fact]
	public void ALaterStartSignsTheSecondSavedAccountInThroughTheList()
	{
		Play.Reset();
		Account a = NewAccount(), b = NewAccount("secret2");
		// Two accounts saved in slots 1 and 2 before connecting, so the title shows the saved list
		// rather than the account choice.
		new SNSLoginInfo(1) { ID = a.Id, Pass = "secret1" }.save(1);
		new SNSLoginInfo(2) { ID = b.Id, Pass = "secret2" }.save(2);
		NetMain net = Play.Connect();
		// the title opens the saved list and signs nothing in by itself
		Assert.True(Play.Until(() => Opened<LoginPrompt_LoginCode>() != null));
		// Five more frames give any automatic login the time to happen before checking that none
		// did.
		Host.Frames(5);
		Assert.Equal(0, net.m_accountSeq);
		var list = Opened<LoginPrompt_LoginCode>();
		// Row 2 of the list shows the account saved in slot 2.
		Assert.Equal(b.Id, list.t_Text2.text);
		list.u_Btn_Check2.SimulateClick();
		Assert.True(list.u_Btn_Login.SimulateClick());
		Assert.True(LoggedIn(net));
		Assert.Equal(b.AccountSeq, net.m_accountSeq);
		// Signing in with the second account moves it to slot 1 and the first account down to slot
		// 2.
		Assert.Equal(b.Id, new SNSLoginInfo(1).ID);
		Assert.Equal(a.Id, new SNSLoginInfo(2).ID);
		Assert.Empty(Host.Errors);
	}

	[Fact]
	public void SocialSignInWithQQOrWeChatAuthenticatesWithTheServiceId()
	{
		// LocalOpenId is static and outlives this test, so its value is put back in finally even
		// when an assertion fails.
		string before = WGPlatform.LocalOpenId;
		try
		{
			foreach (string platform in new[] { "qq_", "weixin_" })
			{
				Play.Reset();
				// A fresh open id for each platform, so each sign-in makes its own account.
				WGPlatform.LocalOpenId = Guid.NewGuid().ToString("N");
				NetMain net = Play.Connect();
				// the title's account choice: Fetion is the social sign-in; none kept, so its prompt opens
				Assert.True(Play.Until(() => Opened<LoginPrompt_AccountSelectCode>() != null));
				Opened<LoginPrompt_AccountSelectCode>().transform.Find("Btn_Fetion").GetComponent<tk2dUIItem>().SimulateClick();
				var prompt = Opened<LoginPrompt_MSDKCode>();
				(platform == "qq_" ? prompt.u_Btn_QQ : prompt.u_Btn_WeiXin).SimulateClick();
				Assert.True(LoggedIn(net));
				// The server-side id is the platform prefix joined to the open id, e.g. qq_
				// followed by the 32 hex digits of the GUID.
				Assert.Equal(platform + WGPlatform.LocalOpenId, Play.Account.Id);
				Assert.Equal(Play.Account.Ticket, UserData.ticket);
				Assert.Null(Opened<LoginPrompt_MSDKCode>());
				Assert.Empty(Host.Errors);
			}
		}
		finally
		{
			WGPlatform.LocalOpenId = before;
		}
	}

	[Fact]
	public void SignUpScreenSendsNothingOnAShortIdOrUnmatchedPasswords()
	{
		Play.Reset();
		NetMain net = Play.Connect();
		// The screen is built directly instead of being reached from the title.
		var screen = Host.Build<LoginPrompt_SignUpCode>();
		Host.Frame();
		// Kept to show at the end that the refused attempts added no account.
		int accounts = Play.Server.Accounts.Count;
		Play.Type(screen.u_Btn_InputID, "abc");
		Play.Type(screen.u_Btn_InputPassword1, "secret1");
		Play.Type(screen.u_Btn_InputPassword2, "secret1");
		screen.u_Btn_SignUp.SimulateClick();
		// The three-character ID is refused on the client: its own pop-up shows, and nothing is
		// sent; the second argument of TextData is the fallback text.
		Assert.Equal(txtDataLoad.TextData("idTooLong", "아이디를 6 ~ 20 자를 입력하세요"), Opened<LoginPopUpWin>().t_text.text);
		// the message goes at a tap after half a second
		Host.Frames(16);
		Host.MouseDown(Vector3.zero);
		Host.Frame();
		Host.MouseUp(Vector3.zero);
		// Seven characters pass the ID check; the second password now differs, so the password
		// message comes instead.
		Play.Type(screen.u_Btn_InputID, "abcdefg");
		Play.Type(screen.u_Btn_InputPassword2, "secret2");
		Assert.True(screen.u_Btn_SignUp.SimulateClick());
		// All LoginPopUpWin instances are searched, since the earlier message may still be among
		// them.
		Assert.Contains(((LoginPopUpWin[])UnityEngine.Object.FindObjectsOfType(typeof(LoginPopUpWin))), w => w.t_text.text == txtDataLoad.TextData("wrongPass", "비번을 확인하세요."));
		Host.Frames(5);
		Assert.Equal(0, net.m_accountSeq);
		Assert.Equal(accounts, Play.Server.Accounts.Count);
		Assert.Empty(Host.Errors);
	}

	#endregion

	#region the player's data

	[Fact]
	public void LoginLoadsEveryPartOfThePlayersData()
	{
		Play.Reset();
		Account a = NewAccount(), friend = NewAccount(), asker = NewAccount();
		lock (Play.Server.Lock)
		{
			a.Level = 3;
			a.Cash = 42;
			a.Items.Add(new ItemInfo { ItemId = 2, ItemAmount = 3 });
			a.Pets.Add(new PetInfo { PetId = 1001, PetLevel = 2, PetInven = 0 });
			a.Treasures.Add(new TreasureInfo { TreasureId = 100, TreasureRank = 1, PinCode = string.Empty });
			a.Gears.Add(new GearInfo { GearId = "gear1", GearType = 1, GearLevel = 2 });
			a.Posts.Add(new PostInfo { PostId = "post1", PostType = 1, SenderSeq = friend.AccountSeq, SenderName = "f", AttachType = 0, AttachParam1 = 0, AttachParam2 = 0, SendDate = 1 });
			a.RandomBox = new RandomBoxInfo { Content = RandomBoxContentType.BONUS_BUFF, Id = 5 };
			a.Slots = new SocialSlotInfo { Slot1 = 4, Slot2 = 0, Slot3 = 0, Slot4 = 0, Slot5 = 0 };
			a.FirstCashAvail[1] = false;
			a.Friends.Add(friend.AccountSeq);
			friend.Friends.Add(a.AccountSeq);
			friend.Nickname = "pal";
			a.FriendReqs.Add(asker.AccountSeq);
		}
		NetMain net = Play.Connect();
		// The login is sent straight through NetMain, not through the title screens.
		net.SendLoginCS(a.Id, "secret1");
		Assert.True(LoggedIn(net));
		Assert.Equal(3, UserData.level);
		Assert.Equal(42, UserData.cash);
		Assert.Equal(a.LastPlayCharId, UserData.selCharIndex);
		// The last played character is only checked to have a non-negative upgrade.
		Assert.True(txtDataLoad.mCharData[a.LastPlayCharId].upGrade >= 0);
		Assert.Equal(2, txtDataLoad.mballonData[1001].upGrade);
		Assert.Equal(1, txtDataLoad.mCollectionDataList.Values.First(d => d.ContainsKey(100))[100].rank);
		// Item 2's amount of 3 comes out as the power buster count.
		Assert.Equal(3, UserData.powBusterNum);
		Assert.True(txtDataLoad.EquipItemList.ContainsKey("gear1"));
		Assert.Equal("post1", Assert.Single(UserData.myPost).PostId);
		// The box's content BONUS_BUFF arrives as type 0, its id 5 as the buff.
		Assert.Equal(0, UserData.randomBoxType);
		Assert.Equal(5, UserData.randomBoxBuff);
		// Slot1 of 4 with four zero slots comes out as true followed by four false.
		Assert.Equal(new[] { true, false, false, false, false }, UserData.giftCode);
		Assert.False(UserData.b_FirstCash[1]);
		// The friend arrives in the friend list with its nickname; the asker only in the request
		// list.
		Assert.Equal("pal", Assert.Single(UserData.mFriendDataList).nickName);
		Assert.Equal(asker.AccountSeq, Assert.Single(UserData.FriendReqList).Uid);
		// The loading counter stands at 12 after this login has loaded everything.
		Assert.Equal(12, net.loadingIndex);
		Assert.Empty(Host.Errors);
	}

	#endregion

	#region options

	/// <summary>
	/// Needs a logged-in player, so Play.SignUp runs first; the menu scene loads, then the options
	/// window is built and handed a new RankWin instance through birth.
	/// </summary>
	static OptionCode OpenOptions()
	{
		Play.SignUp();
		Application.LoadLevel("Menu0403");
		Host.Frame();
		OptionCode option = Host.Build<OptionCode>("OptionWin");
		option.birth((GameObject)UnityEngine.Object.Instantiate(Resources.Load("Prefab/MainMenu/RankWin")));
		// Five frames let the window set itself up before its buttons are clicked.
		Host.Frames(5);
		return option;
	}

	[Fact]
	public void OptionsToggleEachSettingAndKeepItAcrossSaveAndLoad()
	{
		Play.Reset();
		OptionCode option = OpenOptions();
		// The current values are read first, since each click is checked to flip its setting
		// whatever it was.
		bool eff = UserData.EffSound, bgm = UserData.BGMSound, low = UserData.LowEff;
		option.u_EffSoundBtn.SimulateClick();
		option.u_BGMBtn.SimulateClick();
		option.u_LowEffBtn.SimulateClick();
		bool alarm = UserData.Alram;
		option.u_AlramBtn.SimulateClick();
		Assert.Equal(!eff, UserData.EffSound);
		Assert.Equal(!bgm, UserData.BGMSound);
		Assert.Equal(!low, UserData.LowEff);
		Assert.Equal(!alarm, UserData.Alram);
		// The alarm also reaches Android: AndroidJavaObject.Calls records a call ending in
		// SetPushOnoff with the new value, e.g. SetPushOnoff(False) when the alarm was on.
		Assert.Contains(AndroidJavaObject.Calls, c => c.EndsWith("SetPushOnoff(" + !alarm + ")"));
		// what was saved comes back over other values
		UserData.EffSound = eff;
		UserData.BGMSound = bgm;
		UserData.LowEff = low;
		UserData.Alram = alarm;
		// load must bring the clicked values back over the ones just written, which shows they
		// were saved.
		UserData.load();
		Assert.Equal(!eff, UserData.EffSound);
		Assert.Equal(!bgm, UserData.BGMSound);
		Assert.Equal(!low, UserData.LowEff);
		Assert.Equal(!alarm, UserData.Alram);
		Assert.Empty(Host.Errors);
	}

	[Fact]
	public void WithdrawRemovesTheAccountAndWipesTheSavedData()
	{
		Play.Reset();
		OptionCode option = OpenOptions();
		// Read before withdrawing, since the account is gone afterwards.
		long seq = UserData.mNetMain.m_accountSeq;
		option.u_GameOutBtn.SimulateClick();
		PressOk();
		// The client quits once the withdrawal has gone through.
		Assert.True(Play.Until(() => Host.QuitCalled));
		lock (Play.Server.Lock)
			Assert.False(Play.Server.Accounts.ContainsKey(seq));
		// Saved slot 1 is emptied as well.
		Assert.Equal(string.Empty, new SNSLoginInfo(1).ID);
		Assert.Empty(Host.Errors);
	}

	#endregion

	#region paid nickname change

	// A player with a nickname, from the title's touch in the main menu; the nickname window opened from
	// the options (the rank window's option button, then the nickname button).
	static WorldRank_NickInputCode OpenNickChange(int cash)
	{
		// The account is set up under the lock before the login, so the data the client loads
		// already carries these values.
		Account a = NewAccount();
		lock (Play.Server.Lock)
		{
			a.NextMap = 1;
			a.Nickname = "n" + Guid.NewGuid().ToString("N").Substring(0, 5);
			a.Cash = cash;
		}
		// The title is found before connecting, since the wait below watches its g_TitleAlram.
		TutorialCode title = Opened<TutorialCode>();
		Play.Connect().SendLoginCS(a.Id, "secret1");
		Assert.True(Play.Until(() => title.g_TitleAlram.activeSelf));
		// A press and release on the title moves on, then Play.MenuPopUps runs before the option
		// button is clicked.
		Host.MouseDown(Vector3.zero);
		Host.MouseUp(Vector3.zero);
		Play.MenuPopUps();
		StaticMenuData.mRankUiCode.u_Option_Btn.SimulateClick();
		Host.Frame();
		Opened<OptionCode>().u_NickChangeBtn.SimulateClick();
		Host.Frames(2);
		return Opened<WorldRank_NickInputCode>();
	}

	static PopUpWin Shown(string text)
	{
		// Null when no PopUpWin shows exactly this text; with several, the last one found.
		return UnityEngine.Object.FindObjectsOfType(typeof(PopUpWin)).Cast<PopUpWin>().LastOrDefault(p => p.t_text.text == text);
	}

	[Fact]
	public void PaidNicknameChangeFromTheOptionsTakesItsCash()
	{
		Play.Reset();
		// 15 cash, enough for one change.
		WorldRank_NickInputCode win = OpenNickChange(15);
		Assert.Equal(UserData.myUserData.nickName, win.t_text.text);
		string nick = "c" + Guid.NewGuid().ToString("N").Substring(0, 5);
		Play.Type(win.u_Btn_Input, nick);
		win.u_Btn_OK.SimulateClick();
		PopUpWin ask = Shown(txtDataLoad.TextData("nickChangeCheck", "닉네임 변경 시 10다이아가 소모됩니다.&#10;정말 변경 하시겠습니까?"));
		Play.Request(() => ask.u_Btn_OK.SimulateClick());
		Assert.Equal(nick, Play.Account.Nickname);
		// The server took NickChangeCash off the 15 it held.
		Assert.Equal(15 - BasicData.NickChangeCash, Play.Account.Cash);
		Assert.Equal(nick, UserData.myUserData.nickName);
		Assert.Equal(Play.Account.Cash, UserData.cash);
		Assert.True(Play.Until(() => Opened<WorldRank_NickInputCode>() == null));
		Assert.Empty(Host.Errors);
	}

	[Fact]
	public void NicknameChangeNeedsItsCashAndAFreeNameOfTwoToSix()
	{
		// short of cash: the code's offer to buy cash, nothing sent
		Play.Reset();
		// One cash short of the price.
		WorldRank_NickInputCode win = OpenNickChange(BasicData.NickChangeCash - 1);
		string before = Play.Account.Nickname;
		Play.Type(win.u_Btn_Input, "poorme");
		win.u_Btn_OK.SimulateClick();
		Assert.NotNull(Shown(txtDataLoad.TextData("notEnough_GOCash")));
		// Waits until the client is no longer sending before checking the server's account.
		Assert.True(Play.Until(() => UserData.mNetMain.netState != NET_STATE._Sending));
		Assert.Equal(before, Play.Account.Nickname);
		Assert.Equal(BasicData.NickChangeCash - 1, Play.Account.Cash);
		// a name taken, then one too short: the code's messages, the cash kept
		Play.Reset();
		win = OpenNickChange(20);
		string taken;
		// Takes another account's nickname of 2 to 6 characters, which passes the length check, so
		// its refusal can only be for being taken.
		lock (Play.Server.Lock)
			taken = Play.Server.Accounts.Values.First(a => a.Nickname.Length > 1 && a.Nickname.Length < 7 && a != Play.Account).Nickname;
		// Each case pairs the name typed with the message key and its fallback text.
		foreach (var c in new[] { Tuple.Create(taken, "nickAlready", "이미 존재하는 닉네임입니다."), Tuple.Create("x", "nickTooLong", "텍스트는 2자에서 6자입니다.") })
		{
			Play.Type(win.u_Btn_Input, c.Item1);
			win.u_Btn_OK.SimulateClick();
			// Both cases get as far as the confirmation, whose OK goes through Play.Request.
			Play.Request(() => Shown(txtDataLoad.TextData("nickChangeCheck", "닉네임 변경 시 10다이아가 소모됩니다.&#10;정말 변경 하시겠습니까?")).u_Btn_OK.SimulateClick());
			Assert.NotNull(Opened<WorldRank_NickInputCode>());
			// the message's OK gives the window its buttons back
			Assert.True(Shown(txtDataLoad.TextData(c.Item2, c.Item3)).u_Btn_OK.SimulateClick());
		}
		// a name pasted in one go past seven characters: cut to its first seven, with the code's message
		Assert.True(win.u_Btn_Input.SimulateClick());
		Host.Frame();
		// Ten characters set on the keyboard at once.
		Host.Keyboard.text = "abcdefghij";
		Host.Frames(2);
		Assert.Equal("abcdefg", win.t_text.text);
		Assert.NotNull(Shown(txtDataLoad.TextData("LadderWordLen")));
		// Every refused attempt left the cash as it was, on the server and on the client.
		Assert.Equal(20, Play.Account.Cash);
		Assert.Equal(20, UserData.cash);
		Assert.Empty(Host.Errors);
	}

	#endregion

	#region staying connected

	[Fact]
	public void ADroppedConnectionReconnectsAndReloadsTheData()
	{
		Play.Reset();
		NetMain net = Play.SignUp();
		long seq = net.m_accountSeq;
		lock (Play.Server.Lock)
		{
			// The coin change made on the server only reaches UserData if the client reloads after
			// reconnecting.
			Play.Account.Coin = 777;
			Play.Server.SessionsOf(seq).ForEach(s => s.Close());
		}
		Assert.True(Play.Until(() => UserData.gold == 777 && net.netState == NET_STATE._FirstOk));
		// 2 counts the first connection and the reconnect.
		Assert.Equal(2, net.m_NetManager.m_cntConnection);
		Assert.Equal(seq, net.m_accountSeq);
		Assert.Empty(Host.Errors);
	}

	[Fact]
	public void ASilentServerIsNoticedAfterAReconnect()
	{
		Play.Reset();
		// A separate server whose heartbeat is set to 3600 seconds, so no heartbeat comes during
		// the test; using disposes it at the end.
		using (Server silent = new Server(0) { HeartbeatSec = 3600 })
		{
			silent.Start();
			NetMain net = Play.Connect(silent);
			// a heartbeat asked for every 0 s: the watch waits its margin (8 s) only
			net.HeartbeatFreq = 0;
			net.SendRegisterCS("quiet", "pw");
			Assert.True(Play.Until(() => net.netState == NET_STATE._FirstOk));
			// Closing the session makes the client reconnect; only after that is the silence
			// noticed.
			lock (silent.Lock)
				silent.SessionsOf(net.m_accountSeq).ForEach(s => s.Close());
			Assert.True(Play.Until(() => net.m_NetManager.m_cntConnection == 2));
			// _HeartbeatDie is the state the client reaches once the watch runs out.
			Assert.True(Play.Until(() => net.netState == NET_STATE._HeartbeatDie));
		}
	}

	[Fact]
	public void MaintenanceNoticeIsKeptAndMaintenanceClosesWithItsPopUp()
	{
		// a player seen this week, today's attendance taken: no pop-up before the notice in the menu
		Play.Reset();
		Account a = NewAccount();
		lock (Play.Server.Lock)
		{
			a.Seen = DateTime.Now;
			a.DailyRewardDay = DateTime.Today;
			a.Nickname = "m" + Guid.NewGuid().ToString("N").Substring(0, 5);
		}
		NetMain net = Play.Connect();
		net.SendLoginCS(a.Id, "secret1");
		Assert.True(LoggedIn(net));
		// The player's first session, used to push messages to the client.
		Session session = Play.Server.SessionsOf(net.m_accountSeq)[0];
		// The notice is only kept at first: flag and minutes are set before any window shows it.
		session.Send(MSG_NOTIFY_MAINTENANCE_SC, new NotifyMaintenance_SC { RemainMin = 15 });
		Assert.True(Play.Until(() => UserData.b_msgNotifyMaintenanceSC));
		Assert.Equal(15, UserData.msgNotifyMaintenanceSC);
		// the menu shows the notice once its pop-ups are through
		Application.LoadLevel("Menu0403");
		Assert.True(Play.Until(() => Opened<PopUp_NoticeCode>() != null));
		PopUp_NoticeCode notice = Opened<PopUp_NoticeCode>();
		// The notice text is NotifyMaintenance1, the minutes, then NotifyMaintenance2, e.g. the
		// first text, 15, then the second.
		Assert.Equal(txtDataLoad.TextData("NotifyMaintenance1") + 15 + txtDataLoad.TextData("NotifyMaintenance2"), notice.t_text.text);
		notice.u_Btn_Ok.SimulateClick();
		Host.Frame();
		Assert.Null(Opened<PopUp_NoticeCode>());
		// Pressing OK clears the kept notice.
		Assert.False(UserData.b_msgNotifyMaintenanceSC);
		session.Send(MSG_MAINTENANCE_SC, new Maintenance_SC());
		Assert.True(Play.Until(() => SystemPopText() != null));
		Assert.Equal(txtDataLoad.TextData("NotConnetOut"), SystemPopText());
		// The network manager is already gone when the pop-up shows.
		Assert.Null(net.m_NetManager);
		PressOk();
		Assert.True(Host.QuitCalled);
		Assert.Empty(Host.Errors);
	}

	[Fact]
	public void HeartbeatRequestIsAnswered()
	{
		Play.Reset();
		using (FakeServer server = new FakeServer())
		{
			server.Connect();
			// A heartbeat request with no body; the client must answer with MSG_HEARTBEAT_ACK.
			server.Send(MSG_HEARTBEAT_REQ, null);
			Assert.NotNull(server.Receive(MSG_HEARTBEAT_ACK));
			Assert.Empty(Host.Errors);
		}
	}

	[Fact]
	public void ARefusedUnknownUserRequestIsSentAgain()
	{
		Play.Reset();
		using (FakeServer server = new FakeServer())
		{
			NetMain net = server.Connect();
			// Sends the allow-message request, whose packet the server side reads next.
			net.AllowMessageCS(false);
			PacketBuffer first = server.Receive(MSG_ALLOW_MESSAGE_CS);
			// An ERROR_USER reply makes the client send the same request again; the bodies are
			// compared after decryption.
			server.Send(MSG_ALLOW_MESSAGE_SC, new AllowMessage_SC { Result = AllowMessageResult.ERROR_USER, Allow = false });
			PacketBuffer again = server.Receive(MSG_ALLOW_MESSAGE_CS);
			Assert.Equal(first.Body, again.Body);
			// Set true first, so the success reply's Allow of false is seen to have come through.
			UserData.b_AllowMessage = true;
			server.Send(MSG_ALLOW_MESSAGE_SC, new AllowMessage_SC { Result = AllowMessageResult.SUCCESS, Allow = false });
			Assert.True(Play.Until(() => !UserData.b_AllowMessage));
			Assert.Null(SystemPopText());
			Assert.Empty(Host.Errors);
		}
	}

	[Fact]
	public void AReplySplitAcrossTwoReadsIsReassembled()
	{
		Play.Reset();
		using (FakeServer server = new FakeServer())
		{
			server.Connect();
			byte[] packet = server.Packet(MSG_TICKETING_SC, new Ticketing_SC { Ticket = 9, TicketingRemainSec = 0 });
			// Only the first 10 bytes are written; the sleep and frames give the client time to
			// read them without a whole packet.
			server.Write(packet, 0, 10);
			Thread.Sleep(100);
			Host.Frames(3);
			// Half a packet changed nothing.
			Assert.NotEqual(9, UserData.ticket);
			// The rest of the bytes completes the packet, which is then handled.
			server.Write(packet, 10, packet.Length - 10);
			Assert.True(Play.Until(() => UserData.ticket == 9));
			Assert.Empty(Host.Errors);
		}
	}

	[Fact]
	public void AnEncryptedReplyWithAWrongChecksumIsDropped()
	{
		Play.Reset();
		using (FakeServer server = new FakeServer())
		{
			NetMain net = server.Connect();
			net.SendTicketingCS();
			server.Receive(MSG_TICKETING_CS);
			byte[] packet = server.Packet(MSG_TICKETING_SC, new Ticketing_SC { Ticket = 9, TicketingRemainSec = 0 });
			// Flipping bits of the first byte past the header spoils the checksum.
			packet[PacketBuffer.HEADER_SIZE] ^= 0x5a;
			server.Write(packet, 0, packet.Length);
			// the good one after it still comes through; the bad one changed nothing
			server.Send(MSG_TICKETING_SC, new Ticketing_SC { Ticket = 4, TicketingRemainSec = 0 });
			Assert.True(Play.Until(() => UserData.ticket == 4));
			// Two more frames show the ticket stays 4, so the spoiled 9 wasn't applied later
			// either.
			Host.Frames(2);
			Assert.Equal(4, UserData.ticket);
			Assert.Empty(Host.Errors);
		}
	}

	#endregion

	/// <summary>
	/// A raw server on loopback that the test plays: NetMain connects to it as to its login server,
	/// gets its AES key and a login; the test reads what the client sends and writes what it likes.
	/// </summary>
	sealed class FakeServer : IDisposable
	{
		/// <summary>
		/// Port 0 lets the system choose a free port, read back from LocalEndpoint in Connect.
		/// </summary>
		readonly TcpListener m_Listener = new TcpListener(IPAddress.Loopback, 0);
		/// <summary>
		/// Same key and iv as sent to the client in AesKeyIv_SC, so both sides encrypt and decrypt
		/// alike.
		/// </summary>
		readonly csNet.Aes m_Aes = new csNet.Aes("fake-key", "fake-iv");
		/// <summary>
		/// Null until Connect accepts the client; Receive and Write need it set.
		/// </summary>
		TcpClient m_Client;
		Stream m_Stream;

		public FakeServer() { m_Listener.Start(); }

		public NetMain Connect()
		{
			NetMain net = Host.Build<NetMain>("NetMain");
			UserData.mServerInfoData.LoginServerPort = ((IPEndPoint)m_Listener.LocalEndpoint).Port.ToString();
			net.netInit();
			// Blocks until the connection netInit started arrives.
			m_Client = m_Listener.AcceptTcpClient();
			m_Stream = m_Client.GetStream();
			// The client speaks first with its version; then the key and a successful login with
			// AccountSeq 5 are sent, and the method waits until the client has recorded 5.
			Assert.NotNull(Receive(MSG_VERSION_INFO_CS));
			Send(MSG_AES_KEY_IV_SC, new AesKeyIv_SC { Key = "fake-key", Iv = "fake-iv" });
			Send(MSG_LOGIN_SC, new Login_SC { Result = LoginResult.SUCCESS, AccountSeq = 5 });
			Assert.True(Play.Until(() => net.m_accountSeq == 5));
			return net;
		}

		/// <summary>
		/// Runs frames until the client sends a packet of this type (others are skipped); its body decrypted.
		/// </summary>
		public PacketBuffer Receive(EM_PACKET_TYPE type)
		{
			PacketBuffer p = null;
			Assert.True(Play.Until(() =>
			{
				// Whole packets are read only while at least a header's bytes are waiting, and
				// packets of other types are dropped; false makes Play.Until run another frame.
				while (m_Client.Available >= PacketBuffer.HEADER_SIZE)
				{
					p = PacketBuffer.Read(m_Stream);
					if (p.MsgType == (int)type)
						return true;
				}
				return false;
			}));
			// Only an encrypted body is decrypted, with the key the client was given.
			if (p.Encrypted)
				p.Body = m_Aes.Decrypt(p.Body, p.Body.Length, false);
			return p;
		}

		/// <summary>
		/// The bytes of a reply as the server stand-in sends it (encrypted with the checksum byte after the key).
		/// </summary>
		public byte[] Packet(EM_PACKET_TYPE type, TBase message)
		{
			return Session.Packet(m_Aes, type, message, 0);
		}

		public void Send(EM_PACKET_TYPE type, TBase message)
		{
			byte[] p = Packet(type, message);
			Write(p, 0, p.Length);
		}

		public void Write(byte[] data, int offset, int count)
		{
			m_Stream.Write(data, offset, count);
			// Flushed at once, so a partial write reaches the client without waiting for more
			// data.
			m_Stream.Flush();
		}

		public void Dispose()
		{
			// m_Client is null when Connect never ran.
			if (m_Client != null)
				m_Client.Close();
			m_Listener.Stop();
		}
	}
}
