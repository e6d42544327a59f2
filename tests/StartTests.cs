/*
 * Drives the game's start through the test engine: the logo, the first story, the server choice,
 * the title with its notice, the tutorial and its nickname, the menu, and the whole start through
 * `Program.Run`. Each test begins with `Play.Reset`, which loads a level on a fresh engine and
 * player state. The test then pushes frames and simulated mouse, key and button input through
 * `Host`, and checks the levels loaded, the objects found, the server's account and `Host.Errors`.
 * `UserData` and the server are shared across tests, so each test sets what it needs after its
 * reset.
 */
using System;
using System.IO;
using System.Xml;
using UnityEngine;
using Xunit;

public class StartTests
{
	/// <summary>
	/// A press and release at the origin, then one frame so the screen's update sees the release.
	/// </summary>
	static void Tap()
	{
		Host.MouseDown(Vector3.zero);
		Host.MouseUp(Vector3.zero);
		Host.Frame();
	}

	// Taps, each after the wait the screens ask for (over half a second).
	static void Taps(int n)
	{
		for (int i = 0; i < n; i++)
		{
			Host.Frames(20);
			Tap();
		}
	}

	/// <summary>
	/// Returns null when no such object exists, so the tests can wait for an object to appear or
	/// go.
	/// </summary>
	static T Find<T>() where T : UnityEngine.Object
	{
		return (T)UnityEngine.Object.FindObjectOfType(typeof(T));
	}

	[Fact]
	public void WithNothingSavedTheLogoFadesIntoTheFirstStoryAndGoesAway()
	{
		// Nothing is saved after the reset, so the logo takes the first-play route to the story.
		Play.Reset("Logo");
		Assert.True(Play.Until(() => Application.loadedLevelName == "FirstStory"));
		Assert.NotNull(Find<Logo>());	// kept over the load while it fades to black
		Assert.True(Play.Until(() => Find<Logo>() == null));
		Assert.Null(GameObject.Find("LogoRoot"));
		Assert.Equal(new[] { "Logo", "FirstStory" }, Host.LevelsLoaded);
		Assert.Empty(Host.Errors);
	}

	[Fact]
	public void ASavedPlayAfterTheFirstGoesFromTheLogoToTheTitle()
	{
		Play.Reset("Logo");
		// The saved flag says "played before" while the in-memory flag is set back to true, so the
		// route to the title can come only from the saved value being read.
		UserData.b_firstPlay = false;
		UserData.save();
		UserData.b_firstPlay = true;
		Assert.True(Play.Until(() => Application.loadedLevelName == "tuto"));
		Assert.DoesNotContain("FirstStory", Host.LevelsLoaded);
		Assert.NotNull(Find<TutorialCode>());
	}

	[Fact]
	public void AnErrorPopUpHoldsTheLogo()
	{
		Play.Reset("Logo");
		// The error flag alone holds the logo for 120 frames; clearing it lets the start go on to
		// the story.
		UserData.b_NetError = true;
		Host.Frames(120);
		Assert.Equal("Logo", Application.loadedLevelName);
		UserData.b_NetError = false;
		Assert.True(Play.Until(() => Application.loadedLevelName == "FirstStory"));
	}

	[Fact]
	public void EachTapOfTheFirstStoryShowsTheNextStepAndTheLastLoadsTheTitle()
	{
		Play.Reset("FirstStory");
		FirstStory story = Find<FirstStory>();
		// One frame so the story's first step is shown.
		Host.Frame();
		Assert.True(story.g_Scene[0].activeSelf);
		Assert.False(story.g_Scene[1].activeSelf);
		Taps(1);
		Assert.True(story.g_Scene[1].activeSelf);
		// Twenty frames for the faded step to be destroyed. Unity's overloaded `==` reports a
		// destroyed object as null while the reference is still set, so this is checked with `==`
		// rather than `Assert.Null`.
		Host.Frames(20);
		Assert.True(story.g_Scene[0] == null);	// faded and destroyed
		// Taps two to five move the story from step 1 to step 5. The sixth tap shows the step-6
		// text, the next two keep the level, and the ninth loads the title.
		Taps(4);
		Assert.True(story.g_Scene[5].activeSelf);
		Assert.False(story.g_step6Text.activeSelf || story.g_step7Text.activeSelf);
		Taps(1);
		Assert.True(story.g_step6Text.activeSelf);
		Taps(2);
		Assert.Equal("FirstStory", Application.loadedLevelName);
		Taps(1);
		Assert.Equal("tuto", Application.loadedLevelName);
		Assert.Empty(Host.Errors);
	}

