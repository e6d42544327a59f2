/*
 * Instantiates the login short-time popup prefab and passes its LoginPopUpWin component the
 * parent, text, lifetime and callback, with delMain chained after the callback.
 */
using UnityEngine;
using System;

public class LoginPopUp {
	
	public	GameObject gmain;
	public	GameObject g_PopUpWin;
	public	LoginPopUpWin mPopUpWinCode;
	Camera UICam;
	tk2dUIManager mtk2dUIManager;

	Vector3 baseV = new Vector3(0,0,-300);//pop-up 화면 띄울 좌표 설정 변수.

	
	public LoginPopUp(GameObject parent, string text, float popDieTime, Action okFuc=null){
		gmain = (GameObject)MonoBehaviour.Instantiate(Resources.Load("Prefab/MainMenu/Login/LoginPrompt_ShotTimePopup"));

		mPopUpWinCode = gmain.GetComponent("LoginPopUpWin") as LoginPopUpWin;
		// Delegate addition puts delMain after okFuc, so a null okFuc yields delMain alone.
		mPopUpWinCode.Init(parent, text, popDieTime, okFuc+delMain);
	}

	public void delMain(){
	}
}
