using System;
using UnityEngine;

/// <summary>
/// Yes/no pop-up over a locked window: the first-buy offer of a cash product, or the check before
/// a gift to a friend. Yes runs the caller's action; both buttons unlock the window and close.
/// </summary>
public class PopUp_FirstBuyWinCode : MonoBehaviour {
	public tk2dUIItem u_Btn_Ok;
	public tk2dUIItem u_Btn_Cancel;
	public TextMesh t_text;

	private GameObject g_Parent;
	private Action ok;

	void OnEnable(){
		u_Btn_Ok.OnClick += f_Btn_Ok;
		u_Btn_Cancel.OnClick += f_Btn_Cancel;
	}
	void OnDisable(){
		u_Btn_Ok.OnClick -= f_Btn_Ok;
		u_Btn_Cancel.OnClick -= f_Btn_Cancel;
	}

	void Open(GameObject parent, string text, Action ok) {
		g_Parent = parent;
		Util.ButtonOnOff(g_Parent, false);
		Util.ButtonOnOff(gameObject, true);
		t_text.text = text;
		this.ok = ok;
	}

	/// <summary>
	/// Shows the bonus the first purchase of cash product index adds.
	/// </summary>
	public void Init(GameObject parent, int index, Action buy) {
		MoneyExchangeData m = txtDataLoad.mWonToCash[index];
		Open(parent, Util.rewardName2((rewardType)m.bonusType, m.bonusParam1, m.bonusParam2), buy);
	}

	public void CheckInit(GameObject parent, string nickName, Action gift) {
		Open(parent, nickName, gift);
	}

	void f_Btn_Ok(){
		f_Btn_Cancel();
		ok();
	}

	void f_Btn_Cancel(){
		Util.ButtonOnOff(g_Parent, true);
		Destroy(gameObject);
	}
}
