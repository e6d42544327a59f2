/*
 * Shows incoming friend requests from UserData.FriendReqList, each row with accept, deny and info
 * buttons, plus one button that denies every request. Rows are built and destroyed by index
 * through makeElement and delElement. A pressed button is traced back to its request by matching
 * it against the uiItem entries in menuElementList. Each action disables the parent's buttons and
 * sends to the server; on success the recv handler removes the request, calls resetElement and
 * turns the buttons back on. Deny-all reuses recvRequestDeny and uses b_allDel and allDelNum to
 * keep the buttons off until its replies are counted.
 */
using UnityEngine;
using msg;
using System.Collections.Generic;

public class InviteFriend_RequestInfoCode : MenuMonoBehaviour 
{
	
	public tk2dUIItem u_AllDelBtn;
	
	public Transform t_scrollContent;					// ScrollContent
	
	/// <summary>
	/// True while a deny-all is in progress. It makes recvRequestDeny remove the first entry
	/// instead of the pressed row.
	/// </summary>
	private bool b_allDel;
	/// <summary>
	/// Number of deny replies still expected during a deny-all.
	/// </summary>
	private int allDelNum;
	
	private int i_RequestIndex ;
	private Dictionary<int , MenuElement> menuElementList = new Dictionary<int, MenuElement>();
	
	
	private void OnEnable()
	{
		// Paired with the removal in OnDisable, so the handler is attached only once for each time
		// the panel is enabled.
		u_AllDelBtn.OnClick += f_AllDelBtn;
	}
	
	
	private void OnDisable()
	{
		u_AllDelBtn.OnClick -= f_AllDelBtn;
	}
	
	private void Start()
	{	
		g_ContentY = 0f;										// 리스트의 0번째 위치
		// Rows are 80 units apart, so 4 requests give a scroll length of 320.
		standardY = 80.0f;
		
		if (UserData.FriendReqList == null)
		{
			// Creating an empty list here lets the Count reads in other methods run before any
			// request data exists.
			UserData.FriendReqList = new List<FriendReq>();
		}
		else
		{
			mScrollableArea.ContentLength = standardY * UserData.FriendReqList.Count;
		}
	}
	
	private void Update()
	{
		if (t_scrollContent.transform.position.y != g_ContentY)
		{
			checkPos(t_scrollContent.transform.position.y, standardY, 5);
		}
	}
	
	private void f_AllDelBtn()
	{
		if (UserData.FriendReqList.Count == 0)
		{
			// With no requests, no replies would arrive to turn the buttons back on, so the method
			// returns before disabling them.
			return;
		}
		
		Util.ButtonOnOff(transform.parent.gameObject, false);
		
		b_allDel = true;
		// One reply is expected per request; for example, 3 requests start the countdown at 3.
		allDelNum = UserData.FriendReqList.Count;
		// Each request gets its own deny message, sent in list order.
		for (int i = 0 ; i < UserData.FriendReqList.Count ; i ++)
		{
			UserData.mNetMain.sendFriendDenyCS(UserData.FriendReqList[i].Uid);
		}
	}
	
	/// <summary>
	/// makeElement
	/// </summary>
	
