using UnityEngine;

/// <summary>
/// Text notice (server notice, maintenance warning). OK gives the menu its input back and closes.
/// </summary>
public class PopUp_NoticeCode : MonoBehaviour {
	public tk2dUIItem u_Btn_Ok;
	public TextMesh t_text;

	void OnEnable(){
		u_Btn_Ok.OnClick += f_Btn_Ok;
	}
	void OnDisable(){
		u_Btn_Ok.OnClick -= f_Btn_Ok;
	}

	public void Init(string text) {
		transform.localScale = Vector3.one;
		Util.ButtonOnOff(gameObject, true);
		t_text.text = text;
	}

	void f_Btn_Ok(){
		if (StaticMenuData.mCam != null) {
			Util.ButtonOnOff(StaticMenuData.mCam, true);
		}
		Destroy(gameObject);
	}
}
