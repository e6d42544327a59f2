using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>
/// The main menu's shop: top bar, characters, skills, items, exchange and the paid purchase.
/// </summary>
public class ShopTests
{
	// The menu as the program reaches it: signed in, data loaded, then the level.
	static void Menu(System.Action beforeLoad = null)
	{
		// beforeLoad runs after sign-up and before the menu loads, so anything it sets on server
		// and client is already in place when the menu first reads it; the ticket test relies on
		// this.
		Play.SignUp();
		beforeLoad?.Invoke();
		Play.Menu();
	}

	static string Text(GameObject box, string child)
	{
		// Reads the tk2dTextMesh text of the named child; a missing child gives a null transform
		// and so a NullReferenceException, not a failed assert.
		return box.transform.FindChild(child).GetComponent<tk2dTextMesh>().text;
	}

	[Fact]
	public void TopBarShowsCashCoinsLevelAndTickets()
	{
		Play.Reset();
		Menu();
		MainUpUICode bar = StaticMenuData.mMainUpUICode;
		// The expected values go through the same NumComPrint formatting the bar uses, so the
		// compare is of formatted texts.
		Assert.Equal(Util.NumComPrint(Play.Account.Cash), Text(bar.g_Cash, "Text"));
		Assert.Equal(Util.NumComPrint(Play.Account.Coin), Text(bar.g_Gold, "Text"));
		Assert.Equal("1", Text(bar.g_Lv, "textLv"));
		// One ticket icon is active per ticket held, so the count of active icons must equal the
		// ticket count.
		Assert.Equal(Play.Account.Ticket, bar.g_ticketIcon.Count(i => i.activeSelf));
		Assert.Empty(Host.Errors);
	}

	// The pop-up opened last (the code's own yes/no or message window).
	static PopUpWin LastPopUp()
	{
		return ((PopUpWin[])Object.FindObjectsOfType(typeof(PopUpWin))).Last();
	}

	static void Coins(int coin)
	{
		// The server's copy is written under its lock, and UserData.gold is written too, so screen
		// and server agree; the error test sets only the server side to make them differ.
		lock (Play.Server.Lock) Play.Account.Coin = coin;
		UserData.gold = coin;
	}

	[Fact]
	public void CharactersCanBeBrowsedBoughtUpgradedAndChosen()
	{
		Play.Reset();
		Menu();
		Coins(5000);
		StaticMenuData.mRightUiCode.u_CharBtn.SimulateClick();
		Host.Frame();
		CharSel sel = (CharSel)Object.FindObjectOfType(typeof(CharSel));
		Assert.Equal(txtDataLoad.mCharData.Count, sel.mCharContent.Count);
		// Row 1 is the character with CharId 1, priced 3,000 coins.
		CharContent runnerB = sel.mCharContent[1];
		Assert.Equal("3,000", runnerB.t_Price.text);

		runnerB.u_Btn_Buy.SimulateClick();
		// The confirm pop-up's OK is what sends the buy request.
		LastPopUp().u_Btn_OK.SimulateClick();
		// Until returns false if the net state is still _Sending when it gives up, so the assert
		// fails on a missing reply.
		Assert.True(Play.Until(() => UserData.mNetMain.netState != NET_STATE._Sending));
		Assert.Contains(Play.Account.Chars, c => c.CharId == 1);
		// 5000 coins less the 3000 price leaves 2000, on the server and on the client.
		Assert.Equal(2000, Play.Account.Coin);
		Assert.Equal(2000, UserData.gold);
		// the bought message's OK gives the buttons back
		Assert.True(LastPopUp().u_Btn_OK.SimulateClick());

		runnerB.u_Btn_Upgrade.SimulateClick();
		Host.Frame();
		CharSelUpgradePopWinCode up = (CharSelUpgradePopWinCode)Object.FindObjectOfType(typeof(CharSelUpgradePopWinCode));
		// its buttons come on after half a second
		Host.Frames(16);
		// The upgrade costs 500 here: 2000 becomes 1500 once the character's table entry reaches
		// upGrade 1.
		Assert.True(up.u_Btn_Upgrade.SimulateClick());
		Assert.True(Play.Until(() => txtDataLoad.mCharData[1].upGrade == 1));
		Assert.Equal(1500, UserData.gold);
		Assert.Equal(1, Play.Account.Chars.Find(c => c.CharId == 1).CharLevel);
		// closed once its buttons are back
		Host.Frames(16);
		Assert.True(up.u_Btn_Close.SimulateClick());

		// chosen: the next run's character, running on the menu
		Assert.True(runnerB.u_Btn_Select.SimulateClick());
		Assert.Equal(1, UserData.selCharIndex);
		tk2dSprite runner = GameObject.Find("Char").GetComponent<tk2dSprite>();
		// The runner's sprite collection changes after selection, so this polls frames until its
		// name is the character's collection name plus "_512".
		Assert.True(Host.RunUntil(() => runner.Collection != null && runner.Collection.name == txtDataLoad.mCharData[1].spirteCollectionName + "_512", 30));
		Assert.Empty(Host.Errors);
	}

