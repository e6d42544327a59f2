/*
 * Shows the player's friend list from UserData.mFriendDataList in a scrolling menu, one row per
 * friend, each with a delete button and an info button. The base class calls makeElement and
 * delElement to build and destroy rows by list index. Both row dictionaries use that index as
 * their key, which is how a pressed button is traced back to a friend. A delete disables the
 * parent's buttons and sends the request, and a recvFriendDel overload turns them back on. On
 * success it removes the friend and calls resetElement to refresh the scroll length and the count
 * label.
 */
using UnityEngine;
using msg;
using System.Collections.Generic;

public class InviteFriend_ManageCode : MenuMonoBehaviour 
{
	public Transform t_scrollContent;					// ScrollContent
	
	public TextMesh t_Count;
	private Dictionary<int , MenuElement> menuElementList = new Dictionary<int, MenuElement>();
	/// <summary>
	/// Used only in the count label; for example, 12 friends shows "12/50".
	/// </summary>
	private int friendMax = 50;
	
	/// <summary>
	/// Row index of the pending delete, set by f_DelBtn and read by recvFriendDel once the reply
	/// arrives.
	/// </summary>
	private int i_RequestIndex ;

	private void Start()
	{
		mScrollableArea.ContentLength = standardY * UserData.mFriendDataList.Count;
		
		t_Count.text = UserData.mFriendDataList.Count + "/" + friendMax ;
	}
	
	private void Update()
	{
		if (t_scrollContent.transform.position.y != g_ContentY)
		{
			checkPos(t_scrollContent.transform.position.y, standardY, 5);
		}
	}
	
	
	/// <summary>
	/// makeElement
	/// </summary>
	public override void makeElement(int index)
	{	
		if (index >= 0 && UserData.mFriendDataList.Count > index)
		{
			GameObject go_element = Instantiate(Resources.Load("Prefab/MainMenu/Win/InviteFriend/InviteFriend_Manage_e")) as GameObject;
			go_element.name = string.Empty + index;
			MenuElement menuE = go_element.GetComponent<MenuElement>();
			
			
			
			menuE.sprite[0].SetSprite(staticData.charIDIndex[UserData.mFriendDataList[index].LastPlayCharId]); /// 캐릭터 스프라이트
			
			menuE.imageText[0].text = UserData.mFriendDataList[index].Level.ToString();
			menuE.imageText[0].Commit();
			
			menuE.text[0].text = UserData.mFriendDataList[index].nickName; /// 닉네임
			/// uid는 없음 
			
			
			/// 맡은 uiItem에 map스크롤 스크립트를 코드로 넣음.
			Util.setScrollBtn(menuE.uiItem[0], "f_DelBtn", gameObject);
			Util.setScrollBtn(menuE.uiItem[1], "f_info", gameObject);
			
			go_element.transform.parent = t_scrollContent;
			// Set after parenting, so the offset is measured from the scroll content, because
			// assigning parent keeps the world position. Each row sits 80 units below the previous
			// one, so index 3 gives y = -56.18 - 240 = -296.18.
			go_element.transform.localPosition = new Vector3(331.4f, -56.18f + (-80*index), -2.9f);
			
			g_menuElement.Add(index, go_element);
			
			// Stored under the same key as in g_menuElement, so delElement can drop both entries
			// together.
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
		mScrollableArea.ContentLength = standardY * UserData.mFriendDataList.Count;
		
		
		t_Count.text = UserData.mFriendDataList.Count + "/" + friendMax ;
	}
	
	private void f_DelBtn(tk2dUIItem item)
	{
		print("f_DelBtn");
		
		if (checkMove()) ///드래그 중일때는 끔.
		{
			
			// Row keys are unique, so at most one row can match the pressed button.
			foreach (KeyValuePair<int,MenuElement> kvp in menuElementList)
			{
				if (kvp.Value.uiItem[0] == item)
				{
					this.i_RequestIndex = kvp.Key;
				}
			}
			// The buttons stay off until a recvFriendDel overload answers.
			Util.ButtonOnOff(transform.parent.gameObject, false);
			
			if (UserData.mNetMain != null)
			{
				UserData.mNetMain.sendFriendDeleteCS(UserData.mFriendDataList[i_RequestIndex].user_id);
			}
			else
			{
				// Without a network connection, the delete is applied locally at once.
				recvFriendDel();
			}
		}
	}
	
	
	private void f_info(tk2dUIItem item)
	{
		if (checkMove())
		{
			foreach (KeyValuePair<int,MenuElement> kvp in menuElementList)
			{
				if (kvp.Value.uiItem[1] == item)
				{
					Util.ButtonOnOff(transform.parent.gameObject, false);
					
					GameObject obj = Util.MenuLoad("Prefab/MainMenu/Win/WorldRank_UserInfoWin");
					WorldRank_UserInfoWinCode worldRank_UserInfoWinCode = obj.GetComponent<WorldRank_UserInfoWinCode>();	
			        obj.transform.localPosition = new Vector3(0, 0, -65);
					
					worldRank_UserInfoWinCode.init(UserData.mFriendDataList[kvp.Key]);
					
					break;
				}
			}
		}
	}

	public void recvFriendDel()
	{
		
		Util.ButtonOnOff(transform.parent.gameObject, true);
		// Every later friend moves down one index. resetElement then sets the scroll length and
		// the "count/50" label from the shortened list.
		UserData.mFriendDataList.RemoveAt(i_RequestIndex);
		resetElement();
		
				
	}
	
	public void recvFriendDel(FriendDeleteResult result)
	{
		Util.ButtonOnOff(transform.parent.gameObject, true);
	
		// On an error the friend list is left unchanged, and results not listed here show no
		// popup.
		switch(result)
		{
			case FriendDeleteResult.ERROR_USER:
			case FriendDeleteResult.ERROR_NOT_EXIST:
				new PopUp(PopUp.POPUP_TYPE._Ok, gameObject, txtDataLoad.TextData("NotUser","존재하지 않는 유저입니다."), null);
			break;
			case FriendDeleteResult.ERROR_UID:
				new PopUp(PopUp.POPUP_TYPE._Ok, gameObject, txtDataLoad.TextData("ERROR_UID", "잘못된 UID입니다."), null);	
			break;
			case FriendDeleteResult.ERROR_NOT_FRIEND:
				new PopUp(PopUp.POPUP_TYPE._Ok, gameObject, txtDataLoad.TextData("ERROR_ALREADY", "친구가 아닙니다."), null);
			break;
		}
	}
}
