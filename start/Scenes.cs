using UnityEngine;

/// <summary>
/// The host's part of the levels: the objects each scene holds when the engine loads it (the scenes
/// themselves are not here), built the way the scene would, with blank placeholders for their art.
/// </summary>
public static class Scenes
{
	// The scripts the prefabs hold that their openers never ask for (the prefabs are not here).
	static Scenes()
	{
		// the levels' scenes (the code loads the menu in either case)
		Host.SceneNames.AddRange(new[] { "ServerSel", "Logo", "FirstStory", "tuto", "Game", "tutoMap", "Menu0403" });
		const string login = "Prefab/MainMenu/Login/";
		Host.Prefab(login + "LoginPrompt_MSDK", typeof(LoginPrompt_MSDKCode));
		// the sign-in screens: the account choice's Fetion button (its click names f_Btn_Fetion)
		GameObject select = Host.Prefab(login + "LoginPrompt_AccountSelect", typeof(LoginPrompt_AccountSelectCode));
		tk2dUIItem fetion = select.transform.Find("Btn_Fetion").GetComponent<tk2dUIItem>();
		fetion.sendMessageTarget = select;
		fetion.SendMessageOnClickMethodName = "f_Btn_Fetion";
		Host.Prefab(login + "LoginPrompt_Login", typeof(LoginPrompt_LoginCode));
		Host.Prefab(login + "LoginPrompt_AccountLogin", typeof(LoginPrompt_AccountLoginCode));
		Host.Prefab(login + "LoginPrompt_SignUp", typeof(LoginPrompt_SignUpCode));
		const string win = "Prefab/MainMenu/Win/";
		Host.Prefab(win + "WorldRank_NickInput", typeof(WorldRank_NickInputCode));
		Host.Prefab(win + "Option_NickInput", typeof(WorldRank_NickInputCode));
		Host.Prefab(win + "LvUpWin", typeof(LvUpWinCode));
		// the short loading a start opens while a request is still out
		Host.Prefab(win + "ShotTimeLoading", typeof(ShotTimeLoadingCode));
		// the guide over the treasure storage's first opening; the pop-up of last week's ladder reward
		Host.Prefab(win + "TutoInMenu", typeof(TutoInMenuCode));
		Host.Prefab(win + "PopUp_WorldRankReward", typeof(PopUp_WorldRankRewardCode));
		// the scratch card's area, in screen units
		GameObject attendance = Host.Prefab(win + "AttendanceEventPopWin", typeof(AttendanceEventPopWinCode));
		attendance.GetComponent<AttendanceEventPopWinCode>().g_ScratchImg01.GetComponent<BoxCollider>().size = new Vector3(400, 300, 10);
		// the hint over the card, which goes at the first touch on it
		attendance.transform.Find("ScratchTxt").GetComponent<ScratchTxtCode>().GetComponent<BoxCollider>().size = new Vector3(400, 300, 10);
		Host.Prefab(win + "PopUp_Input", typeof(InputWin));
		// its eight sounds
		GameObject galnoZa = Host.Prefab(win + "GalnoZaWin", typeof(GalnoZaWinCode));
		for (int i = 0; i < 8; i++)
			galnoZa.AddComponent<AudioSource>();
		// the tries count sits on its badge, hidden below one try
		galnoZa.GetComponent<GalnoZaWinCode>().t_GalnoZa_Count.transform.parent = galnoZa.transform.FindChild("GalnoZa_CountBase");
		Host.Prefab(win + "WeeklyRankPopWin", typeof(WeeklyRankPopWinCode));
		Host.Prefab(win + "Popup_Boast", typeof(Popup_BoastCode));
		Host.Prefab(win + "CharSelPopWin", typeof(CharSel));
		// the shop: the random box's info sits in its own box
		ShopUICode shop = Host.Prefab(win + "ShopWin", typeof(ShopUICode)).GetComponent<ShopUICode>();
		shop.RandomItemInfo.transform.parent = shop.transform.FindChild("RandomItemInfoBox");
		// the exchange window: five products a tab
		int length = Host.PlaceholderArrayLength;
		Host.PlaceholderArrayLength = 5;
		Host.Prefab(win + "UpBuyPopWin", typeof(UpBuyPopWinCode));
		Host.PlaceholderArrayLength = length;
		// a character card is its own info button; its upgrade button sits two levels below it
		CharContent card = Host.Prefab("Prefab/MainMenu/CharView", typeof(CharContent)).GetComponent<CharContent>();
		card.u_Btn_Info = card.GetComponent<tk2dUIItem>();
		card.u_Btn_Upgrade.transform.parent = card.transform.FindChild("Upgrade");
		// the balloon machine's gear speeds
		Host.Prefab(win + "BallonPop/BallonMakeWin", typeof(BallonMakeWinCode)).GetComponent<BallonMakeWinCode>().gearEffSpeed = new float[] { 30, -30, 30, 1 };
		Host.Prefab(win + "BallonPop/BallonPopWin", typeof(BallonPopWinCode));
		Host.Prefab(win + "BallonPop/BallonListPopWin", typeof(BallonListPopWinCode));
		// the next level's details sit in their own panel (hidden at the top level)
		BallonUpgradePopWinCode upgrade = Host.Prefab(win + "BallonPop/BallonUpgradePopWin", typeof(BallonUpgradePopWinCode)).GetComponent<BallonUpgradePopWinCode>();
		upgrade.t_Info2.transform.parent = upgrade.transform.Find("NextInfo");
		// the map window's nine map points; the new-map notice's sound
		MapSelPopWinCode maps = Host.Prefab(win + "MapSelPopWin", typeof(MapSelPopWinCode)).GetComponent<MapSelPopWinCode>();
		System.Array.Resize(ref maps.g_MapPoint, 9);
		maps.g_MapPoint[8] = maps.transform.Find("g_MapPoint8").gameObject;
		// one map button a map of the list
		System.Array.Resize(ref Host.Prefab(win + "MapChangePopWin", typeof(MapChangePopWinCode)).GetComponent<MapChangePopWinCode>().u_Btn_Sel, staticData.MapViewIndex.Length);
		Host.Prefab(win + "MapSelectShotTimePopWin", typeof(MapSelectShotTimePopWinCode)).AddComponent<AudioSource>();
		// the equipment window with its list pane, the gear shop, the enchant and the collection of gear
		GameObject equip = Host.Prefab(win + "ItemEquipListWin", typeof(ItemEquipListWinCode));
		equip.transform.Find("List").GetComponent<ItemEquipList_SubWinCode>();
		GameObject gearShop = Host.Prefab(win + "TreasureShopWin", typeof(TreasureShopWinCode));
		// the shop's gacha clips (one gear, three) end by showing what they gave
		foreach (string buy in new[] { "TreasureShopWinbuy01", "TreasureShopWinbuy02" })
			gearShop.GetComponent<Animation>().AddClip(new AnimationClip { name = buy, events = new[] { new AnimationEvent { functionName = "birthPopUp" } } }, buy);
		// the enchant's clip (not played on its own) ends by showing its result
		Animation enchant = Host.Prefab(win + "ItemEnchantPopWin", typeof(ItemEnchantPopWinCode)).GetComponent<Animation>();
		enchant.playAutomatically = false;
		enchant.clip = new AnimationClip { name = "ItemEnchant", events = new[] { new AnimationEvent { functionName = "Enchant" } } };
		Host.Prefab(win + "ItemEquipThiefItemListWin", typeof(ItemEquipThiefItemListWinCode));
		// the friends window's tabs: friend list, search, recommendations, requests
		InviteFriendWinCode friends = Host.Prefab(win + "InviteFriend/InviteFriendWin", typeof(InviteFriendWinCode)).GetComponent<InviteFriendWinCode>();
		System.Type[] tabs = { typeof(InviteFriend_ManageCode), typeof(InviteFriend_SearchCode), typeof(InviteFriend_RecommendCode), typeof(InviteFriend_RequestInfoCode) };
		for (int i = 0; i < tabs.Length; i++)
			friends.g_Tab[i].GetComponent(tabs[i]);
		// the world ladder and last week's ranks, each with its five map buttons
		WorldRankWinCode world = Host.Prefab(win + "WorldRankWin", typeof(WorldRankWinCode)).GetComponent<WorldRankWinCode>();
		System.Array.Resize(ref world.u_mapBtn, 5);
		WorldRank_WeekRewardCode week = Host.Prefab(win + "WorldRank_WeekReward", typeof(WorldRank_WeekRewardCode)).GetComponent<WorldRank_WeekRewardCode>();
		System.Array.Resize(ref week.u_mapBtn, 5);
		// the ladder's reward table: three top ranks, three percent tiers
		Host.PlaceholderArrayLength = 3;
		Host.Prefab(win + "WorldRank_RewardInfo", typeof(WorldRank_RewardInfoCode));
		Host.PlaceholderArrayLength = length;
		// a row of the rank list: its send sprite is on its send button's own object (whose collider the row turns off)
		RankFriendCode friendRow = Host.Prefab("Prefab/MainMenu/RankFriend", typeof(RankFriendCode)).GetComponent<RankFriendCode>();
		friendRow.s_Send = friendRow.u_Btn_Send.GetComponent<tk2dSprite>();
		// the treasure storage: its combine panel and its event button; a treasure's cell is its icon button
		// (its script, as the code adds it, finds its parts by name); the map choice's six map buttons; the event pop-up
		GameObject storage = Host.Prefab(win + "CollectionWin", typeof(CollectionWinCode));
		// the combine panel's combine clip ends (after a second) by showing the gear made (recvNet)
		Animation combine = storage.transform.Find("TreasureCombineWin").GetComponent<TreasureCombineWinCode>().animation;
		combine.playAutomatically = false;
		combine.clip = new AnimationClip { name = "TreasureCombineWinCombine", length = 1 };
		combine.clip.AddEvent(new AnimationEvent { functionName = "recvNet", time = 1 });
		tk2dUIItem collectionEvent = storage.transform.Find("Btn_CollectionEvent").GetComponent<tk2dUIItem>();
		collectionEvent.sendMessageTarget = storage;
		collectionEvent.SendMessageOnClickMethodName = "PopUpEventBirth";
		GameObject cell = Host.Prefab("Prefab/MainMenu/Collection/Collect00");
		cell.transform.Find("Icon").GetComponent<tk2dUIItem>();
		cell.AddComponent<CollectionItemMake>();
		System.Array.Resize(ref Host.Prefab(win + "CollectionMapSelPopWin", typeof(CollectionMapSelCode)).GetComponent<CollectionMapSelCode>().u_MapSelectBtn, staticData.MapViewIndex.Length);
		foreach (GameObject done in Host.Prefab(win + "Popup_CollectionEvent", typeof(Popup_CollectionEventCode)).GetComponent<Popup_CollectionEventCode>().g_complete)
			done.SetActive(false);
		// the mailbox's list: its scroll area at the top of the view (y 250, the offset checkPos takes off),
		// showing three rows and a bit (its camera's clip); the rows hang under the area's content
		LetterBoxWinCode box = Host.Prefab(win + "LetterBoxWin", typeof(LetterBoxWinCode)).GetComponent<LetterBoxWinCode>();
		box.mtk2dUIScrollableArea.transform.localPosition = new Vector3(0, 250, 0);
		box.mtk2dUIScrollableArea.VisibleAreaLength = StaticMenuData.LetterBoxWinCamSize.w;
		box.content.parent = box.mtk2dUIScrollableArea.transform;
		box.content.localPosition = Vector3.zero;
		box.mtk2dUIScrollableArea.contentContainer = box.g_scrollContent = box.content.gameObject;
		// its claim-all button
		tk2dUIItem getAll = box.transform.Find("Btn_GetAll").GetComponent<tk2dUIItem>();
		getAll.sendMessageTarget = box.gameObject;
		getAll.SendMessageOnClickMethodName = "f_Btn_GetAll";
		// a run's end: the result window two levels under its camera, the mission result on its own camera
		Host.Prefab("Prefab/GameUI/ResultCamera", typeof(Camera)).transform.Find("Anchor/ResultWin").GetComponent<resultWinCode>();
		Host.Prefab("Prefab/GameUI/MResultCamera", typeof(Camera), typeof(MissionResult));
		// the run's pause window and its revival prompt
		Host.Prefab("Prefab/Com/GameOutWin", typeof(GameOutWinCode));
		Host.Prefab("Prefab/GameUI/RevivalItem_Use", typeof(RevivalItem_Use));
		// the stage's stealable pieces: the map data leaves their tag to the prefab; they have no children
		// (their sprite's collection is an asset, which the map data sets)
		foreach (string item in new[] { "Tk/Item", "Tk/safeBox" })
		{
			GameObject piece = Host.Prefab(item);
			piece.tag = "Item";
			Object.DestroyImmediate(piece.GetComponent<tk2dSprite>().Collection.gameObject);
		}
	}

