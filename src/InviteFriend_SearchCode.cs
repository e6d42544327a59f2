/*
 * Lets the player look up another player by numeric user id, view the result, send a friend
 * request and open that player's info window. The input button opens the touch keyboard, and a
 * coroutine copies its text into t_inputUID until editing ends. The search button checks that text
 * and sends a search. A successful reply stores the player in friendData and uid, which the
 * request and info buttons then use, so both rely on an earlier successful search. Sending a
 * request disables this object's buttons until a recv_RequestFriend overload replies.
 */
using UnityEngine;
using System.Collections;
using msg;

public class InviteFriend_SearchCode : MonoBehaviour 
{
	
	public tk2dUIItem u_inputBtn;
	
	
	public tk2dUIItem u_SearchBtn;
	
	public GameObject g_InputGuideText;
	public TextMesh t_inputUID;
	
	///----------------
	public GameObject g_SearchFriend;
	
	public tk2dUIItem u_RequestBtn;		/// 친구신청
	
	public tk2dSprite s_Pic;			/// 캐릭터 아이콘 
	public tk2dTextMesh tt_textLv;				/// 캐릭터 레벨
	public TextMesh t_name;				/// 플레이어 이름
		
	/// <summary>
	/// Id of the player from the last successful search; f_RequestBtn sends its request to this id.
	/// </summary>
	private long uid;
	private FriendDisplayInfo friendData;
	
	
	public tk2dUIItem u_info;
	
	
	public TextMesh t_UID;
	

	/// <summary>
	/// Each subscription here is removed in OnDisable, so re-enabling the panel does not attach the
	/// handlers twice.
	/// </summary>
	private void OnEnable()
	{
		u_inputBtn.OnClick += f_inputBtn;
		u_SearchBtn.OnClick += f_SearchBtn;
		
		u_RequestBtn.OnClick += f_RequestBtn;
		
		u_info.OnClick += f_infoBtn;
	}
	
	
	private void OnDisable()
	{
		u_inputBtn.OnClick -= f_inputBtn;
		u_SearchBtn.OnClick -= f_SearchBtn;
		
		u_RequestBtn.OnClick -= f_RequestBtn;
		
		u_info.OnClick -= f_infoBtn;
	}
	
	private void Start()
	{	
		// The result panel stays hidden until a search succeeds.
		g_SearchFriend.SetActive(false);
		
		t_inputUID.text = string.Empty ;
		
		t_inputUID.gameObject.SetActive(false);
		g_InputGuideText.SetActive(true);
		
		
		// Shows the player's own id next to the search field.
		t_UID.text = UserData.myUserData.user_id.ToString(); 
	}
	
	private void Update()
	{
	}
	
	TouchScreenKeyboard keyboard ;
	private void f_inputBtn()
	{
		t_inputUID.gameObject.SetActive(true);
		
		// 키보드 나오도록.  
		keyboard = TouchScreenKeyboard.Open(t_inputUID.text, TouchScreenKeyboardType.Default, false, false, false, false);
		StartCoroutine(TouchScreenKeyboardLoop(keyboard));
	}
	
	/// <summary>
	/// Longest accepted input. f_SearchBtn also rejects one character or fewer, so only 2 to 10
	/// characters pass.
	/// </summary>
	private int i_inputMax = 10;
	private IEnumerator TouchScreenKeyboardLoop(TouchScreenKeyboard keyboard)
	{
		// Polled once per frame, so the label follows the typing until the keyboard is closed or
		// finished.
		while (keyboard != null && !keyboard.done && keyboard.active)
		{
			t_inputUID.text=keyboard.text;
			yield return null;

		}
		
		print("t_inputUID.text1 " + t_inputUID.text);
			
		// Any non-null text, even an empty string, hides the guide text.
		if (t_inputUID.text == null)
		{
			g_InputGuideText.SetActive(true);
		}
		else
		{
			g_InputGuideText.SetActive(false);
		}
		
		if (keyboard != null)
		{
			// Copies the final keyboard text, which the loop may not have read if editing ended
			// between frames.
			t_inputUID.text = keyboard.text;
		}
		
		print("t_inputUID.text2 " + t_inputUID.text);
	}
	
	private void f_SearchBtn()
	{
		if (t_inputUID.text.Length <= 1)
		{
			new PopUp(gameObject, txtDataLoad.TextData("LadderWordLen",null), 1, null);
			return;
		}
		
		if (t_inputUID.text.Length > i_inputMax)
		{
			new PopUp(gameObject, txtDataLoad.TextData("LadderWordLen",null), 1, null);
			return;
		}
			
		// UID를 숫자로 계산.
		try
		{
			// Trace: "12345" parses to 12345 and is sent unless it equals the player's own id,
			// while "12a" throws and ends in the catch below.
			long aa = long.Parse(t_inputUID.text);
			
			if (aa == UserData.myUserData.user_id)
			{
				new PopUp(gameObject, txtDataLoad.TextData("SearchMe","유저 자신입니다."), 1, null);
			}
			else
			{
				UserData.mNetMain.sendFriendSearchCS(aa);
			}
		}
		catch (System.Exception e)
		{
			Debug.Log(t_inputUID.text + "  " + e);
			new PopUp(gameObject, txtDataLoad.TextData("inputOnlyNum","숫자만 입력하세요"), 1, null);
		}
	}
	
