/*
 * Lists the player's mail in a scrolling letter box, creating row objects only for posts near the
 * visible window and destroying the rest as the content scrolls. Posts live in UserData.myPost and
 * arrive page by page from the server; makeMail requests the next page when rows near the loaded
 * end are built, and RecvPost and postReset adjust scroll length and reload pages. keyLock and
 * keyUnLock keep a counter so nested popups can disable the box's buttons and only the last unlock
 * restores them. Deleting or claiming a post moves it to UserData.delPost and rebuilds the visible
 * rows through MailSort.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class LetterBoxWinCode : MonoBehaviour {
	
	/// <summary>
	/// Row objects keyed by post index in myPost; only indices currently in view have entries.
	/// </summary>
	Dictionary<int, GameObject> mMailObjList = new Dictionary<int, GameObject>();
	public GameObject g_back;
	GameObject g_RankWin;
	public GameObject g_scrollContent;
	float standardY = 114.0f;
	
	public tk2dUIScrollableArea mtk2dUIScrollableArea;
	
	public tk2dUIItem u_Btn_Close;
	
	public TextMesh t_LetterCount;
	
	bool postLoadingEnd;
	
	
	bool b_close;
	
	/// <summary>
	/// viewIndex holds the indices shown after the last checkPos; delIndex keeps the previous set
	/// so the two can be compared.
	/// </summary>
	List<int> viewIndex = new List<int>();
	private List<int> delIndex = new List<int>();//짜른 페이지
	
	/// <summary>
	/// Post ID whose claim reply is awaited; Update calls GetPet once conVersion.recvPostPet
	/// arrives, and both are cleared afterwards.
	/// </summary>
	public string LoadingGetPost;
	/// <summary>
	/// Count of open locks; while above zero, Update disables the buttons again every frame.
	/// </summary>
	public int keyLockNum;
	
	public void keyLock()
	{
		keyLockNum++;
		print(keyLockNum);
		
		Util.ButtonOnOff(StaticMenuData.mRightUiCode.u_Ready.gameObject,false);
		Util.ButtonOnOff(gameObject,false);
	}
	public void keyUnLock()
	{
		keyLockNum--;
		// Extra unlocks are clamped at zero so a later lock still disables the buttons.
		if(keyLockNum < 0) keyLockNum = 0;
		print(keyLockNum);
		
		if(keyLockNum == 0)
		{
			Util.ButtonOnOff(StaticMenuData.mRightUiCode.u_Ready.gameObject,true);
			Util.ButtonOnOff(gameObject,true);
		}
		
		
	}

	public void PostError()
	{
		keyLock();
	}
	// Use this for initialization
	void Start () {
		keyLockNum = 0;
		
		// With no post list yet, two posts of type 24 with attach parameters 0 are created.
		if(UserData.myPost == null)
		{
			UserData.myPost = new List<msg.PostInfo>();
			
			
			for(int i = 0; i < 2; i++)
			{
				msg.PostInfo mailData = new msg.PostInfo();
				mailData.PostId = i.ToString();
				mailData.SenderSeq = i % 5; 
				mailData.SenderName = i.ToString();
				mailData.PostType = (short)(i %5 +2);
				mailData.PostType = 24;
				 	
				mailData.AttachType = (short) 1;
				
				mailData.AttachParam1 = 0;
				mailData.AttachParam2 = 0;
				
				System.TimeSpan dates = System.DateTime.Today-new System.DateTime(1970, 1, 1);
				// Send dates step back 5 hours per post from today's midnight, stored as seconds
				// since 1970: post 0 at midnight, post 1 five hours earlier.
				System.TimeSpan days = dates- new System.TimeSpan(i*5,0,0);
				
				mailData.SendDate = (long)days.TotalSeconds;

				UserData.myPost.Add(mailData);
			}
		}
		
		
		if(UserData.mNetMain == null)
		{
			UserData.postTotal = UserData.myPost.Count;
		}
		else
		{
			// Online, the server total is kept unless the loaded list is already at least as long.
			if(UserData.postTotal <= UserData.myPost.Count) UserData.postTotal = UserData.myPost.Count;
		}
		
		
		t_LetterCount.text = UserData.postTotal.ToString();
		
		
		StaticMenuData.mRankUiCode.postCountView();
		
		
		// 114 units per row plus a 56-unit margin, e.g. 3 posts give 398.
		mtk2dUIScrollableArea.ContentLength = (UserData.myPost.Count) * 114 + 56;
		
		transform.localPosition = new Vector3(0,0,-20);
		g_back.transform.localScale = Vector3.zero;
		
		Invoke("ani",0.1f);
		Util.ButtonOnOff(StaticMenuData.mRightUiCode.u_Ready.gameObject,true);
		
	}
	void ani()
	{
		// g_RankWin must already be set by birth when this runs 0.1 seconds after Start.
		g_RankWin.animation.Play("popUpDie");
		g_back.animation.Play("popUpBirth");
	}
	
	public void RecvPost(int num)
	{
		// A page shorter than RowPerPage, or every post being loaded, means no more pages remain.
		if(num != UserData.RowPerPage || UserData.postTotal == UserData.myPost.Count)
		{
			postLoadingEnd = true;
		}
		mtk2dUIScrollableArea.ContentLength = (UserData.myPost.Count) * 114 + 56;
		
	}
	
	void makeMail(int index)
	{
		// Negative or past-end indices, which checkPos can produce near the edges, are ignored.
		if(index >= 0 && index < UserData.myPost.Count)
		{
			// Near the loaded end the next page is requested: with a RowPerPage of 10 and 20
			// loaded posts, any index above 11 asks for page 3 unless it is already listed in
			// mLoadingMailPage.
			if(index > UserData.myPost.Count - (UserData.RowPerPage * 9/10) && UserData.postTotal != UserData.myPost.Count)//9개 빌때마다 새로공급
			{
				int mailPage = UserData.myPost.Count/UserData.RowPerPage + 1;
				
				if(UserData.mLoadingMailPage.Contains(mailPage) || UserData.myPost.Count == UserData.postTotal)
				{
					
				}
				else
				{
					if(!UserData.mLoadingMailPage.Contains(mailPage))
					{
						UserData.mLoadingMailPage.Add(mailPage);
						
						UserData.mNetMain.sendReqPostInfoCS(mailPage);
					}
				}
			}
			
			
			GameObject GD = (GameObject)Instantiate(Resources.Load("Prefab/MainMenu/Mail"));
			
			
			
			GD.transform.parent =g_scrollContent.transform;
			// Rows stack downward 114 units apart, the first at y -56.
			GD.transform.localPosition = new Vector3(430,-56 - index * 114,2);
			GD.name = index.ToString();
			
			MailContent mailContent = (MailContent)GD.GetComponent("MailContent");
			mailContent.Init(UserData.myPost[index]);
			
			// Row buttons forward presses and releases to f_Btn_Move and f_Btn_Up so a drag that
			// starts on a button still scrolls the list.
			mailContent.u_Del.sendMessageTarget = gameObject;
			mailContent.u_Del.SendMessageOnDownMethodName = "f_Btn_Move";
			mailContent.u_Del.SendMessageOnReleaseMethodName = "f_Btn_Up";
			
			mailContent.u_Get.sendMessageTarget = gameObject;
			mailContent.u_Get.SendMessageOnDownMethodName = "f_Btn_Move";
			mailContent.u_Get.SendMessageOnReleaseMethodName = "f_Btn_Up";
			
			mailContent.u_View.sendMessageTarget = gameObject;
			mailContent.u_View.SendMessageOnDownMethodName = "f_Btn_Move";
			mailContent.u_View.SendMessageOnReleaseMethodName = "f_Btn_Up";
			
			// Dictionary.Add throws on a duplicate key; checkPos only creates indices absent from
			// the previous view, and MailSort clears the map before rebuilding.
			mMailObjList.Add(index,GD);
		}
	}
	
	void delMail(int index)
	{
		if(mMailObjList.ContainsKey(index))
		{
			Destroy(mMailObjList[index].gameObject);
			mMailObjList.Remove(index);
		}
	}
	
	
	float g_ContentY;
	int makeLine;
	public Transform content;
	GameObject postResetLoading;
	public int pageResetTemp;
	void Update () 
	{
		if(mMailObjList.Count > 0)
		{
			if(postResetLoading == null)
			{
				if(UserData.mNetMain != null)
				{
					// While rows are shown, a connection state other than _FirstOk or _Sending
					// sets NetBreaking and shows a loading overlay.
					if(UserData.mNetMain.netState!= NET_STATE._FirstOk)
					{

						if(UserData.mNetMain.netState!= NET_STATE._Sending)
						{
							print(UserData.mNetMain.netState);
							
							UserData.NetBreaking = true;
							postResetLoading = (GameObject)Instantiate(Resources.Load("Prefab/MainMenu/Win/ShotTimeLoading"));
						}
						
						
					}
				}
			}
		}
		

		
		
		
		if(postResetLoading != null)
		{
			
			if(UserData.mNetMain.netState == NET_STATE._FirstOk)
			{
				// Once connected again, the content returns to the top when the page count
				// recorded by postReset matches the current one or none was recorded.
				if(pageResetTemp == UserData.mLoadingMailPage.Count || pageResetTemp == 0)
				{
					UserData.NetBreaking = false;
					content.localPosition = new Vector3(content.localPosition.x, 0, content.localPosition.z);
				}
			}
		}
		else
		{
			// Three or fewer posts fit without scrolling, so the content is pinned at the top and
			// scrolling turned off.
			if(UserData.postTotal <= 3)
			{
				content.localPosition = new Vector3(content.localPosition.x, 0, content.localPosition.z);
				mtk2dUIScrollableArea.enabled = false;
			}
			else
			{
				mtk2dUIScrollableArea.enabled = true;
			}
			
			if(!b_close)
			{
				// Rows are recomputed only while the box is at full scale, not during its open or
				// close animation.
				if(content.transform.position.y != g_ContentY && transform.localScale == Vector3.one)
				{
					checkPos(content.transform.position.y,114,8);
				}
			}
			
			if(keyLockNum > 0)
			{
				Util.ButtonOnOff(StaticMenuData.mRightUiCode.u_Ready.gameObject,false);
				Util.ButtonOnOff(gameObject,false);
			}
			
			if(LoadingGetPost != null)
			{
				if(conVersion.recvPostPet != null)
				{
					GetPet(conVersion.recvPostPet);
					LoadingGetPost = null;
				}
			}
			
			
		}
	}
	
	float postResetLoadingY = 114.0f;
	public void postReset()
	{
		postResetLoadingY = content.localPosition.y;
		// The page count at reset is kept so Update can compare it after reconnecting.
		pageResetTemp = UserData.mLoadingMailPage.Count;
		
		if(UserData.mNetMain != null)
		{
			UserData.mNetMain.getPostingNum = UserData.mLoadingMailPage.Count;
		}
		if(UserData.mLoadingMailPage.Count > 1)
		{
			
			if(postResetLoading == null)
			{
				postResetLoading = (GameObject)Instantiate(Resources.Load("Prefab/MainMenu/Win/ShotTimeLoading"));
			}
			
			
			for(int i = 0; i < viewIndex.Count; i++)
			{
				delMail(viewIndex[i]);
			}
			viewIndex.Clear();
			delIndex.Clear();
			
			
			// i--,i++ leaves i at 0, so each pass re-requests the head page if it is above 1 and
			// removes it, until the list is empty; page 1 is not requested here.
			for(int i = 0; i < UserData.mLoadingMailPage.Count; i--,i++)
			{
				if(UserData.mLoadingMailPage[i] > 1)
				{
					UserData.mNetMain.sendReqPostInfoCS(UserData.mLoadingMailPage[i]);
				}
				UserData.mLoadingMailPage.RemoveAt(i);
			}
		}
	}
	
	public void checkPos(float pos,float width, float len)
	{
		// The content's world y is offset by 250 and divided by row height: y 478 gives
		// (478-250)/114 = 2, so middle is 1 and, with len 8, rows 1 to 8 are kept, capped at the
		// post count.
		pos -= 250;
		
		delIndex = new List<int>(viewIndex);
		viewIndex.Clear();
		
		
		int middle =(int)(pos / width) -1;
		
		for (int i = middle; i < middle + len; i++)
		{
			if(i < UserData.myPost.Count)
			{
				viewIndex.Add(i);
			}
		}
		
		// Rows that left the view are destroyed and newly visible ones built; rows in both sets
		// are left as they are.
		for(int i = 0; i < delIndex.Count;i++)
		{
			if(!viewIndex.Contains(delIndex[i]))
			{
				delMail (delIndex[i]);
			}
		}
		for(int i = 0; i < viewIndex.Count;i++)
		{
			if(!delIndex.Contains(viewIndex[i]))
			{
				makeMail(viewIndex[i]);
			}
		}
	}
	
	void OnEnable()
	{
		u_Btn_Close.OnClick += f_close;
		
	}
	void OnDisable()
	{
		u_Btn_Close.OnClick -= f_close;
		
	}
	
	/// <summary>
	/// Must run before Start's ani, which animates g_RankWin; also points the scroll camera at the
	/// letter box region.
	/// </summary>
	public void birth(GameObject g_RankWin)
	{
		this.g_RankWin = g_RankWin;
		
		transform.position = Vector3.zero;
		StaticMenuData.ScrollCam.viewportRegion = StaticMenuData.LetterBoxWinCamSize;
	}
	
	public void f_close()
	{
		// b_close stops Update from recomputing rows while the box closes.
		b_close = true;
		
		for(int i = 0; i < viewIndex.Count; i++)//지워
		{
			delMail (viewIndex[i]);
		}
		
		Util.ButtonOnOff(StaticMenuData.mCam,true);
		
		g_RankWin.animation.Play("popUpBirth");
		g_back.animation.Play("popUpDie");
		// g_back is destroyed after its closing animation, then this object; the camera region
		// goes back to the rank size.
		StartCoroutine(Util.DelAfterAni(g_back,gameObject));
		
		
		StaticMenuData.ScrollCam.viewportRegion = StaticMenuData.rankCamSize;
	}
	
	public void delMail(string delPostID)
	{
		for(int i = 0; i < UserData.myPost.Count; i++)
		{
			if(UserData.myPost[i].PostId == delPostID)
			{
				if(UserData.delPost == null)
				{
					UserData.delPost = new List<msg.PostInfo>();
				}
				UserData.delPost.Add(UserData.myPost[i]);
				UserData.myPost.RemoveAt(i);
				UserData.postTotal--;
				
				// The marker for the page now holding the list's tail is dropped so makeMail can
				// request that page again; with RowPerPage 10 and 19 posts left, that is page 2.
				int mailPage = UserData.myPost.Count/UserData.RowPerPage + 1;
				if(UserData.mLoadingMailPage.Contains(mailPage))
				{
					UserData.mLoadingMailPage.Remove(mailPage);
				}
				
				
				MailSort();
				break;
			}
		}
		
		mtk2dUIScrollableArea.ContentLength = (UserData.myPost.Count) * 114 + 56;
		
		if(UserData.mNetMain == null)
		{
			// Without a network connection, the post list is saved locally after each deletion.
			UserData.savePost();
		}
		
	}
	void f_Btn_GetAll()
	{
		StartCoroutine(GetAll());
	}
	IEnumerator GetAll()
	{
		if(UserData.myPost.Count > 0)
		{
			if(UserData.mNetMain != null)
			{
				Util.ButtonOnOff(StaticMenuData.mCam,false);
				
				PopUp mPopUp = null;
				
				// i advances only past skipped posts; a claimed post is deleted, which shifts the
				// next one into slot i.
				for(int i=0; i< UserData.myPost.Count; )
				{
					if(UserData.mNetMain.netState == NET_STATE._FirstOk)//받기
					{
						// Posts of type 2 and attachments of types 4 and 8 are left for individual
						// handling.
						if(UserData.myPost[i].PostType != 2
							&& UserData.myPost[i].AttachType != 4
							&& UserData.myPost[i].AttachType != 8
						  )
						{
							if(mPopUp == null) mPopUp = new PopUp(PopUp.POPUP_TYPE._ShotTimeMessage,null,txtDataLoad.TextData("processing"));
							
							if(UserData.mNetMain != null)
							{
								UserData.mNetMain.SendRecvPostCS(UserData.myPost[i].PostId);
								UserData.NetBreaking = true;
							}
							
							if(i >= UserData.myPost.Count) break;
							
							// The reward is applied locally right after the receive request,
							// without waiting for a reply.
							Util.rewardApply((rewardType)UserData.myPost[i].AttachType,UserData.myPost[i].AttachParam1,UserData.myPost[i].AttachParam2);
							delMail(UserData.myPost[i].PostId);
						}
						else
						{
							i++;
						}
					}
					// Yields one frame per pass; while the connection is not _FirstOk the loop
					// repeats without advancing.
					yield return !UserData.NetBreaking;
				}
				Util.ButtonOnOff(gameObject,true);
				Util.ButtonOnOff(StaticMenuData.mRightUiCode.u_Ready.gameObject,true);
				
				if(mPopUp != null) mPopUp.Destroy();
			}
		}
	}
	
	void MailSort()
	{
		// All row objects are destroyed and rebuilt from the current scroll position, so rows take
		// their new indices after a removal.
		foreach(var item in mMailObjList)
		{
			Destroy(item.Value);
		}
		
		mMailObjList.Clear();
		viewIndex.Clear();
		
		if(UserData.postTotal <= UserData.myPost.Count) UserData.postTotal = UserData.myPost.Count;
		
		checkPos(content.transform.position.y,114,5);
		
		
		StaticMenuData.mRankUiCode.postCountView();
		t_LetterCount.text = UserData.postTotal.ToString();
	}
	
	
	
	void f_View(tk2dUIItem item)
	{
		for(int i = 0; i < mMailObjList.Count; i++)
		{
			if(item.transform.parent.gameObject == mMailObjList[i])
			{
				break;
			}
		}
	}
	
	
	Vector3 downPos;
	void f_Btn_Move(tk2dUIItem item)
	{
		// Handing the pressed button to the scroll area lets it treat the press as a background
		// drag.
		mtk2dUIScrollableArea.childUIItem = item;
		mtk2dUIScrollableArea.BackgroundButtonDown();
		downPos = Input.mousePosition;
	}
	void f_Btn_Up(tk2dUIItem item)
	{
		mtk2dUIScrollableArea.childUIItem = null;
		mtk2dUIScrollableArea.BackgroundButtonRelease();
	}
	
	/// <summary>
	/// Handles the server's reply to claiming one post, branching on payback first and then on
	/// attachment type; each branch deletes the post named by LoadingGetPost.
	/// </summary>
	void GetPet(msg.RecvPost_SC data)
	{
		// Payback means the reward came back as currency; the message states the refunded coins.
		if(data.Payback)
		{
			string paybackTxt = null;
			if(data.AttachType == (short)rewardType.REWARD_CHARACTER)
			{
				paybackTxt = txtDataLoad.TextData("Mail_CHARPAYBACK1") + 
								txtDataLoad.mCharData[data.AttachParam1].goldPrice + 
								txtDataLoad.TextData("Coin") +
								txtDataLoad.TextData("Mail_PETPAYBACK2");
			}
			else if(data.AttachType == (short)rewardType.REWARD_BALLON)
			{
				// Balloon refunds are looked up by balloon rank, so rank 1 reads paybackCoin[0];
				// grade-up refunds read paybackCoin[3].
				int paybackIndex = txtDataLoad.mballonData[data.AttachParam1].rank -1;
				paybackTxt = txtDataLoad.TextData("Mail_PETPAYBACK1") + 
							 txtDataLoad.paybackCoin[paybackIndex] + 
							 txtDataLoad.TextData("Coin") +
							txtDataLoad.TextData("Mail_PETPAYBACK2");
			}
			else if(data.AttachType == (short)rewardType.REWARD_GRADE_UP)
			{
				int paybackIndex = 3; 
				paybackTxt = txtDataLoad.TextData("Mail_PETPAYBACK1") + 
							 txtDataLoad.paybackCoin[paybackIndex] + 
							 txtDataLoad.TextData("Coin") +
							txtDataLoad.TextData("Mail_PETPAYBACK2");
			}
			else
			{
				// The refund is the new coin total minus current gold, so it must be computed
				// before gold is updated below.
				paybackTxt = txtDataLoad.TextData("Mail_PETPAYBACK1") + 
								(data.Coin - UserData.gold) + 
								txtDataLoad.TextData("Coin") +
								txtDataLoad.TextData("Mail_PETPAYBACK2");
			}
			
			delMail(LoadingGetPost);
			Util.ButtonOnOff(StaticMenuData.mRightUiCode.u_Ready.gameObject,false);
			GameObject balloonReward = Util.MenuLoad("Prefab/MainMenu/Win/PopUp_BalloonReward");
			balloonReward.transform.position = new Vector3(0,0,-30);
			PopUpWin script = balloonReward.GetComponent<PopUpWin>();
			
			// Both callbacks of the OK popup release one key lock.
			script.Init(null, PopUp.POPUP_TYPE._Ok, paybackTxt, keyUnLock, keyUnLock);
			print(123125);
			
			
			UserData.cash = data.Cash;
			UserData.gold = data.Coin;
			
			StaticMenuData.mMainUpUICode.Apply_Cash(UserData.cash);
			StaticMenuData.mMainUpUICode.Apply_Gold(UserData.gold);
		}
		
		else if(data.AttachType == 4 || data.AttachType == (short)rewardType.REWARD_GRADE_UP)
		{
			//업된 데이터 받음 그걸 upGrade 에 넣어줌
			
			txtDataLoad.mballonData[data.AttachParam1].upGrade  =  data.AttachParam2;
			
			GameObject go1 = Util.MenuLoad("Prefab/MainMenu/Win/BallonPop/BallonPopWin");
			
			go1.SetActive(true);
			go1.transform.localPosition = Vector3.zero;
			BallonPopWinCode script = (BallonPopWinCode)FindObjectOfType(typeof(BallonPopWinCode));
			
			script.f_btn_make();
			script.b_see = false;
			
			go1.transform.localScale = Vector3.zero;
			
			delMail(LoadingGetPost);
			f_close();
			BallonMakeWinCode script2 = (BallonMakeWinCode)FindObjectOfType(typeof(BallonMakeWinCode));
			script2.postBallon(data.AttachParam1);
			
			
			
			UserData.cash = data.Cash;
			UserData.gold = data.Coin;
			script2.goPostBallon();
		}
		else if(data.AttachType == (short)rewardType.REWARD_BALLON)
		{
			string getName = Util.rewardName2((rewardType)data.AttachType,data.AttachParam1,data.AttachParam2);
			// A balloon that already has an upgrade level of zero or more gets a different
			// message; the reward is applied in both cases.
			if(txtDataLoad.mballonData[data.AttachParam1].upGrade >= 0)
			{
				new PopUp(null,txtDataLoad.TextData("OverLapUpgrade"),1.0f,keyUnLock);
			}
			else
			{
				new PopUp(null,txtDataLoad.TextData("RewardUnit2") + getName,1.0f,keyUnLock);
			}
			
			Util.rewardApply((rewardType)data.AttachType,data.AttachParam1,data.AttachParam2);
			
			delMail(LoadingGetPost);
			
		}
		else if(data.AttachType == (short)rewardType.REWARD_CHARACTER)
		{
			// Character 3 is not granted again once upgraded; the post is still deleted.
			if(data.AttachParam1 == 3 &&  txtDataLoad.mCharData[data.AttachParam1].upGrade >= 0)
			{
				new PopUp(null,txtDataLoad.TextData("NotOverLap"),1.0f,keyUnLock);
			}
			else
			{
				string getName = Util.rewardName2((rewardType)data.AttachType,data.AttachParam1,data.AttachParam2);
				new PopUp(null,txtDataLoad.TextData("RewardUnit2") + getName,1.0f,keyUnLock);
				
				Util.rewardApply((rewardType)data.AttachType,data.AttachParam1,data.AttachParam2);
				
			}
			delMail(LoadingGetPost);
		}
		// Clearing both stops Update from handling the same reply again.
		conVersion.recvPostPet = null;
		LoadingGetPost = null;
	}
}
