/*
 * Runs a shop popup where item buttons pick an entry, a buy button charges gold or cash and raises
 * the stored item count, and three upgrade buttons open a separate upgrade window. The shared
 * selIndex carries the selection from the button handlers through ApplyBuyItem, the Update blink,
 * f_Btn_Buy and calGold to msgBuyItemSC. Start loads user data and caches each button's count
 * label and point object by item key before ApplyItem or btnAni index them. A purchase either
 * finishes locally with a save or, when UserData.mNetMain exists, sends a request and leaves a
 * popup pending until msgBuyItemSC runs. A random box purchase plays an animation, and Update
 * reveals the result once the animation ends and randomBoxType is set.
 */
using UnityEngine;
using System.Collections.Generic;
using LitJson;
public class ShopUICode : MonoBehaviour {
public tk2dUIItem u_close;	

public tk2dUIItem	u_Btn_PowUp;
public tk2dTextMesh	t_PowUpLv;
public tk2dUIItem	u_Btn_TimeUp;
public tk2dTextMesh	t_TimeUpLv;
public tk2dUIItem	u_Btn_SkillUp;
public tk2dTextMesh	t_SkillUpLv;

public tk2dUIItem	u_NormalShopBtn;
public tk2dUIItem	u_RareShopBtn;

public GameObject	g_RareItemWin;
public GameObject	g_ItemWin;

public tk2dUIItem	u_Btn_PStartDash;
public tk2dUIItem	u_Btn_PSteal;
public tk2dUIItem	u_Btn_PPOWBuster;
public tk2dUIItem	u_Btn_PBarrier;
public tk2dUIItem	u_Btn_PRevival;

public tk2dUIItem	u_Btn_StartDash;
public tk2dUIItem	u_Btn_LvX2;
public tk2dUIItem	u_Btn_POWBuster;
public tk2dUIItem	u_Btn_Barrier;
public tk2dUIItem	u_Btn_Revival;
public tk2dUIItem	u_Btn_Random;

public GameObject	g_reBuyDeco;
	
public tk2dUIItem	u_Btn_Buy;
	
public GameObject 	g_Ready;		// 준비 버튼 오브젝트
public GameObject 	g_Start;		// 시작버튼 오브젝트
	
/// <summary>
/// Key of the current selection: 0 to 4 for normal items, 100 to 104 for premium items, 10 for the
/// random box. Every selection handler writes it before ApplyBuyItem, and the buy, blink and
/// server-reply paths all read it.
/// </summary>
int selIndex = 0;


//#####################################
//###아이템 점점 커졌다 작아졌다 코드####
public Dictionary<int,tk2dTextMesh>		num;					// text값 가져옴
/// <summary>
/// Blink markers keyed the same way as num; there is no key 10, so code that indexes it has to skip
/// the random box.
/// </summary>
public Dictionary<int,GameObject>		g_itemPoint;			// point 오브젝트 가져옴
/// <summary>
/// Accumulates frame time for the blink in Update; with itemOnTime 0.2 and itemTurnTime 0.3 the
/// point shows for 0.2 s of every 0.3 s cycle.
/// </summary>
float	itemTime = 0.0f;										
float	itemOnTime	= 0.2f;
float	itemTurnTime = 0.3f;
//#####################################

public TextMesh	t_buyItemName;
public tk2dSprite		s_buyItemPriceCash;
public tk2dTextMesh		tt_buyItemPrice;
public TextMesh	t_buyItemContent;
public TextMesh RandomItemInfo;

/// <summary>
/// True from RandomBox_Buy until Update sees the box animation end; while it is set, ApplyItem(10)
/// leaves the result text unchanged.
/// </summary>
bool	b_RandomLoading	= false;

public AudioSource	sofeBoxSound;
public ParticleSystem	eff;

public GameObject	g_PremiumGuide;
public GameObject	g_PremiumNew;

/// <summary>
/// Success popup made on the server path; calGold shifts its birthTime by -1000 and msgBuyItemSC
/// adds the 1000 back.
/// </summary>
PopUp	mBuyPop;

// Use this for initialization
void Start () 
{
	// Loads saved values first so the counts and levels written below reflect them.
	UserData.load ();
	num = new Dictionary<int, tk2dTextMesh> ();
	// Caches each button's label under the item key ApplyItem uses, so each button needs a child
	// named text.
	num.Add(0,u_Btn_StartDash.gameObject.transform.FindChild("text").gameObject.GetComponent<tk2dTextMesh>());
	num.Add(1,u_Btn_LvX2.gameObject.transform.FindChild("text").gameObject.GetComponent<tk2dTextMesh>());
	num.Add(2,u_Btn_POWBuster.gameObject.transform.FindChild("text").gameObject.GetComponent<tk2dTextMesh>());
	num.Add(3,u_Btn_Barrier.gameObject.transform.FindChild("text").gameObject.GetComponent<tk2dTextMesh>());
	num.Add(4,u_Btn_Revival.gameObject.transform.FindChild("text").gameObject.GetComponent<tk2dTextMesh>());
	
	num.Add(100,u_Btn_PStartDash.gameObject.transform.FindChild("text").gameObject.GetComponent<tk2dTextMesh>());
	num.Add(101,u_Btn_PSteal.gameObject.transform.FindChild("text").gameObject.GetComponent<tk2dTextMesh>());
	num.Add(102,u_Btn_PPOWBuster.gameObject.transform.FindChild("text").gameObject.GetComponent<tk2dTextMesh>());
	num.Add(103,u_Btn_PBarrier.gameObject.transform.FindChild("text").gameObject.GetComponent<tk2dTextMesh>());
	num.Add(104,u_Btn_PRevival.gameObject.transform.FindChild("text").gameObject.GetComponent<tk2dTextMesh>());
	
	
	// point 오브젝트 불러오기
	g_itemPoint = new Dictionary<int, GameObject>();
	// Same keys as num; each button also needs a child named Point.
	g_itemPoint.Add(0,u_Btn_StartDash.gameObject.transform.FindChild("Point").gameObject);
	g_itemPoint.Add(1,u_Btn_LvX2.gameObject.transform.FindChild("Point").gameObject);
	g_itemPoint.Add(2,u_Btn_POWBuster.gameObject.transform.FindChild("Point").gameObject);
	g_itemPoint.Add(3,u_Btn_Barrier.gameObject.transform.FindChild("Point").gameObject);
	g_itemPoint.Add(4,u_Btn_Revival.gameObject.transform.FindChild("Point").gameObject);
	
	g_itemPoint.Add(100,u_Btn_PStartDash.gameObject.transform.FindChild("Point").gameObject);
	g_itemPoint.Add(101,u_Btn_PSteal.gameObject.transform.FindChild("Point").gameObject);
	g_itemPoint.Add(102,u_Btn_PPOWBuster.gameObject.transform.FindChild("Point").gameObject);
	g_itemPoint.Add(103,u_Btn_PBarrier.gameObject.transform.FindChild("Point").gameObject);
	g_itemPoint.Add(104,u_Btn_PRevival.gameObject.transform.FindChild("Point").gameObject);
	
	
	// Refreshes the upgrade labels; ApplyUpGrade acts only on indexes 0 to 2.
	for (int i=0; i<txtDataLoad.mSkillData.Count; i++)
	{
		ApplyUpGrade(i);
	}
	
	// Each ID in mItemData must be a key that ApplyItem handles and that num holds.
	foreach (KeyValuePair<int,ItemData> kv in txtDataLoad.mItemData)
	{
		ApplyItem(kv.Value.ID);
	}
	
	// Refreshes the random box panel, key 10, which has no num entry.
	ApplyItem(10);
	
	//	일반템, 프리미엄 체크 확인
	if(UserData.b_PremiumGuide)
	{
		g_PremiumNew.SetActive(true);
	}
	else
	{
		g_PremiumNew.SetActive(false);
	}
	
	// Opening a tab also selects its first item, so selIndex and the price panel are set before
	// the first Update.
	if(UserData.b_Premium)
	{	f_RareShopBtn();	}
	else
	{	f_NormalShopBtn();	}
	


	
	// 준비 버튼과 시작 버튼 담기
	g_Ready = StaticMenuData.mRightUiCode.u_Ready.gameObject;
	// Replaces the inspector references with the right-side UI's buttons; f_close toggles them on
	// closing.
	g_Start = StaticMenuData.mRightUiCode.u_Start.gameObject;
	
	

	// Full-screen viewport while the shop is open; f_close sets it back to
	// StaticMenuData.rankCamSize.
	StaticMenuData.ScrollCam.viewportRegion = new Vector4(0,0,1.0f,1.0f);
		
	transform.GetChild(0).gameObject.animation.Play("popUpBirth");
	// The effect stays hidden until Update reveals a random box result.
	eff.gameObject.SetActive(false);
}
	
/// <summary>
/// Fills the price panel for a key. For the random box, randomBoxType 2 shows the full coin price
/// and hides g_reBuyDeco; other types show coin times sale over 100, truncated, so coin 1000 with
/// sale 70 gives 700 and 999 with 70 gives 699. Other keys show the cash price with sprite 19 when
/// it is above zero, else the coin price with sprite 12.
/// </summary>
void ApplyBuyItem(int index)
{
	if(index == 10)
	{
			t_buyItemName.text = txtDataLoad.mRandomBoxData.name;
			t_buyItemContent.text = txtDataLoad.mRandomBoxData.desc;
			
			if(UserData.randomBoxType == 2)
			{		tt_buyItemPrice.text = Util.NumComPrint(txtDataLoad.mRandomBoxData.coin);
					g_reBuyDeco.SetActive(false);}
			else
			{		tt_buyItemPrice.text = Util.NumComPrint((int)(txtDataLoad.mRandomBoxData.coin * txtDataLoad.mRandomBoxData.sale / 100.0f));
					g_reBuyDeco.SetActive(true);}
			
			s_buyItemPriceCash.SetSprite(12);
			// Commit rebuilds the tk2d text mesh; without it the old price stays on screen.
			tt_buyItemPrice.Commit();
			
			u_Btn_Buy.gameObject.SetActive(true);
	}
	else
	{
			g_reBuyDeco.SetActive(false);
		
			t_buyItemName.text = txtDataLoad.mItemData[index].name;
			if(txtDataLoad.mItemData[index].cash > 0)
			{
				s_buyItemPriceCash.SetSprite(19);
				tt_buyItemPrice.text = Util.NumComPrint(txtDataLoad.mItemData[index].cash);
			}
			else
			{
				s_buyItemPriceCash.SetSprite(12);
				tt_buyItemPrice.text = Util.NumComPrint(txtDataLoad.mItemData[index].coin);
			}
			tt_buyItemPrice.Commit();
			t_buyItemContent.text = txtDataLoad.mItemData[selIndex].desc;
			
			u_Btn_Buy.gameObject.SetActive(true);
	}
}
	
/// <summary>
/// Writes the level after a colon, so level 3 shows :3; an index outside 0 to 2 changes nothing.
/// </summary>
public void ApplyUpGrade(int index)
{
	if(index == 0)
	{
		t_PowUpLv.text = ":" + UserData.stealPowUpgrade;
		t_PowUpLv.Commit();
	}
	else if(index == 1)
	{
		t_TimeUpLv.text = ":" + UserData.timeUpgrade;
		t_TimeUpLv.Commit();
	}
	else if(index == 2)
	{
		t_SkillUpLv.text = ":" + UserData.skillUpgrade;
		t_SkillUpLv.Commit();
	}
}


/// <summary>
/// Shows the owned count on the key's label, left blank when the count is zero. Key 10 instead
/// shows the last random box result and is skipped while the purchase animation runs, so the result
/// does not appear early.
/// </summary>
public void ApplyItem(int index)
{
		if(index == 0)
    {
			num[index].text = UserData.startDashNum.ToString();
			if(UserData.startDashNum == 0){num[index].text = string.Empty;}
			num[index].Commit();
    }
    else if(index == 1)
    {
			num[index].text = UserData.lvX2Num.ToString();
			if(UserData.lvX2Num == 0){num[index].text = string.Empty;}
			num[index].Commit();
		}
    else if(index == 2)
    {
			num[index].text = UserData.powBusterNum.ToString();
			if(UserData.powBusterNum == 0){num[index].text = string.Empty;}
			num[index].Commit();
		}
    else if(index == 3)
    {
			num[index].text = UserData.barrierNum.ToString();
			if(UserData.barrierNum == 0){num[index].text = string.Empty;}
			num[index].Commit();
	  }
    else if(index == 4)
    {
			num[index].text = UserData.revivalNum.ToString();
			if(UserData.revivalNum == 0){num[index].text = string.Empty;}
			num[index].Commit();
	  }
    else if(index == 5)
    {
			num[index].text = UserData.addSlotNum.ToString();
			if(UserData.addSlotNum == 0){num[index].text = string.Empty;}
			num[index].Commit();
	  }
		
		
		// 프리미엄 아이템
		else if(index == 100)
		{
			num[index].text = UserData.startDash2Num.ToString();
			if(UserData.startDash2Num == 0){num[index].text = string.Empty;}
			num[index].Commit();
		}
	  else if(index == 101)
	  {
			num[index].text = UserData.steal2Num.ToString();
			if(UserData.steal2Num == 0){num[index].text = string.Empty;}
			num[index].Commit();
	  }
	  else if(index == 102)
	  {
			num[index].text = UserData.powBuster2Num.ToString();
			if(UserData.powBuster2Num == 0){num[index].text = string.Empty;}
			num[index].Commit();
	  }
	  else if(index == 103)
	  {
			num[index].text = UserData.barrier2Num.ToString();
			if(UserData.barrier2Num == 0){num[index].text = string.Empty;}
			num[index].Commit();
	  }
			 else if(index == 104)
	  {
			num[index].text = UserData.revival2Num.ToString();
			if(UserData.revival2Num == 0){num[index].text = string.Empty;}
			num[index].Commit();
	  }
		
		
		else if(index == 10 && !b_RandomLoading)
		{			
			// randomBoxType picks the panel: 2 hides it, 0 shows the desc of the buff whose
			// buffType equals randomBoxBuff, 1 shows the name of the second box content, and any
			// other value hides it.
			if(UserData.randomBoxType == 2)
			{
				RandomItemInfo.transform.parent.gameObject.SetActive(false);
			}
			else if(UserData.randomBoxType == 0)
			{
				RandomItemInfo.transform.parent.gameObject.SetActive(true);
				// If no buff matches randomBoxBuff, the previous text stays.
				for(int i=0; i<txtDataLoad.mRandomBoxData.mBoxContent[0].mBuff.Count; i++)
				{
					if(txtDataLoad.mRandomBoxData.mBoxContent[0].mBuff[i].buffType == UserData.randomBoxBuff)
					{
						RandomItemInfo.text = txtDataLoad.mRandomBoxData.mBoxContent[0].mBuff[i].desc;
						break;
					}
				}
			}
			else if(UserData.randomBoxType == 1)
			{
				RandomItemInfo.transform.parent.gameObject.SetActive(true);
				RandomItemInfo.text = txtDataLoad.mRandomBoxData.mBoxContent[1].name;
			}
			else
			{
				RandomItemInfo.transform.parent.gameObject.SetActive(false);
			}
		}
}

void Update()
{
	// Any release of mouse button 0 closes the premium guide.
	if(g_PremiumGuide.activeSelf && Input.GetMouseButtonUp(0))
	{
		g_PremiumGuide.SetActive(false);
	}
	
	// 랜덤 연출 애니메이션 끝났나 확인
	if(b_RandomLoading && !u_Btn_Random.gameObject.animation.isPlaying && UserData.randomBoxType >= 0)
	{
		b_RandomLoading = false;
		RandomItemInfo.transform.parent.gameObject.animation.Play("BtnRandomItemBuy2");
		u_Btn_Random.gameObject.animation.Play("BtnSelect");
		
		// Runs after b_RandomLoading is cleared, because ApplyItem(10) does nothing while it is
		// true.
		ApplyItem(10);
		eff.Stop();
		eff.gameObject.SetActive(true);
		eff.Play();
		
		// Shows the success popup and refreshes the price panel one second after the reveal.
		Invoke("RandomBuyPopUp", 1.0f);
	}
	
	//	아이템 커졌다 작아졌다 깜빡임
	if(!g_PremiumGuide.activeSelf && selIndex != 10)
	{
		itemTime += Time.deltaTime;
		
		// itemTime 0.25 leaves remainder 0.25, above 0.2, and hides the point; 0.35 leaves 0.05
		// and shows it.
		if(itemTime % itemTurnTime > itemOnTime)
		{
			g_itemPoint[selIndex].SetActive(false);
		}
		else
		{
			g_itemPoint[selIndex].SetActive(true);
		}
	}
}

void RandomBuyPopUp()
{
	new PopUp( StaticMenuData.mCam, txtDataLoad.TextData("sucBuy_ShopItem"), 2.0f, null);
	
	// The shown box price depends on randomBoxType, which the purchase may have changed.
	ApplyBuyItem(10);
}