	// Bought from its detail window: the window's buy button goes, so a second tap charges nothing.
	[Fact]
	public void ACharacterBoughtFromItsDetailWindowIsNotOfferedThereAgain()
	{
		Play.Reset();
		Menu();
		Coins(5000);
		StaticMenuData.mRightUiCode.u_CharBtn.SimulateClick();
		Host.Frame();
		Assert.True(Find<CharSel>().mCharContent[1].u_Btn_Info.SimulateClick());
		CharSelSubPopWinCode details = Find<CharSelSubPopWinCode>();
		Assert.True(details.u_Btn_Buy.SimulateClick());
		LastPopUp().u_Btn_OK.SimulateClick();
		Assert.True(Play.Until(() => UserData.mNetMain.netState != NET_STATE._Sending));
		Assert.True(LastPopUp().u_Btn_OK.SimulateClick());
		// SimulateClick returns false because the buy button no longer takes taps, and the balance
		// still shows a single 3000 charge.
		Assert.False(details.u_Btn_Buy.SimulateClick());
		Assert.Equal(2000, UserData.gold);
		Assert.Equal(2000, Play.Account.Coin);
		Assert.Empty(Host.Errors);
	}

	static T Find<T>() where T : Object
	{
		return (T)Object.FindObjectOfType(typeof(T));
	}

	// The shop the Ready button opens (items for the next run and the skills).
	static ShopUICode Shop()
	{
		// One frame lets the shop window be created before it is looked up.
		Assert.True(StaticMenuData.mRightUiCode.u_Ready.SimulateClick());
		Host.Frame();
		return Find<ShopUICode>();
	}

	static void Reply()
	{
		// Waits for the reply, then one frame so the UI applies it before the test reads any text.
		Assert.True(Play.Until(() => UserData.mNetMain.netState != NET_STATE._Sending));
		Host.Frame();
	}

	[Fact]
	public void SkillUpgradeRaisesTheLevelForCoins()
	{
		Play.Reset();
		Menu();
		ShopUICode shop = Shop();
		shop.u_Btn_TimeUp.SimulateClick();
		ShopUpgradePopWinCode win = Find<ShopUpgradePopWinCode>();
		// Waits for the upgrade window's buttons to come on before tapping.
		Host.Frames(20);
		win.u_Btn_Upgrade.SimulateClick();
		Reply();
		Assert.Equal(1, Play.Account.SkillB);
		Assert.Equal(1, UserData.timeUpgrade);
		// 900 coins remain after the one-level upgrade, matching on server and client.
		Assert.Equal(900, Play.Account.Coin);
		Assert.Equal(900, UserData.gold);
		// The level label is shown with a leading colon, ":1" for level 1.
		Assert.Equal(":1", shop.t_TimeUpLv.text);
		Assert.Empty(Host.Errors);
	}

