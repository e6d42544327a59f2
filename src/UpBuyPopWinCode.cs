/*
 * Runs the shop popup that sells cash for real money and trades cash for gold and tickets, with
 * tabs and gift buttons. Start wires every button to a handler by message name and fills the price
 * labels from the txtDataLoad tables. Update keeps each cash slot's first-purchase badge and icon
 * in line with UserData.b_FirstCash. A click sets an index field and opens a confirm popup whose
 * callback does the purchase. Online cash purchases go through Plugins, and NetResult then shows
 * success and starts the first-purchase reward chain of buyCashAfter and buyCashAfter2.
 */
using UnityEngine;

public class UpBuyPopWinCode : MonoBehaviour {
	public   tk2dUIItem u_close;
	public   tk2dUIItem[] u_cate;
	/// <summary>
	/// Index of the tab currently shown; only Apply_Category sets it.
	/// </summary>
	private  int category = 0;
	/// <summary>
	/// One panel per tab; Apply_Category activates the panel whose index equals category and
	/// deactivates the others.
	/// </summary>
	public   GameObject[] List;
	
	public   tk2dUIItem[] u_CashItem;				// type0
	public   tk2dUIItem[] u_CoinItem;				// type1
	public   tk2dUIItem[] u_TicketItem;				// type2
	
	public   tk2dUIItem[] u_GiftItem;				// type3
	public   tk2dUIItem[] u_GiftItem2;				// type3
	
	/// <summary>
	/// Cache of each cash slot's child "Icon" sprite, looked up again each time the icon is
	/// swapped.
	/// </summary>
	private  tk2dSprite[] s_CashItemIcon = new tk2dSprite[5]; 
	/// <summary>
	/// Sprite id per cash slot for the normal state; while a slot's first-purchase flag is set,
	/// sprite 30 is shown instead.
	/// </summary>
	private  int[] CashItemIconIndex = { 10, 16, 5, 2, 15 };			// type0
	
	public   tk2dTextMesh[] tt_cashSource;			// type0
	public   tk2dTextMesh[] tt_cashTarget;			// type0
	public   tk2dTextMesh[] tt_goldSource;			// type1
	public   tk2dTextMesh[] tt_goldTarget;			// type1
	public   tk2dTextMesh[] tt_ticketSource;			// type2
	public   tk2dTextMesh[] tt_ticketTarget;			// type2
	
	/// <summary>
	/// First-purchase badge per cash slot; Update reads its activeSelf as the last shown state and
	/// sets it to match UserData.b_FirstCash.
	/// </summary>
	public GameObject[] g_FirstBuy_Icon;
	
