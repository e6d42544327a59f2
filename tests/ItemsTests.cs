using System.Linq;
using UnityEngine;
using Xunit;

public class ItemsTests
{
	// The main menu after sign-in, as the program reaches it.
	static void Menu()
	{
		Play.Reset();
		Play.SignUp();
		Play.Menu();
	}

	static T Find<T>() where T : Object { return (T)Object.FindObjectOfType(typeof(T)); }

	// The pop-up opened last.
	static PopUpWin PopUp() { return (PopUpWin)Object.FindObjectsOfType(typeof(PopUpWin)).Last(); }

	// Runs frames until NetMain has the reply to what was just sent.
	static void Reply() { Assert.True(Play.Until(() => UserData.mNetMain.netState != NET_STATE._Sending)); }

	// The balloon window, opened by the menu's balloon button.
	static BallonPopWinCode Balloons()
	{
		StaticMenuData.mRightUiCode.u_BalloonBtn.SimulateClick();
		Host.Frames(5);
		return Find<BallonPopWinCode>();
	}

	[Fact]
	public void BalloonMakeByGachaListAndUpgrade()
	{
		Menu();
		Play.Account.Cash = UserData.cash = 100;
		Play.Account.Coin = UserData.gold = 1000;
		BallonPopWinCode pop = Balloons();
		pop.u_btn_make.SimulateClick();
		Host.Frames(40);
		BallonMakeWinCode make = Find<BallonMakeWinCode>();
		make.u_GachaBtn[0].SimulateClick();
		PopUp().u_Btn_OK.SimulateClick();
		Reply();
		Assert.True(Play.Until(() => Find<BallonMakeExplanWinCode>() != null));
		Assert.Equal(90, Play.Account.Cash);
		Assert.Equal(90, UserData.cash);
		Assert.Equal(1, txtDataLoad.mballonData[1000].upGrade);
		Find<BallonMakeExplanWinCode>().u_Btn_Close.SimulateClick();
		make.u_Btn_Close.SimulateClick();
		Host.Frames(40);

		pop.u_Btn_BalloonInfo.SimulateClick();
		Host.Frame();
		BallonListPopWinCode list = Find<BallonListPopWinCode>();
		Assert.Equal(txtDataLoad.mballonData.Count, list.g_BaseBallon.transform.parent.Cast<Transform>().Count(t => t.name.StartsWith("g_BaseBallon")));
		Assert.True(list.u_Btn_Close.SimulateClick());

		pop.u_Upgrade_Btn.SimulateClick();
		Host.Frame();
		Find<BallonUpgradePopWinCode>().u_Btn_Upgrade.SimulateClick();
		Reply();
		Assert.Equal(2, txtDataLoad.mballonData[1000].upGrade);
		Assert.Equal(1000 - 600, Play.Account.Coin);
		Assert.Equal(Play.Account.Coin, UserData.gold);

		// its buttons back half a second after the upgrade
		Host.Frames(16);
		Assert.True(Find<BallonUpgradePopWinCode>().u_Btn_AddSlot.SimulateClick());
		PopUp().u_Btn_OK.SimulateClick();
		Reply();
		Assert.Equal(1, txtDataLoad.mballonData[1000].Inven);
		Assert.Equal(90 - 50, Play.Account.Cash);
		Assert.Equal(Play.Account.Cash, UserData.cash);
		Assert.Empty(Host.Errors);
	}

	// The map window, opened by the menu's next-map button (shown once Ready is pressed).
	static MapSelPopWinCode Maps()
	{
		RightUiCode right = StaticMenuData.mRightUiCode;
		right.u_Ready.SimulateClick();
		Host.Frames(2);
		right.u_NextMapbtn.SimulateClick();
		Host.Frames(5);
		return Find<MapSelPopWinCode>();
	}

