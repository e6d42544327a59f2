using System.Linq;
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

	// Starts a run from the menu (after setUp, if any) and taps through the intro's mission card: the character runs.
	internal static void Run(System.Action setUp = null)
	{
		RightUiCode right = Menu();
		if (setUp != null)
			setUp();
		PressStart(right);
		Assert.True(Play.Until(() => Application.loadedLevelName == "Game"));
		Assert.True(Host.RunUntil(() => ((StartAni2)Object.FindObjectOfType(typeof(StartAni2))).MissionTouchTime > 1.1f, 300));
		Tap();
		Host.Frame();
		Assert.Equal(UserData.CHARACTER_STATE._SLIDING, UserData.mCharacterState);
	}

	// A tap (the space key, which the run reads as one) held for one frame.
	static void Tap()
	{
		Host.PressKey(KeyCode.Space);
		Host.Frame();
		Host.ReleaseKey(KeyCode.Space);
	}

	internal static T Find<T>() where T : Object { return Object.FindObjectOfType(typeof(T)) as T; }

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
		Assert.True(Host.RunUntil(() => MakePreFab.mMapObjList.Count > 0, 30));
		Assert.Equal(42, MakePreFab.mMapObjList.Count);
		Assert.Equal(UserData.CHARACTER_STATE._START, UserData.mCharacterState);
		Assert.InRange(ResourcesCon.g_Player.transform.position.y, 2318.9f + 0.7f, 2318.9f + 1f);
		Assert.Empty(Host.Errors);
	}

	// Start pressed while a request is still out: the short loading covers the menu until the
	// replies are in, then goes, and the run starts.
	[Fact]
	public void StartWithARequestStillOutBlocksTheMenuUntilTheReply()
	{
		RightUiCode right = Menu();
		Host.Frames(80);
		UserData.mNetMain.SendTicketingCS();
		right.SendMessage("f_Start");
		Host.Frame();
		ShotTimeLoadingCode loading = Find<ShotTimeLoadingCode>();
		Assert.NotNull(loading);
		Assert.True(Play.Until(() => loading == null));
		Assert.True(Play.Until(() => Application.loadedLevelName == "Game"));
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

	// The time runs out, the result window sends GameOver and shows the server's figures, its
	// close button opens the mission result, whose close button goes back to the menu.
	[Fact]
	public void TheRunEndsWhenTimeRunsOutWithTheResultFromTheServerAndBackToTheMenu()
	{
		Run();
		// more than a second (a shorter run counts nothing)
		Host.Frames(80);
		int gold = Play.Account.Coin;
		Assert.True(UserData.nowGold > 0);
		ResourcesCon.mGameUI.staminaGageValue = 0.1f;
		Host.Frames(10);
		Assert.Equal(UserData.CHARACTER_STATE._GAMEOVER, UserData.mCharacterState);
		// a second later: the result window, the run saved, GameOver to the server
		Assert.True(Host.RunUntil(() => Find<resultWinCode>() != null, 60));
		Assert.Equal(UserData.nowGold, PlayerPrefs.GetInt("nowGold"));
		// GameOver is taken by the server, and its reply by the client
		Assert.True(Play.Until(() => Play.Account.GameKey == null && !UserData.NetBreaking));
		Assert.Equal(gold + UserData.nowGold, Play.Account.Coin);
		Assert.Equal(Play.Account.Coin, UserData.gold);
		Assert.Equal(UserData.nowScore, Play.Account.BestScore);
		resultWinCode result = Find<resultWinCode>();
		Host.Frames(90);
		Assert.Equal(UserData.nowGold.ToString(), result.t_coin.text);
		result.u_btn_close.SimulateClick();
		Host.Frames(5);
		MissionResult mission = Find<MissionResult>();
		Assert.True(mission.g_fail.activeSelf);
		Assert.True(Host.RunUntil(() => Find<resultWinCode>() == null, 200));
		mission.u_close_fail.SimulateClick();
		Assert.True(Play.Until(() => Application.loadedLevelName == "Menu0403"));
		Host.Frames(80);
		Assert.Null(Find<MissionResult>());
		Assert.Empty(Host.Errors);
	}

	// A run whose mission is cleared (its items counted, as stealing them counts): GameOver reports it
	// done, the server gives the mission's reward with the run's coins, and the mission result shows the success.
	[Fact]
	public void AClearedMissionsRewardComesWithTheRunsEnd()
	{
		Run();
		Host.Frames(80);
		MissionData m = txtDataLoad.mMissionData[UserData.nowMapIndex][UserData.nowMissionIndex];
		UserData.nowMissionNum = m.getItemNum;
		int coin = Play.Account.Coin, cash = Play.Account.Cash;
		ResourcesCon.mGameUI.staminaGageValue = 0.1f;
		Assert.True(Host.RunUntil(() => Find<resultWinCode>() != null, 120));
		Assert.True(Play.Until(() => Play.Account.GameKey == null && !UserData.NetBreaking));
		Assert.Equal(coin + UserData.nowGold + (m.priceItemIndex == rewardType.REWARD_COIN ? m.priceItemNum : 0), Play.Account.Coin);
		Assert.Equal(cash + (m.priceItemIndex == rewardType.REWARD_CASH ? m.priceItemNum : 0), Play.Account.Cash);
		Assert.Equal(Play.Account.Coin, UserData.gold);
		Host.Frames(60);
		Find<resultWinCode>().u_btn_close.SimulateClick();
		Host.Frames(5);
		Assert.True(Find<MissionResult>().g_suc.activeSelf);
		Assert.Empty(Host.Errors);
	}

	// The stage's two safes robbed in a run, each giving a box (the table's drops made boxes only): the plain
	// safe (sprite 0) a box of its kind (24), the other safe (sprite 5) one of the other kind (25). GameOver
	// sends each kind's count, and the reply's treasures fill the result window's slots.
	[Fact]
	public void BoxesOfBothKindsStolenFillTheResultWindow()
	{
		Run(() => txtDataLoad.safeBoxItemClass = new[] { 0, 0, 100 });
		for (int n = 0; n < 2; n++)
		{
			Steal(n);
			Assert.Equal(24 + n, ResourcesCon.s_getItem[n].spriteId);
		}
		EndRun();
		Host.Frames(5);
		// the client's collection holds each treasure the server gave, at its rank
		foreach (msg.TreasureInfo t in Play.Account.Treasures)
			Assert.Equal(t.TreasureRank, txtDataLoad.mCollectionDataList[1][t.TreasureId].rank);
		Assert.Empty(Host.Errors);
	}

	// A sure grab on the stage's building, by a touch: its box shows in the run's n-th item slot.
	static void Steal(int n)
	{
		ResourcesCon.mGameUI.stealSucPerBasic = 100;
		Assert.True(Host.RunUntil(() => UserData.mCharacterState == UserData.CHARACTER_STATE._STEAL, 600));
		Host.MouseDown(new Vector3(100, 100, 0));
		Host.Frame();
		Host.MouseUp(new Vector3(100, 100, 0));
		Assert.True(Host.RunUntil(() => ResourcesCon.s_getItemWin[n].spriteId == 13, 90));
	}

	// A run whose stolen box gives a treasure not held before: back in the menu its prize pop-up shows, and
	// its OK gives the menu its buttons back (Ready takes a tap); the prize's cash is the server's.
	[Fact]
	public void AFirstTreasureOfARunShowsItsPrizeAndItsOKGivesTheMenuBack()
	{
		int cash = 0;
		Run(() =>
		{
			Play.MenuPopUps();
			cash = Play.Account.Cash;
			txtDataLoad.safeBoxItemClass = new[] { 0, 0, 100 };
		});
		Steal(0);
		EndRun();
		Host.Frames(60);
		Find<resultWinCode>().u_btn_close.SimulateClick();
		Host.Frames(5);
		Find<MissionResult>().u_close_fail.SimulateClick();
		Assert.True(Play.Until(() => Find<PopUp_RewardCode>() != null));
		Host.Frames(40);
		Assert.True(Find<PopUp_RewardCode>().u_Btn_Ok.SimulateClick());
		Assert.True(Play.Until(() => StaticMenuData.mRightUiCode.u_Ready.collider.enabled));
		Assert.True(StaticMenuData.mRightUiCode.u_Ready.SimulateClick());
		CollectionData found = txtDataLoad.mCollectionDataList[1][Assert.Single(Play.Account.Treasures).TreasureId];
		Assert.Equal(cash + found.prizeNum, Play.Account.Cash);
		Assert.Equal(Play.Account.Cash, UserData.cash);
		Assert.Empty(Host.Errors);
	}

	// A run that takes the experience past level 2's: back in the menu, the level-up window and the
	// top bar show level 2.
	[Fact]
	public void ARunPastALevelsExperienceBringsTheLevelUpWindow()
	{
		Run(() => { lock (Play.Server.Lock) Play.Account.Exp = 99; });
		Host.Frames(80);
		EndRun();
		Host.Frames(60);
		Find<resultWinCode>().u_btn_close.SimulateClick();
		Host.Frames(5);
		Find<MissionResult>().u_close_fail.SimulateClick();
		Assert.True(Play.Until(() => Find<LvUpWinCode>() != null));
		Host.Frame();
		Assert.Equal("2", Find<LvUpWinCode>().tt_textLv.text);
		Assert.Equal("2", StaticMenuData.mMainUpUICode.g_Lv.transform.FindChild("textLv").GetComponent<tk2dTextMesh>().text);
		Assert.Empty(Host.Errors);
	}

	// The time runs out: the result window, and the server's reply to its GameOver.
	static void EndRun()
	{
		ResourcesCon.mGameUI.staminaGageValue = 0.1f;
		Assert.True(Host.RunUntil(() => Find<resultWinCode>() != null, 120));
		Assert.True(Play.Until(() => Play.Account.GameKey == null && !UserData.NetBreaking));
	}

	// The pause button stops the run under the pause window; play counts 3-2-1 (real seconds) and
	// the run goes on; exit sends an empty GameOver and the reply takes the player to the menu.
	[Fact]
	public void PauseResumesAfterTheCountAndExitEndsTheRunOnTheServer()
	{
		Run();
		Host.Frames(5);
		InGameUi ui = Find<InGameUi>();
		ui.g_Btn_Pause.GetComponent<tk2dButton>().SimulateClick();
		Host.Frame();
		GameOutWinCode pause = Find<GameOutWinCode>();
		Assert.Equal(UserData.CHARACTER_STATE._PAUSE, UserData.mCharacterState);
		Assert.Equal(0f, Time.timeScale);
		float x = ResourcesCon.g_Player.transform.position.x;
		Host.Frames(10);
		Assert.Equal(x, ResourcesCon.g_Player.transform.position.x);
		pause.u_Btn_Play.SimulateClick();
		Assert.True(Play.Until(() => Find<GameOutWinCode>() == null));
		Assert.Equal(UserData.CHARACTER_STATE._SLIDING, UserData.mCharacterState);
		Assert.Equal(1f, Time.timeScale);
		Host.Frames(5);
		Assert.True(ResourcesCon.g_Player.transform.position.x > x);

		int gold = Play.Account.Coin;
		ui.g_Btn_Pause.GetComponent<tk2dButton>().SimulateClick();
		Host.Frame();
		Find<GameOutWinCode>().u_Btn_Exit.SimulateClick();
		Assert.True(Play.Until(() => Application.loadedLevelName == "Menu0403"));
		Assert.Null(Play.Account.GameKey);
		Assert.Equal(gold, Play.Account.Coin);
		Assert.Empty(Host.Errors);
	}

	// With a revival item the empty time brings up the revival prompt; continuing refills the time and
	// the run goes on; the next game over reports the revival, which the server takes off the items.
	[Fact]
	public void TheRevivalItemContinuesTheRunAndIsSpentAtTheEnd()
	{
		RightUiCode right = Menu();
		lock (Play.Server.Lock) Play.Account.Item(4).ItemAmount = 1;
		UserData.revivalNum = 1;
		PressStart(right);
		Assert.True(Play.Until(() => Application.loadedLevelName == "Game"));
		Assert.True(Host.RunUntil(() => ((StartAni2)Object.FindObjectOfType(typeof(StartAni2))).MissionTouchTime > 1.1f, 300));
		Tap();
		Host.Frames(5);
		ResourcesCon.mGameUI.staminaGageValue = 0.1f;
		Assert.True(Host.RunUntil(() => Find<RevivalItem_Use>() != null, 120));
		Assert.Equal(UserData.CHARACTER_STATE._GAMEOVER, UserData.mCharacterState);
		Find<RevivalItem_Use>().u_Btn.SimulateClick();
		Host.Frame();
		Assert.Equal(UserData.CHARACTER_STATE._SLIDING, UserData.mCharacterState);
		Assert.True(ResourcesCon.mGameUI.staminaGageValue > 1);
		float x = ResourcesCon.g_Player.transform.position.x;
		Host.Frames(5);
		Assert.True(ResourcesCon.g_Player.transform.position.x > x);
		Assert.Null(Find<resultWinCode>());

		ResourcesCon.mGameUI.staminaGageValue = 0.1f;
		Assert.True(Host.RunUntil(() => Find<resultWinCode>() != null, 120));
		Assert.True(Play.Until(() => Play.Account.GameKey == null));
		Assert.Equal(0, Play.Account.Item(4).ItemAmount);
		Assert.Empty(Host.Errors);
	}

	// The character runs along the ground, picks up the coins it passes, jumps on a tap and lands
	// again; the camera keeps it in view; the next stage streams in as the first runs out.
	[Fact]
	public void TheCharacterRunsPicksUpCoinsJumpsAndTheStagesStreamIn()
	{
		Run();
		Transform player = ResourcesCon.g_Player.transform;
		Camera cam = GameObject.Find("CharCamera").GetComponent<Camera>();
		float mapX = MakePreFab.MapX;
		Host.Frames(10);
		Assert.True(UserData.nowGold > 0);
		Assert.Equal(UserData.nowGold * 10, UserData.nowScore);
		Assert.InRange(player.position.y, 2318.9f + 0.8f, 2318.9f + 0.9f);
		Tap();
		Assert.Equal(UserData.CHARACTER_STATE._JUMP, UserData.mCharacterState);
		Host.Frames(3);
		Assert.True(player.position.y > 2318.9f + 1.2f);
		Assert.True(Host.RunUntil(() => UserData.mCharacterState == UserData.CHARACTER_STATE._SLIDING, 60));
		Assert.InRange(player.position.y, 2318.9f + 0.8f, 2318.9f + 0.9f);
		// the stage's camera zone zooms the camera out while the character is in it, then back
		Assert.True(Host.RunUntil(() => cam.orthographicSize > 6, 200));
		Assert.True(Host.RunUntil(() => cam.orthographicSize == 5, 200));
		// past the first stage (60 long): the next one is placed where it ended, with its coins
		Assert.True(Host.RunUntil(() => player.position.x > 58, 300));
		int gold = UserData.nowGold;
		Assert.True(Host.RunUntil(() => player.position.x > 70, 300));
		Assert.NotEqual(mapX, MakePreFab.MapX);
		Assert.True(UserData.nowGold > gold);
		Assert.Equal(UserData.CHARACTER_STATE._SLIDING, UserData.mCharacterState);
		Vector3 view = cam.WorldToViewportPoint(player.position);
		Assert.InRange(view.x, 0f, 1f);
		Assert.InRange(view.y, 0f, 1f);
		Assert.Empty(Host.Errors);
	}

	// A jump that lands on the stage's spring bounces off it higher, over the trap that dashed toward
	// the character as it came near (and stopped after its distance).
	[Fact]
	public void TheSpringBouncesAHigherJumpOverTheDashingTrap()
	{
		Run();
		Transform player = ResourcesCon.g_Player.transform;
		Assert.True(Host.RunUntil(() => GameObject.Find("JumpStand") != null && GameObject.Find("DashTrap") != null, 300));
		float spring = GameObject.Find("JumpStand").transform.position.x;
		Transform trap = GameObject.Find("DashTrap").transform;
		float trapX = trap.position.x;
		// a jump (about 5.5 long) from here comes down on the spring (2 wide)
		Assert.True(Host.RunUntil(() => player.position.x > spring - 4.8f, 300));
		float stamina = ResourcesCon.mGameUI.staminaGageValue;
		Tap();
		float top = 0;
		Assert.True(Host.RunUntil(() =>
		{
			top = Mathf.Max(top, player.position.y);
			return UserData.mCharacterState == UserData.CHARACTER_STATE._SLIDING;
		}, 200));
		// a jump rises about 3; off the spring more than twice that
		Assert.True(top > 2318.9f + 0.85f + 6);
		Assert.True(player.position.x > trap.position.x);
		Assert.True(ResourcesCon.mGameUI.staminaGageValue > stamina - 2);
		Host.Frames(30);
		Assert.InRange(trap.position.x, trapX - 2.1f, trapX - 2);
		Assert.Empty(Host.Errors);
	}

	// Running into the stage's trap costs the trap's stamina (as the scene sets it) and the run goes on.
	[Fact]
	public void ATrapCostsStamina()
	{
		Run();
		Assert.InRange(ThroughTheTrap("Trap"), 10, 10.5f);
		Assert.Equal(UserData.CHARACTER_STATE._SLIDING, UserData.mCharacterState);
		Assert.Empty(Host.Errors);
	}

	// A chili picked up (the coin before the trap, named as a stage's chili is) makes the trap harmless
	// for the chili's time, and then wears off.
	[Fact]
	public void AChiliMakesTheTrapHarmlessForItsTime()
	{
		Run();
		Assert.True(Host.RunUntil(() => GameObject.Find("Trap") != null, 300));
		float trap = GameObject.Find("Trap").transform.position.x;
		foreach (GameObject coin in GameObject.FindGameObjectsWithTag("Coin"))
			if (coin.transform.position.x > trap - 3 && coin.transform.position.x < trap)
				coin.name = "chili";
		Assert.InRange(ThroughTheTrap("Trap"), 0, 0.5f);
		Assert.True(ResourcesCon.mItemFuc.b_chili);
		Assert.True(Host.RunUntil(() => !ResourcesCon.mItemFuc.b_chili, 240));
		Assert.Empty(Host.Errors);
	}

	// The chili's safety clouds (the stage's last deco placed as one) show while it lasts and go when it wears off.
	[Fact]
	public void TheChilisSafetyCloudsGoWhenItWearsOff()
	{
		Run();
		MakePreFab.mMapObjList.Last(o => o.name == "Deco").name = "Cloud";
		foreach (GameObject coin in GameObject.FindGameObjectsWithTag("Coin"))
			if (coin.transform.position.x < 10)
				coin.name = "chili";
		Assert.True(Host.RunUntil(() => GameObject.Find("Cloud") != null, 300));
		Assert.True(Host.RunUntil(() => !ResourcesCon.mItemFuc.b_Notfall, 240));
		Assert.Null(GameObject.Find("Cloud"));
		Assert.Empty(Host.Errors);
	}

	// Runs the character through the stage's trap (by its name); the stamina it cost.
	static float ThroughTheTrap(string name)
	{
		Transform player = ResourcesCon.g_Player.transform;
		Assert.True(Host.RunUntil(() => GameObject.Find(name) != null, 300));
		float x = GameObject.Find(name).transform.position.x;
		Assert.True(Host.RunUntil(() => player.position.x > x - 1.5f, 600));
		float stamina = ResourcesCon.mGameUI.staminaGageValue;
		Assert.True(Host.RunUntil(() => player.position.x > x + 1, 60));
		return stamina - ResourcesCon.mGameUI.staminaGageValue;
	}

	// The run's item slots show the equipped gear (a free slot is hidden), and the barrier the player
	// holds (GameStart applies it to the run) takes the first trap's hit instead of the stamina.
	[Fact]
	public void TheItemSlotsShowTheEquippedGearAndTheRunsBarrierTakesTheTrap()
	{
		int type = txtDataLoad.EquipItemDataList.Keys.First();
		Run(() =>
		{
			// a gear of the player's list, equipped in the first slot
			txtDataLoad.EquipItemList["gear1"] = new msg.GearInfo { GearId = "gear1", GearType = type, GearLevel = 0 };
			UserData.sel_EquipItem[0] = "gear1";
			lock (Play.Server.Lock) Play.Account.Item(3).ItemAmount = 1;
		});
		InGameUi ui = Find<InGameUi>();
		Assert.True(ui.s_ThiefItem[0].gameObject.activeSelf);
		Assert.False(ui.s_ThiefItem[1].gameObject.activeSelf);
		Assert.True(Host.RunUntil(() => ui.s_ThiefItem[0].spriteId == txtDataLoad.EquipItemDataList[type].spirteID, 30));
		Assert.Equal(1, ResourcesCon.mItemFuc.b_barrier);
		Assert.InRange(ThroughTheTrap("DashTrap"), 0, 0.5f);
		Assert.Equal(0, ResourcesCon.mItemFuc.b_barrier);
		Assert.Empty(Host.Errors);
	}

	// A gear that raises the time gauge's maximum raises it again in the run that the result's retry starts.
	[Fact]
	public void ARetryKeepsTheGearsRaisedTimeMaximum()
	{
		int type = txtDataLoad.EquipItemDataList.Keys.First();
		Run(() =>
		{
			txtDataLoad.EquipItemDataList[type].abilityId = (int)ABILLTY._TimeMaxAdd;
			txtDataLoad.EquipItemList["gear1"] = new msg.GearInfo { GearId = "gear1", GearType = type, GearLevel = 0 };
			UserData.sel_EquipItem[0] = "gear1";
			lock (Play.Server.Lock) Play.Account.Cash = BasicData.RestartCash;
			UserData.cash = BasicData.RestartCash;
		});
		float max = ResourcesCon.mGameUI.staminaGageMax;
		EndRun();
		Host.Frames(60);
		Find<resultWinCode>().u_btn_close.SimulateClick();
		Host.Frames(5);
		Assert.True(Find<MissionResult>().u_retry.SimulateClick());
		Host.Frame();
		Assert.Equal(max, ResourcesCon.mGameUI.staminaGageMax);
		Assert.Empty(Host.Errors);
	}

	// A touch held under the stage's rope hangs the character on it; it moves along the rope and
	// drops back to the ground past its end.
	[Fact]
	public void AHeldTouchHangsOnTheRopeToItsEnd()
	{
		Run();
		Transform player = ResourcesCon.g_Player.transform;
		Assert.True(Host.RunUntil(() => GameObject.Find("Rope") != null, 300));
		Bounds rope = GameObject.Find("Rope").GetComponent<BoxCollider>().bounds;
		Assert.True(Host.RunUntil(() => player.position.x > rope.center.x - rope.extents.x + 0.5f, 300));
		// a touch away from the pause button
		Vector3 touch = new Vector3(100, 100, 0);
		Host.MouseDown(touch);
		Assert.True(Host.RunUntil(() => UserData.mCharacterState == UserData.CHARACTER_STATE._ROPE, 10));
		Host.Frames(5);
		Assert.Equal(UserData.CHARACTER_STATE._ROPE, UserData.mCharacterState);
		Assert.InRange(player.position.y, rope.center.y - rope.extents.y - 0.21f, rope.center.y - rope.extents.y - 0.19f);
		Assert.True(Host.RunUntil(() => UserData.mCharacterState != UserData.CHARACTER_STATE._ROPE, 60));
		Assert.True(player.position.x > rope.center.x + rope.extents.x);
		Host.MouseUp(touch);
		Assert.True(Host.RunUntil(() => UserData.mCharacterState == UserData.CHARACTER_STATE._SLIDING, 60));
		Assert.Empty(Host.Errors);
	}

	// On the stage's building the character steals: a touch sends a hand to the safe ahead,
	// which costs steal power, opens the safe and brings out its prize; off the building it runs again.
	[Fact]
	public void OnTheBuildingATouchStealsFromTheSafe()
	{
		Run();
		Assert.True(Host.RunUntil(() => UserData.mCharacterState == UserData.CHARACTER_STATE._STEAL, 400));
		GameObject safe = GameObject.Find("safebox");
		Assert.True(safe.GetComponent<Item>().safebox);
		float power = ResourcesCon.mGameUI.stealPower;
		// a sure grab (the scene's base chance is 80 %)
		ResourcesCon.mGameUI.stealSucPerBasic = 100;
		Vector3 touch = new Vector3(100, 100, 0);
		Host.MouseDown(touch);
		Host.Frame();
		Host.MouseUp(touch);
		Assert.Equal("Deco", safe.tag);
		Assert.True(ResourcesCon.mGameUI.stealPower < power);
		Assert.True(Host.RunUntil(() => GameObject.Find("safeBoxItem") != null, 30));
		// the safe opens and its prize, recorded for the run's end, flies to the character and is taken
		safeBoxItem prize = GameObject.Find("safeBoxItem").GetComponent<safeBoxItem>();
		Assert.Equal(1, safe.GetComponent<tk2dSprite>().spriteId);
		Assert.Equal(1, UserData.getedItemNum);
		Assert.Equal(prize.Class, UserData.getedItemIndex[0, 0]);
		Assert.True(Host.RunUntil(() => prize == null, 60));
		// off the building it runs again
		Assert.True(Host.RunUntil(() => UserData.mCharacterState == UserData.CHARACTER_STATE._SLIDING, 60));
		Assert.Empty(Host.Errors);
	}

	// Steal power that the run's own gain took past the pickups' maximum: a steal-power pickup takes none away.
	[Fact]
	public void AStealPowerPickupAboveItsMaximumLowersNoPower()
	{
		Run();
		GameUI ui = ResourcesCon.mGameUI;
		Assert.True(Host.RunUntil(() => ui.stealPower > ui.stealMax, 600));
		float power = ui.stealPower;
		ui.AddstealHealty(50);
		Assert.True(ui.stealPower >= power);
		Assert.Empty(Host.Errors);
	}

	// The stage's miner sets off as the character comes near and drops its mine; running into it
	// blows it up and costs the trap's stamina.
	[Fact]
	public void TheMinerRunsDropsAMineAndBlowsUpOnTheCharacter()
	{
		Run();
		Transform player = ResourcesCon.g_Player.transform;
		Assert.True(Host.RunUntil(() => Find<Miner>() != null, 400));
		Miner miner = Find<Miner>();
		float x = miner.transform.position.x;
		Assert.True(Host.RunUntil(() => miner.transform.position.x > x, 200));
		Assert.True(player.position.x > x - 6 - 0.5f);
		float stamina = ResourcesCon.mGameUI.staminaGageValue;
		Assert.True(Host.RunUntil(() => GameObject.Find("mine") != null, 60));
		// it drops the mine at its stop, mineDis (0.4) past where it set off
		Assert.True(GameObject.Find("mine").transform.position.x > x + 0.4f);
		Assert.True(Host.RunUntil(() => miner == null, 60));
		Assert.InRange(stamina - ResourcesCon.mGameUI.staminaGageValue, 10, 11);
		Assert.Empty(Host.Errors);
	}

	// The stage's chaser waits until the character has passed it, then follows it with its collider off;
	// after its jumpTime it warns (red tint, "!" mark), then lunges with its collider on: the catch costs the
	// trap's stamina, and the chaser is gone 3 s after its catch.
	[Fact]
	public void TheChaserFollowsWarnsAndLungesAtTheCharacter()
	{
		Run();
		Transform player = ResourcesCon.g_Player.transform;
		Assert.True(Host.RunUntil(() => Find<Chaser>() != null, 300));
		Chaser chaser = Find<Chaser>();
		BoxCollider box = chaser.GetComponent<BoxCollider>();
		float x = chaser.transform.position.x;
		Assert.True(Host.RunUntil(() => chaser.CompareTag("Trap"), 600));
		Assert.InRange(player.position.x - x, 2.2f, 2.5f);
		Assert.False(box.enabled);
		Host.Frames(3);
		Assert.InRange(chaser.transform.position.x - player.position.x, -1.4f, -1.2f);
		GameObject mark = null;
		foreach (Transform child in chaser.transform)
			if (child.name.StartsWith("ChaserMark")) mark = child.gameObject;
		Assert.False(mark.activeSelf);
		Assert.True(Host.RunUntil(() => mark.activeSelf, 240));
		// tinted toward red
		Assert.True(chaser.GetComponent<tk2dSprite>().color.g < 0.5f);
		Assert.False(box.enabled);
		float stamina = ResourcesCon.mGameUI.staminaGageValue;
		Assert.True(Host.RunUntil(() => box.enabled, 60));
		Assert.False(mark.activeSelf);
		Assert.True(Host.RunUntil(() => stamina - ResourcesCon.mGameUI.staminaGageValue >= 10, 20));
		Assert.InRange(stamina - ResourcesCon.mGameUI.staminaGageValue, 10, 11);
		Assert.Equal(UserData.CHARACTER_STATE._SLIDING, UserData.mCharacterState);
		Assert.True(Host.RunUntil(() => chaser == null, 400));
		Assert.Empty(Host.Errors);
	}

	// A chaser set to follow ahead of the character (a map offset above -0.86) keeps running there.
	[Fact]
	public void AChaserAheadOfTheCharacterKeepsRunningThere()
	{
		Run();
		Transform player = ResourcesCon.g_Player.transform;
		Assert.True(Host.RunUntil(() => Find<Chaser>() != null, 300));
		Chaser chaser = Find<Chaser>();
		chaser.moveStartDis = 0;
		Assert.True(Host.RunUntil(() => chaser.CompareTag("Trap"), 600));
		Host.Frames(30);
		Assert.True(chaser.transform.position.x > player.position.x);
		Assert.Empty(Host.Errors);
	}

	// The tutorial stage (as the title's tutorial loads it): each tap opens the next guide, the
	// character runs to the next guide, the jump guide's tap makes it jump, the ropes lead to the steal
	// building, where the held touch steals and opens its three safes, then three jumps, the mission's
	// items, the balloon's flight, and the last tap ends the tutorial on the server and opens the menu.
	[Fact]
	public void TheTutorialLeadsThroughItsGuidesToTheMenu()
	{
		Play.Reset();
		Play.SignUp();
		UserData.b_tutoPlay = true;
		Application.LoadLevel("tutoMap");
		UserData.nowMapIndex = 0;
		Tutorial();
		Assert.True(UserData.b_firstPlay);
		Assert.False(UserData.b_tutoPlay);
		Assert.Equal(1, UserData.nowMapIndex);
		Assert.Equal(1, Play.Account.NextMap);
		Assert.Empty(Host.Errors);
	}

	// The tutorial replay from the options' tutorial button, played to its end: back in the menu, time runs
	// and the menu's buttons take a tap.
	[Fact]
	public void TheOptionsTutorialReplayPlayedToItsEndGivesTheMenuBack()
	{
		Play.Reset();
		Play.SignUp();
		Play.Menu();
		StaticMenuData.mRankUiCode.u_Option_Btn.SimulateClick();
		Host.Frame();
		Find<OptionCode>().u_TutoBtn.SimulateClick();
		((PopUpWin)Object.FindObjectsOfType(typeof(PopUpWin)).Last()).u_Btn_OK.SimulateClick();
		Assert.True(Play.Until(() => Application.loadedLevelName == "tutoMap"));
		Tutorial();
		Play.MenuPopUps();
		Assert.Equal(1f, Time.timeScale);
		Assert.True(StaticMenuData.mRightUiCode.u_Ready.SimulateClick());
		Assert.Empty(Host.Errors);
	}

	// Plays the tutorial stage just loaded to its end, which loads the menu.
	static void Tutorial()
	{
		Host.Frames(110);
		Assert.Equal(UserData.CHARACTER_STATE._START, UserData.mCharacterState);
		bool jumped = false;
		for (int i = 0; i < 15 && UserData.tutoStep < 7; i++)
		{
			Tap();
			for (int f = 0; f < 20; f++)
			{
				Host.Frame();
				jumped |= UserData.mCharacterState == UserData.CHARACTER_STATE._JUMP;
			}
		}
		Assert.Equal(7, UserData.tutoStep);
		Assert.True(jumped);
		Assert.InRange(ResourcesCon.g_Player.transform.position.x, -486f, -381.777f);
		Assert.Equal("tutoMap", Application.loadedLevelName);
		// from here on a touch is held (away from the pause button): it hangs on each of the stage's three
		// ropes to its guide's mark and steals on the buildings; a tap goes on at each guide
		Host.MouseDown(new Vector3(100, 100, 0));
		bool roped = false;
		System.Action<int> guides = step =>
		{
			for (int f = 0; f < 1200 && UserData.tutoStep < step; f++)
			{
				if (UserData.mCharacterState == UserData.CHARACTER_STATE._TUTO && f % 20 == 0)
					Tap();
				else
					Host.Frame();
				roped |= UserData.mCharacterState == UserData.CHARACTER_STATE._ROPE;
			}
			Assert.Equal(step, UserData.tutoStep);
		};
		guides(14);
		Assert.True(roped);
		Assert.Equal(3, System.Array.FindAll(GameObject.FindGameObjectsWithTag("Deco"), d => d.name == "safebox").Length);
		guides(18);
		Assert.Equal(3, UserData.nowMissionNum);
		// the balloon carries the character off, and the last guide's tap ends the tutorial
		Assert.True(Host.RunUntil(() => UserData.mCharacterState == UserData.CHARACTER_STATE._TUTO, 200));
		Host.Frames(20);
		Tap();
		Assert.True(Play.Until(() => Application.loadedLevelName == "Menu0403"));
	}

	// The fourth balloon item picked up starts the bonus stage: the balloon carries the character to
	// the bonus map, a tap grabs a bonus item (its BonusItem row's score), and when the bonus time runs out
	// the run returns to its stage.
	[Fact]
	public void FourBalloonItemsLeadIntoTheBonusStageWhereATapGrabsAnItemAndBack()
	{
		Run();
		Transform player = ResourcesCon.g_Player.transform;
		// the next four coins ahead are balloon items (as a stage's ballonItem pieces are named)
		int n = 0;
		foreach (GameObject coin in GameObject.FindGameObjectsWithTag("Coin"))
			if (n < 4 && coin.activeInHierarchy && coin.transform.position.x > player.position.x + 1) { coin.name = "ballonItem"; n++; }
		Assert.Equal(4, n);
		Assert.True(Host.RunUntil(() => UserData.mCharacterState == UserData.CHARACTER_STATE._BONUS, 100));
		// the first bonus stage shows its guide on the bonus map's ground; a tap after 2 s starts the run
		Assert.True(Host.RunUntil(() => UserData.mBONUS_STATE == UserData.BONUS_STATE._GUIDE, 300));
		Assert.Equal(0f, player.position.y);
		Host.Frames(122);
		Tap();
		Assert.Equal(UserData.BONUS_STATE._RUN, UserData.mBONUS_STATE);
		int score = UserData.nowScore;
		for (int i = 0; i < 8 && UserData.nowScore == score; i++) { Host.Frame(); Tap(); }
		Assert.Equal(score + 100, UserData.nowScore);
		Assert.True(Host.RunUntil(() => UserData.mCharacterState == UserData.CHARACTER_STATE._SLIDING, 300));
		Assert.InRange(player.position.y, 2318.9f + 0.8f, 2318.9f + 0.9f);
		Assert.False(UserData.b_BonusGuide);
		Assert.Empty(Host.Errors);
	}
}
