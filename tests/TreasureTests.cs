using System;
using System.Collections.Generic;
using System.Linq;
using GameServer;
using msg;
using UnityEngine;
using Xunit;
using Object = UnityEngine.Object;

/// <summary>
/// Treasures: the random box shop, the collection storage with its map choice, details and event, the
/// combine, and the prize of a treasure found in a run.
/// </summary>
public class TreasureTests
{
	// A player owning the treasures given (id, rank), logged in with them (a nickname set, the daily reward already taken).
	static void Player(params (int id, int rank)[] owned) { Player(null, owned); }

	static void Player(Action<Account> change, (int id, int rank)[] owned)
	{
		Play.Reset();
		// the tables are loaded once for the process: nothing owned before this player's data
		foreach (Dictionary<int, CollectionData> map in txtDataLoad.mCollectionDataList.Values)
			foreach (CollectionData d in map.Values)
			{
				d.rank = -1;
				d.b_new = false;
			}
		NetMain net = Play.SignUp();
		lock (Play.Server.Lock)
		{
			Play.Account.DailyRewardDay = DateTime.Today;
			Play.Account.Nickname = "treasures";
			foreach ((int id, int rank) t in owned)
				Play.Account.Treasures.Add(new TreasureInfo { TreasureId = t.id, TreasureRank = t.rank, PinCode = string.Empty });
			if (change != null)
				change(Play.Account);
		}
		net.SendLoginCS(Play.Account.Id, "pw");
		Assert.True(Play.Until(() => net.netState == NET_STATE._Sending));
		Assert.True(Play.Until(() => net.netState == NET_STATE._FirstOk));
	}

	static T Find<T>() where T : Object { return (T)Object.FindObjectOfType(typeof(T)); }

	// The pop-up opened last.
	static string PopUpText() { return ((PopUpWin)Object.FindObjectsOfType(typeof(PopUpWin)).Last()).t_text.text; }

	// A tap on a menu window, half a second after the last (the windows' key lock).
	static void Tap(tk2dUIItem item)
	{
		Host.Frames(16);
		Assert.True(item.SimulateClick());
		Host.Frames(2);
	}

	// The storage, opened by the rank window's storage button.
	static CollectionWinCode Storage()
	{
		StaticMenuData.mRankUiCode.u_TreasureStorage_Btn.SimulateClick();
		Host.Frames(2);
		return Find<CollectionWinCode>();
	}

	// A touch on the screen.
	static void Touch()
	{
		Vector3 touch = new Vector3(100, 100, 0);
		Host.MouseDown(touch);
		Host.Frame();
		Host.MouseUp(touch);
		Host.Frame();
	}

	// The storage at a new player's first opening: its guide closed at a tap after a second, once the rank
	// window has slid aside.
	static CollectionWinCode GuidedStorage()
	{
		CollectionWinCode storage = Storage();
		Assert.True(Host.RunUntil(() => Find<TutoInMenuCode>() != null, 30));
		Host.Frames(31);
		Touch();
		return storage;
	}

	static tk2dUIItem Cell(CollectionWinCode storage, int id)
	{
		return storage.g_Btn_CollectItem[storage.nowList.FindIndex(d => d.ID == id)].GetComponent<tk2dUIItem>();
	}

	// The shop the Ready button opens, with the random box chosen.
	static ShopUICode RandomBox()
	{
		StaticMenuData.mRightUiCode.u_Ready.SimulateClick();
		Host.Frames(2);
		ShopUICode shop = Find<ShopUICode>();
		shop.u_Btn_Random.SimulateClick();
		return shop;
	}

	static void Coins(int server, int client)
	{
		lock (Play.Server.Lock) Play.Account.Coin = server;
		UserData.gold = client;
	}

	// The box's content as the shop shows it.
	static string Content(RandomBoxInfo box)
	{
		BoxContent content = txtDataLoad.mRandomBoxData.mBoxContent[(int)box.Content];
		return box.Content == RandomBoxContentType.BONUS_BUFF ? content.mBuff.Find(b => b.buffType == box.Id).desc : content.name;
	}

