using System;
using System.Collections.Generic;
using UnityEngine;
using msg;

/// <summary>
/// The player's equipment: one slot per owned gear, the selected gear's details, and the buttons
/// to enchant it, equip it (Choice) in a free slot of UserData.sel_EquipItem, take it off
/// (DisChoice) or sell it. While enchanting (b_Enchant), a tapped slot becomes the enchant's
/// material instead of the selection.
/// </summary>
public class ItemEquipList_SubWinCode : MonoBehaviour {
	public tk2dUIItem u_Btn_Enchant;
	public tk2dUIItem u_Btn_Choice;
	public tk2dUIItem u_Btn_Sell;
	public tk2dUIItem u_Btn_DisChoice;
	public tk2dUIItem[] u_Slot;
	public tk2dSprite[] s_Slot;
	public GameObject[] g_Equipped;
	public tk2dSprite s_ItemIcon;
	public TextMesh t_Name;
	public TextMesh t_Info;

	public string selItem;
	public bool b_Enchant;

	private List<string> slotGear = new List<string>();

	void Start () {
		for (int i = 0; i < u_Slot.Length; i++) {
			u_Slot[i].sendMessageTarget = gameObject;
			u_Slot[i].SendMessageOnClickMethodName = "f_Slot";
		}
		viewItem(true);
		SelItemView();
	}

	void OnEnable() {
		u_Btn_Enchant.OnClick += f_Btn_Enchant;
		u_Btn_Choice.OnClick += f_Btn_Choice;
		u_Btn_Sell.OnClick += f_Btn_Sell;
		u_Btn_DisChoice.OnClick += f_Btn_DisChoice;
	}
	void OnDisable() {
		u_Btn_Enchant.OnClick -= f_Btn_Enchant;
		u_Btn_Choice.OnClick -= f_Btn_Choice;
		u_Btn_Sell.OnClick -= f_Btn_Sell;
		u_Btn_DisChoice.OnClick -= f_Btn_DisChoice;
	}

	/// <summary>
	/// Fills the slots in order with the owned gear and hides the rest. reset drops a selection the
	/// player no longer owns.
	/// </summary>
	public void viewItem(bool reset) {
		slotGear = new List<string>(txtDataLoad.EquipItemList.Keys);
		for (int i = 0; i < u_Slot.Length; i++) {
			bool on = i < slotGear.Count;
			u_Slot[i].gameObject.SetActive(on);
			if (!on) {
				continue;
			}
			EquipItemData e = txtDataLoad.EquipItemDataList[txtDataLoad.EquipItemList[slotGear[i]].GearType];
			AssetBundleLoad.Instance.spriteLoad(s_Slot[i], 17, e.spirteCollection, e.spirteID);
			g_Equipped[i].SetActive(UserData.sel_EquipItem.Contains(slotGear[i]));
		}
		if (reset && selItem != null && !txtDataLoad.EquipItemList.ContainsKey(selItem)) {
			selItem = null;
		}
	}

	/// <summary>
	/// Shows the selected gear: icon, name with its level, and the ability of that level.
	/// </summary>
	public void SelItemView() {
		bool sel = selItem != null;
		s_ItemIcon.gameObject.SetActive(sel);
		if (sel) {
			GearInfo g = txtDataLoad.EquipItemList[selItem];
			EquipItemData e = txtDataLoad.EquipItemDataList[g.GearType];
			AssetBundleLoad.Instance.spriteLoad(s_ItemIcon, 17, e.spirteCollection, e.spirteID);
			t_Name.text = e.name + " +" + g.GearLevel;
			t_Info.text = e.abilityDesc[g.GearLevel];
		} else {
			t_Name.text = string.Empty;
			t_Info.text = string.Empty;
		}
		setCur();
	}

	/// <summary>
	/// Shows and turns on only the buttons that apply to the selection: equipped gear can only be taken off.
	/// </summary>
	public void setCur() {
		bool sel = selItem != null;
		bool equipped = sel && UserData.sel_EquipItem.Contains(selItem);
		Cur(u_Btn_Enchant, sel);
		Cur(u_Btn_Choice, sel && !equipped);
		Cur(u_Btn_Sell, sel && !equipped);
		Cur(u_Btn_DisChoice, equipped);
	}

	// A button that doesn't apply is hidden as well as off, so that a later ButtonOnOff of the whole
	// list (the enchant's close) passes over it.
	void Cur(tk2dUIItem btn, bool on) {
		btn.gameObject.SetActive(true);
		Util.ButtonOnOff(btn.gameObject, on);
		btn.gameObject.SetActive(on);
	}

	void f_Slot(tk2dUIItem item) {
		string id = slotGear[Array.IndexOf(u_Slot, item)];
		if (b_Enchant) {
			if (id != selItem) {
				ItemEnchantPopWinCode enchant = FindObjectOfType(typeof(ItemEnchantPopWinCode)) as ItemEnchantPopWinCode;
				enchant.setMaterial(txtDataLoad.EquipItemList[id]);
			}
			return;
		}
		selItem = id;
		SelItemView();
	}

	void f_Btn_Enchant() {
		b_Enchant = true;
		Util.MenuLoad("Prefab/MainMenu/Win/ItemEnchantPopWin");
	}

	void f_Btn_Choice() {
		int i = UserData.sel_EquipItem.IndexOf("");
		if (i < 0) {
			new PopUp(gameObject, txtDataLoad.TextData("EquipFull"), 1f);
			return;
		}
		UserData.sel_EquipItem[i] = selItem;
		UserData.save();
		viewItem(false);
		setCur();
	}

	void f_Btn_DisChoice() {
		UserData.sel_EquipItem[UserData.sel_EquipItem.IndexOf(selItem)] = "";
		UserData.save();
		viewItem(false);
		setCur();
	}

	void f_Btn_Sell() {
		new PopUp(PopUp.POPUP_TYPE._YesNo, gameObject, txtDataLoad.TextData("SellGear"), Sell);
	}

	/// <summary>
	/// The server's answer (SellGear_SC) removes the gear through NetSell.
	/// </summary>
	void Sell() {
		UserData.mNetMain.sendSellGearCS(selItem);
	}

	public void NetSell() {
		txtDataLoad.EquipItemList.Remove(selItem);
		selItem = null;
		viewItem(true);
		SelItemView();
	}
}
