using System;
using System.IO;
using System.Linq;
using System.Xml;
using BarCode;
using UnityEngine;
using Xunit;

/// <summary>
/// Libraries and services: barcodes, asset bundles, tables and texts, effects and helpers,
/// analytics and community, push and the Android host calls.
/// </summary>
public class LibTests
{
	// Code 128 font characters: symbol value v is char v+32 below 95, else v+100.
	static string C128(params int[] v) { return new string(v.Select(x => (char)(x < 95 ? x + 32 : x + 100)).ToArray()); }

	[Fact]
	public void BarcodesEncodeKnownStringsToTheirSymbols()
	{
		Play.Reset();
		// Start B (104), A (33), B (34), check (104 + 1*33 + 2*34) % 103 = 102, stop (106).
		Assert.Equal(C128(104, 33, 34, 102, 106), BarcodeConverter128.StringToBarcode("AB"));
		// Start C (105), 12, 34, check (105 + 12 + 2*34) % 103 = 82, stop.
		Assert.Equal(C128(105, 12, 34, 82, 106), BarcodeConverter128.StringToBarcode("1234"));
		// Four trailing digits switch to C (99): A, 1, Code C, 23, 45; check 785 % 103 = 64.
		Assert.Equal(C128(104, 33, 17, 99, 23, 45, 64, 106), BarcodeConverter128.StringToBarcode("A12345"));
		// An odd digit left over in C switches to B (100): check 569 % 103 = 54.
		Assert.Equal(C128(105, 12, 34, 100, 21, 54, 106), BarcodeConverter128.StringToBarcode("12345"));
		// Pairs of 95 and over: check (105 + 99 + 2*99) % 103 = 93.
		Assert.Equal(C128(105, 99, 99, 93, 106), BarcodeConverter128.StringToBarcode("9999"));

		Assert.Equal("*CODE39*", BarcodeConverter39.StringToBarcode("CODE39"));
		// 12 + 24 + 13 + 14 + 3 + 9 = 75, 75 % 43 = 32: W.
		Assert.Equal("*CODE39W*", BarcodeConverter39.StringToBarcode("CODE39", true));
		// A - . space $ / + %: 10 + 36 + 37 + 38 + 39 + 40 + 41 + 42 = 283, % 43 = 25: P.
		Assert.Equal("*A-. $/+%P*", BarcodeConverter39.StringToBarcode("A-. $/+%", true));
	}

	[Fact]
	public void BarcodesRefuseCharactersOutsideTheirSets()
	{
		Play.Reset();
		Assert.Equal("", BarcodeConverter128.StringToBarcode("A\tB"));
		Assert.Equal("", BarcodeConverter128.StringToBarcode("café"));
		Assert.Equal("", BarcodeConverter39.StringToBarcode("code39"));
		Assert.Equal("", BarcodeConverter39.StringToBarcode("A#B", true));
	}

	// Runs a coroutine on the bundle loader until it ends.
	static void Run(System.Collections.IEnumerator routine, int frames = 20)
	{
		bool done = false;
		AssetBundleLoad.Instance.StartCoroutine(Then(routine, () => done = true));
		Assert.True(Host.RunUntil(() => done, frames));
	}

	static System.Collections.IEnumerator Then(System.Collections.IEnumerator routine, Action end)
	{
		yield return AssetBundleLoad.Instance.StartCoroutine(routine);
		end();
	}

	[Fact]
	public void BundlesDownloadAreCachedAndUnloadFromAnyWorkingDirectory()
	{
		Play.Reset();
		Host.Build<NetMain>("NetMain");
		string cwd = Directory.GetCurrentDirectory();
		Directory.SetCurrentDirectory(Path.GetTempPath());
		try
		{
			// The map bundle (13) holds the map files.
			MapData map = new MapData();
			Run(MakePreFab.Load("Stage", map));
			Assert.NotEmpty(map.MapObjList);

			// A sprite's collection comes from bundle 17, and is then cached.
			tk2dSprite a = Host.Build<tk2dSprite>("a"), b = Host.Build<tk2dSprite>("b");
			AssetBundleLoad.Instance.spriteLoad(a, 17, "ItemSC", 3);
			Assert.True(Host.RunUntil(() => a.Collection.name == "ItemSC", 20));
			string url = UserData.mServerInfoData.ResouceData[17].Url;
			Assert.True(AssetBundleLoad.AssetBundleDic.ContainsKey(url));
			AssetBundleLoad.Instance.spriteLoad(b, 17, "ItemSC", 4);
			Assert.True(Host.RunUntil(() => b.spriteId == 4, 20));
			Assert.Same(a.Collection, b.Collection);

			// Unloading drops the bundles and what came from them; the next load fetches it again.
			tk2dSpriteCollectionData old = a.Collection;
			AssetBundleLoad.unLoadAll();
			Assert.Empty(AssetBundleLoad.AssetBundleDic);
			Assert.True(old == null);
			AssetBundleLoad.Instance.spriteLoad(b, 17, "ItemSC", 5);
			Assert.True(Host.RunUntil(() => b.spriteId == 5, 20));
			Assert.NotSame(old, b.Collection);
			Assert.True(AssetBundleLoad.AssetBundleDic.ContainsKey(url));
		}
		finally
		{
			Directory.SetCurrentDirectory(cwd);
		}
		Assert.Empty(Host.Errors);
	}

