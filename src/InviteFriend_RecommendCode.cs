/*
 * Lists recommended players from conVersion.RecommendFriend in a scrolling menu, each row with a
 * friend-request button and an info button. On start, if b_RecommendFriendView is set and a
 * network connection exists, a new list is requested and the old one is set to null. Update and
 * the scroll length then wait until the list is filled again. makeElement sets that flag once it
 * builds a row. Rows are keyed by list index in both dictionaries, which lets f_RequestBtn and
 * f_info map a pressed button back to its entry. A request disables the parent's buttons until a
 * recv_RequestFriend overload replies.
 */
using UnityEngine;
using msg;
using System.Collections.Generic;

public class InviteFriend_RecommendCode : MenuMonoBehaviour 
{	
	public Transform t_scrollContent;	
	
	/// <summary>
	/// Index of the entry whose request is pending. Both recv_RequestFriend overloads read it.
	/// </summary>
	private int i_RequestIndex ;
	private Dictionary<int , MenuElement> menuElementList = new Dictionary<int, MenuElement>();
	
	private void Start()
	{
		if (conVersion.b_RecommendFriendView && UserData.mNetMain != null)
		{
			UserData.mNetMain.sendFriendRecommendCS();
			// Setting the list to null makes the null checks below and in Update skip their work
			// until the new list arrives.
			conVersion.RecommendFriend = null;
		}

		if(conVersion.RecommendFriend != null)
		{
			mScrollableArea.ContentLength = standardY * conVersion.RecommendFriend.Count;
		}
	}
	
	private void Update()
	{
		// Scroll position is not tracked while the list is null.
		if (conVersion.RecommendFriend != null)
		{
			if(t_scrollContent.transform.position.y != g_ContentY)
			{
				checkPos(t_scrollContent.transform.position.y, standardY, 5);
			}
		}
	}
	

	/// <summary>
	/// makeElement
	/// </summary>
	public override void makeElement(int index)
	{

		if (index >= 0 && conVersion.RecommendFriend.Count > index)
		{
			GameObject go_element = Instantiate(Resources.Load("Prefab/MainMenu/Win/InviteFriend/InviteFriend_Recommend_e")) as GameObject;
			go_element.name = string.Empty + index;
			MenuElement menuE = go_element.GetComponent<MenuElement>();
			

			
			menuE.sprite[0].SetSprite(staticData.charIDIndex[conVersion.RecommendFriend[index].LastPlayCharId]); /// 캐릭터 스프라이트
			
			menuE.imageText[0].text = conVersion.RecommendFriend[index].Level.ToString();
			menuE.imageText[0].Commit();
			
			menuE.text[0].text =  conVersion.RecommendFriend[index].FriendNick; /// 닉네임
			/// uid는 없음 
			
			/// 맡은 uiItem에 map스크롤 스크립트를 코드로 넣음.
			Util.setScrollBtn(menuE.uiItem[0], "f_RequestBtn", gameObject);
			
			Util.setScrollBtn(menuE.uiItem[1], "f_info", gameObject);
			
			
			menuElementList.Add(index, menuE);
			
			
			go_element.transform.parent = t_scrollContent;
			// Parenting comes before localPosition, so the offset is measured from the scroll
			// content. Rows step 80 units down per index, so index 2 sits at y = -216.18.
			go_element.transform.localPosition = new Vector3(331.4f, -56.18f + (-80*index), -2.9f);
			g_menuElement.Add(index, go_element);
			
			
			// Once any row has been built, the next Start requests a new list from the server.
			conVersion.b_RecommendFriendView = true;
		}
		
		// Runs on every call, so the scroll length follows the current list size, e.g. standardY
		// times 6 entries.
		if (conVersion.RecommendFriend != null)
		{
			mScrollableArea.ContentLength = standardY * conVersion.RecommendFriend.Count;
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
		mScrollableArea.ContentLength = standardY * conVersion.RecommendFriend.Count;
		
	}
	
	private void f_RequestBtn(tk2dUIItem item)
	{
		if (checkMove())
		{
			foreach (KeyValuePair<int,MenuElement> kvp in menuElementList)
			{
				if (kvp.Value.uiItem[0] == item)
				{
					this.i_RequestIndex = kvp.Key;
				}
			}
			
			// The buttons stay off until a recv_RequestFriend overload replies.
			Util.ButtonOnOff(transform.parent.gameObject, false);
			if (UserData.mNetMain != null)
			{
				UserData.mNetMain.sendFriendRequestCS(conVersion.RecommendFriend[i_RequestIndex].FriendUid);
			}
			else
			{
				// Without a network connection, the request is treated as sent at once.
				recv_RequestFriend();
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
					
					worldRank_UserInfoWinCode.init(conVersion.RecommendFriend[kvp.Key]);
					
					break;
				}
			}
		}
	}
	