	[Fact]
	public void RandomBoxStorageMapsDetailsEventAndCombine()
	{
		Player((100, 3), (101, 3), (102, 2), (200, 1));
		Play.Menu();
		// the random box: no box held, so the full price, and its content shown once the reply comes
		Coins(1000, 1000);
		ShopUICode shop = RandomBox();
		Assert.Equal("500", shop.tt_buyItemPrice.text);
		Play.Request(() => shop.u_Btn_Buy.SimulateClick());
		Host.Frames(40);
		RandomBoxInfo box = Play.Account.RandomBox;
		Assert.NotEqual(RandomBoxContentType.EMPTY, box.Content);
		Assert.Equal((int)box.Content, UserData.randomBoxType);
		Assert.Equal(Content(box), shop.RandomItemInfo.text);
		Assert.True(shop.RandomItemInfo.transform.parent.gameObject.activeSelf);
		Assert.Equal(500, Play.Account.Coin);
		Assert.Equal(500, UserData.gold);
		Assert.Equal(txtDataLoad.TextData("sucBuy_ShopItem"), PopUpText());
		// its message goes after two seconds
		Host.Frames(60);

		// the storage: map 1's ten treasures, three owned; four of sixteen owned in all
		CollectionWinCode storage = GuidedStorage();
		Assert.Equal(10, storage.nowList.Count);
		Assert.Equal("4/16", storage.t_cNum.text);
		Assert.Equal("$ 7,300", storage.t_TotalMoney.text);
		Assert.Equal("+5.5%", storage.t_TotalBonus.text);
		Assert.True(Cell(storage, 100).transform.parent.FindChild("Rank_A").gameObject.activeSelf);
		Assert.False(Cell(storage, 103).transform.parent.FindChild("Rank_A").gameObject.activeSelf);
		// a treasure's details
		Tap(Cell(storage, 100));
		Host.Frames(5);
		CollectionExplanPopWinCode details = Find<CollectionExplanPopWinCode>();
		Assert.Equal("Treasure 100", details.t_tilte.text);
		Assert.Equal("2%", details.t_Map.text);
		Assert.Equal("$ 3,000", details.t_price.text);
		details.u_close.SimulateClick();
		Host.Frames(2);
		Assert.Null(Find<CollectionExplanPopWinCode>());
		// the map choice: each map's count; map 2 chosen
		Tap(storage.u_Btn_MapChange);
		CollectionMapSelCode maps = Find<CollectionMapSelCode>();
		Assert.Equal(new[] { "3/10", "1/1", "0/1" }, maps.tt_MapCollectNum.Take(3).Select(t => t.text));
		maps.u_MapSelectBtn[1].SimulateClick();
		Host.Frames(2);
		Assert.Equal(200, Assert.Single(storage.nowList).ID);
		Assert.Equal("+1%", storage.t_TotalBonus.text);
		Assert.Null(Find<CollectionMapSelCode>());

		// the event: four treasures owned, so the first two steps done
		Tap(storage.transform.Find("Btn_CollectionEvent").GetComponent<tk2dUIItem>());
		Popup_CollectionEventCode collectionEvent = Find<Popup_CollectionEventCode>();
		Assert.Equal(new[] { true, true, false, false }, collectionEvent.g_complete.Take(4).Select(g => g.activeSelf));
		collectionEvent.u_close.SimulateClick();
		Host.Frames(2);
		Assert.Null(Find<Popup_CollectionEventCode>());

		// the combine: the three treasures go on both sides, and the gear made is shown and held on both
		Tap(storage.u_Btn_MapChange);
		Find<CollectionMapSelCode>().u_MapSelectBtn[0].SimulateClick();
		TreasureCombineWinCode combine = Combine(storage, 100, 101, 102);
		Assert.True(Play.Until(() => Find<PopUp_TreasureCombineRewardCode>() != null));
		GearInfo gear = Assert.Single(Play.Account.Gears);
		Assert.Equal(txtDataLoad.EquipItemDataList[gear.GearType].name, Find<PopUp_TreasureCombineRewardCode>().t_Title.text);
		Assert.Equal(gear.GearType, txtDataLoad.EquipItemList[gear.GearId].GearType);
		Assert.Equal(new[] { 200 }, Play.Account.Treasures.Select(t => t.TreasureId));
		Assert.Equal(new[] { -1, -1, -1 }, new[] { 100, 101, 102 }.Select(id => txtDataLoad.mCollectionDataList[1][id].rank));
		Assert.All(combine.treasureData, Assert.Null);
		Assert.Empty(Host.Errors);
	}