	/// <summary>
	/// Handlers added here are removed in OnDisable, so each enable adds each handler once.
	/// </summary>
	void OnEnable () 
	{
		u_close.OnClick 								+= f_close;
	
		u_Btn_PowUp.OnClick 							+= f_Btn_PowUp;
		u_Btn_TimeUp.OnClick 							+= f_Btn_TimeUp;
		u_Btn_SkillUp.OnClick 							+= f_Btn_SkillUp;
	
		u_NormalShopBtn.OnClick 						+= f_NormalShopBtn;
		u_RareShopBtn.OnClick							+= f_RareShopBtn;
		
		u_Btn_PStartDash.OnClick 						+= f_Btn_PStartDash;
		u_Btn_PSteal.OnClick							+= f_Btn_PSteal;
		u_Btn_PPOWBuster.OnClick 						+= f_Btn_PPOWBuster;
		u_Btn_PBarrier.OnClick 							+= f_Btn_PBarrier;
		u_Btn_PRevival.OnClick 							+= f_Btn_PRevival;
		
		u_Btn_StartDash.OnClick							+= f_Btn_StartDash;
		u_Btn_Barrier.OnClick							+= f_Btn_Barrier;
		u_Btn_LvX2.OnClick								+= f_Btn_LvX2;
		u_Btn_Revival.OnClick							+= f_Btn_Revival;
		u_Btn_POWBuster.OnClick							+= f_Btn_POWBuster;
		u_Btn_Random.OnClick							+= f_Btn_Random;
		
		u_Btn_Buy.OnClick 								+= f_Btn_Buy;
	}
	