	public override void makeElement(int index)
	{
		if (index >= 0 && UserData.FriendReqList.Count > index)
		{
			GameObject go_element = Instantiate(Resources.Load("Prefab/MainMenu/Win/InviteFriend/InviteFriend_RequestInfo_e")) as GameObject;
			go_element.name = string.Empty + index;
			MenuElement menuE = go_element.GetComponent<MenuElement>();
			
			menuE.sprite[0].SetSprite(staticData.charIDIndex[UserData.FriendReqList[index].LastPlayCharId]); /// 캐릭터 스프라이트
			
			menuE.imageText[0].text = UserData.FriendReqList[index].Level.ToString();
			menuE.imageText[0].Commit();
			
			menuE.text[0].text = UserData.FriendReqList[index].Nick; /// 닉네임
			/// uid는 없음 
			
			/// 맡은 uiItem에 map스크롤 스크립트를 코드로 넣음.
			Util.setScrollBtn(menuE.uiItem[0], "f_RequestAgreeBtn", gameObject);
			Util.setScrollBtn(menuE.uiItem[1], "f_RequestDenyBtn", gameObject);
			
			Util.setScrollBtn(menuE.uiItem[2], "f_info", gameObject);
			
			go_element.transform.parent = t_scrollContent;
			// Rows step 80 units down per index after being parented, e.g. index 1 sits at y =
			// -136.18.
			go_element.transform.localPosition = new Vector3(331.4f, -56.18f + (-80*index), -2.9f);
			g_menuElement.Add(index, go_element);
			

			menuElementList.Add(index, menuE);
		}
	}
	
	/// <summary>
	/// delElement
	/// </summary>
	public override void delElement(int index)
	{
		if (g_menuElement.ContainsKey(index))
		{
			Destroy(g_menuElement[index].gameObject);
			g_menuElement.Remove(index);
			
			menuElementList.Remove(index);
		}
		
	}
	

	/// <summary>
	/// resetElement
	/// </summary>
	public override void resetElement()
	{
		base.resetElement();
		
		checkPos(t_scrollContent.transform.position.y, standardY, 5);
		
		mScrollableArea.ContentLength = standardY * UserData.FriendReqList.Count;
	}
	
	
	private void f_info(tk2dUIItem item)
	{
		if (checkMove())
		{
			foreach (KeyValuePair<int,MenuElement> kvp in menuElementList)
			{
				// On these rows the info button is the third item, after accept and deny.
				if (kvp.Value.uiItem[2] == item)
				{
					Util.ButtonOnOff(transform.parent.gameObject, false);
					
					GameObject obj = Util.MenuLoad("Prefab/MainMenu/Win/WorldRank_UserInfoWin");
					WorldRank_UserInfoWinCode worldRank_UserInfoWinCode = obj.GetComponent<WorldRank_UserInfoWinCode>();	
			        obj.transform.localPosition = new Vector3(0, 0, -65);
					
					worldRank_UserInfoWinCode.init(UserData.FriendReqList[kvp.Key]);
					
					break;
				}
			}
		}
	}
	
	private void f_RequestAgreeBtn(tk2dUIItem item)
	{
		print("f_RequestAgreeBtn");
		
		if (checkMove()) ///드래그 중일때는 끔.
		{
			foreach (KeyValuePair<int,MenuElement> kvp in menuElementList)
			{
				if (kvp.Value.uiItem[0] == item)
				{
					// Key of the row whose accept button was pressed; recvRequestAgree removes the
					// request at this index.
					this.i_RequestIndex = kvp.Key;
				}
			}
			
			Util.ButtonOnOff(transform.parent.gameObject, false);
			if (UserData.mNetMain != null)
			{
				UserData.mNetMain.sendFriendAcceptCS(UserData.FriendReqList[i_RequestIndex].Uid);
			}
			else
			{
				recvRequestAgree();
			}			
		}
	}