	// Fills the combine's slots from the storage and confirms.
	static TreasureCombineWinCode Combine(CollectionWinCode storage, params int[] ids)
	{
		TreasureCombineWinCode combine = Find<TreasureCombineWinCode>();
		for (int i = 0; i < 3; i++)
		{
			combine.u_Slot[i].SimulateClick();
			Tap(Cell(storage, ids[i]));
		}
		Assert.Equal(ids, combine.treasureData.Select(d => d.ID));
		combine.u_BuyBtn.SimulateClick();
		Assert.Equal(txtDataLoad.TextData("TreasureCombineCheck", "보물을 소비해 조합하시겠습니까?"), PopUpText());
		((PopUpWin)Object.FindObjectsOfType(typeof(PopUpWin)).Last()).u_Btn_OK.SimulateClick();
		return combine;
	}

	[Fact]
	public void AGiveawayTreasuresCellOpensTheEventDetails()
	{
		Player((109, 0));
		// treasure 109 as an event (giveaway) treasure of map 1 (the reset puts the table back)
		CollectionData giveaway = txtDataLoad.mCollectionDataList[1][109];
		giveaway.kind = CollectionData.CollectionKind.GIVEAWAY;
		Play.Menu();
		CollectionWinCode storage = GuidedStorage();
		Tap(Cell(storage, 109));
		Event01_PopupSubWinCode details = Find<Event01_PopupSubWinCode>();
		Assert.Null(Find<CollectionExplanPopWinCode>());
		Assert.Equal(giveaway.name, details.t_tilte.text);
		Assert.Equal(giveaway.content, details.t_explan.text);
		details.u_close.SimulateClick();
		Host.Frame();
		Assert.Null(Find<Event01_PopupSubWinCode>());
		Assert.Empty(Host.Errors);
	}

	// A new player (on map 0, so the login sets the menu guide's flag): the storage's first opening puts its
	// guide over the menu, whose buttons stay off until a tap after a second closes it; the next opening has none.
	[Fact]
	public void TheStoragesFirstOpeningShowsItsGuideUntilATap()
	{
		Player();
		Play.Menu();
		BoxCollider button = StaticMenuData.mRightUiCode.u_Ready.GetComponent<BoxCollider>();
		Storage();
		// once the rank window has slid aside
		Assert.True(Host.RunUntil(() => Find<TutoInMenuCode>() != null, 30));
		TutoInMenuCode guide = Find<TutoInMenuCode>();
		Host.Frame();
		Assert.False(button.enabled);
		Touch();
		Assert.NotNull(guide);
		Host.Frames(60);
		Touch();
		Assert.True(guide == null);
		Assert.True(button.enabled);
		Assert.False(UserData.b_tutoinMenu);
		// the storage closes (once the rank window is back), and opens again without the guide
		Tap(StaticMenuData.mRankUiCode.u_TreasureStorage_CloseBtn);
		Assert.True(Host.RunUntil(() => Find<CollectionWinCode>() == null, 30));
		Assert.NotNull(Storage());
		Host.Frames(30);
		Assert.True(Find<TutoInMenuCode>() == null);
		Assert.Empty(Host.Errors);
	}

	#region random box

	[Fact]
	public void AHeldBoxIsBoughtAgainAtTheSalePriceAfterItsPopUp()
	{
		Player(a => a.RandomBox = new RandomBoxInfo { Content = RandomBoxContentType.RARE_MISSION, Id = 0 }, new (int, int)[0]);
		Play.Menu();
		Coins(1000, 1000);
		ShopUICode shop = RandomBox();
		Assert.Equal("250", shop.tt_buyItemPrice.text);
		shop.u_Btn_Buy.SimulateClick();
		Host.Frame();
		Play.Request(() => Find<PopUp_SandCompassCode>().u_Btn_OK.SimulateClick());
		Host.Frames(40);
		Assert.Equal(750, Play.Account.Coin);
		Assert.Equal(750, UserData.gold);
		Assert.Equal(Content(Play.Account.RandomBox), shop.RandomItemInfo.text);
		Assert.Empty(Host.Errors);
	}

	[Fact]
	public void ShortCoinOpensTheBuyPopUpAndARefusedBuyShowsTheError()
	{
		Player();
		Play.Menu();
		// short on the client: the coin offer, nothing sent
		Coins(100, 100);
		ShopUICode shop = RandomBox();
		Assert.True(Play.Until(() => UserData.mNetMain.netState == NET_STATE._FirstOk));
		shop.u_Btn_Buy.SimulateClick();
		Assert.Equal(txtDataLoad.TextData("notEnough_GOCoin"), PopUpText());
		// the offer declined
		((PopUpWin)Object.FindObjectsOfType(typeof(PopUpWin)).Last()).u_Btn_Cancel.SimulateClick();
		Host.Frames(5);
		Assert.Equal(NET_STATE._FirstOk, UserData.mNetMain.netState);
		// short on the server only: its error, the box and coin unchanged
		Coins(100, 1000);
		Play.Request(() => shop.u_Btn_Buy.SimulateClick());
		Assert.Equal(txtDataLoad.TextData("ERROR_COIN"), PopUpText());
		Assert.Equal(100, Play.Account.Coin);
		Assert.Equal(RandomBoxContentType.EMPTY, Play.Account.RandomBox.Content);
		Assert.Empty(Host.Errors);
	}

