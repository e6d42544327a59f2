/*
 * Shows the reward popup for a collection item or an event reward. Start hides it at zero scale
 * and plays the birth animation half a second later. Init disables input on either the menu camera
 * or the treasure shop object, loads the item sprite and clears the text. Update then waits for
 * the sprite and, after birthTime, reveals the cash or coin amount and reports the reward once.
 * The OK button gives input back to the object that was disabled and removes the popup after its
 * closing animation.
 */
using System;
using UnityEngine;

public class PopUp_RewardCode : MonoBehaviour {
	public tk2dUIItem u_Btn_Ok;
	public tk2dSprite s_Item;
	public GameObject g_CashIcon;
	public TextMesh t_text;
	public GameObject g_Reward_ChangeDust;

	private CollectionData mData;
	private float playTime;
	/// <summary>
	/// Set once the reveal has run, so Update swaps the display and reports the reward only once;
	/// InitEvent sets it at the start, so the reveal never runs for events.
	/// </summary>
	private bool b_birth;
	/// <summary>
	/// Null selects the main menu path: cash text, cash report and mCam restored on OK. Non-null
	/// selects coin text, coin report and this object restored.
	/// </summary>
	private GameObject g_TreasureShop;
	
	public tk2dSprite s_rank;
	
	public float birthTime = 1.0f;
	// Use this for initialization
	void Start () {
		transform.localScale = Vector3.zero;
		this.Invoke("ani", 0.5f);
	}

	void OnEnable(){
		u_Btn_Ok.OnClick += f_Btn_Ok;
	}
	void OnDisable(){
		u_Btn_Ok.OnClick -= f_Btn_Ok;
	}

	

	public void Init(CollectionData mData, GameObject TreasureShop = null, Action ok = null) {
		// Only the treasure shop path shows a rank sprite, and mData.rank must be a valid index
		// into RankSpirteId.
		if (TreasureShop == null) {
			Util.ButtonOnOff(StaticMenuData.mCam, false);
		} else {
			Util.ButtonOnOff(TreasureShop, false);
			print(mData.mapIndex + " ][ " + mData.ID);
			s_rank.SetSprite(staticData.RankSpirteId[mData.rank]);
		}
		Util.ButtonOnOff(gameObject, true);

		this.mData = mData;
		AssetBundleLoad.Instance.spriteLoad(s_Item, mData.bundleID, mData.spirteCollection, mData.spirteID);
		t_text.text = string.Empty;
		g_CashIcon.gameObject.SetActive(false);
		g_Reward_ChangeDust.SetActive(false);
		this.g_TreasureShop = TreasureShop;
		// The callback joins the same click event as f_Btn_Ok, so it runs together with the
		// closing logic when OK is pressed.
		if (ok != null) {
			u_Btn_Ok.OnClick += ok;
		}

	}

	/// <summary>
	/// Shows the reward directly on the cash icon and hides the item sprite. mData stays unset
	/// here, so Update's timer never advances.
	/// </summary>
	public void InitEvent(EventData mData){
		Util.ButtonOnOff(StaticMenuData.mCam, false);
        Util.ButtonOnOff(gameObject, true);

		this.b_birth = true;
		s_Item.gameObject.SetActive(false);
		this.g_CashIcon.gameObject.SetActive(true);
		tk2dSprite s = g_CashIcon.gameObject.GetComponent<tk2dSprite>();
		Util.rewardSprite(ref s, (rewardType)mData.rewardType, mData.rewardParam1);
		this.t_text.text = Util.rewardName((rewardType)mData.rewardType, mData.rewardParam1, mData.rewardParam2);
	}
	
	void ani(){
		animation.Play("GalnoZa_PopupBirth");
		transform.localScale = Vector3.one;
	}
	// Update is called once per frame
	void Update () {
		// playTime grows only while s_Item shows mData.spirteID, so the birthTime countdown (1
		// second by default) starts once the item sprite is in place.
		if (mData != null && s_Item.spriteId == mData.spirteID) {
			playTime += Time.deltaTime;
		}
		if(!b_birth && playTime > birthTime){ // 일정시간 보여줌
			g_Reward_ChangeDust.SetActive(true);
			g_Reward_ChangeDust.animation.Play("Reward_Cdust");
			s_Item.gameObject.GetComponent<TransEff>().ApplyOff();
			if (s_rank != null) {
				s_rank.gameObject.SetActive(false);
			}
			g_CashIcon.gameObject.SetActive(true);
			if (g_TreasureShop == null) {
				// Main menu rewards show prizeNum as cash. Treasure shop rewards show
				// rankCoin[mData.rank], the coin amount for the item's rank.
				t_text.text = txtDataLoad.TextData("Cash") + mData.prizeNum + txtDataLoad.TextData("RewardUnit1");
			} else {
				t_text.text = txtDataLoad.TextData("RewardUnit2") + txtDataLoad.TextData("Coin") + mData.rankCoin[mData.rank];
			}

			b_birth = true;
			Debug.Log("Cash:" + mData.prizeNum + ";Coin:" + mData.rankCoin[mData.rank]);
			if (g_TreasureShop == null) {
				UmengPluginsManage.GameReward(mData.prizeNum, UmengPluginsManage.BonusSource.TreasureReward_Diamonds);
			} else {
				UmengPluginsManage.GameReward(mData.rankCoin[mData.rank], UmengPluginsManage.BonusSource.TreasureReward_Coin);
			}
			
		}
	}
	
	void f_Btn_Ok(){
		if (g_TreasureShop == null) {
			Util.ButtonOnOff(StaticMenuData.mCam, true);
			StaticMenuData.mRightUiCode.b_popUp = false;
		}else{
			Util.ButtonOnOff(g_TreasureShop, true);
		}
		animation.Play("GalnoZa_PopupDie");
		StartCoroutine(Util.DelAfterAni(gameObject));
	}

}