	[Fact]
	public void AnAnimationFillsEveryFrameWhenSomeCollectionsAreCached()
	{
		Play.Reset();
		Host.Build<NetMain>("NetMain");
		string path = UserData.mServerInfoData.ResouceData[17].Url;
		tk2dSprite s = Host.Build<tk2dSprite>("s");
		AssetBundleLoad.Instance.spriteLoad(s, path, "FrameA", 0);
		Assert.True(Host.RunUntil(() => s.Collection.name == "FrameA", 20));
		tk2dSpriteAnimationClip clip = new tk2dSpriteAnimationClip();
		clip.frames = new[] { new tk2dSpriteAnimationFrame(), new tk2dSpriteAnimationFrame() };
		int completed = 0;
		AssetBundleLoad.Instance.spriteAniLoad(clip, path, new[] { "FrameA", "FrameB" }, new[] { 1, 2 }, () => completed++);
		Assert.True(Host.RunUntil(() => completed == 2, 40));
		Assert.Equal("FrameB", clip.frames[1].spriteCollection.name);
		Assert.Equal(2, clip.frames[1].spriteId);
		Assert.Empty(Host.Errors);
	}

	[Fact]
	public void ABundleThatFailsToDownloadHoldsUpNoLaterLoad()
	{
		Play.Reset();
		Host.Build<NetMain>("NetMain");
		// bundle 16's download fails (nothing at its URL)
		UserData.mServerInfoData.ResouceData[16].Url = "Resources/Missing";
		tk2dSprite a = Host.Build<tk2dSprite>("a"), b = Host.Build<tk2dSprite>("b");
		AssetBundleLoad.Instance.spriteLoad(a, 16, "ItemSC", 3);
		AssetBundleLoad.Instance.spriteLoad(b, 17, "ItemSC", 4);
		// the first gives up after its 20 s wait, then the second loads
		Assert.True(Host.RunUntil(() => b.spriteId == 4, 700));
		Assert.NotEqual(3, a.spriteId);
		Assert.Empty(Host.Errors);
	}

	static int Rows(string file, string tag)
	{
		XmlDocument doc = new XmlDocument();
		doc.Load(Path.Combine(AppContext.BaseDirectory, "Resources", "baseXML", file + ".xml"));
		return doc.GetElementsByTagName(tag).Count;
	}

	[Fact]
	public void EveryTableLoadsAndItsRowsReachTheLists()
	{
		Play.Reset();
		Assert.Equal(Rows("Character", "Character"), txtDataLoad.mCharData.Count);
		Assert.Equal(Rows("Pet", "Pet"), txtDataLoad.mballonData.Count);
		Assert.Equal(Rows("Map", "Map"), txtDataLoad.mMapXmlData.Count);
		Assert.Equal(Rows("Treasure", "Treasure"), txtDataLoad.mCollectionDataList.Values.Sum(d => d.Count));
		Assert.Equal(Rows("Item", "Item"), txtDataLoad.mItemData.Count);
		Assert.Equal(Rows("Shop", "Gear"), txtDataLoad.EquipItemDataList.Count);
		Assert.Equal(Rows("Shop", "WonToCash"), txtDataLoad.mWonToCash.Count);
		Assert.Equal(Rows("Reward", "LvReward"), txtDataLoad.mLvRewardData.Count);
		XmlDocument reward = new XmlDocument();
		reward.Load(Path.Combine(AppContext.BaseDirectory, "Resources", "baseXML", "Reward.xml"));
		Assert.Equal(((XmlElement)reward.GetElementsByTagName("DailyReward")[0]).GetElementsByTagName("Reward").Count, txtDataLoad.mDailyRewardData.rankData.Count);
		Assert.Equal(Rows("BasicData", "Event"), UserData.mEventDataList.Count);
		Assert.Equal(5, BasicData.TicketingMax);
		Assert.Equal(10, BasicData.NickChangeCash);
		Assert.Equal("Terms of service\nPrivacy policy", txtDataLoad.fileData["Agreement"]);
		Assert.Equal("Change to a random map for a ticket? (3 tickets needed)", txtDataLoad.TextDataC("RandomChange", 3));

		// A fresh load logs no row with a missing attribute or a parse error.
		StringWriter log = new StringWriter();
		TextWriter console = Console.Out;
		Console.SetOut(log);
		try { typeof(txtDataLoad).TypeInitializer.Invoke(null, null); }
		finally { Console.SetOut(console); }
		Assert.DoesNotContain("is null", log.ToString());
		Assert.DoesNotContain("Exception", log.ToString());
	}