	/// <summary>
	/// Object whose buttons Birth turned off; null means the tk2dCamera was used, and f_close
	/// restores whichever it was.
	/// </summary>
	private  GameObject g_parent;
	public   TextMesh[] t_explanText;
	// Use this for initialization
	void Start () {
		// With no network object the first-purchase flags are all set to true on every Start; the
		// condition covers only this loop.
		if(UserData.mNetMain == null)
		for(int i = 0; i < UserData.b_FirstCash.Length; i++)
			UserData.b_FirstCash[i] = true;
		
		// All tabs share one handler, which finds the tab index by comparing the clicked item
		// against u_cate.
		for(int i = 0; i < u_cate.Length; i++)
		{
			u_cate[i].sendMessageTarget = gameObject;
			u_cate[i].SendMessageOnClickMethodName = "f_cate0Btn"; 
		}
		
		// The loop indexes tt_cashTarget, tt_cashSource, UserData.b_FirstCash and mWonToCash with
		// the same i, so each must have at least as many entries as u_CashItem.
		for(int i = 0; i < u_CashItem.Length; i++)
		{
			u_CashItem[i].sendMessageTarget = gameObject;
			u_CashItem[i].SendMessageOnClickMethodName = "f_Cash"; 
			
			// A first-purchase slot hides its target amount and shows sprite 30; a normal slot
			// shows its own icon and the formatted target. Both get the source price with a
			// backslash appended.
			if(UserData.b_FirstCash[i] == true)
			{
				tt_cashTarget[i].gameObject.SetActive(false);
				s_CashItemIcon[i] = u_CashItem[i].transform.FindChild("Icon").GetComponent<tk2dSprite>();
				s_CashItemIcon[i].SetSprite(30);
				
				tt_cashSource[i].text = txtDataLoad.mWonToCash[i].source + @"\";
				tt_cashSource[i].Commit();
				
			}
			else
			{
				s_CashItemIcon[i] = u_CashItem[i].transform.FindChild("Icon").GetComponent<tk2dSprite>();
				s_CashItemIcon[i].SetSprite(CashItemIconIndex[i]); 
				tt_cashTarget[i].gameObject.SetActive(true);
				tt_cashTarget[i].text = Util.NumComPrint(txtDataLoad.mWonToCash[i].target,null,null);
				tt_cashTarget[i].Commit();
				
				tt_cashSource[i].text = txtDataLoad.mWonToCash[i].source + @"\";
				tt_cashSource[i].Commit();
				
			}
		}
		// For coins and tickets, source is the cash price checked and deducted on purchase, and
		// target is the amount received.
		for(int i = 0; i < u_CoinItem.Length; i++)
		{
			u_CoinItem[i].sendMessageTarget = gameObject;
			u_CoinItem[i].SendMessageOnClickMethodName = "f_Coin"; 
			
			tt_goldTarget[i].text = Util.NumComPrint(txtDataLoad.mCashToCoin[i].target,null,null);
			tt_goldTarget[i].Commit();
			
			tt_goldSource[i].text = txtDataLoad.mCashToCoin[i].source + "";
			tt_goldSource[i].Commit();
		}
		for(int i = 0; i < u_TicketItem.Length; i++)
		{
			u_TicketItem[i].sendMessageTarget = gameObject;
			u_TicketItem[i].SendMessageOnClickMethodName = "f_TicketItem"; 
			
			tt_ticketTarget[i].text = Util.NumComPrint(txtDataLoad.mCashToTicket[i].target,null,null);
			tt_ticketTarget[i].Commit();
			
			tt_ticketSource[i].text = txtDataLoad.mCashToTicket[i].source + "";
			tt_ticketSource[i].Commit();
		}
		
		for(int i = 0; i < u_GiftItem.Length; i++)
		{
			u_GiftItem[i].sendMessageTarget = gameObject;
			u_GiftItem[i].SendMessageOnClickMethodName = "f_GiftItem"; 
		}
		for(int i = 0; i < u_GiftItem2.Length; i++)
		{
			u_GiftItem2[i].sendMessageTarget = gameObject;
			u_GiftItem2[i].SendMessageOnClickMethodName = "f_GiftItem2"; 
		}
		
		// Publishes this instance through StaticMenuData so other code can reach the popup.
		StaticMenuData.mUpBuyPopWinCode = this;
		
		t_explanText[0].text = txtDataLoad.TextData("BuyCashExplain", "* 现在购买即可获得额外奖励？");
		t_explanText[1].text = txtDataLoad.TextData("BuyCoinExplain", "* * 买的越多送的越多！");
		t_explanText[2].text = txtDataLoad.TextData("BuyTicketExplain", "* 罗盘是必不可少的通行证");
	}
	
	void Update()
	{
		// Example: a badge still active while its flag is now false restores the icon from
		// CashItemIconIndex, shows the target amount, and then hides the badge. Reloads happen
		// only when the badge state and the flag disagree.
		for(int i = 0; i < g_FirstBuy_Icon.Length; i++)
		{
			if(UserData.b_FirstCash[i] == true)
			{
				if(g_FirstBuy_Icon[i].activeSelf)
				{
				}
				else
				{
					tt_cashTarget[i].gameObject.SetActive(false);
					s_CashItemIcon[i] = u_CashItem[i].transform.FindChild("Icon").GetComponent<tk2dSprite>();
					s_CashItemIcon[i].SetSprite(30);
				}
				g_FirstBuy_Icon[i].SetActive(true);
			}
			else
			{
				if(g_FirstBuy_Icon[i].activeSelf)
				{
					s_CashItemIcon[i] = u_CashItem[i].transform.FindChild("Icon").GetComponent<tk2dSprite>();
					s_CashItemIcon[i].SetSprite(CashItemIconIndex[i]); 
					tt_cashTarget[i].gameObject.SetActive(true);
					tt_cashTarget[i].text = Util.NumComPrint(txtDataLoad.mWonToCash[i].target,null,null);
					tt_cashTarget[i].Commit();
				}
				g_FirstBuy_Icon[i].SetActive(false);
			}
		}
	}
	
