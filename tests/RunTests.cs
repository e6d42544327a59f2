using UnityEngine;
using Xunit;

public class RunTests
{
	// Signs up a player past the tutorial (on map 1) and opens the menu.
	static RightUiCode Menu()
	{
		Play.Reset();
		Play.SignUp();
		lock (Play.Server.Lock) Play.Account.NextMap = 1;
		UserData.nowMapIndex = 1;
		UserData.b_tutoPlay = UserData.b_firstPlay = false;
		Application.LoadLevel("Menu0403");
		Host.Frame();
		Host.Errors.Clear();
		return Object.FindObjectOfType(typeof(RightUiCode)) as RightUiCode;
	}

	// The menu's start button (its click names f_Start), once it has been live for a second.
	static void PressStart(RightUiCode right)
	{
		Host.Frames(40);
		right.SendMessage("f_Start");
	}

	[Fact]
	public void StartSpendsATicketBuildsTheStageAndStandsTheCharacterOnTheGround()
	{
		RightUiCode right = Menu();
		int tickets = Play.Account.Ticket;
		PressStart(right);
		Assert.True(Play.Until(() => Application.loadedLevelName == "Game"));
		Assert.Equal(tickets - 1, Play.Account.Ticket);
		Assert.Equal(tickets - 1, UserData.ticket);
		Assert.Equal(UserData.mNetMain.m_gameKey, Play.Account.GameKey);
		// the intro loads the stage from the map data and drops the character onto the ground
		Host.Frames(30);
		Assert.Equal(7, MakePreFab.mMapObjList.Count);
		Assert.Equal(UserData.CHARACTER_STATE._START, UserData.mCharacterState);
		Assert.InRange(ResourcesCon.g_Player.transform.position.y, 2318.9f + 0.7f, 2318.9f + 1f);
		Assert.Empty(Host.Errors);
	}

	[Fact]
	public void StartWithoutATicketOnTheServerIsRefusedWithThePopUp()
	{
		RightUiCode right = Menu();
		lock (Play.Server.Lock) Play.Account.Ticket = Play.Account.SpecialTicket = 0;
		PressStart(right);
		Assert.True(Play.Until(() => UserData.NetError));
		Host.Frames(20);
		Assert.Equal("Menu0403", Application.loadedLevelName);
		Assert.NotNull(GameObject.Find("SystemPop(Clone)"));
		Assert.Null(Play.Account.GameKey);
	}

	[Fact]
	public void GameOverCountsOnlyWithTheRunsKey()
	{
		RightUiCode right = Menu();
		PressStart(right);
		Assert.True(Play.Until(() => Application.loadedLevelName == "Game"));
		int gold = UserData.gold;
		string key = UserData.mNetMain.m_gameKey;
		UserData.mNetMain.m_gameKey = "wrong";
		Play.Request(() => UserData.mNetMain.SendGameOverCS(1, 0, false, 30, 500, 40, 0, 0, false));
		Assert.Equal(gold, UserData.gold);
		Assert.Equal(key, Play.Account.GameKey);
		UserData.mNetMain.m_gameKey = key;
		Play.Request(() => UserData.mNetMain.SendGameOverCS(1, 0, false, 30, 500, 40, 0, 0, false));
		Assert.Equal(gold + 40, UserData.gold);
		Assert.Equal(500, UserData.myUserData.BestScore);
		Assert.Null(Play.Account.GameKey);
	}
}
