using UnityEngine;

/// <summary>
/// Event notice from the server info. The picture opens the notice's link; "not today" hides this
/// notice until tomorrow (the NoView key ServerInfoData reads). Closing gives the menu its input
/// back so the next pop-up can show.
/// </summary>
public class PopUp_EventCode : MonoBehaviour {
	public tk2dUIItem u_Btn_Close;
	public tk2dUIItem u_Btn_Link;
	public tk2dUIItem u_Btn_NoView;

	private NoticeData mData;

	void OnEnable(){
		u_Btn_Close.OnClick += f_Btn_Close;
		u_Btn_Link.OnClick += f_Btn_Link;
		u_Btn_NoView.OnClick += f_Btn_NoView;
	}
	void OnDisable(){
		u_Btn_Close.OnClick -= f_Btn_Close;
		u_Btn_Link.OnClick -= f_Btn_Link;
		u_Btn_NoView.OnClick -= f_Btn_NoView;
	}

	public void Init(NoticeData data) {
		mData = data;
		Util.ButtonOnOff(gameObject, true);
	}

	void f_Btn_Link(){
		Application.OpenURL(mData.link);
	}

	void f_Btn_NoView(){
		PlayerPrefs.SetInt("NoView" + mData.id, System.DateTime.Now.Day);
		f_Btn_Close();
	}

	void f_Btn_Close(){
		Util.ButtonOnOff(StaticMenuData.mCam, true);
		StaticMenuData.mRightUiCode.b_popUp = false;
		Destroy(gameObject);
	}
}
