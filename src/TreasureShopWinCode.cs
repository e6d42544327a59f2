/*
 * Runs a treasure shop window with a normal and a rare purchase. Each button compares cash with
 * its price and opens a yes/no popup that leads either to the purchase or to buying cash. Normal
 * sets popupCount to 1 and Rare sets it to 3. Offline they fill mEquipItemData from local tables
 * and deduct cash; online they send a gacha request, and recvNet later builds the list from the
 * returned gear types. birthPopUp then shows one reward popup per item, and while b_birth is set,
 * Update spins the active glow effects.
 */
using UnityEngine;
using System.Collections.Generic;

public class TreasureShopWinCode : MonoBehaviour {
	public tk2dUIItem u_Btn_Close;
	
	public tk2dUIItem u_Btn_Normal,u_Btn_Rare;
	public TransEff bgTransEff;
	public GameObject[] g_Talk;
	
	public GameObject  g_ResultEff, g_Slot02;
	public tk2dSprite s_SlotEff02;
	public GameObject g_Reward_PopupEF02;
	public GameObject  g_Slot01;
	public tk2dSprite s_SlotEff01;
	public GameObject g_Reward_PopupEF01;

	bool b_birth;
	public GameObject g_TreasureShopEff01,g_TreasureShopEff02;
	int popupCount;
	public List<EquipItemData>mEquipItemData;
	AudioSource birthEffSound;
	
	public tk2dTextMesh normal;
	public tk2dTextMesh rare;
	
	// Use this for initialization
	void Start () {
		// The entrance animation is delayed 0.3 s. Menu camera input is switched off while this
		// window's own buttons stay on.
		Invoke("ani",0.3f);
		Util.ButtonOnOff(StaticMenuData.mCam,false);
		Util.ButtonOnOff(gameObject,true);
		bgTransEff.Apply(0.0f);
		// Integer Random.Range excludes its upper bound, so ii is a valid index and only the talk
		// object at ii stays active.
		int ii=Random.Range(0,g_Talk.Length);
		for(int i=0;i<g_Talk.Length;i++)
		{
			if(ii != i)
				g_Talk[i].SetActive(false);
		}
		if(UserData.EffSound)
		{
			birthEffSound = gameObject.AddComponent("AudioSource") as AudioSource;
			birthEffSound.playOnAwake = false;
			birthEffSound.clip = Resources.Load("sound/Lobby_018") as AudioClip;
		}
		
		// The price labels show the same values that f_Btn_Normal and f_Btn_Rare compare against
		// cash.
		normal.text = BasicData.GearGachaNormal.ToString();
		normal.Commit();
		rare.text = BasicData.GearGachaRare.ToString();
		rare.Commit();
	}
	void ani()
	{
		animation.Play("TreasureShopWinBirth");
	}
	
	void OnEnable()
	{
		u_Btn_Close.OnClick += f_Btn_Close;
		
		u_Btn_Normal.OnClick += f_Btn_Normal;
		u_Btn_Rare.OnClick += f_Btn_Rare;
	}
	
	void OnDisable()
	{
		u_Btn_Close.OnClick -= f_Btn_Close;
		u_Btn_Normal.OnClick -= f_Btn_Normal;
		u_Btn_Rare.OnClick -= f_Btn_Rare;
	}
	
	// Update is called once per frame
	void Update () {
		// Each active glow turns at 90 degrees per second around z.
		if(b_birth)
		{
			if(g_Reward_PopupEF01.activeSelf)
				g_Reward_PopupEF01.transform.localEulerAngles += new Vector3(0,0,90)*Time.deltaTime;
			
			if(g_Reward_PopupEF02.activeSelf)
				g_Reward_PopupEF02.transform.localEulerAngles += new Vector3(0,0,90)*Time.deltaTime;
		}
	}
	
	void birthPopUp()
	{
		// The list is shown from the end backward: with 3 items, the popups show entries 2, then
		// 1, then 0. Each popup is given birthPopUp as its callback.
		if(popupCount > 0)
		{
			Util.ButtonOnOff(gameObject,false);
			GameObject base01 = Util.MenuLoad("Prefab/MainMenu/Win/PopUp_ThiefItemShopReward") as GameObject;
			PopUp_EventReward_CharCode cCode = base01.GetComponent<PopUp_EventReward_CharCode>();
			cCode.ThiefItemInit(mEquipItemData[popupCount-1],gameObject,birthPopUp);
			
			popupCount--;
		}
		else
		{
			// With no popups left, the buttons come back, the result effects are hidden and the
			// spinning stops.
			Util.ButtonOnOff(gameObject,true);
			g_ResultEff.SetActive(false);
			g_Slot01.SetActive(false);
			g_Slot02.SetActive(false);
			b_birth = false;
		}
	}
	
	void f_Btn_Close()
	{
		animation.Play("TreasureShopWinDie");
		StartCoroutine(Util.DelAfterAni(gameObject));
		// The equip list window found in the scene has its buttons turned back on as this window
		// closes.
		ItemEquipListWinCode cCode = Util.FindObjectOfType(typeof(ItemEquipListWinCode)) as ItemEquipListWinCode;
		Util.ButtonOnOff(cCode.gameObject,true);
		Util.ButtonOnOff(gameObject,false);
		g_TreasureShopEff01.SetActive(false);
		g_TreasureShopEff02.SetActive(false);
		
	}
	