	public void recvRequestAgree()
	{
		// Later requests move down one index; resetElement then recomputes the scroll length from
		// the new count.
		UserData.FriendReqList.RemoveAt(i_RequestIndex);
		resetElement();
		
		Util.ButtonOnOff(StaticMenuData.mCam, false);
		Util.ButtonOnOff(transform.parent.gameObject, true);
		
	}
	
	
	public void recvRequestAgree(FriendAcceptResult result)
	{
		Util.ButtonOnOff(transform.parent.gameObject, true);
		switch(result)
		{
			case FriendAcceptResult.ERROR_USER:
			case FriendAcceptResult.ERROR_NOT_EXIST:
				// Error popups here are attached to the parent object, and the request list is
				// left unchanged.
				new PopUp(PopUp.POPUP_TYPE._Ok, transform.parent.gameObject, txtDataLoad.TextData("NotUser","존재하지 않는 유저입니다."), null);
			break;
			case FriendAcceptResult.ERROR_UID:
				new PopUp(PopUp.POPUP_TYPE._Ok, transform.parent.gameObject, txtDataLoad.TextData("ERROR_UID", "잘못된 UID입니다."), null);	
			break;
			case FriendAcceptResult.ERROR_ALREADY:
				new PopUp(PopUp.POPUP_TYPE._Ok, transform.parent.gameObject, txtDataLoad.TextData("ERROR_ALREADY", "이미 친구입니다."), null);
			break;
			case FriendAcceptResult.ERROR_REQUEST:
				new PopUp(PopUp.POPUP_TYPE._Ok, transform.parent.gameObject, txtDataLoad.TextData("ERROR_ALREADY", "해당요청이 존재하지 않습니다."), null);
			break;
			case FriendAcceptResult.ERROR_MAX:
				new PopUp(PopUp.POPUP_TYPE._Ok, transform.parent.gameObject, txtDataLoad.TextData("ERROR_FRIEND_MAX", "친구수가 한도를 넘었습니다."), null);
			break;
			case FriendAcceptResult.ERROR_MAX_FRIEND:
				new PopUp(PopUp.POPUP_TYPE._Ok, transform.parent.gameObject, txtDataLoad.TextData("ERROR_RCV_MAX_FRIEND", "해당유저의 친구수가 한도를 넘었습니다."), null);
			break;
		}
	}
	
	private void f_RequestDenyBtn(tk2dUIItem item)
	{
		print("f_RequestDenyBtn");
		
		if (checkMove()) ///드래그 중일때는 끔.
		{
			foreach (KeyValuePair<int,MenuElement> kvp in menuElementList)
			{
				if (kvp.Value.uiItem[1] == item)
				{
					this.i_RequestIndex = kvp.Key;
				}
			}
			
			Util.ButtonOnOff(transform.parent.gameObject, false);
			if (UserData.mNetMain != null)
			{
				UserData.mNetMain.sendFriendDenyCS(UserData.FriendReqList[i_RequestIndex].Uid);
			}
			else
			{
				recvRequestDeny();
			}
		}
	}
	
	/// <summary>
	/// Deny success. During deny-all each reply removes the first entry, matching send order;
	/// the catch keeps the countdown running.
	/// </summary>
	public void recvRequestDeny()
	{
		try 
		{
			if (b_allDel)
			{
				// During a deny-all, each reply is applied to the oldest remaining entry instead
				// of the last pressed row.
				i_RequestIndex = 0;
			}
			UserData.FriendReqList.RemoveAt(i_RequestIndex);
			resetElement();
			
		}
		catch(System.Exception e) 
		{
			print(e);
		}
		
		if (b_allDel)
		{
			allDelNum --;
			// Trace: with 3 requests allDelNum starts at 3, and after the third reply it reaches 0
			// and the buttons come back on. An empty list ends the wait sooner.
			if (UserData.FriendReqList.Count == 0 || allDelNum <= 0 )
			{
				b_allDel = false;
				Util.ButtonOnOff(transform.parent.gameObject, true);
			}
		}
		else
		{
			// A single deny turns the buttons back on after its one reply.
			Util.ButtonOnOff(transform.parent.gameObject, true);
		}
	}

	
	public void recvRequestDeny(FriendDenyResult result)
	{
		Util.ButtonOnOff(transform.parent.gameObject, true);
		
		// Only ERROR_USER shows a popup; every result turns the buttons back on.
		switch(result)
		{
			case FriendDenyResult.ERROR_USER:
				new PopUp(PopUp.POPUP_TYPE._Ok, gameObject, txtDataLoad.TextData("NotUser","존재하지 않는 유저입니다."), null);
			break;
		}
		
	}
}