	/// <summary>
	/// Builds what the level holds; called for the first scene and on each level the code loads.
	/// </summary>
	public static void Build(string level)
	{
		switch (level)
		{
			case "ServerSel":
				// the server choice, before the Logo
				Host.Build<ServerSel>("ServerSel");
				break;
			case "Logo":
				Logo();
				break;
			case "FirstStory":
				FirstStory();
				break;
			case "tuto":
				Tuto();
				break;
			case "Game":
			case "tutoMap":
				Game(level == "tutoMap");
				break;
			case "Menu0403":
				Menu();
				break;
		}
	}

	// The main menu, reached after sign-in and the data load (TutorialCode loads it): a test signs up first, then loads the level.
	static void Menu()
	{
		// The UI camera holds the menu's buttons (Util.ButtonOnOff turns them on and off under it); built
		// inactive so the scripts wake once the whole scene is there.
		GameObject cam = new GameObject("tk2dCamera");
		cam.SetActive(false);
		cam.AddComponent<tk2dCamera>();
		// the camera the scratch card casts its touches from, and the UI manager (a system pop-up
		// routes input to its own camera through it)
		cam.AddComponent<Camera>();
		Host.Build<tk2dUIManager>("tk2dUIManager").UICamera = cam.GetComponent<Camera>();
		Host.Build<tk2dCamera>("tk2dCamera0");
		GameObject anchor = new GameObject("Anchor (MiddleCenter)");
		anchor.transform.parent = cam.transform;
		new GameObject("Middle").transform.parent = anchor.transform;
		MainUpUICode up = Host.Build<MainUpUICode>("UpUICode", anchor.transform);
		up.g_Gold.transform.FindChild("Text").GetComponent<tk2dTextMesh>().text = "0";
		// five ticket icons, and five special ones
		System.Array.Resize(ref up.g_ticketIcon, 5);
		System.Array.Resize(ref up.g_spticketIcon, 5);
		RightUiCode right = Host.Build<RightUiCode>("RightUICode", anchor.transform);
		// the chosen character running on the menu (its frames from the character's bundle)
		GameObject runner = new GameObject("Char");
		runner.transform.parent = anchor.transform;
		Host.Add<tk2dSprite>(runner);
		Host.Add<CharAniMenu>(runner).frameTime = 0.1f;
		// the start buttons sit in their own group, hidden until the run is set up
		GameObject startGroup = new GameObject("StartGroup");
		startGroup.transform.parent = right.transform;
		right.u_Start.transform.parent = startGroup.transform;
		// the next-map button, its flag sprite first under it (the map window's close finds it by name)
		right.u_NextMapbtn.name = "Btn_MapSelect";
		right.s_NextMapFlag.transform.parent = right.u_NextMapbtn.transform;
		// the back key's window (hidden) and the community button with its badge
		Host.Build<GameOutWinCode>("GameOutWin", anchor.transform);
		Host.Build<KTPlayMSG>("KTPlayMSG", anchor.transform);
		// the rank list sits in the rank window (the windows it opens hide and show that window); it slides
		// aside for the treasure storage and back, and each slide ends by giving the menu's buttons back (outWin)
		right.g_RankWin.name = "RankWin";
		RankUICode rank = Host.Build<RankUICode>("RankUICode", right.g_RankWin.transform);
		rank.RankWin = rank.gameObject;
		Animation slides = Host.Add<Animation>(rank.gameObject);
		foreach (string slide in new[] { "RankWinLeft", "RankWinRight" })
		{
			AnimationClip clip = new AnimationClip { name = slide };
			clip.AddEvent(new AnimationEvent { functionName = "outWin" });
			slides.AddClip(clip, slide);
		}
		// the post count sits on its badge, shown while there are posts
		GameObject badge = new GameObject("PostBadge");
		badge.transform.parent = rank.transform;
		rank.tt_Invite_Count.transform.parent = badge.transform;
		cam.SetActive(true);
	}