	void OnEnable()
	{
		u_close.OnClick += f_close;
	}
	void OnDisable()
	{
		u_close.OnClick -= f_close;
	}
	
	
	/// <summary>
	/// Opens the popup on a given tab, turns off the buttons of the parent, or of tk2dCamera when
	/// parent is null, and turns on its own buttons.
	/// </summary>
	public void Birth(int cate, GameObject parent = null)
	{
		gameObject.SetActive(true);
		
		transform.localPosition = new Vector3(0,0,-30);
		
		Apply_Category(cate);
		
		if(parent == null)
		{
			GameObject cam = GameObject.Find("tk2dCamera");
			Util.ButtonOnOff(cam,false);
		}
		else
		{
			g_parent = parent;
			Util.ButtonOnOff(parent,false);
		}
		
		Util.ButtonOnOff(gameObject,true);
		
		// Starts at zero scale; ani, invoked 0.1 seconds later, plays popUpBirth.
		transform.localScale = Vector3.zero;
		Invoke("ani",0.1f);
	}
	void ani()
	{
		animation.Play("popUpBirth");
	}
	
	
	void f_cate0Btn(tk2dUIItem item)
	{
		for(int i = 0; i < u_cate.Length; i++)
		{
			if(item == u_cate[i])
				Apply_Category(i);
		}
	}
	/// <summary>
	/// An index with no matching panel leaves every panel inactive.
	/// </summary>
	public void Apply_Category(int index)
	{
		category = index;
		for(int i = 0; i < List.Length; i++)
		{
			if(category == i)
			{
				List[i].SetActive(true);
				Util.ButtonOnOff(List[i],true);
			}
			else
			{
				List[i].SetActive(false);
			}
		}
	}

	/// <summary>
	/// Turns the buttons back on for the same object Birth turned off. Only the camera branch
	/// clears RightUiCode.b_popUp.
	/// </summary>
	void f_close()
	{
		
		if(g_parent == null)
		{
			GameObject cam = GameObject.Find("tk2dCamera");
			Util.ButtonOnOff(cam,true);
			
			RightUiCode right = Util.FindObjectOfType(typeof(RightUiCode)) as RightUiCode;
			if(right != null)
				right.b_popUp = false;
		}
		else
		{
			Util.ButtonOnOff(g_parent,true);
		}
		// Cleared so that a later Birth without a parent falls back to the camera.
		g_parent = null;
		
		
		animation.Play("popUpDie");
	}
	
	
	// Cash관련 아이템 클릭 시
	int cashItemIndex = 0;
	/// <summary>
	/// Records the clicked slot in cashItemIndex, which Cash, Gift, NetResult and the reward
	/// callbacks read later. A first-purchase slot opens the PopUp_FirstBuy window with Cash as
	/// callback. Any other slot asks a yes/no question first.
	/// </summary>
	void f_Cash(tk2dUIItem item)
	{
		for(int i = 0; i < u_CashItem.Length; i++)
		{
			if(item == u_CashItem[i])
			{
				cashItemIndex = i;
				
				if(UserData.b_FirstCash[i] == true)
				{
					GameObject popUpWin = Util.MenuLoad("Prefab/MainMenu/Win/PopUp_FirstBuy");
					// The window goes further forward in z (-75 rather than -25) when the loaded
					// scene name contains "Game".
					if(Application.loadedLevelName.Contains("Game") == true)
					{
						popUpWin.transform.localPosition += new Vector3(0,0,-75);
					}
					else
					{
						popUpWin.transform.localPosition += new Vector3(0,0,-25);
					}
					Util.ButtonOnOff(gameObject,false);
					popUpWin.GetComponent<PopUp_FirstBuyWinCode>().Init(gameObject,cashItemIndex,Cash);
				}
				else
					new PopUp(PopUp.POPUP_TYPE._YesNo,gameObject,txtDataLoad.TextData("BuyCash"), Cash);
			}
		}	
	}
	/// <summary>
	/// With no network object the target cash is credited and saved at once. Otherwise the store
	/// purchase for the slot's pid is started, this popup's buttons are turned off, and NetBreaking
	/// is set.
	/// </summary>
	void Cash()
	{
		// -1 marks a plain cash purchase, which NetResult tells apart from a gift purchase.
		StaticMenuData.giftIndex = -1; 
		
		if(UserData.mNetMain == null)
		{
			UserData.cash += txtDataLoad.mWonToCash[cashItemIndex].target;
			PopUp popup = new PopUp(PopUp.POPUP_TYPE._Ok,gameObject,txtDataLoad.TextData("sucBuy_ShopItem"));
			
		StaticMenuData.mMainUpUICode.Apply_Cash(UserData.cash);
			print("UserData.cash " + UserData.cash) ;
		UserData.save();
			
		}
		else
		{
			Plugins.Instance.buyItem(txtDataLoad.mWonToCash[cashItemIndex].pid);
			Util.ButtonOnOff(gameObject,false);
			UserData.NetBreaking = true;
		}
	}
	
