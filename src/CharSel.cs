/*
 * Builds a horizontally scrolling list of character cards, one per entry in txtDataLoad.mCharData,
 * and routes their button presses into selection, purchase, info and upgrade flows. Start loads
 * one shared detail popup (CharSelSubPopWinCode) and places the cards in mCharContent, keyed by
 * character ID. Every card button is wired via SendMessage to its own click handler plus the
 * shared f_Btn_Move/f_Btn_Up pair, so a drag that starts on a button still scrolls the area.
 * Buying takes two steps: charBuy stores buyselIndex and opens a yes/no popup whose Yes callback,
 * Buy, reads buyselIndex back.
 */
using UnityEngine;
using System.Collections.Generic;

public class CharSel : MonoBehaviour {
	public tk2dUIItem u_close;
	public tk2dCamera ScrollCam;
	/// <summary>
	/// Single detail popup created in Start and reused for every card; f_close destroys it together
	/// with this window.
	/// </summary>
	CharSelSubPopWinCode mCharSelSubPopWinCode;
	public tk2dUIItem[] u_charInfo;
	public tk2dUIItem[] u_charSel;
	public tk2dUIScrollableArea mtk2dUIScrollableArea;
	public Transform tf_content;
	/// <summary>
	/// Cards keyed by CharData.ID; the popup windows index it by ID to redraw a card after a
	/// purchase or upgrade, so the ID they pass must be a key here.
	/// </summary>
	public Dictionary<int, CharContent> mCharContent;
	/// <summary>
	/// Pointer position at the last button press, compared in f_charInfo to tell a tap from a drag.
	/// </summary>
	Vector3 downPos;
	/// <summary>
	/// Character ID awaiting confirmation; charBuy sets it before opening the yes/no popup and Buy
	/// reads it when Yes is pressed.
	/// </summary>
	int buyselIndex;
	
	/// <summary>
	/// Points the item's SendMessage callbacks at this window: the click goes to the named handler,
	/// while press and release go to f_Btn_Move/f_Btn_Up, which forward them to the scroll area.
	/// </summary>
	void setBtn(tk2dUIItem u_btn, string ClickMethodName)
	{
		u_btn.sendMessageTarget = gameObject;
		u_btn.SendMessageOnClickMethodName = ClickMethodName;

		u_btn.SendMessageOnDownMethodName = "f_Btn_Move";
		u_btn.SendMessageOnReleaseMethodName = "f_Btn_Up";
	}
	// Use this for initialization
	void Start () {
		mCharContent = new Dictionary<int, CharContent>();
		GameObject tmp;
		tmp = Util.MenuLoad("Prefab/MainMenu/Win/CharSelSubPopWin");
		mCharSelSubPopWinCode = tmp.GetComponent<CharSelSubPopWinCode>();
		int initScrollPos = 0;
		int suPos = 0;

		// suPos counts cards in dictionary enumeration order; it sets each card's x slot and
		// records the slot of the selected character for the initial scroll.
		foreach (KeyValuePair<int, CharData> i in txtDataLoad.mCharData) {
			GameObject ojb = Instantiate(Resources.Load("Prefab/MainMenu/CharView")) as GameObject;
			mCharContent.Add(i.Key,ojb.GetComponent("CharContent") as CharContent);
			mCharContent[i.Key].Init(i.Value);

			mCharContent[i.Key].transform.parent = tf_content;
			// Cards sit 325 units apart starting at x = 145, so the third card (suPos 2) lands at
			// 145 + 650 = 795.
			mCharContent[i.Key].transform.localPosition = new Vector3((float)(145 + ( suPos* 325)),-275f, -1.9f);
			
			setBtn(mCharContent[i.Key].u_Btn_Select,"f_Btn_Select");
			setBtn(mCharContent[i.Key].u_Btn_Buy,"f_Btn_Buy");
			setBtn(mCharContent[i.Key].u_Btn_Info,"f_charInfo");
			setBtn(mCharContent[i.Key].u_Btn_Upgrade,"f_Btn_Upgrade");

			if (mCharContent[i.Key].data.ID == UserData.selCharIndex) {
				initScrollPos = suPos;
			}
			suPos++;
		}
		// Content length is 325 per card minus 165; with 10 cards that is 3250 - 165 = 3085.
		mtk2dUIScrollableArea.ContentLength = (325 * mCharContent.Count) - 165;
		// The window stays at zero scale until ani plays popUpBirth 0.1 s later.
		transform.localScale = Vector3.zero;
		this.Invoke("ani",0.1f);


		// Mathf.Max keeps the less negative offset, so the selected card is scrolled to the front
		// only as far as the limit allows. With 10 cards and the selected card at slot 9: -2925
		// versus -1559.98 + 2 * -325 = -2209.98, so the content moves by -2209.98.
		float posX = Mathf.Max(-(325 * initScrollPos),(-1559.98f + (mCharContent.Count-8) * -325));
		tf_content.transform.localPosition += new Vector3(posX,0f,0f);
	}
	void ani(){
		animation.Play("popUpBirth");
	}
	