	[Fact]
	public void ItemForTheNextRunIsBought()
	{
		Play.Reset();
		Menu();
		ShopUICode shop = Shop();
		// The barrier is item 3, the index used by Account.Item(3), UserData.barrierNum and
		// shop.num[3]; buying one leaves 500 coins.
		shop.u_Btn_Barrier.SimulateClick();
		shop.u_Btn_Buy.SimulateClick();
		Reply();
		Assert.Equal(1, Play.Account.Item(3).ItemAmount);
		Assert.Equal(1, UserData.barrierNum);
		Assert.Equal("1", shop.num[3].text);
		Assert.Equal(500, UserData.gold);
		Assert.Equal(500, Play.Account.Coin);
		Assert.Empty(Host.Errors);
	}

	[Fact]
	public void CashIsExchangedForCoinsAndForTickets()
	{
		Play.Reset();
		Menu();
		MainUpUICode bar = StaticMenuData.mMainUpUICode;
		bar.g_Gold.GetComponent<tk2dUIItem>().SimulateClick();
		Host.Frame();
		UpBuyPopWinCode buy = StaticMenuData.mUpBuyPopWinCode;
		// Coin pack 1 costs 5 cash: cash goes from 10 to 5 and the coins to 6000.
		buy.u_CoinItem[1].SimulateClick();
		LastPopUp().u_Btn_OK.SimulateClick();
		Reply();
		Assert.Equal(5, Play.Account.Cash);
		Assert.Equal(6000, Play.Account.Coin);
		Assert.Equal(6000, UserData.gold);
		Assert.Equal("6,000", Text(bar.g_Gold, "Text"));
		// the bought message's OK gives the window its buttons back
		Assert.True(LastPopUp().u_Btn_OK.SimulateClick());

		// Category 2 switches the window to tickets before ticket pack 1 is picked; it takes cash
		// from 5 to 1 and brings tickets to 10.
		buy.u_cate[2].SimulateClick();
		buy.u_TicketItem[1].SimulateClick();
		LastPopUp().u_Btn_OK.SimulateClick();
		Reply();
		Assert.Equal(1, Play.Account.Cash);
		Assert.Equal(10, Play.Account.Ticket);
		Assert.Equal(10, UserData.ticket);
		Assert.Equal(1, UserData.cash);
		Assert.Equal("1", Text(bar.g_Cash, "Text"));
		Assert.Empty(Host.Errors);
	}

	[Fact]
	public void PaidCashPurchaseThroughTheFirstBuyOfferStaysUnpaid()
	{
		Play.Reset();
		Menu();
		// The first-buy offer is still open on a fresh account, which is what sends cash item 0 to
		// PopUp_FirstBuyWinCode.
		Assert.True(UserData.b_FirstCash[0]);
		StaticMenuData.mMainUpUICode.g_Cash.GetComponent<tk2dUIItem>().SimulateClick();
		Host.Frame();
		StaticMenuData.mUpBuyPopWinCode.u_CashItem[0].SimulateClick();
		PopUp_FirstBuyWinCode offer = Find<PopUp_FirstBuyWinCode>();
		Assert.Equal("1000 Coins", offer.t_text.text);
		// Clearing the recorded Java calls leaves only the ones this purchase makes for the
		// ".pay(" check.
		AndroidJavaObject.Calls.Clear();
		offer.u_Btn_Ok.SimulateClick();
		Reply();
		Assert.Contains(AndroidJavaObject.Calls, c => c.Contains(".pay("));
		// the payment app reports a payment: the server finds no paid receipt
		Plugins.Instance.otherPayResult("9000");
		Reply();
		// Cash stays at 10 and the first-buy flag stays set on both sides, since the server grants
		// nothing without a paid receipt.
		Assert.Equal(10, Play.Account.Cash);
		Assert.Equal(10, UserData.cash);
		Assert.True(UserData.b_FirstCash[0]);
		Assert.True(Play.Account.FirstCashAvail[0]);
		Assert.Empty(Host.Errors);
	}

