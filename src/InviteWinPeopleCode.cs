/*
 * Drives one friend cell of the invite grid. Init stores the friend data, the scroll area and the
 * owning window, starts the picture download, and greys the cell when the friend cannot be
 * invited. It also routes the button's down, release and click messages here. Down and release are
 * forwarded to the scroll area so that a drag starting on the button still scrolls. A confirmed
 * invite ends in kakaoInvite, either directly without a network object, or after the send
 * completes and Update sees the network ready.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;//딕셔너리

public class InviteWinPeopleCode : MonoBehaviour {

	public tk2dSpriteFromTexture st_Pic;
	public TextMesh	t_name;
	public tk2dUIItem u_Btn_Invite; //close
	
	OutFriendData fData;
	
	tk2dUIScrollableArea mtk2dUIScrollableArea;	
	bool b_connenting = false;
	float count = 0;
	
	BoxCollider mBoxCollider;
	bool b_BoxColliderCan = true;
	
	GameObject g_InviteWin;
	
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
		count += Time.deltaTime;
		// count is reset in sendInviteOK, so completion waits at least 0.5 s after confirming and
		// also waits for _FirstOk. Clearing b_connenting makes this branch run once. If
		// conVersion.b_InviteOK is false, only the window's buttons come back.
		if(b_connenting && count > 0.5f && UserData.mNetMain.netState == NET_STATE._FirstOk){
			if(conVersion.b_InviteOK){
				kakaoInvite();
			}else{
				Util.ButtonOnOff(g_InviteWin, true);
			}
			b_connenting = false;
		}
		
		// The collider is only fetched for invitable friends. Above world y 180, the offset
		// checkPos also uses, the collider centre moves to z -200, and at or below 180 it returns
		// to 0.
		if(mBoxCollider != null){
			if(transform.position.y > 180){
				mBoxCollider.center = new Vector3(mBoxCollider.center.x, mBoxCollider.center.y, -200);
			}
			if(transform.position.y <= 180){
				mBoxCollider.center = new Vector3(mBoxCollider.center.x, mBoxCollider.center.y, 0);
			}
		}
	}
	
	void picDownComplete()
	{
		// Repeats the test from Init, this time from the download callback.
		if(!fData.CanSendInvite || fData.messageBlocked || !fData.supportedDevice){
			u_Btn_Invite.gameObject.SetActive(false);
			Util.colorChange(gameObject, new Color(0.4f, 0.4f, 0.4f, 1));			
		}
	}
	
	public void Init(OutFriendData fData, tk2dUIScrollableArea mtk2dUIScrollableArea, GameObject InviteWin)
	{
		print(fData.nickName);
		this.fData = fData;
		this.mtk2dUIScrollableArea = mtk2dUIScrollableArea;
		this.g_InviteWin = InviteWin;
		
		st_Pic.gameObject.SetActive(false);
		
		if(fData.profileImageUrl != null){
			StartCoroutine(SNSLinkMain.Instance.DownImage(fData.profileImageUrl, st_Pic, 1.34f, picDownComplete));
		}
		
		if(!fData.CanSendInvite || fData.messageBlocked || !fData.supportedDevice){
			u_Btn_Invite.gameObject.SetActive(false);
			Util.colorChange(gameObject, new Color(0.4f, 0.4f, 0.4f, 1));
		}else{
			mBoxCollider = u_Btn_Invite.GetComponent<BoxCollider>();
		}
		
		// tk2dUIItem delivers these by SendMessage to this object, so the strings must match
		// f_Btn_Invite, f_Btn_Move and f_Btn_Up.
		u_Btn_Invite.sendMessageTarget = gameObject;
		u_Btn_Invite.SendMessageOnClickMethodName = "f_Btn_Invite";
		u_Btn_Invite.SendMessageOnDownMethodName = "f_Btn_Move";
		u_Btn_Invite.SendMessageOnReleaseMethodName = "f_Btn_Up";
		
		// The nickname is trimmed to width 100 by Util.cutString after 0.2 s, and OnRenderObject
		// repeats the trim.
		Invoke("rename", 0.2f);
	}

	void rename()
	{
		t_name.text = Util.cutString(t_name, fData.nickName, 100);
	}

	bool b_RenderAfter;
	void OnRenderObject()
	{
		if(!b_RenderAfter){
			t_name.text = Util.cutString(t_name, fData.nickName, 100);
			b_RenderAfter = false;
		}
	}
	
	void f_Btn_Move(tk2dUIItem item)
	{
		mtk2dUIScrollableArea.childUIItem = item;
		mtk2dUIScrollableArea.BackgroundButtonDown();
		downPos = Input.mousePosition;
	}
	
	void f_Btn_Up(tk2dUIItem item)
	{
		mtk2dUIScrollableArea.childUIItem = null;
		mtk2dUIScrollableArea.BackgroundButtonRelease();
	}
	
	Vector3 downPos;
	void f_Btn_Invite()
	{
		// downPos comes from f_Btn_Move, so a pointer that travelled 50 px or more counts as a
		// drag, not an invite.
		if(Vector3.Distance(downPos, Input.mousePosition) < 50){
			if(UserData.InviteCountToday >= BasicData.InviteOneDayLimit){
				PopUp mPopUp = new PopUp(g_InviteWin, txtDataLoad.TextData("InviteLimit"), 1);
			}else{
				// The window's buttons stay off while the confirm popup is open; sendInviteCancel
				// turns them back on.
				Util.ButtonOnOff(g_InviteWin, false);
				
				GameObject popUp_Invite = Util.MenuLoad("Prefab/MainMenu/Win/PopUp_Invite");
				popUp_Invite.transform.localScale = Vector3.zero;
				popUp_Invite.GetComponent<PopUp_InviteCode>().Init(null, fData.nickName, st_Pic.GetComponent<tk2dSprite>(), sendInviteOK, sendInviteCancel);
			}
		}
	}
	
	void sendInviteOK()
	{
		// b_connenting blocks a second send while one is pending. Without a network object, the
		// invite completes at once.
		if(!b_connenting){
			if(UserData.mNetMain != null){
				count = 0;
				Dictionary<string, string> netDic = new Dictionary<string, string>();
				netDic.Add("sender_name", Util.ValidateUtf8(UserData.myUserData.nickName));
			}else{
				kakaoInvite();
			}
		}
	}

	void sendInviteCancel()
	{
		Util.ButtonOnOff(g_InviteWin, true);
	}
	
	public void kakaoInvite()
	{				
		GameObject popUp_Invite = Util.MenuLoad("Prefab/MainMenu/Win/PopUp_InviteReward");
		popUp_Invite.transform.localScale = Vector3.zero;
		popUp_Invite.transform.localPosition += new Vector3(0, 0, -30);
		popUp_Invite.GetComponent<PopUpWin>().Init(g_InviteWin, 1, InviteReward2Check);
		
		fData.InviteHistory = true;
		fData.CanSendInvite = false;
		
		u_Btn_Invite.gameObject.SetActive(false);
		Util.colorChange(gameObject, new Color(0.4f, 0.4f, 0.4f, 1));
	}
	
	void InviteReward2Check()
	{
		// Only a tier whose threshold equals the total exactly matches, so a reward popup appears
		// on the invite that reaches a threshold. Column 1 is the reward type, and 5 opens the
		// character popup for the id in column 2. Other types show that tier's icon from the
		// window and a name built from columns 1 and 2.
		for(int i = 0; i < BasicData.InviteReward.GetLength(0); i++){
			if(UserData.InviteCountTotal == BasicData.InviteReward[i, 0]){
				
				InviteWinCode mInviteWinCode = FindObjectOfType(typeof(InviteWinCode)) as InviteWinCode;
					
				if(BasicData.InviteReward[i, 1] == 5){
					GameObject popUp = Util.MenuLoad("Prefab/MainMenu/Win/PopUp_EventReward_Char");
					PopUp_EventReward_CharCode pop = popUp.GetComponent<PopUp_EventReward_CharCode>();
				
					pop.transform.localPosition = new Vector3(pop.transform.localPosition.x, pop.transform.localPosition.y, -70);
					pop.Charinit(BasicData.InviteReward[i, 2], mInviteWinCode.gameObject);
				}else{
					PopUp mPopUp4 = new PopUp(g_InviteWin, mInviteWinCode.s_rewardIcon[i], Util.rewardName((rewardType)BasicData.InviteReward[i, 1], BasicData.InviteReward[i, 2]));
				}
				
				break;
			}
		}
	}
	
	void onSendInviteImageMessageComplete()
	{
		// Reports the invite and sets b_connenting so that Update finishes it once the network is
		// back to _FirstOk.
		UserData.mNetMain.SendInviteCS(fData.user_id);
		b_connenting = true;
	}
	
	void onSendInviteImageMessageError(string status, string message)
	{
		string temp = string.Empty;
		// Statuses -30, -17, -31 and -32 disable the cell as if the invite had been sent, each
		// with its own text. Any other status looks up "NetError" followed by the status.
		if(status == "-30"){
			fData.InviteHistory = true;
			fData.CanSendInvite = false;
			u_Btn_Invite.gameObject.SetActive(false);
			Util.colorChange(gameObject, new Color(0.4f, 0.4f, 0.4f, 1));
			temp = txtDataLoad.TextData("kakaoError30");
		}else if(status == "-17"){
			fData.InviteHistory = true;
			fData.CanSendInvite = false;
			u_Btn_Invite.gameObject.SetActive(false);
			Util.colorChange(gameObject, new Color(0.4f, 0.4f, 0.4f, 1));
			temp = txtDataLoad.TextData("kakaoError14");
		}else if(status == "-31"){
			fData.InviteHistory = true;
			fData.CanSendInvite = false;
			u_Btn_Invite.gameObject.SetActive(false);
			Util.colorChange(gameObject, new Color(0.4f, 0.4f, 0.4f, 1));
			temp = txtDataLoad.TextData("kakaoError31");
		}else if(status == "-32"){		
			fData.InviteHistory = true;
			fData.CanSendInvite = false;
			u_Btn_Invite.gameObject.SetActive(false);
			Util.colorChange(gameObject, new Color(0.4f, 0.4f, 0.4f, 1));
			temp = txtDataLoad.TextData("kakaoError32");
		}else{
			temp = txtDataLoad.TextData("NetError"+status);
		}
		
		PopUp mPopUp = new PopUp(g_InviteWin, temp, 1);
	}	
	
	/// <summary>
	/// Waits 0.2 s, counting a click as 2, then destroys the popup.
	/// </summary>
	IEnumerator errorPop(PopUp mPopUp)
	{
		float time = 0;
		do{
			yield return new WaitForSeconds(0.2f);
			if(Input.GetMouseButtonDown(0)){
				time += 2;
			}
		}while(time > 2);
		mPopUp.Destroy();
	}
	
	void Destory()
	{
		
	}	
}
