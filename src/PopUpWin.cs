/*
 * Drives one popup window: each Init overload stores the parent and callbacks, sets text or icon,
 * plays the birth animation, and swaps button input from the parent to this window. OK and cancel
 * clicks both play the die animation, hand input back to the parent, run their callback and
 * destroy the window one second later. Timed overloads wire no button. They set diWin so Update
 * counts elapsed time and calls the OK path when the lifetime ends or on an early click.
 */
using UnityEngine;
using System;


public class PopUpWin : MenuMonoBehaviour
{
	public		tk2dUIItem	u_Btn_OK;
	public		tk2dUIItem	u_Btn_Cancel;
	public		GameObject 	g_ItemBase;
	public		tk2dSprite	s_Item;
	public		TextMesh	t_text;
	
	GameObject 	parent;
	Action	okFuc;
	Action	CancelFuc;
	
	
	/// <summary>
	/// Seconds accumulated by Update since a timed window began counting; it starts at 0 unless set
	/// in the prefab.
	/// </summary>
	public float birthTime;
	/// <summary>
	/// Lifetime in seconds for timed windows; Update counts only while it is above 0, and it is set
	/// to 0 after closing so the close runs once.
	/// </summary>
	public float endTime;
	/// <summary>
	/// Set only by the timed Init overloads; enables the countdown in Update.
	/// </summary>
	bool diWin;


	// Only Text content is changed. Text appears in the top 45, OK button placed at the bottom -{175}.
	public void Init(GameObject p, string t, Action mOkFuc = null)
	{
		parent = p;
		g_ItemBase.SetActive(false);

		t_text.text = t;
		t_text.transform.localPosition = new Vector3(0, 45, -1);
		u_Btn_OK.transform.localPosition = new Vector3(0, -175, -1);
		u_Btn_OK.OnClick += f_Btn_OK;
		u_Btn_Cancel.gameObject.SetActive(false);

		animation.Play("GalnoZa_PopupBirth");

		// Disables the given parent, which is the same one re-enabled on close.
		Util.ButtonOnOff(parent, false);
		Util.ButtonOnOff(gameObject, true);

		okFuc = mOkFuc;
	}

	public void Init(GameObject p, Action mOkFuc = null)
	{
		parent = p;

		animation.Play("GalnoZa_PopupBirth");

		Util.ButtonOnOff(parent, false);
		Util.ButtonOnOff(gameObject, true);

		okFuc = mOkFuc;

		u_Btn_OK.OnClick += f_Btn_OK;

		if(u_Btn_Cancel != null)	u_Btn_Cancel.OnClick += f_Btn_Cancel;
	
	}

	/// <summary>
	/// The full Init runs first, and only then is the black screen turned on, so the window is
	/// fully set up before blackScene(true).
	/// </summary>
	public void Init(GameObject p, PopUp.POPUP_TYPE type, string t, bool BlackScreen, Action mOkFuc = null, Action mCancelFuc = null)
	{
		Init(p, type, t, mOkFuc, mCancelFuc);
		if(BlackScreen)
		{
			blackScene(true);
		}
	}