	public void recv_SearchFriend(FriendDisplayInfo data)
	{
		friendData = data;
		
		g_SearchFriend.SetActive(true);
		
		Util.ButtonOnOff(g_SearchFriend, true);
		
		
		// 검색된 유저의 닉네임
		t_name.text = friendData.FriendNick;
		// Stored for use by f_RequestBtn and f_infoBtn.
		uid = friendData.FriendUid;
		
		
		s_Pic.SetSprite(staticData.charIDIndex[friendData.LastPlayCharId]);
		tt_textLv.text = friendData.Level.ToString();
		tt_textLv.Commit();
		
	}
	
	public void recv_SearchFriend(FriendSearchResult result)
	{
		// Results not checked here show no popup.
		if (result == FriendSearchResult.ERROR_NOT_EXIST || result == FriendSearchResult.ERROR_USER)
		{
			new PopUp(PopUp.POPUP_TYPE._Ok, gameObject, txtDataLoad.TextData("NotUser","존재하지 않는 유저입니다."), null);
		}
		else if (result == FriendSearchResult.ERROR_UID)
		{
			new PopUp(PopUp.POPUP_TYPE._Ok, gameObject, txtDataLoad.TextData("ERROR_UID", "잘못된 UID입니다."), null);	
		}
	}
	
	private void f_RequestBtn()
	{
		// Without a network connection nothing is sent and the buttons stay on.
		if (UserData.mNetMain != null)
		{
			UserData.mNetMain.sendFriendRequestCS(uid);
			Util.ButtonOnOff(gameObject, false);
		}
	}
	
	public void recv_RequestFriend()
	{
		// After a successful request the result panel is hidden; a new search shows it again.
		g_SearchFriend.SetActive(false);
		
		new PopUp(PopUp.POPUP_TYPE._Ok, gameObject, txtDataLoad.TextData("sendFriendRequest","친구요청을 보냈습니다."), null);
		
		
		Util.ButtonOnOff(gameObject, true);
	}
	
	public void recv_RequestFriend(FriendRequestResult result)
	{
		switch(result)
		{
			case FriendRequestResult.ERROR_UID:
				new PopUp(PopUp.POPUP_TYPE._Ok, gameObject, txtDataLoad.TextData("ERROR_UID", "잘못된 UID입니다."), null);	
			break;
			
			case FriendRequestResult.ERROR_USER:
			case FriendRequestResult.ERROR_NOT_EXIST:
				new PopUp(PopUp.POPUP_TYPE._Ok, gameObject, txtDataLoad.TextData("NotUser","존재하지 않는 유저입니다."), null);
			break;
			case FriendRequestResult.ERROR_ALREADY:
				new PopUp(PopUp.POPUP_TYPE._Ok, gameObject, txtDataLoad.TextData("ERROR_ALREADY", "이미 친구입니다."), null);
			break;
			case FriendRequestResult.ERROR_MAX:
				new PopUp(PopUp.POPUP_TYPE._Ok, gameObject, txtDataLoad.TextData("ERROR_FRIEND_MAX", "친구수가 한도를 넘었습니다."), null);
			break;
			case FriendRequestResult.ERROR_SND_ALREADY:
				new PopUp(PopUp.POPUP_TYPE._Ok, gameObject, txtDataLoad.TextData("ERROR_SND_ALREADY", "같은 유저에게 요청을 받았습니다."), null);
			break;
			case FriendRequestResult.ERROR_RCV_ALREADY:
				new PopUp(PopUp.POPUP_TYPE._Ok, gameObject, txtDataLoad.TextData("ERROR_RCV_ALREADY", "이미 요청을 보냈습니다."), null);
			break;
			case FriendRequestResult.ERROR_RCV_MAX_FRIEND:
				new PopUp(PopUp.POPUP_TYPE._Ok, gameObject, txtDataLoad.TextData("ERROR_RCV_MAX_FRIEND", "해당유저의 친구수가 한도를 넘었습니다."), null);
			break;
			case FriendRequestResult.ERROR_RCV_MAX_REQ:
				new PopUp(PopUp.POPUP_TYPE._Ok, gameObject, txtDataLoad.TextData("ERROR_RCV_MAX_REQ", "해당유저의 친구요청이 한도를 넘었습니다."), null);
			break;
		}
		

		// Runs for every result, so after an error the result panel stays visible and the buttons
		// work again.
		Util.ButtonOnOff(gameObject, true);

	}
	
	
	private void f_InviteBtn()
	{
		SNSLinkMain.Instance.FetionInvite();
	}
	
	private void f_WeChatBtn()
	{
		SNSLinkMain.Instance.FetionMessage();
	}
	
	private void f_infoBtn()
	{
		Util.ButtonOnOff(transform.parent.gameObject, false);
		
		
		GameObject obj = Util.MenuLoad("Prefab/MainMenu/Win/WorldRank_UserInfoWin");
		WorldRank_UserInfoWinCode worldRank_UserInfoWinCode = obj.GetComponent<WorldRank_UserInfoWinCode>();	
        obj.transform.localPosition = new Vector3(0, 0, -65);
		// Passes the player from the last successful search.
		worldRank_UserInfoWinCode.init(friendData);
	}
}