	// Update is called once per frame
	void Update () {

	}
	
	void OnEnable() {
		u_close.OnClick += f_close;
	}
	
	void OnDisable() {
		u_close.OnClick -= f_close;
	}
	
	/// <summary>
	/// Re-enables buttons under the main camera, plays popUpDie and restores the scroll camera
	/// viewport, after which DelAfterAni removes this window. The detail popup and each card are
	/// destroyed explicitly here.
	/// </summary>
	void f_close() {
		GameObject cam = GameObject.Find("tk2dCamera");
		Util.ButtonOnOff(cam,true);
		animation.Play("popUpDie");
		StaticMenuData.ScrollCam.viewportRegion = StaticMenuData.rankCamSize;
		StartCoroutine(Util.DelAfterAni(gameObject, null));
		Destroy(mCharSelSubPopWinCode.gameObject);

		foreach (KeyValuePair<int, CharContent> i in mCharContent) {
			Destroy(i.Value.gameObject);			
		}
	}

	/// <summary>
	/// Gives the pressed button to the scroll area as its child item and starts a background press,
	/// so dragging from a button scrolls the list.
	/// </summary>
	void f_Btn_Move(tk2dUIItem item) {
		mtk2dUIScrollableArea.childUIItem = item;
		mtk2dUIScrollableArea.BackgroundButtonDown();
		downPos = Input.mousePosition;
	}

	void f_Btn_Up(tk2dUIItem item) {
		mtk2dUIScrollableArea.childUIItem = null;
		mtk2dUIScrollableArea.BackgroundButtonRelease();
	}

	void f_charSel() {

	}
	/// <summary>
	/// Opens the detail popup only if the pointer moved less than 50 pixels since the press, so a
	/// drag that ends on a card does not open it. The card is matched by comparing the clicked
	/// item's own GameObject with each card's.
	/// </summary>
	void f_charInfo(tk2dUIItem item) {
		if(Vector3.Distance(downPos, Input.mousePosition) < 50){
		foreach (KeyValuePair<int, CharContent> i in mCharContent) {
			if (item.transform.gameObject == i.Value.gameObject) {
				mCharSelSubPopWinCode.Init(i.Value.data,this);
			}
		}
		}
	}
	/// <summary>
	/// Matches the button's parent, which is the card object. A character with openLv -1 that is
	/// not owned (upGrade below 0) gets the charLimitLv5 notice. Otherwise the selection moves to
	/// this ID, the old and new cards are re-initialised to redraw their state, the menu character
	/// is swapped and the user data is saved.
	/// </summary>
	void f_Btn_Select(tk2dUIItem item) {
		foreach (KeyValuePair<int, CharContent> i in mCharContent) {
			if (item.transform.parent.gameObject == i.Value.gameObject) {
				if(i.Value.data.openLv == -1 && i.Value.data.upGrade < 0){	// オープン前の場合(AG専用)
                    new PopUp(PopUp.POPUP_TYPE._Ok,gameObject,txtDataLoad.TextData("charLimitLv5"),null,null);
				}
				else{
					int selold = UserData.selCharIndex;

					UserData.selCharIndex = i.Value.data.ID;

					mCharContent[selold].Init(mCharContent[(int)selold].data);
					mCharContent[UserData.selCharIndex].Init(mCharContent[(int)UserData.selCharIndex].data);

					GameObject Char = GameObject.Find("Char");
					CharAniMenu mCharAniT = Char.GetComponent("CharAniMenu") as CharAniMenu;
					mCharAniT.changeChar();
					UserData.save();
				}
				break;
			}
		}
	}
	/// <summary>
	/// Characters with openLv -1 only get the notice; every other character goes to charBuy.
	/// </summary>
	void f_Btn_Buy(tk2dUIItem item) {
		foreach (KeyValuePair<int, CharContent> i in mCharContent) {
			if (item.transform.parent.gameObject == i.Value.gameObject) {

				if(i.Value.data.openLv == -1){
					new PopUp(PopUp.POPUP_TYPE._Ok,gameObject,txtDataLoad.TextData("charLimitLv5"),null,null);
				}
				else{
					charBuy(i.Value.data.ID);
				}
				break;
			}
		}
	}
	/// <summary>
	/// Picks the currency: an unowned character (upGrade below 0) whose openLv is above the
	/// player's level costs cash, and anything else costs gold. For example, openLv 10 costs
	/// cashPrice at level 7 and goldPrice at level 10. When calPrice returns true the ID is stored
	/// and a confirmation opens; otherwise a notEnough popup offers the matching shop.
	/// </summary>
	void charBuy(int i){
		if(mCharContent[i].data.upGrade < 0 && UserData.level < mCharContent[i].data.openLv){
			if(Util.calPrice(mCharContent[i].data.cashPrice,true)){
				buyselIndex = i;
				new PopUp(PopUp.POPUP_TYPE._YesNo,gameObject,txtDataLoad.TextData("BuyCheck_Pre") + 
							Util.NumComPrint(mCharContent[i].data.cashPrice) + txtDataLoad.TextData("BuyCheck_Cash2"),Buy);
			}
			else{
				new PopUp(PopUp.POPUP_TYPE._YesNo,gameObject,txtDataLoad.TextData("notEnough_GOCash"),popBuyCash);
			}
		}
		else{
			if(Util.calPrice(mCharContent[i].data.goldPrice,false)){
				
				buyselIndex = i;
				
				new PopUp(PopUp.POPUP_TYPE._YesNo,gameObject,txtDataLoad.TextData("BuyCheck_Pre") +
							Util.NumComPrint(mCharContent[i].data.goldPrice) + txtDataLoad.TextData("BuyCheck_Gold"),Buy);
				
			}	
			else{
				new PopUp(PopUp.POPUP_TYPE._YesNo,gameObject,txtDataLoad.TextData("notEnough_GOCoin"),popBuyCoin);
			}	
		}	
	}
	