	public void Init(GameObject p, PopUp.POPUP_TYPE type, string t, Action mOkFuc = null, Action mCancelFuc = null)
	{
		parent = p;
		
		if(g_ItemBase != null)
		{
			g_ItemBase.SetActive(false);
		}

		t_text.text = t;



		// A short-time message gets no click handlers here, so nothing in this overload closes it
		// through a button.
		if(type == PopUp.POPUP_TYPE._ShotTimeMessage)
		{
			
		}
		else if(type == PopUp.POPUP_TYPE._Ok)
		{
			if(u_Btn_Cancel)
			{
				u_Btn_Cancel.gameObject.SetActive(false);
			}
			// For a single-button dialog the OK button switches to sprite id 1 and moves to x = 0
			// while keeping its y and z.
			u_Btn_OK.gameObject.GetComponent<tk2dSprite>().SetSprite(1);
			u_Btn_OK.transform.localPosition = new Vector3(0, u_Btn_OK.transform.localPosition.y, u_Btn_OK.transform.localPosition.z);
			u_Btn_OK.OnClick += f_Btn_OK;
		}	
		else if(type == PopUp.POPUP_TYPE._YesNo)
		{
			u_Btn_OK.OnClick += f_Btn_OK;
			u_Btn_Cancel.OnClick += f_Btn_Cancel;
		}	
		else if(type == PopUp.POPUP_TYPE._Buy)
		{
			u_Btn_OK.OnClick += f_Btn_OK;
			u_Btn_Cancel.OnClick += f_Btn_Cancel;	
		}	
		
		// The Animation may sit on a child rather than on this object, so a child one is used as a
		// fallback.
		Animation anim = animation;
		if(anim == null)
			anim = gameObject.GetComponentInChildren<Animation>();
		anim.Play("GalnoZa_PopupBirth");
		
		
		
		Util.ButtonOnOff(parent, false);
		Util.ButtonOnOff(gameObject, true);
		
		okFuc = mOkFuc;
		CancelFuc = mCancelFuc;
	}
	

	public void Init(GameObject p, tk2dSprite s_Icon, string t, Action mOkFuc = null, Action mCancelFuc = null)
	{
		parent = p;
		
		s_Item.SetSprite(s_Icon.Collection, s_Icon.spriteId);
		t_text.text = t;
		
		animation.Play("GalnoZa_PopupBirth");
		
		u_Btn_OK.OnClick += f_Btn_OK;
		
		Util.ButtonOnOff(parent, false);
		Util.ButtonOnOff(gameObject, true);
		
		okFuc = mOkFuc;
		CancelFuc = mCancelFuc;
	}


	/// <summary>
	/// Unlike the other overloads this one subscribes no button; the window closes only through
	/// Update once dieTime has passed or on an early click.
	/// </summary>
	public void Init(GameObject p, string t, float dieTime, Action mOkFuc = null)
	{
		t_text.text = t;
		parent = p;
		
		animation.Play("GalnoZa_PopupBirth");
		
		Util.ButtonOnOff(parent, false);
		Util.ButtonOnOff(gameObject, true);
		
		okFuc = mOkFuc;
		endTime = dieTime;

		diWin = true;
	}


	public void Init(GameObject p, float dieTime, Action mOkFuc = null)
	{
		parent = p;

		animation.Play("GalnoZa_PopupBirth");

		Util.ButtonOnOff(parent, false);
		Util.ButtonOnOff(gameObject, true);

		okFuc = mOkFuc;
		endTime = dieTime;

		diWin = true;
	}


	void f_Btn_OK()
	{
		Animation anim = animation;
		if(anim == null)
			anim = gameObject.GetComponentInChildren<Animation>();
		anim.Play("GalnoZa_PopupDie");

		Util.ButtonOnOff(gameObject, false);
		Util.ButtonOnOff(parent, true);

		if(okFuc != null)
		{
			okFuc();
		}
		
		// The one-second delay leaves time for the die animation to play before the object is
		// removed.
		Destroy(gameObject, 1.0f);
		blackScene(false);
	}
	
	void f_Btn_Cancel()
	{
		Animation anim = animation;
		if(anim == null)
			anim = gameObject.GetComponentInChildren<Animation>();
		anim.Play("GalnoZa_PopupDie");
		
		Util.ButtonOnOff(gameObject, false);
		Util.ButtonOnOff(parent, true);
		
		if(CancelFuc != null)
		{
			CancelFuc();
		}

		Destroy(gameObject, 1.0f);
		blackScene(false);
	}

	void Update()
	{
		if(diWin)
		{
			if(endTime > 0)
			{
				birthTime += Time.deltaTime;
				// && binds tighter than ||, so the window closes either on timeout or on a click
				// after at least 0.5 s. For example, with endTime 1 a click at 0.3 s is ignored,
				// and the window closes at about 1.0 s.
				if(endTime <= birthTime || Input.GetMouseButtonDown(0) && 0.5f <= birthTime)
				{
					f_Btn_OK();
					endTime = 0;
				}
			}

		}
	}
}
