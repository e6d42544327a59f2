/*
 * Shows a single global system dialog, from the SystemPop prefab, that survives scene loads.
 * UserData.b_NetError and a search for "SystemPop(Clone)" keep a second one from opening. Opening
 * sets the flag, hides the native loading bar, enables one of the prefab's two child windows and
 * disables the other. delMain is chained after every callback. It clears the flag, destroys the
 * root object, and puts back the tk2d UI camera that the first constructor swapped for the
 * dialog's own camera.
 */
using UnityEngine;
using System;

public class SystemPopUp {
	
	public	GameObject gmain;
	public	GameObject g_PopUpWin;
	public	PopUpWin mPopUpWinCode;
	Camera UICam;
	tk2dUIManager mtk2dUIManager;

	Vector3 baseV = new Vector3(0,0,-300);//pop-up 화면 띄울 좌표 설정 변수.

	public SystemPopUp(PopUp.POPUP_TYPE type, GameObject parent, string text, Action okFuc=null, Action cancelFuc=null)
	{
		if(UserData.b_NetError)
		{
			return;
		}

		// The name Unity gives an instantiated SystemPop prefab, used to detect a dialog that is
		// already open.
		string netPop = "SystemPop(Clone)";

		GameObject existWin_m =GameObject.Find(netPop);
		if(existWin_m != null)
		{
			return;
		}

		// Set before building the window, so any further SystemPopUp created meanwhile returns at
		// once.
		UserData.b_NetError = true;
		Plugins.Instance.NativeLoadingBar(false);

		mtk2dUIManager = Util.FindObjectOfType(typeof(tk2dUIManager)) as tk2dUIManager;
		if(mtk2dUIManager != null)
		{
			// The current UI camera is saved so delMain can restore it after the dialog's camera
			// is swapped in below.
			UICam = mtk2dUIManager.UICamera;
		}

		if(type == PopUp.POPUP_TYPE._ShotTimeMessage)
		{
			gmain = (GameObject)MonoBehaviour.Instantiate(Resources.Load("Prefab/MainMenu/SystemPop"));
			g_PopUpWin = gmain.transform.FindChild("Anchor (MiddleCenter)").FindChild("PopUp_ShotTimeMessage").gameObject;
			gmain.transform.FindChild("Anchor (MiddleCenter)").FindChild("PopUp_YesNo").gameObject.SetActive(false);
			gmain.transform.position = baseV; // 화면 표시 좌표 설정


		}
		else if(type == PopUp.POPUP_TYPE._Ok)
		{
			gmain = (GameObject)MonoBehaviour.Instantiate(Resources.Load("Prefab/MainMenu/SystemPop"));
			g_PopUpWin = gmain.transform.FindChild("Anchor (MiddleCenter)").FindChild("PopUp_YesNo").gameObject;
			gmain.transform.FindChild("Anchor (MiddleCenter)").FindChild("PopUp_ShotTimeMessage").gameObject.SetActive(false);
			
			gmain.transform.position = baseV; // 화면 표시 좌표 설정

		}	

		mPopUpWinCode = g_PopUpWin.GetComponent("PopUpWin") as PopUpWin;
		// delMain is appended to both callbacks, so OK and cancel each end by tearing down the
		// whole dialog; a null callback becomes delMain alone.
		mPopUpWinCode.Init(parent, type, text, okFuc+delMain, cancelFuc+delMain);

		// The dialog object is kept across scene loads until delMain destroys it.
		MonoBehaviour.DontDestroyOnLoad(gmain);

		Camera cam = gmain.GetComponentInChildren<Camera>();
		// Routes tk2d input to the dialog's own camera when a tk2dUIManager was found.
		if(mtk2dUIManager != null)
		{
			mtk2dUIManager.UICamera = cam;
		}
	}


	public SystemPopUp(GameObject parent, string text, float popDieTime, Action okFuc=null)
	{
		if(UserData.b_NetError)
		{
			return;
		}

		string netPop = "SystemPop(Clone)";

		GameObject existWin_m =GameObject.Find(netPop);
		if(existWin_m != null)
		{
			return;
		}

		UserData.b_NetError = true;
		Plugins.Instance.NativeLoadingBar(false);


		// This overload destroys the first tk2dUIManager found instead of swapping its camera.
		// UICam stays null here, so delMain restores nothing for it.
		UnityEngine.Object[] objTk2dRoot = UnityEngine.Object.FindObjectsOfType(typeof(tk2dUIManager));
		if(objTk2dRoot!=null && objTk2dRoot.Length >0)
		{
			UnityEngine.Object.DestroyImmediate(objTk2dRoot[0]);
		}

		gmain = (GameObject)MonoBehaviour.Instantiate(Resources.Load("Prefab/MainMenu/SystemPop"));
		g_PopUpWin = gmain.transform.FindChild("Anchor (MiddleCenter)").FindChild("PopUp_ShotTimeMessage").gameObject;
		gmain.transform.FindChild("Anchor (MiddleCenter)").FindChild("PopUp_YesNo").gameObject.SetActive(false);
		gmain.transform.position = baseV; // 화면 표시 좌표 설정

		mPopUpWinCode = g_PopUpWin.GetComponent("PopUpWin") as PopUpWin;
		mPopUpWinCode.Init(parent, text, popDieTime, okFuc+delMain);
		MonoBehaviour.DontDestroyOnLoad(gmain);
	}

	public void delMain(){
		// Clearing the flag allows the next system dialog to open.
		UserData.b_NetError = false;
		Plugins.Instance.NativeLoadingBar(false);
		MonoBehaviour.Destroy(gmain);
		if(UICam != null)
		{
			mtk2dUIManager.UICamera = UICam;
		}
	}
}