	[Fact]
	public void TheFirstStoryWaitsForTheLogoAndItsSkipLoadsTheTitle()
	{
		Play.Reset("Logo");
		Assert.True(Play.Until(() => Application.loadedLevelName == "FirstStory"));
		FirstStory story = Find<FirstStory>();
		// A tap before the logo has finished does not advance the story.
		Taps(1);	// the logo still fades out: the story hasn't begun
		Assert.False(story.g_Scene[1].activeSelf);
		story.skipButton.SimulateClick();
		Host.Frame();
		Assert.Equal("tuto", Application.loadedLevelName);
		Assert.Empty(Host.Errors);
	}

	[Fact]
	public void TheServerChoiceSignsTheSavedAccountInOnTheLoginServerItNames()
	{
		// A second server next to `Play.Server`, disposed at the end of the `using` block. The
		// account exists only on this second server.
		using (GameServer.Server second = new GameServer.Server(0))
		{
			second.Start();
			GameServer.Account me;
			lock (second.Lock)
				me = second.NewAccount("second" + Guid.NewGuid().ToString("N").Substring(0, 8), "secret1");
			// a later start: played before, the account saved
			Play.Reset("ServerSel");
			UserData.b_firstPlay = false;
			UserData.save();
			// The account is saved in slot 1 so the title's saved list can offer it.
			new SNSLoginInfo(1) { ID = me.Id, Pass = "secret1" }.save(1);
			Find<ServerSel>().u_btn01.SimulateClick();
			Host.Frame();
			// the test's two servers stand for the two login servers the server info lists
			XmlDocument info = new XmlDocument();
			info.LoadXml(((TextAsset)Resources.Load("ServerInfo", typeof(TextAsset))).text);
			// The port of the second login server in the server info. If the choice set that port,
			// the login goes to the second test server, where the account is. Otherwise it goes to
			// `Play.Server`, where the login cannot find it.
			string listedSecond = info.DocumentElement.SelectNodes("LoginServer")[1].Attributes["port"].Value;
			UserData.mServerInfoData.LoginServerPort = (UserData.mServerInfoData.LoginServerPort == listedSecond ? second : Play.Server).Port.ToString();
			// the title's saved list: its login
			Assert.True(Play.Until(() => Find<LoginPrompt_LoginCode>() != null));
			Find<LoginPrompt_LoginCode>().u_Btn_Login.SimulateClick();
			Assert.True(Play.Until(() => UserData.mNetMain.netState == NET_STATE._FirstOk));
			// The account sequence matches only when the login reached the second server.
			Assert.Equal(me.AccountSeq, UserData.mNetMain.m_accountSeq);
			Assert.Equal(new[] { "ServerSel", "Logo", "tuto" }, Host.LevelsLoaded);
			Assert.Empty(Host.Errors);
		}
	}

