/*
 * Runs a coupon-code popup. The input button opens the on-screen keyboard, and a coroutine copies
 * its text into t_text each frame. OK sends that text to the server and turns this popup's buttons
 * off until msgSendCouponSC handles the reply and opens a result popup. Cancel is also the
 * callback of the success popups: it animates out, re-enables the options window and deletes this
 * object.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class InputWin : MenuMonoBehaviour {

	public tk2dUIItem u_Btn_OK;
	public tk2dUIItem u_Btn_Cancel;
	public tk2dUIItem u_Btn_Input;
	public TextMesh t_text;

	private TouchScreenKeyboard keyboard;
	private bool isSelected = false;
	
	void Start () {
		Util.ButtonOnOff (StaticMenuData.mCam,false);
		Util.ButtonOnOff (gameObject, true);
		t_text.text = string.Empty;
		// Starts at zero scale, so nothing shows until ani runs 0.1 s later, plays the birth clip
		// and darkens the background.
		transform.localScale=Vector3.zero;
		Invoke ("ani",0.1f);
	}
	
	void ani(){
		animation.Play ("GalnoZa_PopupBirth");
		blackScene (true);
	}
	
	void OnEnable() {
		u_Btn_OK.OnClick += f_Btn_OK;
		u_Btn_Cancel.OnClick += f_Btn_Cancel;
		u_Btn_Input.OnClick += f_Btn_Input;
	}
	
	void OnDisable() {
		u_Btn_OK.OnClick -= f_Btn_OK;
		u_Btn_Cancel.OnClick -= f_Btn_Cancel;
		u_Btn_Input.OnClick -= f_Btn_Input;
	}
	
	void Update () {
		
	}
	void f_Btn_Input(){
		// Opens the default keyboard prefilled with the current text, with autocorrection,
		// multiline, secure masking and alert mode all off.
		keyboard = TouchScreenKeyboard.Open(t_text.text, TouchScreenKeyboardType.Default, false, false, false, false);

		StartCoroutine(TouchScreenKeyboardLoop());
	}
	void f_Btn_OK(){
		UserData.mNetMain.SendCouponCS(t_text.text);

		Util.ButtonOnOff (gameObject, false);
	}
	void f_Btn_Cancel(){
		animation.Play ("GalnoZa_PopupDie");
		blackScene (false);
		// Re-enables the options window's buttons, since Start turned the camera's off;
		// DelAfterAni then removes this popup.
		OptionCode option=Util.FindObjectOfType(typeof(OptionCode))as OptionCode;
		Util.ButtonOnOff (option.gameObject, true);
		StartCoroutine (Util.DelAfterAni(gameObject));
	}

	private IEnumerator TouchScreenKeyboardLoop()
	{
		// Mirrors the keyboard's text each frame while it is open. Once it is done, inactive or
		// null, the text is copied once more so the last edit is kept.
		while (keyboard != null && !keyboard.done && keyboard.active)
		{
			t_text.text = keyboard.text;
			yield return null;
		}

		if (keyboard != null)
		{
			t_text.text = keyboard.text;
		}

		if (isSelected)
		{
			InputDeselected();
		}
	}
	
	private void InputDeselected()
	{
		isSelected = false;
		
		if (keyboard != null)
		{
			if (!keyboard.done)
			{
				keyboard.active = false;
			}
		}
		
		keyboard = null;
	}
	void CharAfter ()
	{
		
		GameObject rws = Util.MenuLoad("Prefab/MainMenu/Win/PopUp_EventReward_Char");
		PopUp_EventReward_CharCode pop = rws.GetComponent<PopUp_EventReward_CharCode>();
		pop.transform.localPosition = new Vector3(pop.transform.localPosition.x,pop.transform.localPosition.y,-90);
		pop.Charinit(3,gameObject,f_Btn_Cancel);
	}
	public void msgSendCouponSC(msg.Coupon_SC result){		
		Util.ButtonOnOff(gameObject, true);
		if (result.Result == msg.CouponResult.SUCESS) {
			print (result.RewardType);
			// Type 1000 shows the coin popup and chains CharAfter as its callback, so the
			// character popup follows it. Type 5 shows the character popup with RewardParam1. Both
			// popups move to z -90 with x and y kept. Any other success closes through
			// f_Btn_Cancel.
			if(result.RewardType == 1000)
			{
				//코인 지급시
				GameObject first = Util.MenuLoad("Prefab/MainMenu/Win/PopUp_FirstBuyReward");
				PopUp_EventReward_CharCode pop = first.GetComponent<PopUp_EventReward_CharCode>();
				pop.transform.localPosition = new Vector3(pop.transform.localPosition.x,pop.transform.localPosition.y,-90);
				pop.CoinCouponInit(20,gameObject,CharAfter);
			}
			else if(result.RewardType == 5)
			{
				//캐릭터 지급시
				GameObject rws = Util.MenuLoad("Prefab/MainMenu/Win/PopUp_EventReward_Char");
				PopUp_EventReward_CharCode pop = rws.GetComponent<PopUp_EventReward_CharCode>();
				pop.transform.localPosition = new Vector3(pop.transform.localPosition.x,pop.transform.localPosition.y,-90);
				pop.Charinit(result.RewardParam1,gameObject,f_Btn_Cancel);
			}
			else
			{
				new PopUp (PopUp.POPUP_TYPE._Ok, gameObject, txtDataLoad.TextData ("CouponSUC"), f_Btn_Cancel);
			}
		} else if (result.Result == msg.CouponResult.ERROR_ALREADY) {
			// Error results pass no callback, so this window stays open for another try.
			new PopUp (PopUp.POPUP_TYPE._Ok, gameObject,  txtDataLoad.TextData ("CouponALREADY"), null);
		} else if (result.Result == msg.CouponResult.ERROR_CODE) {
			new PopUp (PopUp.POPUP_TYPE._Ok, gameObject, txtDataLoad.TextData ("CouponCODE"), null);
		} else if (result.Result == msg.CouponResult.ERROR_USER) {
			new PopUp (PopUp.POPUP_TYPE._Ok, gameObject, txtDataLoad.TextData ("NetError2"), null);
		}
	}
}