	/// <summary>
	/// A run ("Game", and "tutoMap" with its tutorial): the cameras, the sounds, the player "Char" with the
	/// run's scripts (its values in world units, as the stage is), the in-run UI and the loading intro
	/// (StartAni2); built inactive so the scripts wake once the whole scene is there.
	/// </summary>
	static void Game(bool tuto)
	{
		GameObject root = new GameObject("GameRoot");
		root.SetActive(false);
		Camera uiCam = null;
		foreach (string cam in new[] { "CharCamera", "EffCamera", "UICamera" })
		{
			uiCam = Host.Add<Camera>(new GameObject(cam));
			uiCam.orthographic = true;
			uiCam.transform.parent = root.transform;
		}
		GameObject manager = new GameObject("tk2dUIManager");
		manager.transform.parent = root.transform;
		Host.Add<tk2dUIManager>(manager).UICamera = uiCam;
		SoundManger sound = Host.Build<SoundManger>("Sound", root.transform);
		sound.mSound = new System.Collections.Generic.List<AudioSource>();
		for (int i = 0; i < 19; i++)
			sound.mSound.Add(sound.gameObject.AddComponent<AudioSource>());

		GameObject player = new GameObject("Char");
		player.transform.parent = root.transform;
		player.transform.position = new Vector3(2, 2322, 0);
		// its sprite and the renderer that draws it (the item effects change its shader)
		Host.Add<tk2dSprite>(player);
		Host.Add<MeshRenderer>(player);
		// its body box, which touches the triggers it stays in (ropes)
		Host.Add<BoxCollider>(player).size = new Vector3(0.6f, 1.8f, 1);
		Host.Add<ItemFuc>(player);
		GameUI game = Host.Add<GameUI>(player);
		// a trap costs 10 s of the time gauge (60 s and up)
		game.staminaTrapMinus = 10;
		CharMove move = Host.Add<CharMove>(player);
		move.groundY = 0.85f;
		move.slidingSpeedMax = 0.3f;
		move.runSpeedMax = 0.4f;
		move.jumpPow = 1.8f;
		move.gAcc = 0.42f;
		move.stealRunSpeed = 0.2f;
		move.stealDis = 5;
		CameraMove camera = Host.Add<CameraMove>(player);
		camera.CamBasicSize = 5;
		// the camera's lead eases back at a quarter of the running speed (units per 1/30 s, as the speeds)
		camera.tripCamEffXSpeed = 0.1f;
		Host.Add<CharAni>(player);
		LandMake land = Host.Add<LandMake>(player);
		land.MapLoad = true;
		land.textMapIndex = -1;

		InGameUi ui = Host.Build<InGameUi>("InGameUi", root.transform);
		ui.g_Btn_Pause.name = "Btn_Pause";
		ui.g_Btn_Pause.transform.localPosition = new Vector3(370, 210, 0);
		ui.g_Btn_Pause.GetComponent<BoxCollider>().size = new Vector3(60, 60, 10);
		ui.g_Btn_Pause.GetComponent<tk2dButton>().messageName = "Pause";
		ui.SkillButton.transform.localPosition = new Vector3(370, -210, 0);
		ui.c_UICamera = uiCam;
		Object.DestroyImmediate(game.mInGameUi.gameObject);
		game.mInGameUi = ui;
		// the gear slots: each gear's icon on its slot's sprite
		System.Array.Resize(ref ui.s_ThiefItem, UserData.sel_EquipItem.Count);
		for (int i = 0; i < ui.s_ThiefItem.Length; i++)
		{
			tk2dSprite slot = Host.Add<tk2dSprite>(new GameObject("ThiefItemSlot" + i));
			slot.transform.parent = ui.transform;
			ui.s_ThiefItem[i].transform.parent = slot.transform;
		}
		// the mission panel: the clear mark's parent, which plays its clear animation
		GameObject mission = new GameObject("Mission");
		Host.Add<Animation>(mission).transform.parent = ui.transform;
		mission.transform.localPosition = new Vector3(104, -153, -5);
		ui.g_Mission_clear.transform.parent = mission.transform;
		// the level gauge, faded out over the bonus stage
		Host.Build<TransEff>("LVGageFolder", ui.transform);
		// the map's panel, which types the place's name as the run starts (its clip's event) and takes the
		// clip's tint (ColorEff)
		GameObject mapInfo = new GameObject("MapInfo");
		mapInfo.transform.parent = root.transform;
		Host.Add<startTxtEff>(mapInfo);
		Host.Add<ColorEff>(mapInfo);
		AnimationClip mapInfoAni = new AnimationClip { name = "MapInfoAni" };
		mapInfoAni.AddEvent(new AnimationEvent { functionName = "startTxtAni", floatParameter = 1f });
		Host.Add<Animation>(mapInfo).AddClip(mapInfoAni, mapInfoAni.name);
		// the stage's background prefab holds its scroller (the bonus stage takes it away) and the balloon
		// ("BalloonC/Balloon", beside its flash "bEff"), swaying in its looping animation; the bonus stage starts from it
		if (txtDataLoad.mMapXmlData != null && txtDataLoad.mMapXmlData.ContainsKey(UserData.nowMapIndex))
		{
			GameObject bg = Host.Prefab("Prefab/BGCam/" + txtDataLoad.mMapXmlData[UserData.nowMapIndex].bgPrefabName, typeof(BGControl));
			bg.transform.Find("BalloonC/Balloon").GetComponent<Animation>().clip = new AnimationClip { name = "BallonAni_Ingame", wrapMode = WrapMode.Loop };
		}
		Host.Build<CamLine>("CamLine", root.transform);
		StartAni2 intro = Host.Build<StartAni2>("StartAni2", root.transform);
		// the loading bar's shine
		Host.Add<MeshRenderer>(intro.tc_Loading_Bar01.gameObject);
		Host.Add<LoadingAni>(intro.tc_Loading_Bar01.gameObject);
		GameObject rewardBase = new GameObject("Mission_RewardBase");
		rewardBase.AddComponent<Animation>();
		rewardBase.transform.parent = intro.transform;
		intro.Mission_Reward_EF1.transform.parent = rewardBase.transform;
		if (tuto)
		{
			// the tutorial with its title sound, the UI's corner anchors it moves its guides to, and the guide hand
			InGameTuto guide = Host.Build<InGameTuto>("InGameTuto", root.transform);
			guide.gameObject.AddComponent<AudioSource>();
			// the tutorial's stage lies before x -381.777 (where it ends): the character starts at its
			// beginning, and its 24 guides come up along it: the ropes', the steal building's (its
			// items, then its three safes 2 apart), the three jumps', the mission building's, and the
			// bonus stage's far enough ahead of the end for the balloon's flight
			player.transform.position = new Vector3(-500, 2303, 0);
			guide.viewPosX = new float[] { -495, -490.5f, -486, -481.5f, -477, -472.5f, -468, -463.5f, -459, -454.5f,
				-450, -448, -444, -442, -440, -435.5f, -431, -429.5f, -423.5f, -417.5f, -412, -410, -406.5f, -405 };
			foreach (string corner in new[] { "LowerRight", "UpperLeft", "UpperCenter", "UpperRight" })
				new GameObject("Anchor (" + corner + ")").transform.parent = uiCam.transform;
			Host.Add<tk2dSpriteAnimator>(new GameObject("Icon_GuideHand")).transform.parent = uiCam.transform;
		}
		root.SetActive(true);
	}