	[Fact]
	public void ANewPlayerGoesThroughTheTutorialAndItsNicknameToTheTutorialMap()
	{
		Play.Reset();
		TutorialCode tuto = Find<TutorialCode>();
		NetMain net = Play.SignUp();
		Assert.True(Play.Until(() => tuto.g_dialog.activeSelf));
		Assert.Equal(txtDataLoad.TextData("firstTutoDig0"), tuto.t_Text.text);
		Taps(1);
		Assert.True(tuto.b_nickSet);
		WorldRank_NickInputCode nick = tuto.g_Tuto_NickInput.GetComponent<WorldRank_NickInputCode>();
		Assert.True(nick.isActiveAndEnabled);
		Host.Frame();
		nick.u_Btn_Input.SimulateClick();
		// The name is built from the account sequence, for example sequence 123456 gives "n23456".
		string name = "n" + Play.Account.AccountSeq % 100000;
		Host.Keyboard.text = name;
		Host.Keyboard.done = true;
		// Two frames so the input field reads the finished keyboard text.
		Host.Frames(2);
		nick.u_Btn_OK.SimulateClick();
		// The flag drops once the server's reply to the nickname comes back.
		Assert.True(Play.Until(() => !tuto.b_nickSet));
		Assert.Equal(name, Play.Account.Nickname);
		Assert.Equal(name, UserData.myUserData.nickName);
		Assert.Equal(2, tuto.step);
		Taps(1);
		Assert.True(tuto.g_getItemWin.activeSelf);
		Taps(3);
		Assert.Equal(6, tuto.step);
		Assert.Empty(Host.Errors);
		Taps(1);
		Assert.True(Play.Until(() => Application.loadedLevelName == "tutoMap"));
		Assert.True(UserData.b_tutoPlay);
		Assert.Equal(0, UserData.nowMapIndex);
	}

	[Fact]
	public void APlayerWhoHasPlayedTouchesTheTitleToEnterTheMenuAndTheBackKeyQuits()
	{
		Play.Reset();
		Play.SignUp();
		string id = Play.Account.Id;
		// The account is changed under the server's lock because the server also works on it.
		lock (Play.Server.Lock)
		{
			// A next map and a nickname make the next login count as a returning player, which the
			// check on `b_firstPlay` confirms.
			Play.Account.NextMap = 1;
			Play.Account.Nickname = "played" + Play.Account.AccountSeq % 1000;
		}
		// The reset drops the connection and the player state, but the server keeps the account.
		Play.Reset();
		TutorialCode tuto = Find<TutorialCode>();
		NetMain net = Play.Connect();
		net.SendLoginCS(id, "pw");
		Assert.True(Play.Until(() => net.netState == NET_STATE._FirstOk && tuto.g_TitleAlram.activeSelf));
		Assert.False(UserData.b_firstPlay);
		Tap();
		Assert.True(Play.Until(() => Application.loadedLevelName == "Menu0403"));
		// Clearing the recorded calls leaves only the ones made by the Escape key.
		AndroidJavaObject.Calls.Clear();
		Host.PressKey(KeyCode.Escape);
		Host.Frame();
		Assert.Contains("com.unity3d.player.UnityPlayer.currentActivity.QUITGAME(quit)", AndroidJavaObject.Calls);
		Assert.Empty(Host.Errors);
	}

	[Fact]
	public void TheServerInfosNoticeHoldsTheTitleUntilOkAndNoneShowsWhenInactive()
	{
		// The first pass shows the notice and the second shows none; both must end at the title.
		foreach (int active in new[] { 1, 0 })
		{
			Play.Reset();
			GameServer.Account me;
			lock (Play.Server.Lock)
			{
				me = Play.Server.NewAccount("notice" + Guid.NewGuid().ToString("N").Substring(0, 8), "pw");
				me.NextMap = 1;
				me.Nickname = "notice" + me.AccountSeq % 1000;
			}
			TutorialCode tuto = Find<TutorialCode>();
			NetMain net = Play.Connect();
			// as the server info's <Notice content="..." activation="..."/> holds it
			UserData.mServerInfoData.NoticeText = "Maintenance at noon";
			UserData.mServerInfoData.view_textNotice = active;
			net.SendLoginCS(me.Id, "pw");
			Assert.True(Play.Until(() => net.netState == NET_STATE._FirstOk));
			// Five frames for a notice to open after the login.
			Host.Frames(5);
			PopUp_NoticeCode notice = Find<PopUp_NoticeCode>();
			if (active == 1)
			{
				Assert.Equal("Maintenance at noon", notice.t_text.text);
				Assert.False(tuto.g_TitleAlram.activeSelf);
				notice.u_Btn_Ok.SimulateClick();
				Host.Frame();
				Assert.Null(Find<PopUp_NoticeCode>());
			}
			else
				Assert.Null(notice);
			Assert.True(Play.Until(() => tuto.g_TitleAlram.activeSelf));
			Assert.Empty(Host.Errors);
		}
	}

