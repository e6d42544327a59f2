/*
 * Friend list popup with two uses: picking a gift recipient after a purchase, or sending a boast
 * message. Start copies and filters the friend list, sizes the scroll area and creates up to ten
 * rows from a hidden template. Update recycles rows as the content scrolls, so only a window of
 * rows exists at a time. A tap on a row either opens a gift check popup or asks for confirmation
 * and sends the message. Once a friend is handled, that friend is removed from the list and Del
 * rebuilds the visible rows.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class Popup_BoastCode : MenuMonoBehaviour {
	public tk2dUIItem u_close;
	public GameObject g_Frame01;
	public tk2dUIScrollableArea mtk2dUIScrollableArea;
	public tk2dCamera sub_tk2dCamera;
	
	/// <summary>
	/// The friend picked in f_btn_Boast, read later by goBoast and the send callbacks. selUserIndex
	/// indexes mFriendData, so it is valid only until that list changes.
	/// </summary>
	long selUserId;
	int selUserIndex;
	List<FriendData> mFriendData;
	/// <summary>
	/// Seconds since start or since the last send. Taps are ignored until it passes 1.
	/// </summary>
	float keyLock = 0.0f;

	bool giftMode; // 버프트 모드인지 선물보내기 모드인지
	/// <summary>
	/// The scroll position where rows were last recycled, moved in steps of standardY. makeLine
	/// counts how many steps the window has moved down.
	/// </summary>
	float g_ContentY;	//glist 의 높이
	int makeLine = 0;

	Transform content;
	
	Vector3 downPos;

	/// <summary>
	/// Live row objects in display order. makeFriend adds at either end and delFriend removes by
	/// position.
	/// </summary>
	List<GameObject> viewList = new List<GameObject>();

	float standardY = 110f;
	// Use this for initialization
	void Start () {
		if(StaticMenuData.mUpBuyPopWinCode != null){ // 구매 한 직후 뜨는 창 이라면
			giftMode = true;
		}

		this.sub_tk2dCamera.InheritConfig = StaticMenuData.mCam.GetComponent<tk2dCamera>();
		content = g_Frame01.transform.parent;

		mFriendData =  new List<FriendData>(UserData.mFriendDataList);
		// Removes the player's own entry by reference. The boast-mode filter below also drops any
		// entry with the player's id.
		mFriendData.Remove(UserData.myUserData);


		if(!giftMode){ // 버프트면 리스트 정리
			// Only boast mode filters; gift mode keeps every friend. After RemoveAt, i-- makes the
			// loop check the element that shifted into slot i.
			for(int i = 0; i < mFriendData.Count; i++){	
				if(mFriendData[i].user_id == 0 || mFriendData[i].user_id == UserData.myUserData.user_id // 친구 없을 때 빈칸으로 주는 경우도 있으니까 걸러낸다.
				   || mFriendData[i].messageBlocked || !mFriendData[i].AllowMessage){ // 퍼블리셔 종속 친구 // 메시지 보기 싫은 친구 또는 메시지 불허한 친구
					mFriendData.RemoveAt(i);
					i--;
				}
			}
		}

		g_Frame01.SetActive(false);


		// Each row is 110 units tall, plus a 55 unit margin, e.g. 12 friends give 1375.
		mtk2dUIScrollableArea.ContentLength = mFriendData.Count * 110 + 55;

		// Only the first ten rows are built here; Update creates later rows while scrolling.
		for(int i = 0; i < 10 && i < mFriendData.Count; i++){
			makeFriend(true, mFriendData[i], i);
		}		
		this.Invoke("ani", 0.1f);
	}

	void makeFriend(bool add, FriendData f, int count){ // 친구 목록을 만듬
		GameObject b = (GameObject)Instantiate(g_Frame01);
		b.SetActive(true);
		
		b.transform.parent = g_Frame01.transform.parent;
		// Row i sits at y = -50 - 110*i, e.g. row 3 at -380. f_btn_Boast inverts this to find the
		// index, and Del reads the same index back from the row's name.
		b.transform.localPosition = new Vector3(403, -50 - 110 * count , -0.1f);
		b.transform.localScale = Vector3.one;
		b.name = count.ToString();

		GameObject g_Name = b.transform.FindChild("Name").gameObject;
		GameObject g_Find = b.transform.FindChild("Img").gameObject;
		GameObject g_Btn = b.transform.FindChild("HelpBtn").gameObject;
		
		g_Name.GetComponent<TextMesh>().text = f.nickName;
		// The avatar maps the friend's last played character id through charIDIndex.
		g_Find.GetComponent<tk2dSprite>().SetSprite(Util.CollectionDataLoad("WorldRank"), staticData.charIDIndex[(int)f.LastPlayCharId]);
		tk2dUIItem tk = g_Btn.GetComponent<tk2dUIItem>();
		// Click, press and release on the row button are sent by message to f_btn_Boast,
		// f_Btn_Move and f_Btn_Up on this popup.
		tk.sendMessageTarget = gameObject;
		tk.SendMessageOnClickMethodName = "f_btn_Boast";

		tk.SendMessageOnDownMethodName = "f_Btn_Move";
		tk.SendMessageOnReleaseMethodName = "f_Btn_Up";

		if(add){
			viewList.Add(b);
		}else{
			viewList.Insert(0, b);
		}
	}
	
	void delFriend(int index){ // 친구 목록에서 삭제
		Destroy(viewList[index].gameObject);
		viewList.RemoveAt(index);		
	}

	void ani(){
		blackScene(true);
		animation.Play("popUpBirth");
	}
	
	// Update is called once per frame
	void Update () {
		keyLock +=Time.deltaTime;

		if(content.position.y != g_ContentY){ // 위치가 바뀜 
			if(mtk2dUIScrollableArea.ContentLength - (standardY * 2) > content.position.y){ // 맨 아래로 갔으면
				if(content.position.y > 0){ // 맨 위로 갔으면 멈춤
					// Fires when y is more than 220 above g_ContentY or below it, e.g. g_ContentY
					// 0 and y 230 give 230 - 0 - 110 = 120 > 110, a downward step.
					if(Mathf.Abs(content.position.y - g_ContentY - standardY) > standardY){ // 교체
						if(content.position.y - g_ContentY - standardY > 0){	// 밑으로 스크롤
							if(6 + makeLine + 1 < mFriendData.Count){	// 맨 밑으로 간건아닌가? // 유저수 까지 작업 // 아래 새로 그리기 별매지고 이하면 위 줄 삭제
								g_ContentY = (g_ContentY + standardY);
								makeLine ++; 
								
								int a = 6 + makeLine;
								
								// A downward step moves g_ContentY by 110 and makeLine by one.
								// Rows are swapped only once g_ContentY passes 220: the top row is
								// destroyed and row 6 + makeLine is added at the bottom.
								if(g_ContentY > standardY*2){ // 생성을 해 보니 3줄 정도가 나와줌
									delFriend(0);
									makeFriend(true, mFriendData[a], a); // position , userData
								}
							}
						}else{
							if(-2 + makeLine + 1 >= 0){ // 맨 위로 간건아닌가?
								g_ContentY = (g_ContentY - standardY);
								makeLine --;
								
								// An upward step moves back one line. Row makeLine - 2 replaces
								// the bottom row only when that index is not negative.
								int a = - 2 + makeLine;
								if(a >= 0){
									delFriend(viewList.Count - 1);
									makeFriend(false, mFriendData[a], a);
								}
							}
						}
					}
				}
			}
		}
	}
	void OnEnable(){
		u_close.OnClick += f_close;
	}
	void OnDisable(){
		u_close.OnClick -= f_close;
	}


	void f_btn_Boast(tk2dUIItem item)
	{
		// A tap counts only if keyLock is over one second and the pointer moved less than 50
		// pixels since f_Btn_Move recorded downPos, so a scroll drag does not select a friend.
		if(keyLock > 1 && Vector3.Distance( downPos , Input.mousePosition ) < 50f){
			if(giftMode){
				GameObject g ;
				g = Util.MenuLoad("Prefab/MainMenu/Win/PopUp_Gift_Check");
				g.transform.localPosition = new Vector3 (0, 0, -85);
				PopUp_FirstBuyWinCode cg = g.GetComponent<PopUp_FirstBuyWinCode>();
				// Turns the row's y back into the list index: (y + 50) / -110, e.g. -380 gives
				// -330 / -110 = 3.
				int index = (int)((item.transform.parent.localPosition.y + 50) / -110);
				cg.CheckInit(StaticMenuData.mUpBuyPopWinCode.gameObject, mFriendData[index].nickName, StaticMenuData.mUpBuyPopWinCode.Gift);
				StaticMenuData.giftID = mFriendData[index].user_id;
				StaticMenuData.giftName = mFriendData[index].nickName;
				blackScene(false);
				
				animation.Play("popUpDie");
				StartCoroutine(Util.DelAfterAni(gameObject));
			}else{
				// Boasts stop once today's sent count reaches SendMessageLimit.
				if(UserData.FriendMsgTodayCount >= BasicData.SendMessageLimit){
					new PopUp(StaticMenuData.mCam, txtDataLoad.TextData("ticketLimit"), 1f);
					return;
				}				

				int index = (int)((item.transform.parent.localPosition.y + 50) / -110);
				
				selUserId = mFriendData[index].user_id;
				selUserIndex = index;
				
				// goBoast runs only when the confirmation is accepted.
				new PopUp(PopUp.POPUP_TYPE._YesNo, gameObject, txtDataLoad.TextData("BoastCheck1") + mFriendData[index].nickName + txtDataLoad.TextData("BoastCheck2"), goBoast);
			}
		}
	}

	/// <summary>
	/// Destroys every row and records each index from its name, then recreates rows at the same
	/// indices, so entries after the removed friend move up one slot. If an index is now past the
	/// end, the entry just above the first old index is added at the top instead. Input is off
	/// during the rebuild and turned back on at the end.
	/// </summary>
	void Del(){
		float a = content.localPosition.y;
		List<int> b = new List<int>();
		do{
			b.Add(int.Parse(viewList[0].name));
			delFriend(0);
		}while(viewList.Count > 0);

		for(int i = 0; i < b.Count; i ++){
			if(mFriendData.Count - 1 < b[i]){ // 삭제 했더니 밑 줄이 없는 경우
				if(b[0] >0){
					makeFriend(false, mFriendData[b[0]-1], b[0]-1);
				}
			}else{
				makeFriend(true, mFriendData[b[i]], b[i]);
			}
			Util.ButtonOnOff(gameObject, false);
		}
		
		// This step uses 114 per row, and the scroll position moves up by one row with a floor of
		// 0, e.g. 300 becomes 186.
		mtk2dUIScrollableArea.ContentLength = (mFriendData.Count) * (114) + 56;
		
		a = Mathf.Max(0, a - (114));
		
		content.localPosition = new Vector3(content.localPosition.x, a, content.localPosition.z);	
		Util.ButtonOnOff(gameObject, true);		
	}

	/// <summary>
	/// Resetting keyLock blocks taps for another second. With a connection, it logs the send and
	/// calls FriendMessageCS. Without one, it shows the reward popup and removes the friend
	/// locally, as BoastKakao does.
	/// </summary>
	void goBoast(){
		print("goBoast");
		keyLock = 0f;
		if(UserData.mNetMain != null){
			new KakaoSendLog(KakaoSendType._BOAST,selUserId);

			Dictionary<string, string> msg = new Dictionary<string, string>();
			msg.Add("sender_name", Util.ValidateUtf8( UserData.myUserData.nickName) );
			
			UserData.mNetMain.FriendMessageCS(mFriendData[selUserIndex].user_id);
		}

		if(UserData.mNetMain == null){ // 연결안되있을 땐 스스로 리스트를 정리한다./ 
			GameObject test = Util.MenuLoad("Prefab/MainMenu/Win/PopUp_SandCompassReward");
			
            test.transform.localScale = Vector3.zero;
			
			test.GetComponent<PopUpWin>().Init(gameObject, 1.0f, null);
			
			mFriendData.RemoveAt(selUserIndex);
			Del();
		}
	}

	/// <summary>
	/// Success handler: shows the reward popup and removes the selected friend. selUserIndex must
	/// still refer to the same entry.
	/// </summary>
	public void BoastKakao(){ // 부스트 성공시 이벤트
		GameObject test = Util.MenuLoad("Prefab/MainMenu/Win/PopUp_SandCompassReward");
		
        test.transform.localScale = Vector3.zero;
		
		test.GetComponent<PopUpWin>().Init(gameObject, 1.0f, null);
		
		mFriendData.RemoveAt(selUserIndex);
		Del();
	}

	void onSendMessageComplete()
	{
		UserData.mNetMain.FriendMessageCS(mFriendData[selUserIndex].user_id);
	}
	
	/// <summary>
	/// Status -14 and -16 share one message and -32 has its own. Any other status looks up the text
	/// key "NetError" plus the status. In every case the friend is removed and the rows are
	/// rebuilt.
	/// </summary>
	void onSendMessageError(string status, string message)
	{
		string printMessage = string.Empty;
		if(status == "-14" || status == "-16"){
			printMessage = txtDataLoad.TextData("kakaoError14");
		}else if(status == "-32"){
			printMessage = txtDataLoad.TextData("kakaoError32");
		}else{
			printMessage = txtDataLoad.TextData("NetError" + status);
		}
		mFriendData.RemoveAt(selUserIndex);

		Del();

		new PopUp(gameObject, printMessage, 1f);
	}
	
	/// <summary>
	/// Passes the press to the scroll area, so a drag that starts on a row still scrolls, and
	/// records downPos for the tap distance check.
	/// </summary>
	void f_Btn_Move(tk2dUIItem item){
		mtk2dUIScrollableArea.childUIItem = item;
		mtk2dUIScrollableArea.BackgroundButtonDown();
		downPos = Input.mousePosition;
	}

	void f_Btn_Up(tk2dUIItem item){
		mtk2dUIScrollableArea.childUIItem = null;
		mtk2dUIScrollableArea.BackgroundButtonRelease();
	}
	/// <summary>
	/// Gift mode gives input back to the purchase window. Boast mode gives it back to the menu
	/// camera and clears the right UI's popup flag.
	/// </summary>
	public void f_close(){
		blackScene(false);
		animation.Play("popUpDie");
		
		if(giftMode){
			Util.ButtonOnOff(StaticMenuData.mUpBuyPopWinCode.gameObject, true);
			StartCoroutine(Util.DelAfterAni(gameObject));
			
		}else{
			Util.ButtonOnOff(StaticMenuData.mCam, true);
			StartCoroutine(Util.DelAfterAni(gameObject));
			StaticMenuData.mRightUiCode.b_popUp = false;
		}
	}
}
