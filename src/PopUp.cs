/*
 * Builds the dynamic popup windows by loading a prefab from Resources, placing it at baseV and
 * handing the rest to the prefab's PopUpWin component through the matching Init overload. The
 * POPUP_TYPE constructors pick the prefab by type. The icon constructor loads the GalnoZa prefab,
 * and the timed constructor loads the short-time message prefab. Buttons, animation and closing
 * are handled by PopUpWin. Destroy removes the window at once.
 */
using UnityEngine;
using System;

public class PopUp {
	
	public	GameObject g_PopUpWin;
	public	PopUpWin mPopUpWinCode;

	Vector3 baseV = new Vector3(0,0,-30);//pop-up 화면 띄울 좌표 설정 변수.
	public enum POPUP_TYPE //pop-up 유형
	{
		_ShotTimeMessage,
		_Ok,
		_YesNo,
		_Buy,
		_GalnoZa
	}

	/// <summary>
	/// The blackScene flag is passed on to PopUpWin, which calls blackScene(true) after the normal
	/// setup when it is set.
	/// </summary>
	public PopUp(POPUP_TYPE type, GameObject parent, string text, bool blackScene, Action okFuc=null, Action cancelFuc=null)
	{

		// Only four of the five types load a prefab here; _GalnoZa leaves g_PopUpWin null and
		// the lines below would throw.
		if(type == POPUP_TYPE._ShotTimeMessage)
		{
			g_PopUpWin = (GameObject)MonoBehaviour.Instantiate(Resources.Load("Prefab/MainMenu/Win/PopUp_ShotTimeMessage"));
		}
		else if(type == POPUP_TYPE._Ok)
		{
			// _Ok reuses the YesNo prefab; PopUpWin.Init then hides the cancel button and
			// recentres OK for this type.
			g_PopUpWin = (GameObject)MonoBehaviour.Instantiate(Resources.Load("Prefab/MainMenu/Win/PopUp_YesNo"));
		}	
		else if(type == POPUP_TYPE._YesNo)
		{
			g_PopUpWin = (GameObject)MonoBehaviour.Instantiate(Resources.Load("Prefab/MainMenu/Win/PopUp_YesNo"));
		}	
		else if(type == POPUP_TYPE._Buy)
		{
			g_PopUpWin = (GameObject)MonoBehaviour.Instantiate(Resources.Load("Prefab/MainMenu/Win/PopUp_Buy"));
		}

		g_PopUpWin.transform.position = baseV; // 화면 표시 좌표 설정
		mPopUpWinCode = g_PopUpWin.GetComponent("PopUpWin") as PopUpWin;
		mPopUpWinCode.Init(parent, type, text, blackScene, okFuc, cancelFuc);
	}

	

	/// <summary>
	/// Same prefab choice as the constructor above, without the black screen. In scenes whose name
	/// contains "Game" it also moves the window under the result camera when one exists.
	/// </summary>
	public PopUp(POPUP_TYPE type, GameObject parent, string text, Action okFuc=null, Action cancelFuc=null)
	{

		if(type == POPUP_TYPE._ShotTimeMessage)
		{
			g_PopUpWin = (GameObject)MonoBehaviour.Instantiate(Resources.Load("Prefab/MainMenu/Win/PopUp_ShotTimeMessage"));
		}
		else if(type == POPUP_TYPE._Ok)
		{
			g_PopUpWin = (GameObject)MonoBehaviour.Instantiate(Resources.Load("Prefab/MainMenu/Win/PopUp_YesNo"));
		}	
		else if(type == POPUP_TYPE._YesNo)
		{
			g_PopUpWin = (GameObject)MonoBehaviour.Instantiate(Resources.Load("Prefab/MainMenu/Win/PopUp_YesNo"));
		}	
		else if(type == POPUP_TYPE._Buy)
		{
			g_PopUpWin = (GameObject)MonoBehaviour.Instantiate(Resources.Load("Prefab/MainMenu/Win/PopUp_Buy"));
		}

		g_PopUpWin.transform.position = baseV; // 화면 표시 좌표 설정
		mPopUpWinCode = g_PopUpWin.GetComponent("PopUpWin") as PopUpWin;
		mPopUpWinCode.Init(parent, type, text, okFuc, cancelFuc);

		// 스테이지에 팝업창이 뜰때
		if(Application.loadedLevelName.Contains("Game"))
		{
			GameObject g_Recamera = GameObject.Find("MResultCamera(Clone)");
			if(g_Recamera != null)
			{
				// The window is reparented under the first child of the result camera and set to
				// local z -71, replacing the world position baseV set above. If no such camera is
				// found, the window keeps baseV.
				g_PopUpWin.transform.parent =  g_Recamera.transform.GetChild(0);
				g_PopUpWin.transform.localPosition = new Vector3 (0, 0, -71);
			}
		}
	}


	/// <summary>
	/// The window shows the sprite of s_Item, copied by collection and sprite id in PopUpWin.Init.
	/// Only the OK button is wired there, although cancelFuc is stored.
	/// </summary>
	public PopUp(GameObject parent, tk2dSprite s_Item, string text, Action okFuc=null, Action cancelFuc=null)
	{
		g_PopUpWin = (GameObject)MonoBehaviour.Instantiate(Resources.Load("Prefab/MainMenu/Win/PopUp_GalnoZa"));
		g_PopUpWin.transform.position = baseV; // 화면 표시 좌표 설정
		mPopUpWinCode = g_PopUpWin.GetComponent("PopUpWin") as PopUpWin;
		mPopUpWinCode.Init(parent, s_Item, text, okFuc, cancelFuc);
	}


	/// <summary>
	/// No button is wired for this window. PopUpWin.Update closes it through its OK path after
	/// popDieTime seconds, with a default of 1. A click also closes it once 0.5 s have passed.
	/// </summary>
	public PopUp(GameObject parent, string text, float popDieTime = 1, Action okFuc=null)
	{
		g_PopUpWin = (GameObject)MonoBehaviour.Instantiate(Resources.Load("Prefab/MainMenu/Win/PopUp_ShotTimeMessage"));
		g_PopUpWin.transform.position = baseV; // 화면 표시 좌표 설정
		mPopUpWinCode = g_PopUpWin.GetComponent("PopUpWin") as PopUpWin;
		mPopUpWinCode.Init(parent, text, popDieTime, okFuc);
	}


	// The whole dynamic popup window is deleted.
	public void Destroy()
	{
		// This removes the window immediately and skips PopUpWin's close path, so the die
		// animation, the callbacks and re-enabling the parent's buttons all do not run.
		MonoBehaviour.DestroyImmediate(g_PopUpWin);
	}

}