	[Fact]
	public void AKeyMissingFromTheTextTableGivesTheDefault()
	{
		Play.Reset();
		Assert.Equal("Player", txtDataLoad.TextData("LadderDefaultName", "x"));
		Assert.Equal("fallback", txtDataLoad.TextData("NoSuchKey", "fallback"));
		Assert.Equal("NoSuchKey", txtDataLoad.TextData("NoSuchKey"));
	}

	// The effects where the program holds them: on the title, the drifting cloud and the agreement's
	// rows (a file of the text table); on the menu, the attendance card's scratch hint; in a run (on the third
	// map, past the panel's two places), the loading bar's shine, the map panel typing its place and taking
	// its clip's tint, and the stage's pulsing trap and the piece wrapped where it stands (the map data's).
	[Fact]
	public void EffectsActWhereTheScenesPrefabsAndMapDataHoldThem()
	{
		Play.Reset();
		CloudAni cloud = RunTests.Find<CloudAni>();
		float x = cloud.transform.position.x;
		Host.Frames(30);
		Assert.InRange(cloud.transform.position.x, x - 30.5f, x - 29.5f);
		textMeshWrap terms = RunTests.Find<textMeshWrap>();
		string[] rows = terms.content.GetComponentsInChildren<TextMesh>().Where(t => t.gameObject != terms.gameObject).Select(t => t.text).ToArray();
		Assert.Equal(new[] { "Terms of service", "Privacy policy" }, rows);
		Assert.Empty(Host.Errors);

		Play.SignUp();
		UserData.myUserData.nickName = "effects";
		Application.LoadLevel("Menu0403");
		Assert.True(Play.Until(() => UserData.b_dailyRewarded));
		ScratchTxtCode hint = RunTests.Find<ScratchTxtCode>();
		Assert.NotNull(hint);
		Host.MouseDown(Vector3.zero);
		Host.Frame();
		Host.MouseUp(Vector3.zero);
		Host.Frame();
		Assert.True(hint == null);
		Assert.Empty(Host.Errors);

		RunTests.Run(() =>
		{
			lock (Play.Server.Lock) Play.Account.NextMap = 2;
			UserData.nowMapIndex = 2;
		});
		Material bar = RunTests.Find<StartAni2>().tc_Loading_Bar01.renderer.sharedMaterial;
		float shine = bar.GetTextureOffset("_Mask").x;
		Host.Frame();
		Assert.NotEqual(shine, bar.GetTextureOffset("_Mask").x);
		Assert.True(Host.RunUntil(() => RunTests.Find<LocalMoveAni>() != null, 100));
		Transform piece = RunTests.Find<LocalMoveAni>().transform;
		Host.Frame();
		GameObject wrapper = piece.parent.gameObject;
		Assert.Equal("Deco", wrapper.name);
		Assert.Equal(Vector3.zero, piece.localPosition);

		startTxtEff place = RunTests.Find<startTxtEff>();
		Assert.True(Host.RunUntil(() => place.t_place.text == "London <color=red><size=20>St 피카딜리</size></color>", 90));
		// the clip's curve on the panel's tint
		place.GetComponent<ColorEff>().mColor = new Color(1, 1, 1, 0.5f);
		Host.Frame();
		Assert.Equal(new Color(1, 1, 1, 0.5f), place.t_place.color);

		Assert.True(Host.RunUntil(() => GameObject.Find("Trap") != null, 300));
		tk2dSprite trap = GameObject.Find("Trap").GetComponent<tk2dSprite>();
		Assert.True(Host.RunUntil(() => trap.color == Color.red, 30));
		Assert.True(Host.RunUntil(() => trap.color == new Color(0, 0, 0, 0), 30));
		// the wrapped piece goes with its wrapper once the character is past it
		Assert.True(Host.RunUntil(() => wrapper == null, 300));
		Assert.Empty(Host.Errors);
	}