	/// <summary>
	/// The first scene: the Logo under its two parents, with its black screen (TransEff) and its
	/// sounds, and the NetMain object.
	/// </summary>
	static void Logo()
	{
		GameObject root = new GameObject("LogoRoot");
		GameObject anchor = new GameObject("Anchor");
		anchor.transform.parent = root.transform;
		Host.Build<Logo>("Logo", anchor.transform).OnOffTime = 0.5f;
		Host.Build<NetMain>("NetMain");
	}

	/// <summary>
	/// The story of a first play: its six scenes (each with its animation and fade) and the skip button.
	/// </summary>
	static void FirstStory()
	{
		int length = Host.PlaceholderArrayLength;
		Host.PlaceholderArrayLength = 6;
		FirstStory story = Host.Build<FirstStory>("FirstStory");
		Host.PlaceholderArrayLength = length;
		// the step 6 and 7 captions, hidden until their steps
		story.g_step6Text.SetActive(false);
		story.g_step7Text.SetActive(false);
	}

	/// <summary>
	/// The title and its tutorial: the UI camera "tk2dCamera0" with its middle anchor (where the login
	/// prompt opens) and tk2dUIManager, TutorialCode with its six sounds, and its nickname input (inactive).
	/// </summary>
	static void Tuto()
	{
		tk2dCamera cam = Host.Build<tk2dCamera>("tk2dCamera0");
		new GameObject("Anchor (MiddleCenter)").transform.parent = cam.transform;
		Host.Build<tk2dUIManager>("tk2dUIManager").UICamera = Host.Add<Camera>(cam.gameObject);
		TutorialCode tuto = Host.Build<TutorialCode>("TutorialCode");
		for (int i = 0; i < 6; i++)
			tuto.gameObject.AddComponent<AudioSource>();
		tuto.g_Tuto_NickInput.SetActive(false);
		// the curtain is a root object of the scene (it alone is kept over the load to the menu)
		tuto.g_Cutton.transform.parent = null;
		Host.Add<WorldRank_NickInputCode>(tuto.g_Tuto_NickInput);
		// a cloud drifting over the title's background
		GameObject cloud = new GameObject("Cloud");
		cloud.transform.parent = tuto.g_back.transform;
		Host.Add<tk2dSprite>(cloud);
		Host.Add<CloudAni>(cloud).speed = 30;
		// the agreement's terms: a row a line of the text table's file, under the scroll area's content
		textMeshWrap terms = tuto.g_AgreementWin.transform.Find("Content/Text").GetComponent<textMeshWrap>();
		terms.fileName = "Agreement";
		terms.content = terms.transform.parent;
		terms.g_base.SetActive(false);
	}
}