	// goldItem관련 아이템 클릭 시
	int coinItemIndex = 0;
	/// <summary>
	/// Buys only if current cash covers the slot's source price. Otherwise the yes/no popup offers
	/// buyCash, which switches to the cash tab.
	/// </summary>
	void f_Coin(tk2dUIItem item)
	{
		for(int i = 0; i < u_CoinItem.Length; i++)
		{
			if(item == u_CoinItem[i])
			{
				if(UserData.cash >= txtDataLoad.mCashToCoin[i].source)
				{
					coinItemIndex = i;
					PopUp popup = new PopUp(PopUp.POPUP_TYPE._YesNo,gameObject,txtDataLoad.TextData("BuyCoin"), Coin);
					
				
				}
				else
				{
					PopUp popup = new PopUp(PopUp.POPUP_TYPE._YesNo,gameObject,txtDataLoad.TextData("notEnough_GOCash"),buyCash);
				}
			}
		}
	}
	/// <summary>
	/// Example: with source 50 and target 4500, cash drops by 50 and gold rises by 4500. The header
	/// labels are refreshed and the data saved before any server call.
	/// </summary>
	void Coin()
	{
		UserData.cash -= (int) txtDataLoad.mCashToCoin[coinItemIndex].source;
		UserData.gold += txtDataLoad.mCashToCoin[coinItemIndex].target;
		
		PopUp popup = new PopUp(PopUp.POPUP_TYPE._Ok,gameObject,txtDataLoad.TextData("sucBuy_ShopItem"));
		
	StaticMenuData.mMainUpUICode.Apply_Cash(UserData.cash);
	StaticMenuData.mMainUpUICode.Apply_Gold(UserData.gold);
	UserData.save();
		
		// The server gets the package ID, and IDs 1 to 5 each send a named retention event; other
		// IDs send none.
		if(UserData.mNetMain != null)
		{
			UserData.mNetMain.SendBuyCoinCS(txtDataLoad.mCashToCoin[coinItemIndex].ID);
			
			if(txtDataLoad.mCashToCoin[coinItemIndex].ID == 1)
				Plugins.Instance.IgawAdbrix_retention("coin_4500");
			else if(txtDataLoad.mCashToCoin[coinItemIndex].ID == 2)
				Plugins.Instance.IgawAdbrix_retention("coin_9900");
			else if(txtDataLoad.mCashToCoin[coinItemIndex].ID == 3)
				Plugins.Instance.IgawAdbrix_retention("coin_54000");
			else if(txtDataLoad.mCashToCoin[coinItemIndex].ID == 4)
				Plugins.Instance.IgawAdbrix_retention("coin_117000");
			else if(txtDataLoad.mCashToCoin[coinItemIndex].ID == 5)
				Plugins.Instance.IgawAdbrix_retention("coin_405000");
			
		}
		// Runs whether or not a network object exists.
		UmengPluginsManage.BuyRecords(txtDataLoad.mCashToCoin[coinItemIndex].ID,1,txtDataLoad.mCashToCoin[coinItemIndex].source,UmengPluginsManage.RECORDTRPE.BuyGold);
	}
	