	[Fact]
	public void MapSelectRandomChangeWithCashAndUnlock()
	{
		Menu();
		Play.Account.Ticket = UserData.ticket = 5;
		// the client's next ticket a cycle away (it counts one in once that time has passed)
		UserData.ticketSTime = System.DateTime.Now.AddSeconds(BasicData.TicketingCycle);
		Play.Account.Cash = UserData.cash = 20;
		MapSelPopWinCode maps = Maps();
		// random: a ticket, the roulette, then the notice of the map it stops on
		maps.u_Btn_RandomChange.SimulateClick();
		PopUp().u_Btn_OK.SimulateClick();
		Reply();
		Assert.True(Host.RunUntil(() => Find<MapSelectShotTimePopWinCode>() != null, 1000));
		Assert.Equal(Play.Account.NextMap, UserData.nowMapIndex);
		Assert.Equal(4, Play.Account.Ticket);
		Assert.Equal(4, UserData.ticket);
		Host.Frames(120);

		// select with cash: the second map in the list
		maps.u_Btn_SelectChange.SimulateClick();
		Host.Frame();
		MapChangePopWinCode change = Find<MapChangePopWinCode>();
		int pick = staticData.MapViewIndex[0] == UserData.nowMapIndex ? 1 : 0;
		change.u_Btn_Sel[pick].SimulateClick();
		PopUp().u_Btn_OK.SimulateClick();
		Reply();
		Assert.Equal(staticData.MapViewIndex[pick], UserData.nowMapIndex);
		Assert.Equal(staticData.MapViewIndex[pick], Play.Account.NextMap);
		Assert.Equal(15, Play.Account.Cash);
		Assert.Equal(15, UserData.cash);
		Assert.NotNull(Find<MapSelectShotTimePopWinCode>());
		// the notice goes after three seconds
		Host.Frames(120);
		maps.u_close.SimulateClick();
		Host.Frame();
		Assert.Null(Find<MapSelPopWinCode>());

		// unlock: closing the level-up window opens the first map the new level reaches, with its notice
		UserData.preLevel = 5;
		Assert.False(txtDataLoad.mMapXmlData[3].b_open);
		Util.MenuLoad("Prefab/MainMenu/Win/LvUpWin").GetComponent<LvUpWinCode>().u_close.SimulateClick();
		Assert.True(txtDataLoad.mMapXmlData[3].b_open);
		Assert.Equal(txtDataLoad.mMapXmlData[3].longName, Find<MapOpenPopWinCode>().t_name.text);
		Assert.Empty(Host.Errors);
	}

