using System;
using UnityEngine;

/// <summary>
/// Reward pop-up (gift, ladder, first-buy, coupon, character, pet, enchant and equipment rewards):
/// shows one reward's icon and name and locks the window that opened it until OK. The caller
/// grants the reward; OK unlocks that window, then runs the caller's ok.
/// </summary>
public class PopUp_EventReward_CharCode : MonoBehaviour {
	public tk2dUIItem u_Btn_Ok;
	public tk2dSprite s_Item;
	public TextMesh t_text;

	private GameObject g_Parent;
	private Action ok;

	void OnEnable(){
		u_Btn_Ok.OnClick += f_Btn_Ok;
	}
	void OnDisable(){
		u_Btn_Ok.OnClick -= f_Btn_Ok;
	}

	/// <summary>
	/// A null parent locks the menu camera instead.
	/// </summary>
	void Open(GameObject parent, Action ok) {
		g_Parent = parent != null ? parent : StaticMenuData.mCam;
		Util.ButtonOnOff(g_Parent, false);
		Util.ButtonOnOff(gameObject, true);
		transform.localScale = Vector3.one;
		this.ok = ok;
	}

	void Show(GameObject parent, rewardType type, int param1, int param2, Action ok) {
		Open(parent, ok);
		Util.rewardSprite(ref s_Item, type, param1);
		t_text.text = Util.rewardName2(type, param1, param2);
	}

	public void Giftinit(GameObject parent, Action ok) {
		Show(parent, (rewardType)conVersion.giftPost.AttachType, (ushort)conVersion.giftPost.AttachParam1, 0, ok);
	}

	public void Ladderinit(LadderRewards reward, GameObject parent) {
		Show(parent, (rewardType)reward.rewardType, reward.rewardParam1, reward.rewardParam2, null);
	}

	public void ThiefItemInit(EquipItemData data, GameObject parent, Action ok) {
		Open(parent, ok);
		AssetBundleLoad.Instance.spriteLoad(s_Item, 17, data.spirteCollection, data.spirteID);
		t_text.text = data.name;
	}

	/// <summary>
	/// The first-buy bonus coins of the cash product at index.
	/// </summary>
	public void CoinInit(int index, GameObject parent, Action ok) {
		Show(parent, rewardType.REWARD_COIN, txtDataLoad.mWonToCash[index].bonusParam1, 0, ok);
	}

	public void CoinCouponInit(int coin, GameObject parent, Action ok) {
		Show(parent, rewardType.REWARD_COIN, coin, 0, ok);
	}

	public void Petinit(int pet, GameObject parent, Action ok = null) {
		Show(parent, rewardType.REWARD_PET, pet, 0, ok);
	}

	public void RandomPetinit(int image, GameObject parent, Action ok = null) {
		Show(parent, rewardType.REWARD_PET_S, image, 0, ok);
	}

	public void Charinit(int charId, GameObject parent, Action ok = null) {
		Show(parent, rewardType.REWARD_CHAR, charId, 0, ok);
	}

	public void Enchantinit(msg.GearInfo gear, GameObject parent, Action ok) {
		Open(parent, ok);
		EquipItemData e = txtDataLoad.EquipItemDataList[gear.GearType];
		AssetBundleLoad.Instance.spriteLoad(s_Item, 17, e.spirteCollection, e.spirteID);
		t_text.text = e.name + " +" + gear.GearLevel;
	}

	void f_Btn_Ok(){
		Util.ButtonOnOff(g_Parent, true);
		if (ok != null) {
			ok();
		}
		Destroy(gameObject);
	}
}
