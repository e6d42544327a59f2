using UnityEngine;

/// <summary>
/// Equipment window (the equipment list is its child pane): opens the equipment shop and the
/// equipment collection, which give it its input back when they close.
/// </summary>
public class ItemEquipListWinCode : MonoBehaviour {
	public tk2dUIItem u_Btn_Close;
	public tk2dUIItem u_Btn_Shop;
	public tk2dUIItem u_Btn_Collection;

	bool on;

	void Start () {
		Util.ButtonOnOff(StaticMenuData.mCam, false);
		Util.ButtonOnOff(gameObject, true);
	}

	/// <summary>
	/// Each time the window's buttons come back on (its Start, the shop's or the collection's close),
	/// the list shows the gear held and its buttons follow its selection.
	/// </summary>
	void Update () {
		if (!on && u_Btn_Close.collider.enabled) {
			ItemEquipList_SubWinCode list = GetComponentInChildren<ItemEquipList_SubWinCode>();
			list.viewItem(true);
			list.SelItemView();
		}
		on = u_Btn_Close.collider.enabled;
	}

	void OnEnable() {
		u_Btn_Close.OnClick += f_Btn_Close;
		u_Btn_Shop.OnClick += f_Btn_Shop;
		u_Btn_Collection.OnClick += f_Btn_Collection;
	}
	void OnDisable() {
		u_Btn_Close.OnClick -= f_Btn_Close;
		u_Btn_Shop.OnClick -= f_Btn_Shop;
		u_Btn_Collection.OnClick -= f_Btn_Collection;
	}

	void f_Btn_Shop() {
		Util.ButtonOnOff(gameObject, false);
		Util.MenuLoad("Prefab/MainMenu/Win/TreasureShopWin");
	}

	void f_Btn_Collection() {
		Util.ButtonOnOff(gameObject, false);
		Util.MenuLoad("Prefab/MainMenu/Win/ItemEquipThiefItemListWin");
	}

	void f_Btn_Close() {
		Util.ButtonOnOff(StaticMenuData.mCam, true);
		Destroy(gameObject);
	}
}
