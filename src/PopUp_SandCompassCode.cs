/*
 * Confirmation popup that disables input on a parent object while it is open. Init stores the
 * parent and the OK callback, plays the birth animation, fills in the message with a shortened
 * name and darkens the background. OK runs the callback and cancel does not. Both restore the
 * parent's input and destroy the popup one second later.
 */
using System;
using UnityEngine;

public class PopUp_SandCompassCode : MenuMonoBehaviour {
	Action okFuc;
	GameObject parent;

	public tk2dUIItem u_Btn_OK;
	public tk2dUIItem u_Btn_Cancel1;
	public tk2dUIItem u_Btn_Cancel2;


	public TextMesh t_message;
	
	
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
				
	}




	public void Init(GameObject p, Action mOkFuc, string name = null){
		parent = p;
		okFuc = mOkFuc;

		animation.Play("GalnoZa_PopupBirth");

		Util.ButtonOnOff(parent, false);
		Util.ButtonOnOff(gameObject, true);
		
		if (name != null) {
			// A name longer than five characters keeps only its first four plus an ellipsis, e.g.
			// "abcdefg" becomes "abcd...". A five-character name stays whole.
			if(name.Length > 5){
				name = name.Substring(0, 4) + "...";
			}
			t_message.text = txtDataLoad.TextData("kakaoSend1") + name + txtDataLoad.TextData("kakaoSend2");
		}
		blackScene(true);
		
	}

	void OnEnable(){
		u_Btn_OK.OnClick += f_Btn_OK;
		u_Btn_Cancel1.OnClick += f_Btn_Cancel;
		u_Btn_Cancel2.OnClick += f_Btn_Cancel;
		
		
	}
	void OnDisable(){
		u_Btn_OK.OnClick -= f_Btn_OK;
		u_Btn_Cancel1.OnClick -= f_Btn_Cancel;
		u_Btn_Cancel2.OnClick -= f_Btn_Cancel;
		
	}


	void f_Btn_OK(){
		animation.Play("GalnoZa_PopupDie");
		Util.ButtonOnOff(gameObject, false);
		Util.ButtonOnOff(parent, true);
		
		if (okFuc != null) {
			okFuc();
		}
		Destroy(gameObject, 1f);
		
		blackScene(false);
		
	}

	void f_Btn_Cancel(){
		animation.Play("GalnoZa_PopupDie");
		Util.ButtonOnOff(gameObject, false);
		Util.ButtonOnOff(parent, true);
		
		
		Destroy(gameObject, 1f);
		blackScene(false);
		
	}
}
