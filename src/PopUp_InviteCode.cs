using System;
using UnityEngine;

/// <summary>
/// Confirms an invite to a friend, showing the friend's name and picture. Each button closes the
/// pop-up and runs the caller's matching action.
/// </summary>
public class PopUp_InviteCode : MonoBehaviour {
	public tk2dUIItem u_Btn_Ok;
	public tk2dUIItem u_Btn_Cancel;
	public TextMesh t_name;
	public tk2dSprite s_Pic;

	private Action ok;
	private Action cancel;

	void OnEnable(){
		u_Btn_Ok.OnClick += f_Btn_Ok;
		u_Btn_Cancel.OnClick += f_Btn_Cancel;
	}
	void OnDisable(){
		u_Btn_Ok.OnClick -= f_Btn_Ok;
		u_Btn_Cancel.OnClick -= f_Btn_Cancel;
	}

	public void Init(GameObject parent, string nickName, tk2dSprite pic, Action ok, Action cancel) {
		transform.localScale = Vector3.one;
		Util.ButtonOnOff(gameObject, true);
		t_name.text = nickName;
		s_Pic.SetSprite(pic.Collection, pic.spriteId);
		this.ok = ok;
		this.cancel = cancel;
	}

	void f_Btn_Ok(){
		Destroy(gameObject);
		ok();
	}

	void f_Btn_Cancel(){
		Destroy(gameObject);
		cancel();
	}
}
