using UnityEngine;

/// <summary>
/// Detail pop-up of a giveaway treasure (collection event): its icon, name and text. Closing gives
/// the menu its input back.
/// </summary>
public class Event01_PopupSubWinCode : MonoBehaviour {
	public tk2dUIItem u_close;
	public TextMesh t_tilte;
	public TextMesh t_explan;
	public tk2dSprite s_Icon;

	void OnEnable() {
		u_close.OnClick += f_close;
	}
	void OnDisable() {
		u_close.OnClick -= f_close;
	}

	public void MakeExplan(CollectionData data) {
		Util.ButtonOnOff(gameObject, true);
		AssetBundleLoad.Instance.spriteLoad(s_Icon, data.bundleID, data.spirteCollection, data.spirteID);
		t_tilte.text = data.name;
		t_explan.text = data.content;
	}

	void f_close() {
		Util.ButtonOnOff(StaticMenuData.mCam, true);
		Destroy(gameObject);
	}
}