	#endregion

	#region combine

	[Fact]
	public void CombineTakesTreasuresOfTheSlotsRankOnceEachAndNeedsAllThree()
	{
		Player((100, 3), (101, 2), (102, 2));
		Play.Menu();
		CollectionWinCode storage = GuidedStorage();
		TreasureCombineWinCode combine = Find<TreasureCombineWinCode>();
		// the first two slots take only the top rank
		combine.u_Slot[0].SimulateClick();
		Tap(Cell(storage, 101));
		Assert.Equal(txtDataLoad.TextData("TreasureCombineRankCheck", "보물을 등급을 확인하세요."), PopUpText());
		Assert.Null(combine.treasureData[0]);
		// its message goes after a second
		Host.Frames(30);
		Tap(Cell(storage, 100));
		Assert.Equal(100, combine.treasureData[0].ID);
		// the third takes the next rank too, but not a treasure already in a slot
		combine.u_Slot[2].SimulateClick();
		Tap(Cell(storage, 100));
		Assert.Null(combine.treasureData[2]);
		Tap(Cell(storage, 101));
		Assert.Equal(101, combine.treasureData[2].ID);
		// a slot still empty
		combine.u_BuyBtn.SimulateClick();
		Assert.Equal(txtDataLoad.TextData("NoEquipTreasure", "조합창을 채워주세요"), PopUpText());
		Assert.Empty(Host.Errors);
	}

	[Fact]
	public void ACombineOfATreasureTheAccountNoLongerHoldsIsRefused()
	{
		Player((100, 3), (101, 3), (102, 2));
		Play.Menu();
		// spent elsewhere since the login
		lock (Play.Server.Lock) Play.Account.Treasures.RemoveAll(t => t.TreasureId == 102);
		Combine(GuidedStorage(), 100, 101, 102);
		string error = txtDataLoad.TextData("NetError") + (18200 + (int)TreasureCombineResult.ERROR_TREASURE);
		Assert.True(Play.Until(() => PopUpText() == error));
		Host.Frames(40);
		Assert.Null(Find<PopUp_TreasureCombineRewardCode>());
		Assert.True(StaticMenuData.mRightUiCode.u_Ready.GetComponent<BoxCollider>().enabled);
		Assert.Equal(new[] { 100, 101 }, Play.Account.Treasures.Select(t => t.TreasureId));
		Assert.Empty(Play.Account.Gears);
		Assert.Empty(txtDataLoad.EquipItemList);
		Assert.Equal(3, txtDataLoad.mCollectionDataList[1][100].rank);
		Assert.Empty(Host.Errors);
	}

	#endregion

	[Fact]
	public void ATreasureFoundInTheLastRunShowsItsPrizeAndOpensTheStorageOnItsMapMarkedNew()
	{
		Player((100, 3));
		// as the last run's result left it: treasure 200 found for the first time
		txtDataLoad.mCollectionDataList[2][200].rank = 0;
		txtDataLoad.mCollectionDataList[2][200].b_new = true;
		UserData.getCollect = new List<int[]> { new[] { 2, 200 } };
		Application.LoadLevel("Menu0403");
		Assert.True(Play.Until(() => Find<PopUp_RewardCode>() != null));
		PopUp_RewardCode reward = Find<PopUp_RewardCode>();
		// shown a while, then its prize
		Host.Frames(40);
		Assert.Equal(txtDataLoad.TextData("Cash") + 5 + txtDataLoad.TextData("RewardUnit1"), reward.t_text.text);
		reward.u_Btn_Ok.SimulateClick();
		Host.Frames(2);
		Assert.Null(Find<PopUp_RewardCode>());
		Assert.Empty(UserData.getCollect);

		CollectionWinCode storage = Storage();
		Assert.Equal(1, storage.Collect_MapIndex);
		Assert.True(Cell(storage, 200).transform.parent.FindChild("Icon_New").gameObject.activeSelf);
		Assert.False(txtDataLoad.mCollectionDataList[2][200].b_new);
		Assert.Empty(Host.Errors);
	}
}