	[Fact]
	public void TheStartLogsInAndReachesTheMenuWithThePlayersData()
	{
		Play.Reset();
		Play.SignUp();
		string id = Play.Account.Id;
		lock (Play.Server.Lock)
		{
			Play.Account.NextMap = 1;
			Play.Account.Nickname = "start" + Play.Account.AccountSeq % 1000;
		}
		Play.Reset();
		Assert.True(Program.Run(id, "pw", Play.Server.Port));
		// The map index is 1, so the start skips the tutorial map.
		Assert.Equal(new[] { "Logo", "FirstStory", "tuto", "Menu0403" }, Host.LevelsLoaded);
		Assert.Equal(1, UserData.nowMapIndex);
		Assert.Equal(Play.Account.Nickname, UserData.myUserData.nickName);
		Assert.Equal(Play.Account.Coin, UserData.gold);
		Assert.Equal(Play.Account.Cash, UserData.cash);
		Assert.Equal(Play.Account.Ticket, UserData.ticket);
	}

	[Fact]
	public void TheStartSignsUpANewPlayerThroughTheTutorialToTheMenu()
	{
		Play.Reset();
		// A ten-character ID such as "nab12xcd34". Its first six characters, "nab12x", become the
		// nickname.
		string id = "n" + Guid.NewGuid().ToString("N").Substring(0, 4) + "x" + Guid.NewGuid().ToString("N").Substring(0, 4);
		Assert.True(Program.Run(id, "secret1", Play.Server.Port));
		Assert.Equal(new[] { "Logo", "FirstStory", "tuto", "tutoMap", "Menu0403" }, Host.LevelsLoaded);
		Assert.Equal(id, Play.Account.Id);
		Assert.Equal(id.Substring(0, 6), UserData.myUserData.nickName);
		Assert.Equal(Play.Account.Coin, UserData.gold);
		Assert.Empty(Host.Errors);
		// A second ID of the same first six characters: that name is taken, the next one is set.
		Play.Reset();
		Assert.True(Program.Run(id + "b", "secret1", Play.Server.Port));
		// For "nab12xcd34b" the name "nab12x" is taken, so the fifth character is followed by "1",
		// giving "nab121".
		Assert.Equal(id.Substring(0, 5) + "1", UserData.myUserData.nickName);
	}

	[Fact]
	public void AWrongPasswordStopsTheStartAtTheTitle()
	{
		Play.Reset();
		Play.SignUp();
		string id = Play.Account.Id;
		Play.Reset();
		StringWriter output = new StringWriter();
		TextWriter console = Console.Out;
		// The refusal is written to the console, so the output is captured. It is restored in
		// `finally` even when the assertion throws.
		Console.SetOut(output);
		DateTime start = DateTime.Now;
		try
		{
			Assert.False(Program.Run(id, "wrongpw", Play.Server.Port));
		}
		finally
		{
			Console.SetOut(console);
		}
		// The refusal must end the run quickly, not after a wait.
		Assert.True(DateTime.Now - start < TimeSpan.FromSeconds(30));
		Assert.Contains("refused: " + txtDataLoad.TextData("NetError"), output.ToString());
		// A sequence of 0 shows no account was logged in.
		Assert.Equal(0, UserData.mNetMain.m_accountSeq);
		Assert.Equal("tuto", Application.loadedLevelName);
	}
}