	[Fact]
	public void ShortBalanceShowsTheCodesPopUpAndChangesNothing()
	{
		Play.Reset();
		Menu();
		// 100 coins is less than the 500 the barrier costs, so the buy goes no further than the
		// pop-up.
		Coins(100);
		ShopUICode shop = Shop();
		shop.u_Btn_Barrier.SimulateClick();
		shop.u_Btn_Buy.SimulateClick();
		// the text table's words, not its key
		Assert.Equal("Not enough coins. Buy some now?", LastPopUp().t_text.text);
		LastPopUp().u_Btn_OK.SimulateClick();
		Host.Frame();
		// The pop-up's OK opens the buy window with only its list 1 showing.
		Assert.Equal(1, StaticMenuData.mUpBuyPopWinCode.List.Count(l => l.activeSelf));
		Assert.True(StaticMenuData.mUpBuyPopWinCode.List[1].activeSelf);

		// Ticket pack 4 costs more than the 10 cash held, so it gives the notEnough_GOCash text.
		StaticMenuData.mUpBuyPopWinCode.u_TicketItem[4].SimulateClick();
		Assert.Equal(txtDataLoad.TextData("notEnough_GOCash"), LastPopUp().t_text.text);
		// A few frames give any stray request time to show before the balances are checked as
		// unchanged.
		Host.Frames(5);
		Assert.Equal(100, UserData.gold);
		Assert.Equal(10, UserData.cash);
		Assert.Equal(0, UserData.barrierNum);
		Assert.Equal(100, Play.Account.Coin);
		Assert.Equal(0, Play.Account.Item(3).ItemAmount);
		Assert.Empty(Host.Errors);
	}

	[Fact]
	public void TicketRefillsOnlyOnceItsTimeHasCome()
	{
		Play.Reset();
		// three tickets left, the server's next one due long ago, the client's in 30 s
		Menu(() =>
		{
			lock (Play.Server.Lock)
			{
				Play.Account.Ticket = 3;
				// The server's next ticket is more than a full cycle overdue while the client's is
				// 30 s away, so only the client's time can hold the refill back.
				Play.Account.TicketingTime = System.DateTime.Now.AddSeconds(-BasicData.TicketingCycle - 1);
			}
			UserData.ticket = 3;
			UserData.ticketSTime = System.DateTime.Now.AddSeconds(30);
		});
		Host.Frames(90);
		// After 90 frames with the client's time still ahead, no ticket has been added.
		Assert.Equal(3, UserData.ticket);

		// Moving the client's time into the past starts the refill; it ends with 4 tickets on both
		// sides and the next time set in the future.
		UserData.ticketSTime = System.DateTime.Now.AddSeconds(-1);
		Assert.True(Play.Until(() => UserData.ticket == 4 && UserData.mNetMain.netState != NET_STATE._Sending));
		Host.Frames(90);
		Assert.Equal(4, UserData.ticket);
		Assert.Equal(4, Play.Account.Ticket);
		Assert.True(UserData.ticketSTime > System.DateTime.Now);
		Assert.Equal(4, StaticMenuData.mMainUpUICode.g_ticketIcon.Count(i => i.activeSelf));
		Assert.Empty(Host.Errors);
	}

	[Fact]
	public void ErrorReplyShowsTheErrorAndKeepsTheBalance()
	{
		Play.Reset();
		Menu();
		Coins(5000);
		// the server holds less than the screen: it refuses the buy
		lock (Play.Server.Lock) Play.Account.Coin = 100;
		StaticMenuData.mRightUiCode.u_CharBtn.SimulateClick();
		Host.Frame();
		Find<CharSel>().mCharContent[1].u_Btn_Buy.SimulateClick();
		LastPopUp().u_Btn_OK.SimulateClick();
		Reply();
		Assert.DoesNotContain(Play.Account.Chars, c => c.CharId == 1);
		Assert.Equal(100, Play.Account.Coin);
		// Searches every open pop-up for the ERROR_COIN text rather than only the last one.
		Assert.Contains(Object.FindObjectsOfType(typeof(PopUpWin)), w => ((PopUpWin)w).t_text.text == txtDataLoad.TextData("ERROR_COIN"));
		Assert.Empty(Host.Errors);
	}
}