	// ticketItem관련 아이템 클릭 시
	int ticketItemIndex = 0;
	/// <summary>
	/// Same check as f_Coin, against the ticket table, with TicketItem as the confirm callback.
	/// </summary>
	void f_TicketItem(tk2dUIItem item)
	{
		for(int i = 0; i < u_TicketItem.Length; i++)
		{
			if(item == u_TicketItem[i])
			{
				if(UserData.cash >= txtDataLoad.mCashToTicket[i].source)
				{
					ticketItemIndex = i;
					PopUp popup = new PopUp(PopUp.POPUP_TYPE._YesNo,gameObject,txtDataLoad.TextData("BuyTicket"), TicketItem);
				}
				else
				{
					PopUp popup = new PopUp(PopUp.POPUP_TYPE._YesNo,gameObject,txtDataLoad.TextData("notEnough_GOCash"),buyCash);
				}
			}
		}
	}
	/// <summary>
	/// Mirrors Coin: deducts the cash price, adds tickets, refreshes the labels, saves, then
	/// notifies the server and sends the event for IDs 1 to 5.
	/// </summary>
	void TicketItem()
	{
		UserData.cash -= (int) txtDataLoad.mCashToTicket[ticketItemIndex].source;
		UserData.ticket += txtDataLoad.mCashToTicket[ticketItemIndex].target;
		
		PopUp popup = new PopUp(PopUp.POPUP_TYPE._Ok,gameObject,txtDataLoad.TextData("sucBuy_ShopItem"));
		StaticMenuData.mMainUpUICode.Apply_Cash(UserData.cash);
		StaticMenuData.mMainUpUICode.Apply_ticketCount();
		UserData.save();
		
		if(UserData.mNetMain != null)
		{
			UserData.mNetMain.SendBuyTicketCS(txtDataLoad.mCashToTicket[ticketItemIndex].ID); 
			
			if(txtDataLoad.mCashToTicket[ticketItemIndex].ID == 1)
				Plugins.Instance.IgawAdbrix_retention("ticket_5");
			else if(txtDataLoad.mCashToTicket[ticketItemIndex].ID == 2)
				Plugins.Instance.IgawAdbrix_retention("ticket_11");
			else if(txtDataLoad.mCashToTicket[ticketItemIndex].ID == 3)
				Plugins.Instance.IgawAdbrix_retention("ticket_24");
			else if(txtDataLoad.mCashToTicket[ticketItemIndex].ID == 4)
				Plugins.Instance.IgawAdbrix_retention("ticket_39");
			else if(txtDataLoad.mCashToTicket[ticketItemIndex].ID == 5)
				Plugins.Instance.IgawAdbrix_retention("ticket_75");
			
		}
		UmengPluginsManage.BuyRecords(txtDataLoad.mCashToTicket[ticketItemIndex].ID,1,txtDataLoad.mCashToTicket[ticketItemIndex].source,UmengPluginsManage.RECORDTRPE.BuyTicket);
	}
	