	[Fact]
	public void GearGachaEnchantAndSell()
	{
		Menu();
		Play.Account.Cash = UserData.cash = 100;
		StaticMenuData.mRightUiCode.u_ItemBtn.SimulateClick();
		Host.Frame();
		Find<ItemEquipListWinCode>().u_Btn_Shop.SimulateClick();
		Host.Frame();
		TreasureShopWinCode shop = Find<TreasureShopWinCode>();
		// gacha: one gear, then three, each shown in its reward pop-up; the last one's OK gives the shop its buttons back
		foreach (var (button, gears) in new[] { (shop.u_Btn_Normal, 1), (shop.u_Btn_Rare, 3) })
		{
			button.SimulateClick();
			PopUp().u_Btn_OK.SimulateClick();
			Reply();
			for (int i = 0; i < gears; i++)
			{
				Assert.True(Find<PopUp_EventReward_CharCode>().u_Btn_Ok.SimulateClick());
				Host.Frame();
			}
			Assert.Null(Find<PopUp_EventReward_CharCode>());
			Assert.All(new[] { shop.u_Btn_Normal, shop.u_Btn_Rare, shop.u_Btn_Close }, b => Assert.True(b.collider.enabled));
		}
		Assert.Equal(100 - 15 - 30, Play.Account.Cash);
		Assert.Equal(Play.Account.Cash, UserData.cash);
		Assert.Equal(4, Play.Account.Gears.Count);
		Assert.All(Play.Account.Gears, g => Assert.True(txtDataLoad.EquipItemList.ContainsKey(g.GearId)));
		Assert.Equal(3, shop.mEquipItemData.Count);

		// the shop's close: the list shows the four gear, its Enchant, Choice and Sell off with nothing selected
		shop.u_Btn_Close.SimulateClick();
		Host.Frame();
		ItemEquipList_SubWinCode list = Find<ItemEquipList_SubWinCode>();
		Assert.Equal(4, list.u_Slot.Count(s => s.gameObject.activeSelf));
		Assert.Null(list.selItem);
		Assert.All(new[] { list.u_Btn_Enchant, list.u_Btn_Choice, list.u_Btn_Sell }, b => Assert.False(b.collider.enabled));

		// enchant the first gear with the second
		list.u_Slot[0].SimulateClick();
		string target = list.selItem;
		list.u_Btn_Enchant.SimulateClick();
		Host.Frame();
		ItemEnchantPopWinCode enchant = Find<ItemEnchantPopWinCode>();
		list.u_Slot[1].SimulateClick();
		enchant.u_Btn_Enchant.SimulateClick();
		Reply();
		// the result pop-up (its clip's end and the reply)
		Assert.NotNull(Find<PopUp_EventReward_CharCode>());
		Assert.Equal(3, Play.Account.Gears.Count);
		Assert.Equal(3, txtDataLoad.EquipItemList.Count);
		Assert.Equal(Play.Account.Gears.Find(g => g.GearId == target).GearLevel, txtDataLoad.EquipItemList[target].GearLevel);

		// once the result's OK and the enchant's close give the list its buttons back: the gear, not worn, is not
		// taken off but put on; taken off again, it is sold
		Assert.True(Find<PopUp_EventReward_CharCode>().u_Btn_Ok.SimulateClick());
		enchant.u_Btn_Close.SimulateClick();
		Assert.False(list.u_Btn_DisChoice.SimulateClick());
		Assert.True(list.u_Btn_Choice.SimulateClick());
		Assert.Contains(target, UserData.sel_EquipItem);
		Assert.True(list.u_Btn_DisChoice.SimulateClick());
		list.u_Btn_Sell.SimulateClick();
		PopUp().u_Btn_OK.SimulateClick();
		Reply();
		Assert.Null(Play.Account.Gears.Find(g => g.GearId == target));
		Assert.False(txtDataLoad.EquipItemList.ContainsKey(target));
		Assert.Empty(Host.Errors);
	}

	[Fact]
	public void GearListShowsEachKindsDetailsFromItsCell()
	{
		Menu();
		StaticMenuData.mRightUiCode.u_ItemBtn.SimulateClick();
		Host.Frame();
		Find<ItemEquipListWinCode>().u_Btn_Collection.SimulateClick();
		Host.Frame();
		ItemEquipThiefItemListWinCode list = Find<ItemEquipThiefItemListWinCode>();
		Assert.Equal("0 / " + txtDataLoad.EquipItemDataList.Count, list.t_Count.text);
		// each cell shows the kind at its place
		for (int i = 0; i < list.u_Item.Length; i++)
		{
			list.u_Item[i].SimulateClick();
			ItemEquipThiefItemListDetailWinCode details = Find<ItemEquipThiefItemListDetailWinCode>();
			Assert.Equal(txtDataLoad.EquipItemDataList[i].name, details.t_Name.text);
			details.u_Btn_Close.SimulateClick();
			Host.Frame();
			Assert.Null(Find<ItemEquipThiefItemListDetailWinCode>());
		}
		Assert.Empty(Host.Errors);
	}