	void popBuyCash(){
		StaticMenuData.popBuyCash(gameObject);
	}

	void popBuyCoin(){
		StaticMenuData.popBuyCoin(gameObject);
	}
	
	/// <summary>
	/// Picks the currency again using only the level test. It deducts the price, updates the
	/// top-bar amount, marks the character owned by setting upGrade to 0 and redraws its card. It
	/// then notifies the network layer when one exists.
	/// </summary>
	void Buy(){
		if(UserData.level < mCharContent[buyselIndex].data.openLv){		//キャッシュで購入
			UserData.cash -= mCharContent[buyselIndex].data.cashPrice;
			StaticMenuData.mMainUpUICode.Apply_Cash(UserData.cash);
            mCharContent[buyselIndex].data.upGrade = 0;
            mCharContent[buyselIndex].Init(mCharContent[buyselIndex].data);
            new PopUp(PopUp.POPUP_TYPE._Ok,StaticMenuData.mCam,txtDataLoad.TextData("sucBuy_ShopItem"),null,null);

            if(UserData.mNetMain != null){
                UserData.mNetMain.SendBuyCharCS(mCharContent[buyselIndex].data.ID);
            }
		}
		else{
			UserData.gold -= mCharContent[buyselIndex].data.goldPrice;
			StaticMenuData.mMainUpUICode.Apply_Gold(UserData.gold);
			
            mCharContent[buyselIndex].data.upGrade = 0;
            mCharContent[buyselIndex].Init(mCharContent[buyselIndex].data);
            new PopUp(PopUp.POPUP_TYPE._Ok,StaticMenuData.mCam,txtDataLoad.TextData("sucBuy_ShopItem"),null,null);

            if(UserData.mNetMain != null){
                UserData.mNetMain.SendBuyCharCS(mCharContent[buyselIndex].data.ID);
            }
		}
        // Records the purchase with the price and record type from the same level test used above.
        if(UserData.level < mCharContent[buyselIndex].data.openLv){
            UmengPluginsManage.BuyRecords(mCharContent[buyselIndex].data.ID, 1, mCharContent[buyselIndex].data.cashPrice, UmengPluginsManage.RECORDTRPE.BuyRoleByDiamonds);
        }else{
            UmengPluginsManage.BuyRecords(mCharContent[buyselIndex].data.ID, 1, mCharContent[buyselIndex].data.goldPrice, UmengPluginsManage.RECORDTRPE.BuyRole);
        }
	}

	/// <summary>
	/// The upgrade button sits two levels below the card, hence parent.parent. Owned characters
	/// below level 5 open a new upgrade popup, and unowned ones (upGrade below 0) open the detail
	/// popup instead. At upGrade 5 or above nothing opens.
	/// </summary>
	void f_Btn_Upgrade(tk2dUIItem item) {
		foreach (KeyValuePair<int, CharContent> i in mCharContent) {
			if (item.transform.parent.parent.gameObject == i.Value.gameObject) {
				if (i.Value.data.upGrade < 5 && i.Value.data.upGrade >= 0) {

					GameObject charPopObj;
					charPopObj = Util.MenuLoad("Prefab/MainMenu/Win/CharSelUpgradePopWin");
					charPopObj.transform.localPosition = Vector3.zero;
					CharSelUpgradePopWinCode charPopT;
					charPopT = charPopObj.GetComponent<CharSelUpgradePopWinCode>();

					charPopT.Init(i.Value.data,this);
				}
                else if(i.Value.data.upGrade < 0){
                    mCharSelSubPopWinCode.Init(i.Value.data,this);
                }
				break;
			}
		}
	}
}