	/// <summary>
	/// Opens the friend list popup at z -75 and zero scale, turns off this popup's buttons, and
	/// stores the slot index in StaticMenuData.giftIndex.
	/// </summary>
	void f_GiftItem(tk2dUIItem item)
	{
		for(int i = 0; i < u_GiftItem.Length; i++)
		{
			if(item == u_GiftItem[i])
			{
				GameObject popUpWin = Util.MenuLoad("Prefab/MainMenu/Win/PopUp_Gift_FriendList");
				popUpWin.transform.localPosition = new Vector3(popUpWin.transform.localPosition.x,
				                                               popUpWin.transform.localPosition.y,
				                                               -75);
				popUpWin.transform.localScale = Vector3.zero;
				Popup_BoastCode popup = popUpWin.GetComponent<Popup_BoastCode>();
				Util.ButtonOnOff(gameObject,false);
				
				StaticMenuData.giftIndex = i;
			}
		}
	}
	void f_GiftItem2(tk2dUIItem item)
	{
		for(int i = 0; i < u_GiftItem2.Length; i++)
		{
			if(item == u_GiftItem2[i])
			{
				GameObject popUpWin = Util.MenuLoad("Prefab/MainMenu/Win/PopUp_Gift_FriendList");
				popUpWin.transform.localPosition = new Vector3(popUpWin.transform.localPosition.x,
				                                               popUpWin.transform.localPosition.y,
				                                               -75);
				popUpWin.transform.localScale = Vector3.zero;
				Popup_BoastCode popup = popUpWin.GetComponent<Popup_BoastCode>();
				Util.ButtonOnOff(gameObject,false);
				
				// Offset by one so these slots follow the first gift slot; for example
				// u_GiftItem2[0] gives giftIndex 1.
				StaticMenuData.giftIndex = (i+1);
			}
		}
	}
	/// <summary>
	/// Offline only a success message is shown. Online, giftIndex picks the cash slot: 0 gives 2, 1
	/// gives 3 and 2 gives 4. Any other value keeps the previous cashItemIndex, and the purchase
	/// then starts as in Cash.
	/// </summary>
	public void Gift()
	{
		if(UserData.mNetMain == null)
		{
			PopUp popup = new PopUp(PopUp.POPUP_TYPE._Ok,gameObject,StaticMenuData.giftName + txtDataLoad.TextData("giftSuc"),secondGift);
		}
		else
		{
			if(StaticMenuData.giftIndex == 0)
				cashItemIndex = 2;
			else if(StaticMenuData.giftIndex == 1)
				cashItemIndex = 3;	
			else if(StaticMenuData.giftIndex == 2)
				cashItemIndex = 4;	
			
			Plugins.Instance.buyItem(txtDataLoad.mWonToCash[cashItemIndex].pid);
			Util.ButtonOnOff(gameObject,false);
			UserData.NetBreaking = true;
		}
	}
	void secondGift()
	{
		
	}
	