	void OnDisable () 
	{
		u_close.OnClick 								-= f_close;

		u_Btn_PowUp.OnClick 							-= f_Btn_PowUp;
		u_Btn_TimeUp.OnClick 							-= f_Btn_TimeUp;
		u_Btn_SkillUp.OnClick 							-= f_Btn_SkillUp;


		u_NormalShopBtn.OnClick 						-= f_NormalShopBtn;
		u_RareShopBtn.OnClick							-= f_RareShopBtn;
		
		u_Btn_PStartDash.OnClick 						-= f_Btn_PStartDash;
		u_Btn_PSteal.OnClick							-= f_Btn_PSteal;
		u_Btn_PPOWBuster.OnClick 						-= f_Btn_PPOWBuster;
		u_Btn_PBarrier.OnClick 							-= f_Btn_PBarrier;
		u_Btn_PRevival.OnClick 							-= f_Btn_PRevival;
		
		u_Btn_StartDash.OnClick							-= f_Btn_StartDash;
		u_Btn_Barrier.OnClick							-= f_Btn_Barrier;
		u_Btn_LvX2.OnClick								-= f_Btn_LvX2;
		u_Btn_Revival.OnClick							-= f_Btn_Revival;
		u_Btn_POWBuster.OnClick							-= f_Btn_POWBuster;
		u_Btn_Random.OnClick							-= f_Btn_Random;
		
		u_Btn_Buy.OnClick 								-= f_Btn_Buy;
	}