	[Fact]
	public void UtilOpensMenusUnderTheAnchorAndTweensOverFrames()
	{
		Play.Reset();
		Play.SignUp();
		Application.LoadLevel("Menu0403");
		Host.Frames(2);
		GameObject win = Util.MenuLoad("Prefab/MainMenu/Win/UpBuyPopWin");
		Assert.Same(StaticMenuData.Anchor_Middle.transform, win.transform.parent);

		bool ended = false;
		win.GetComponent<UpBuyPopWinCode>().StartCoroutine(Util.coTweenTransformTo(win.transform, 1f, new Vector3(10, 0, 0), Vector3.one, 0, () => ended = true));
		Host.Frames(10);
		Assert.InRange(win.transform.localPosition.x, 1f, 9f);
		Assert.True(Host.RunUntil(() => ended, 30));
		Assert.Equal(new Vector3(10, 0, 0), win.transform.localPosition);
		Assert.Empty(Host.Errors);
	}

	[Fact]
	public void TheStartBringsUpAnalyticsAndCommunityAndTheirCallsReachTheStandIns()
	{
		Play.Reset();
		// As the program starts: the Logo scene, whose Start brings up the host bridge and the SDK objects.
		Host.Reset(true);
		Host.LevelLoaded += Scenes.Build;
		Umeng.Analytics.Calls.Clear();
		AndroidJavaObject.Calls.Clear();
		Application.LoadLevel("Logo");
		Host.Frames(3);
		Assert.NotNull(UnityEngine.Object.FindObjectOfType(typeof(SDKManage)));
		Assert.NotNull(KTPlayManage.Instance);
		Assert.Contains("StartWithAppKeyAndChannelId(YOUR_UMENG_APP_KEY, baidu)", Umeng.Analytics.Calls);
		Assert.Contains(AndroidJavaObject.Calls, c => c.StartsWith("com.obvera.ktplay.KTPlayNative.getInstance.initSDKManageNative("));

		// Sign-up reports the level; the nickname goes to the community account.
		Play.Reset();
		NetMain net = Play.SignUp();
		Assert.Contains("SetUserLevel(" + Play.Account.Level + ")", Umeng.Analytics.Calls);
		KTPlay.Calls.Clear();
		Play.Request(() => net.SendReqNickSetupCS("nick1"));
		Assert.Equal("nick1", UserData.myUserData.nickName);
		Assert.Contains("setNickname(nick1)", KTPlay.Calls);

		// The community button opens the community view.
		KTPlayMSG msg = Host.Build<KTPlayMSG>("KTPlayMSG");
		msg.u_Btn_msg.SimulateClick();
		Assert.Contains("Show()", KTPlay.Calls);
		Assert.Empty(Host.Errors);
	}

	static string Activity(string call) { return "com.unity3d.player.UnityPlayer.currentActivity." + call; }

	[Fact]
	public void SignInRegistersForPushAndTheAlarmOptionReachesTheHost()
	{
		Play.Reset();
		AndroidJavaObject.Calls.Clear();
		NetMain net = Play.SignUp();
		string push = Activity("PushStart(127.0.0.1, 17001, " + net.m_accountSeq + ")");
		Assert.Equal(1, AndroidJavaObject.Calls.Count(c => c == push));
		// a later user info of the same account does not start it again
		int infos = Umeng.Analytics.Calls.Count(c => c.StartsWith("SetUserLevel"));
		net.m_NetManager.sendReqUserInfoCS(net.m_accountSeq);
		Assert.True(Play.Until(() => Umeng.Analytics.Calls.Count(c => c.StartsWith("SetUserLevel")) > infos));
		Assert.Equal(1, AndroidJavaObject.Calls.Count(c => c.Contains(".PushStart(")));

		Play.Menu();
		RankUICode rank = StaticMenuData.mRankUiCode;
		// The option button's method (its rank window is not up in this scene).
		rank.SendMessage("f_Option_Btn");
		Host.Frame();
		Assert.Contains(Activity("GetPushOnoff()"), AndroidJavaObject.Calls);
		OptionCode option = (OptionCode)UnityEngine.Object.FindObjectOfType(typeof(OptionCode));
		option.u_AlramBtn.SimulateClick();
		Assert.Equal(Activity("SetPushOnoff(" + UserData.Alram + ")"), AndroidJavaObject.Calls.Last());
		Assert.Empty(Host.Errors);
	}
}