	/// <summary>
	/// Callback for the not-enough-cash popups: switches to the cash tab.
	/// </summary>
	void buyCash()
	{
		Apply_Category(0);
	}
	/// <summary>
	/// Runs after the success popup for a plain cash purchase. Only when the slot's first-purchase
	/// flag is set, it clears the flag and shows the first reward, picked by bonusType. Type 2 uses
	/// CoinInit, type 4 uses Petinit, and every other type uses RandomPetinit with
	/// bonusParam1Image. Each of these is given buyCashAfter2 as its callback.
	/// </summary>
	void buyCashAfter()
	{
		if(UserData.b_FirstCash[cashItemIndex] == true)
		{
			print (txtDataLoad.mWonToCash[cashItemIndex].bonusType);
			UserData.b_FirstCash[cashItemIndex] = false;
			
			GameObject popUpreward = Util.MenuLoad("Prefab/MainMenu/Win/PopUp_FirstBuyReward");
			PopUp_EventReward_CharCode popup2 = popUpreward.GetComponent<PopUp_EventReward_CharCode>();
			popup2.transform.localPosition= new Vector3(popup2.transform.localPosition.x,
			                                                popup2.transform.localPosition.y,
			                                                -90);
			
			
			if(txtDataLoad.mWonToCash[cashItemIndex].bonusType == 2)
			{
				popup2.CoinInit(	cashItemIndex,
								gameObject,
								buyCashAfter2);
			}
			else if(txtDataLoad.mWonToCash[cashItemIndex].bonusType == 4)
			{
				popup2.Petinit(
								cashItemIndex,
								gameObject,
								buyCashAfter2);
			}
			else if(txtDataLoad.mWonToCash[cashItemIndex].bonusType == 11)
			{										
				
				popup2.RandomPetinit(
								txtDataLoad.mWonToCash[cashItemIndex].bonusParam1Image,
								gameObject,
								buyCashAfter2);
			}
			else
			{
				popup2.RandomPetinit(
								txtDataLoad.mWonToCash[cashItemIndex].bonusParam1Image,
								gameObject,
								buyCashAfter2);
			}
		}
	}
	/// <summary>
	/// Shows the second reward: bonusType 10 loads the character reward window with bonusParam2,
	/// and any other type shows a random reward from bonusParam2Image.
	/// </summary>
	void buyCashAfter2()
	{
	
		if(txtDataLoad.mWonToCash[cashItemIndex].bonusType == 10)
		{
			GameObject popUpreward = Util.MenuLoad("Prefab/MainMenu/Win/PopUp_EventReward_Char");
			PopUp_EventReward_CharCode popup2 = popUpreward.GetComponent<PopUp_EventReward_CharCode>();
			popup2.transform.localPosition= new Vector3(popup2.transform.localPosition.x,
			                                                popup2.transform.localPosition.y,
			                                                -90);
			popup2.Petinit(
								txtDataLoad.mWonToCash[cashItemIndex].bonusParam2,
								gameObject);
			
		}
		else
		{
			GameObject popUpreward = Util.MenuLoad("Prefab/MainMenu/Win/PopUp_FirstBuyReward");
			PopUp_EventReward_CharCode popup2 = popUpreward.GetComponent<PopUp_EventReward_CharCode>();
			popup2.transform.localPosition= new Vector3(popup2.transform.localPosition.x,
			                                                popup2.transform.localPosition.y,
			                                                -90);
			popup2.RandomPetinit(
							txtDataLoad.mWonToCash[cashItemIndex].bonusParam2Image,
							gameObject);
		}
		// With the flag cleared, Update switches this slot to its normal icon and hides its badge.
		UserData.b_FirstCash[cashItemIndex] = false;
	}
	/// <summary>
	/// Hides the native loading bar, then reports the result of a store purchase. giftIndex -1
	/// means a plain cash purchase: the cash label is refreshed, data is saved, and the success
	/// popup leads into buyCashAfter. Any other giftIndex shows the gift success text.
	/// </summary>
	public void NetResult(bool suc)
	{
		Plugins.Instance.NativeLoadingBar(false);
		
		if(suc == true)
		{
			if(StaticMenuData.giftIndex == -1)
			{
				StaticMenuData.mMainUpUICode.Apply_Cash(UserData.cash);
				PopUp popup = new PopUp(PopUp.POPUP_TYPE._Ok,gameObject,txtDataLoad.TextData("sucBuy_ShopItem"),buyCashAfter);
				UserData.save();
				
				// Sends a purchase event named by the cash slot, for slots 0 to 4.
				if(cashItemIndex == 0)
					Plugins.Instance.IgawAdbrix_buy("cash_1100");
				else if(cashItemIndex == 1)
					Plugins.Instance.IgawAdbrix_buy("cash_5500");
				else if(cashItemIndex == 2)
					Plugins.Instance.IgawAdbrix_buy("cash_11000");
				else if(cashItemIndex == 3)
					Plugins.Instance.IgawAdbrix_buy("cash_33000");
				else if(cashItemIndex == 4)
					Plugins.Instance.IgawAdbrix_buy("cash_55000");
				
				
			}
			else
			{
				PopUp popup = new PopUp(PopUp.POPUP_TYPE._Ok,gameObject,StaticMenuData.giftName + txtDataLoad.TextData("giftSuc"),secondGift);
			}
			
			
		}
		else
		{
			print(3);
			PopUp popup = new PopUp(PopUp.POPUP_TYPE._Ok,gameObject,txtDataLoad.TextData("sucBuy_ShopItemFail"));
		}
	}
}