	/// <summary>
	/// Returns to the rank window: restores the camera region and RankWin's children, sets the
	/// giveaway button from server info, then plays popUpDie on this popup and hands it to
	/// Util.DelAfterAni.
	/// </summary>
	void f_close()
	{
			StaticMenuData.ScrollCam.viewportRegion = StaticMenuData.rankCamSize;
		
			// GameObject.Find returns only active objects, so RankWin must be active here or g is
			// null.
			GameObject g = GameObject.Find("RankWin");
			g.SetActive(true);
		
		// Removes a collection window if one is still open under RankWin.
		if(g.transform.FindChild("CollectionWin(Clone)") != null)
		{	Destroy(g.transform.FindChild("CollectionWin(Clone)").gameObject);	}
		
		if(g.transform.FindChild("TreasureStorage_CloseBtn") != null)
		{	g.transform.FindChild("TreasureStorage_CloseBtn").gameObject.SetActive(false);	}
		
			g.transform.FindChild("Rank").gameObject.SetActive(true);
			g.transform.FindChild("Rank").localPosition = new Vector3(0,0,-5);
	
		if(g.transform.FindChild("TreasureStorage_Btn") != null)
		{	g.transform.FindChild("TreasureStorage_Btn").gameObject.SetActive(true);	}
		
			g.animation.Play("popUpBirth");
			StaticMenuData.mRightUiCode.u_NextMapbtn.gameObject.SetActive(false);
		// Without server info the giveaway button keeps its current state.
		if(UserData.mServerInfoData != null)
		{
			if(UserData.mServerInfoData.GiveAway == 1)
			{		StaticMenuData.mRightUiCode.u_Giveaway_Btn.gameObject.SetActive(true);		}
		else
		{		StaticMenuData.mRightUiCode.u_Giveaway_Btn.gameObject.SetActive(false);		}
		}
		
		transform.GetChild(0).gameObject.animation.Play("popUpDie");
		StartCoroutine(Util.DelAfterAni(transform.GetChild(0).gameObject , gameObject));
		
		// Ready comes back and the start button's parent is hidden.
		g_Ready.SetActive(true);
		g_Start.transform.parent.gameObject.SetActive(false);
	}

