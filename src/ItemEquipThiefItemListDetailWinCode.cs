using UnityEngine;

/// <summary>
/// Detail of one equipment kind from the collection grid: icon, name, description and the ability
/// of each enchant level. Opens over the grid, which it locks until closed.
/// </summary>
public class ItemEquipThiefItemListDetailWinCode : MonoBehaviour {
	public tk2dUIItem u_Btn_Close;
	public tk2dSprite s_ItemIcon;
	public TextMesh t_Name;
	public TextMesh t_Info;

	private GameObject g_List;

	void OnEnable() {
		u_Btn_Close.OnClick += f_Btn_Close;
	}
	void OnDisable() {
		u_Btn_Close.OnClick -= f_Btn_Close;
	}

	public void Init(EquipItemData data) {
		ItemEquipThiefItemListWinCode list = FindObjectOfType(typeof(ItemEquipThiefItemListWinCode)) as ItemEquipThiefItemListWinCode;
		if (list != null) {
			g_List = list.gameObject;
			Util.ButtonOnOff(g_List, false);
		}
		Util.ButtonOnOff(gameObject, true);
		AssetBundleLoad.Instance.spriteLoad(s_ItemIcon, 17, data.spirteCollection, data.spirteID);
		t_Name.text = data.name;
		t_Info.text = data.desc + "\n" + string.Join("\n", data.abilityDesc.ToArray());
	}

	void f_Btn_Close() {
		if (g_List != null) {
			Util.ButtonOnOff(g_List, true);
		}
		Destroy(gameObject);
	}
}