	[Fact]
	public void ShortCashOpensTheBuyPopUpAndSendsNothing()
	{
		Menu();
		Play.Account.Cash = UserData.cash = 4;
		// balloon gacha
		BallonPopWinCode pop = Balloons();
		pop.u_btn_make.SimulateClick();
		Host.Frames(40);
		Find<BallonMakeWinCode>().u_GachaBtn[0].SimulateClick();
		Assert.Equal(txtDataLoad.TextData("notEnough_GOCash"), PopUp().t_text.text);
		// the offer declined, the machine and the balloon window closed
		PopUp().u_Btn_Cancel.SimulateClick();
		Find<BallonMakeWinCode>().u_Btn_Close.SimulateClick();
		Host.Frames(40);
		pop.u_close.SimulateClick();
		Host.Frame();
		// gear gacha
		StaticMenuData.mRightUiCode.u_ItemBtn.SimulateClick();
		Host.Frame();
		ItemEquipListWinCode equip = Find<ItemEquipListWinCode>();
		equip.u_Btn_Shop.SimulateClick();
		Host.Frame();
		Find<TreasureShopWinCode>().u_Btn_Normal.SimulateClick();
		Assert.Equal(txtDataLoad.TextData("notEnough_Cash"), PopUp().t_text.text);
		// the offer declined, the shop and the equipment window closed
		PopUp().u_Btn_Cancel.SimulateClick();
		Find<TreasureShopWinCode>().u_Btn_Close.SimulateClick();
		equip.u_Btn_Close.SimulateClick();
		Host.Frame();
		// map change with cash
		Maps().u_Btn_SelectChange.SimulateClick();
		Assert.Equal(txtDataLoad.TextData("notEnough_Cash"), PopUp().t_text.text);
		Assert.Null(Find<MapChangePopWinCode>());
		Host.Frames(5);
		Assert.Equal(NET_STATE._FirstOk, UserData.mNetMain.netState);
		Assert.Equal(4, Play.Account.Cash);
		Assert.Equal(4, UserData.cash);
		Assert.Empty(Play.Account.Gears);
		Assert.Empty(Host.Errors);
	}

	[Fact]
	public void BalloonAtMaxLevelHidesTheUpgradeAndAGachaPaysBackCoin()
	{
		Menu();
		Play.Account.Pets[0].PetLevel = txtDataLoad.mballonData[1000].upGrade = BasicData.MaxPetLevel;
		Play.Account.Cash = UserData.cash = 100;
		int coin = Play.Account.Coin;
		BallonPopWinCode pop = Balloons();
		pop.u_Upgrade_Btn.SimulateClick();
		Host.Frame();
		Assert.False(Find<BallonUpgradePopWinCode>().u_Btn_Upgrade.SimulateClick());
		Assert.True(Find<BallonUpgradePopWinCode>().u_Btn_Close.SimulateClick());
		// the normal machine only makes this balloon: it comes back as coin
		pop.u_btn_make.SimulateClick();
		Host.Frames(40);
		Find<BallonMakeWinCode>().u_GachaBtn[0].SimulateClick();
		PopUp().u_Btn_OK.SimulateClick();
		Reply();
		Assert.Equal(coin + 100, Play.Account.Coin);
		Assert.Equal(Play.Account.Coin, UserData.gold);
		Assert.Equal(BasicData.MaxPetLevel, txtDataLoad.mballonData[1000].upGrade);
		Assert.Empty(Host.Errors);
	}

	[Fact]
	public void RefusedUpgradeShowsTheErrorAndChangesNothing()
	{
		Menu();
		// the client believes it has the coin; the server refuses the upgrade
		Play.Account.Coin = 0;
		UserData.gold = 1000;
		BallonPopWinCode pop = Balloons();
		pop.u_Upgrade_Btn.SimulateClick();
		Host.Frame();
		Find<BallonUpgradePopWinCode>().u_Btn_Upgrade.SimulateClick();
		Reply();
		Assert.Equal(txtDataLoad.TextData("ERROR_COIN"), PopUp().t_text.text);
		Assert.Equal(0, txtDataLoad.mballonData[1000].upGrade);
		Assert.Equal(0, Play.Account.Pets[0].PetLevel);
		Assert.Empty(Host.Errors);
	}
}