	/// <summary>
	/// Charges price from cash when b_cash is true, else from gold. With enough balance it deducts,
	/// refreshes the top bar, and either sends SendBuyItemCS with selIndex while blocking camera
	/// buttons and leaving mBuyPop pending, or shows a popup locally; then it returns true. When
	/// short, it opens a Yes/No popup that leads to the currency purchase and returns false. The
	/// test is price &lt;= balance, so an equal balance succeeds and leaves zero.
	/// </summary>
	bool calGold(int price, bool b_cash)
	{
			if(b_cash)
			{
				print (price);
				if( price <= UserData.cash )
					{
				MainUpUICode upui = GameObject.Find("UpUICode").GetComponent<MainUpUICode>();
						UserData.cash -= price;
						upui.Apply_Cash(UserData.cash,false);
						if(UserData.mNetMain!=null)
						{
							mBuyPop = new PopUp( StaticMenuData.mCam, txtDataLoad.TextData("sucBuy_ShopItem"), 2.0f,null);
							// Shifts birthTime by -1000; msgBuyItemSC adds the 1000 back.
							mBuyPop.mPopUpWinCode.birthTime = -1000.0f;
							Util.ButtonOnOff(StaticMenuData.mCam,false);
							UserData.mNetMain.SendBuyItemCS(selIndex);
						}
						else
						{
							new PopUp( StaticMenuData.mCam, txtDataLoad.TextData("sucBuy_ShopItem"), 2.0f,null);
							// Offline cash purchases save here; addItem saves again after raising
							// the count.
							UserData.save();
						}
						return true;
						
					}
			}
			else
			{
					if( price <= UserData.gold )
					{
						MainUpUICode upui = GameObject.Find("UpUICode").GetComponent<MainUpUICode>();
						UserData.gold -= price;
						upui.Apply_Gold(UserData.gold,false);
						if(UserData.mNetMain != null)
						{
							// Key 5 gets no success popup on either path.
							if(selIndex != 5)
							{
								mBuyPop = new PopUp( StaticMenuData.mCam, txtDataLoad.TextData("sucBuy_ShopItem"), 2.0f,null);
								mBuyPop.mPopUpWinCode.birthTime = -1000.0f;
							}
							Util.ButtonOnOff(StaticMenuData.mCam,false);
							UserData.mNetMain.SendBuyItemCS(selIndex);
						}
						else
						{
							if(selIndex != 5)
							{
								new PopUp( StaticMenuData.mCam, txtDataLoad.TextData("sucBuy_ShopItem"), 2.0f,null);
							}
						}
						return true;
					}
			}
			
			
			if(b_cash)
			{	new PopUp(PopUp.POPUP_TYPE._YesNo, StaticMenuData.mCam, txtDataLoad.TextData("notEnough_GOCash"), () => StaticMenuData.popBuyCash(), null);	}
			else
			{	new PopUp(PopUp.POPUP_TYPE._YesNo, StaticMenuData.mCam, txtDataLoad.TextData("notEnough_GOCoin"), () => StaticMenuData.popBuyCoin(), null); 	}
			
			return false;
	}
	