	void f_Btn_Normal()
	{
		if(UserData.cash >= BasicData.GearGachaNormal)
		{
			PopUp cPop = new PopUp(PopUp.POPUP_TYPE._YesNo,gameObject,txtDataLoad.TextData("BuyTreasureCheck","보물을 구입하시겠습니까?"),Normal,null);
		}
		else 
		{
			new PopUp(PopUp.POPUP_TYPE._YesNo,gameObject,txtDataLoad.TextData("notEnough_Cash"),popBuyCash,null);
		}
	}
	void popBuyCash()
	{
		StaticMenuData.popBuyCash(gameObject);
	}
	void Normal()
	{
		b_birth = true;
		popupCount = 1;
		if(UserData.mNetMain == null)
		{
			
			// The offline path sets rank 2 on collection entry [1][100], grants equip item 1 and
			// deducts a fixed 15.
			txtDataLoad.mCollectionDataList[1][100].rank = 2;
			
			mEquipItemData = new List<EquipItemData>();
			EquipItemData mData = txtDataLoad.EquipItemDataList[1];
			mEquipItemData.Add(mData);
			
			UserData.cash -= 15;
			StaticMenuData.mMainUpUICode.Apply_Cash(UserData.cash,false);
			animation.Play("TreasureShopWinbuy01");
			Util.ButtonOnOff(gameObject,false);
			if(UserData.EffSound)
			{
				birthEffSound.Play();
			}
		}
		else
		{
			Util.ButtonOnOff(gameObject,false);
			UserData.mNetMain.sendGachaGearCS(false);
			// The native loading bar is shown unless netState is _FirstOk; recvNet hides it again.
			if(UserData.mNetMain.netState != NET_STATE._FirstOk)
			{
				Plugins.Instance.NativeLoadingBar(true);
			}
		}
	}
	void f_Btn_Rare()
	{
		if(UserData.cash >= BasicData.GearGachaRare)
		{
			PopUp cPop = new PopUp(PopUp.POPUP_TYPE._YesNo,gameObject,txtDataLoad.TextData("BuyTreasureCheck","보물을 구입하시겠습니까?"),Rare,null);
		}
		else 
		{
			new PopUp(PopUp.POPUP_TYPE._YesNo,gameObject,txtDataLoad.TextData("notEnough_Cash"),popBuyCash,null);
		}
	}
	void Rare()
	{
		b_birth = true;
		popupCount = 3;
		if(UserData.mNetMain == null)
		{
			// The offline rare path sets ranks on three collection entries, grants equip items 1
			// to 3 and deducts a fixed 30.
			txtDataLoad.mCollectionDataList[1][100].rank = 3;
			txtDataLoad.mCollectionDataList[1][101].rank = 2;
			txtDataLoad.mCollectionDataList[1][102].rank = 2;
			
			UserData.cash -= 30;
			
			mEquipItemData = new List<EquipItemData>();
			EquipItemData mData = txtDataLoad.EquipItemDataList[1];
			mEquipItemData.Add(mData);
			EquipItemData mData1 = txtDataLoad.EquipItemDataList[2];
			mEquipItemData.Add(mData1);
			EquipItemData mData2 = txtDataLoad.EquipItemDataList[3];
			mEquipItemData.Add(mData2);
			
			StaticMenuData.mMainUpUICode.Apply_Cash(UserData.cash,false);
			animation.Play("TreasureShopWinbuy02");
			Util.ButtonOnOff(gameObject,false);
			if(UserData.EffSound)
			{
				birthEffSound.Play();
			}
		}
		else
		{
			Util.ButtonOnOff(gameObject,false);
			UserData.mNetMain.sendGachaGearCS(true);
			if(UserData.mNetMain.netState != NET_STATE._FirstOk)
			{
				Plugins.Instance.NativeLoadingBar(true);
			}
		}
	}
	/// <summary>
	/// Each returned GearType is used directly as an index into EquipItemDataList. popupCount, set
	/// earlier by Normal or Rare, chooses the animation.
	/// </summary>
	public void recvNet(List<msg.GearInfo> mData)
	{
		mEquipItemData = new List<EquipItemData>();
		for(int i=0;i<mData.Count;i++)
		{
			
			mEquipItemData.Add(txtDataLoad.EquipItemDataList[mData[i].GearType]);
		}
		if(popupCount == 1)
		{
			animation.Play("TreasureShopWinbuy01");
		}
		else
		{
			animation.Play("TreasureShopWinbuy02");
		}
		
		Plugins.Instance.NativeLoadingBar(false);
		// Buttons stay off through the animation and popups until birthPopUp re-enables them after
		// the last one.
		Util.ButtonOnOff(gameObject,false);
		if(UserData.EffSound)
		{
			birthEffSound.Play();
		}
	}
}