	public void recv_RequestFriend()
	{

		Util.ButtonOnOff(transform.parent.gameObject, true);
		// After a request is sent, the player is removed from the recommendations and later
		// entries shift down one index. resetElement then recomputes the scroll length from the
		// shorter list.
		conVersion.RecommendFriend.RemoveAt(i_RequestIndex);
		resetElement();
		
				
	}
	
	
	public void recv_RequestFriend(FriendRequestResult result)
	{
		// Errors that show the player cannot be requested again remove the entry, just as success
		// does. ERROR_MAX and ERROR_RCV_MAX_FRIEND only show a popup and keep the entry in the
		// list.
		switch(result)
		{
			case FriendRequestResult.ERROR_UID:
				new PopUp(PopUp.POPUP_TYPE._Ok, gameObject, txtDataLoad.TextData("ERROR_UID", "잘못된 UID입니다."), null);	
				conVersion.RecommendFriend.RemoveAt(i_RequestIndex);
				resetElement();
			break;
			
			case FriendRequestResult.ERROR_USER:
			case FriendRequestResult.ERROR_NOT_EXIST:
				new PopUp(PopUp.POPUP_TYPE._Ok, gameObject, txtDataLoad.TextData("NotUser","존재하지 않는 유저입니다."), null);
				conVersion.RecommendFriend.RemoveAt(i_RequestIndex);
				resetElement();
			break;
			case FriendRequestResult.ERROR_ALREADY:
				new PopUp(PopUp.POPUP_TYPE._Ok, gameObject, txtDataLoad.TextData("ERROR_ALREADY", "이미 친구입니다."), null);
				conVersion.RecommendFriend.RemoveAt(i_RequestIndex);
				resetElement();
			break;
			case FriendRequestResult.ERROR_MAX:
				new PopUp(PopUp.POPUP_TYPE._Ok, gameObject, txtDataLoad.TextData("ERROR_FRIEND_MAX", "친구수가 한도를 넘었습니다."), null);
			break;
			case FriendRequestResult.ERROR_SND_ALREADY:
				new PopUp(PopUp.POPUP_TYPE._Ok, gameObject, txtDataLoad.TextData("ERROR_SND_ALREADY", "같은 유저에게 요청을 받았습니다."), null);
				conVersion.RecommendFriend.RemoveAt(i_RequestIndex);
				resetElement();
			break;
			case FriendRequestResult.ERROR_RCV_ALREADY:
				new PopUp(PopUp.POPUP_TYPE._Ok, gameObject, txtDataLoad.TextData("ERROR_RCV_ALREADY", "이미 요청을 보냈습니다."), null);
				conVersion.RecommendFriend.RemoveAt(i_RequestIndex);
				resetElement();
			break;
			case FriendRequestResult.ERROR_RCV_MAX_FRIEND:
				new PopUp(PopUp.POPUP_TYPE._Ok, gameObject, txtDataLoad.TextData("ERROR_RCV_MAX_FRIEND", "해당유저의 친구수가 한도를 넘었습니다."), null);
			break;
			case FriendRequestResult.ERROR_RCV_MAX_REQ:
				new PopUp(PopUp.POPUP_TYPE._Ok, gameObject, txtDataLoad.TextData("ERROR_RCV_MAX_REQ", "해당유저의 친구요청이 한도를 넘었습니다."), null);
				conVersion.RecommendFriend.RemoveAt(i_RequestIndex);
				resetElement();
			break;
		}
		
		// Runs for every result, including results not listed, so the buttons always come back on.
		Util.ButtonOnOff(transform.parent.gameObject, true);
	}

	
}