	/// <summary>
	/// Each upgrade button opens the same upgrade window with index 0, 1 or 2, matching
	/// ApplyUpGrade, and passes this shop to it.
	/// </summary>
	void f_Btn_PowUp()
	{
		Util.ButtonOnOff(StaticMenuData.mCam,false);
		GameObject g = Util.MenuLoad("Prefab/MainMenu/Win/ShopUpgradePopWin");
		g.GetComponent<ShopUpgradePopWinCode>().init(0, this);
	}
	void f_Btn_TimeUp()
	{
		Util.ButtonOnOff(StaticMenuData.mCam,false);
		GameObject g = Util.MenuLoad("Prefab/MainMenu/Win/ShopUpgradePopWin");
		g.GetComponent<ShopUpgradePopWinCode>().init(1, this);
	}
	void f_Btn_SkillUp()
	{
		Util.ButtonOnOff(StaticMenuData.mCam,false);
		GameObject g = Util.MenuLoad("Prefab/MainMenu/Win/ShopUpgradePopWin");
		g.GetComponent<ShopUpgradePopWinCode>().init(2, this);
	}
	
	
	/// <summary>
	/// Stores the tab in UserData.b_Premium, which Start reads to pick the tab on the next open,
	/// then selects the first normal item.
	/// </summary>
	void f_NormalShopBtn()
	{
		UserData.b_Premium = false;
		
		g_RareItemWin.SetActive(false);
		g_ItemWin.SetActive(true);
		
		u_NormalShopBtn.GetComponent<tk2dSprite>().SetSprite(50);
		u_RareShopBtn.GetComponent<tk2dSprite>().SetSprite(51);
		
		f_Btn_StartDash();
	}
	
	void f_RareShopBtn()
	{
		// The guide shows only once: the flag is cleared and saved at once.
		if(UserData.b_PremiumGuide)
		{
			g_PremiumGuide.SetActive(true);
			g_PremiumNew.SetActive(false);
			
			UserData.b_PremiumGuide = false;
			UserData.save();
		}
		
		UserData.b_Premium = true;
		
		g_RareItemWin.SetActive(true);
		g_ItemWin.SetActive(false);
		
		u_NormalShopBtn.GetComponent<tk2dSprite>().SetSprite(49);
		u_RareShopBtn.GetComponent<tk2dSprite>().SetSprite(52);
		
		f_Btn_PStartDash();
	}

	
	
	/// <summary>
	/// Each item handler sets selIndex, refreshes the price panel, then resets the button visuals
	/// through btnAni.
	/// </summary>
	void f_Btn_PStartDash()
	{
	  	selIndex = 100;
		ApplyBuyItem(selIndex);
		
		btnAni(u_Btn_PStartDash.gameObject);
	}
	void f_Btn_PSteal()
	{
	  	selIndex = 101;
		ApplyBuyItem(selIndex);
		
		btnAni(u_Btn_PSteal.gameObject);
	}
	void f_Btn_PPOWBuster()
	{
	  	selIndex = 102;
		ApplyBuyItem(selIndex);
		
		btnAni(u_Btn_PPOWBuster.gameObject);
	}
	void f_Btn_PBarrier()
	{
	  	selIndex = 103;
		ApplyBuyItem(selIndex);
		
		btnAni(u_Btn_PBarrier.gameObject);
	}

	void f_Btn_PRevival()
	{
	  	selIndex = 104;
		ApplyBuyItem(selIndex);
		
		btnAni(u_Btn_PRevival.gameObject);
	}
	
	void f_Btn_StartDash()
	{
	  	selIndex = 0;
		ApplyBuyItem(selIndex);
		
		btnAni(u_Btn_StartDash.gameObject);
	}
	
	
	void f_Btn_LvX2()
	{
  		selIndex = 1;
			ApplyBuyItem(selIndex);
		
		btnAni(u_Btn_LvX2.gameObject);
	}
	void f_Btn_POWBuster()
	{
	  	selIndex = 2;
			ApplyBuyItem(selIndex);
		
		btnAni(u_Btn_POWBuster.gameObject);
	}
	void f_Btn_Barrier()
	{
	  	selIndex = 3;
    ApplyBuyItem(selIndex);
		
		btnAni(u_Btn_Barrier.gameObject);
	}
	void f_Btn_Revival()
	{
	  	selIndex = 4;
		ApplyBuyItem(selIndex);
		
		btnAni(u_Btn_Revival.gameObject);
	}
	
	/// <summary>
	/// Key 10 also stops the blink in Update.
	/// </summary>
	void f_Btn_Random()
	{
	  	selIndex = 10;
		ApplyBuyItem(selIndex);
		
		btnAni(u_Btn_Random.gameObject);
	}
	
	
	// 버튼 터치 시 전체 버튼 에니메이션 끄고 cheeseBall 포인트 꺼주기
	void btnAni(GameObject g)
	{
		// Stops every select animation and resets all scales to one, so no button keeps a scale
		// from an interrupted animation.
		u_Btn_PStartDash.gameObject.animation.Stop("BtnSelect");
		u_Btn_PSteal.gameObject.animation.Stop("BtnSelect");
		u_Btn_PPOWBuster.gameObject.animation.Stop("BtnSelect");
		u_Btn_PBarrier.gameObject.animation.Stop("BtnSelect");
		u_Btn_PRevival.gameObject.animation.Stop("BtnSelect");
		
		u_Btn_StartDash.gameObject.animation.Stop("BtnSelect");
		u_Btn_Barrier.gameObject.animation.Stop("BtnSelect");
		
		u_Btn_LvX2.gameObject.animation.Stop("BtnSelect");
		u_Btn_Revival.gameObject.animation.Stop("BtnSelect");
		u_Btn_POWBuster.gameObject.animation.Stop("BtnSelect");
		u_Btn_Random.gameObject.animation.Stop("BtnSelect");
		
		// 일반, 프리미엄 아이템 포인트
		u_Btn_PStartDash.transform.localScale = Vector3.one;
		u_Btn_PSteal.transform.localScale 	= Vector3.one;
		u_Btn_PPOWBuster.transform.localScale 	= Vector3.one;
		u_Btn_PBarrier.transform.localScale 	= Vector3.one;
		u_Btn_PRevival.transform.localScale 	= Vector3.one;
		
		u_Btn_StartDash.transform.localScale		= Vector3.one;
		u_Btn_Barrier.transform.localScale 			= Vector3.one;
		
		u_Btn_LvX2.transform.localScale					= Vector3.one;
		u_Btn_Revival.transform.localScale				= Vector3.one;
		u_Btn_POWBuster.transform.localScale			= Vector3.one;
		u_Btn_Random.transform.localScale 				= Vector3.one;
		
		
		// Hides every point so only the point for the current selIndex blinks; each mItemData ID
		// needs a g_itemPoint entry.
		foreach (KeyValuePair<int,ItemData> kv in txtDataLoad.mItemData)
		{
			g_itemPoint[kv.Value.ID].SetActive(false);
		}

		
		// Only the random box button plays BtnSelect on selection, and it is recognised by name.
		if(g != null && g.name.Contains("RandomBtn"))
		{	g.animation.Play("BtnSelect");	}
	}
	
	
	
	/// <summary>
	/// Raises a count passed by reference, capped at 99: a count of 98 becomes 99, and at 99 a
	/// MaxItem popup shows and nothing is charged. The item's cash price is used when above zero,
	/// else its coin price. The count rises and is saved and redrawn only when calGold succeeds.
	/// </summary>
	void addItem(ref int itemNum, int mSelIndex)
		{
		if(itemNum < 99)
		{
			if(txtDataLoad.mItemData[mSelIndex].cash > 0)
			{
				if( calGold(txtDataLoad.mItemData[mSelIndex].cash,true) )			
				{
					itemNum += 1;
					UserData.save();
					ApplyItem(mSelIndex);
				}
			}
			else
			{
				if( calGold(txtDataLoad.mItemData[mSelIndex].coin,false) )			
				{
					itemNum += 1;
					UserData.save();
					ApplyItem(mSelIndex);
				}
			}
		}
		else
		{
			new PopUp( StaticMenuData.mCam, txtDataLoad.TextData("MaxItem"), 1.0f, null );
		}
	}
	
	/// <summary>
	/// Routes by selIndex: normal keys buy at once through addItem, premium keys ask for
	/// confirmation and buy in Premium_Buy, and key 10 buys the random box.
	/// </summary>
	void f_Btn_Buy()
	{
		if(selIndex >= 0)
		{
		Util.ButtonOnOff(gameObject, false);
			if(selIndex == 0)
			{			addItem(ref UserData.startDashNum, 	selIndex);		}
			else if(selIndex == 1)
			{			addItem(ref UserData.lvX2Num,				selIndex);		}
			else if(selIndex == 2)
			{			addItem(ref UserData.powBusterNum,	selIndex);		}
			else if(selIndex == 3)
			{			addItem(ref UserData.barrierNum,		selIndex);		}
			else if(selIndex == 4)
			{			addItem(ref UserData.revivalNum,		selIndex);		}
			else if(selIndex == 5)
			{			addItem(ref UserData.addSlotNum,		selIndex);		}
			
		
			
			else if(selIndex == 100)
			{		new PopUp(PopUp.POPUP_TYPE._YesNo, StaticMenuData.mCam, txtDataLoad.TextData("BuyCheck_Cash"), Premium_Buy, null);		}
	  	else if(selIndex == 101)
			{		new PopUp(PopUp.POPUP_TYPE._YesNo, StaticMenuData.mCam, txtDataLoad.TextData("BuyCheck_Cash"), Premium_Buy, null);		}
			else if(selIndex == 102)
			{		new PopUp(PopUp.POPUP_TYPE._YesNo, StaticMenuData.mCam, txtDataLoad.TextData("BuyCheck_Cash"), Premium_Buy, null);		}
			else if(selIndex == 103)
			{		new PopUp(PopUp.POPUP_TYPE._YesNo, StaticMenuData.mCam, txtDataLoad.TextData("BuyCheck_Cash"), Premium_Buy, null);		}
	  	else if(selIndex == 104)
			{		new PopUp(PopUp.POPUP_TYPE._YesNo, StaticMenuData.mCam, txtDataLoad.TextData("BuyCheck_Cash"), Premium_Buy, null);		}
			
			
	  	else if(selIndex == 10)
		{
     		 // At type 2 the box costs the full coin price and is bought at once; at other types
     		 // PopUp_ReBuy asks first and runs RandomBox_Buy on confirmation.
     		 if(UserData.randomBoxType == 2)
	      		{
					if(txtDataLoad.mRandomBoxData.coin <= UserData.gold)
					{
						UmengPluginsManage.BuyRecords(selIndex, 1, txtDataLoad.mRandomBoxData.coin, UmengPluginsManage.RECORDTRPE.BuyProp);
						RandomBox_Buy();
					}
					else
					{		new PopUp(PopUp.POPUP_TYPE._YesNo, StaticMenuData.mCam, txtDataLoad.TextData("notEnough_GOCoin"), () => StaticMenuData.popBuyCoin(), null); 	}
				}
      		else
      		{
				if((txtDataLoad.mRandomBoxData.coin - (int)(txtDataLoad.mRandomBoxData.coin * txtDataLoad.mRandomBoxData.sale / 100.0f)) <= UserData.gold)
				{
					UmengPluginsManage.BuyRecords(selIndex, 1, (int)(txtDataLoad.mRandomBoxData.coin * txtDataLoad.mRandomBoxData.sale / 100.0f), UmengPluginsManage.RECORDTRPE.BuyProp);
	
					GameObject g = Util.MenuLoad("Prefab/MainMenu/Win/PopUp_ReBuy");
					g.transform.localScale = Vector3.zero;
					g.GetComponent<PopUp_SandCompassCode>().Init(StaticMenuData.mCam, RandomBox_Buy, null);
				}
				else
				{		new PopUp(PopUp.POPUP_TYPE._YesNo, StaticMenuData.mCam, txtDataLoad.TextData("notEnough_GOCoin"), () => StaticMenuData.popBuyCoin(), null); 	}
			}
		
			}

      // 실제 돈 아닌 일반 아이템으로 구입한 경우만 UMENG 보냄
      if(selIndex < 10)
      {		UmengPluginsManage.BuyRecords(selIndex, 1, txtDataLoad.mItemData[selIndex].coin, UmengPluginsManage.RECORDTRPE.BuyProp);		}
		}
	}
	
	/// <summary>
	/// Confirmation callback; it reads selIndex when it runs, not when the popup opened.
	/// </summary>
	void Premium_Buy()
	{
		if(selIndex == 100)
		{	addItem(ref UserData.startDash2Num, 	selIndex);	}
	  else if(selIndex == 101)
		{	addItem(ref UserData.steal2Num, 		selIndex);	}
		else if(selIndex == 102) 
		{	addItem(ref UserData.powBuster2Num, 	selIndex);	}
		else if(selIndex == 103)
		{	addItem(ref UserData.barrier2Num, 		selIndex);	}
	  else if(selIndex == 104)
		{	addItem(ref UserData.revival2Num, 		selIndex);	}

		UmengPluginsManage.BuyRecords(selIndex, 1, txtDataLoad.mItemData[selIndex].cash, UmengPluginsManage.RECORDTRPE.BuyProp);
	}
	
	/// <summary>
	/// Marks the result pending with type -1. Offline it sets type 0 and gives each buff a
	/// one-in-eight roll, as Random.Range(0,8) returns 0 to 7; the last hit wins, and with no hit
	/// randomBoxBuff keeps its old value. Online the result is requested from the server.
	/// </summary>
	void RandomBox_Buy()
	{
		UserData.randomBoxType = -1;
		
		if(UserData.mNetMain == null)
		{
			UserData.randomBoxType = 0;
			
			for(int i=0; i<txtDataLoad.mRandomBoxData.mBoxContent[0].mBuff.Count; i++)
			{
				if(UnityEngine.Random.Range(0,8) == 0)
				{		UserData.randomBoxBuff = txtDataLoad.mRandomBoxData.mBoxContent[0].mBuff[i].buffType;			}
			}
		}
		else
		{		UserData.mNetMain.SendBuyRandomBoxCS();		}
		

		// Update waits for this animation to end before revealing the result.
		u_Btn_Random.gameObject.animation.Play("BtnRandomItemBuy");
		
		if(UserData.EffSound) {sofeBoxSound.Play();}
		
		b_RandomLoading = true;
		RandomItemInfo.transform.parent.gameObject.SetActive(false);
		
		Util.ButtonOnOff(StaticMenuData.mCam, false);

		if(UserData.randomBoxType == 2)
		{	UserData.gold -= txtDataLoad.mRandomBoxData.coin;}
		else
		{			UserData.gold -= (int)(txtDataLoad.mRandomBoxData.coin * txtDataLoad.mRandomBoxData.sale / 100.0f);			}
		
		// Refreshes the gold shown in the top bar.
		StaticMenuData.mMainUpUICode.Apply_Gold(UserData.gold,false);
	}
	
	/// <summary>
	/// Finishes a server purchase: saves, redraws the selected item's count, refreshes gold and
	/// cash, and undoes the -1000 birthTime shift that calGold put on mBuyPop.
	/// </summary>
	public void msgBuyItemSC()
	{
  		UserData.save();
		ApplyItem(selIndex);	
		
		StaticMenuData.mMainUpUICode.Apply_Gold(UserData.gold,false);
		StaticMenuData.mMainUpUICode.Apply_Cash(UserData.cash,false);
		
		mBuyPop.mPopUpWinCode.birthTime += 1000.0f; 
	}
}
