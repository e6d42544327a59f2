/*
 * Shows a mail popup asking the player to help with a mission: the post's two attach parameters
 * pick the map and mission whose flag, name, text and reward are displayed. Agreeing goes through
 * a yes/no popup, then starts that mission and removes the post; cancelling tells the server help
 * is refused and deletes the post through the letter box. Each exit ends in f_Btn_Close, which
 * releases one letter box lock and destroys the popup after its closing animation.
 */
using UnityEngine;
using System.Collections.Generic;

public class LetterBoxPopWinCode : MonoBehaviour {
	
	public tk2dUIItem u_Btn_Close;
	public tk2dUIItem u_Btn_Agree;
	public tk2dUIItem u_Btn_Cancel;
	public tk2dSprite s_Flag;
	public TextMesh t_MissionCountry;
	
	public TextMesh t_MissionInfo;
	public tk2dSprite s_RewardImg1;
	public tk2dSprite s_RewardImg2;
	public tk2dTextMesh tt_RewardNum;
	
	public TextMesh t_RewardName;
	
	/// <summary>
	/// Reward name, set for treasure rewards only; while set, Update trims it every frame.
	/// </summary>
	string s_name;
	
	msg.PostInfo mData;
	MissionData missionData;
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		if(s_name != null)
		{
			// Util.cutString shortens the name to fit a 210-unit width.
			t_RewardName.text = Util.cutString(t_RewardName,s_name, 210);
		}
	}
	
	public void Init(msg.PostInfo mMailData)
	{
		// The card child stays at zero scale until ani plays its opening animation 0.1 seconds
		// later.
		gameObject.transform.GetChild(0).localScale = Vector3.zero;
		mData = mMailData;
		
		// AttachParam1 indexes the map and AttachParam2 the mission within that map.
		missionData = txtDataLoad.mMissionData[(int)mData.AttachParam1][(int)mData.AttachParam2];
		
		s_Flag.SetSprite(txtDataLoad.mMapXmlData[(int)mData.AttachParam1].flagSpirteId);
		t_MissionCountry.text = txtDataLoad.mMapXmlData[(int)mData.AttachParam1].name;
		t_MissionInfo.text = missionData.content;
		
		
		Util.rewardSprite(ref s_RewardImg1, missionData.priceItemIndex,missionData.priceItemNum);
		
		int num = Util.rewardNum(missionData.priceItemIndex,missionData.priceItemNum,0);
		// A reward count of zero or less hides the number instead of showing it.
		if(num <= 0)
		{
			tt_RewardNum.gameObject.SetActive(false);
		}
		else 
		{
			tt_RewardNum.text = Util.NumComPrint(num);
			tt_RewardNum.Commit();
		}
		
		if(missionData.priceItemIndex == rewardType.REWARD_TREASURE)
		{
			CollectionData cData = null;
			foreach(var item in txtDataLoad.mCollectionDataList)
			{
				foreach(var iitem in item.Value)
				{
					// Every collection group is scanned; if several entries share the ID, the last
					// one found is kept.
					if(iitem.Value.ID == missionData.priceItemNum)
					{
						cData = iitem.Value;
					}
				}
			}
			
			if(cData == null)
			{
				Debug.Log("rewardSprite CollectionDataLoad fail Param " + missionData.priceItemNum);
				// Returning here skips the Invoke below, so the card stays at zero scale.
				return;
			}
			
			s_name = cData.name;
		}
		else
		{
			t_RewardName.gameObject.SetActive(false);
		}
		Invoke("ani",0.1f);
	}
	void ani()
	{
		gameObject.transform.GetChild(0).animation.Play("popUpBirth");
	}
	
	void OnEnable()
	{
		u_Btn_Close.OnClick += f_Btn_Close;
		u_Btn_Agree.OnClick += f_Btn_Agree;
		u_Btn_Cancel.OnClick += f_Btn_Cancel;
		
	}
	void OnDisable()
	{
		u_Btn_Close.OnClick -= f_Btn_Close;
		u_Btn_Agree.OnClick -= f_Btn_Agree;
		u_Btn_Cancel.OnClick -= f_Btn_Cancel;
	}
	
	void f_Btn_Close()
	{
		Util.ButtonOnOff(StaticMenuData.mRightUiCode.u_Ready.gameObject,true);
		
		LetterBoxWinCode script = (LetterBoxWinCode)FindObjectOfType(typeof(LetterBoxWinCode));
		// One level of the letter box's key lock is released; its buttons come back only when no
		// locks remain.
		script.keyUnLock();
		
		gameObject.transform.GetChild(0).animation.Play("popUpDie");
		// The card is destroyed after its animation, then this root object.
		StartCoroutine(Util.DelAfterAni(gameObject.transform.GetChild(0).gameObject,gameObject));
	}
	void f_Btn_Agree()
	{
		new PopUp(PopUp.POPUP_TYPE._YesNo,gameObject,txtDataLoad.TextData("HelpPermission"),AgreeOk);
	}
	void f_Btn_Cancel()
	{
		if(UserData.mNetMain != null)
		{
			// The refusal is sent only when a network object exists; the post is removed locally
			// either way.
			UserData.mNetMain.SendDenyHelpCS(mData.SenderSeq, mData.PostId);
		}
		f_Btn_Close();
		LetterBoxWinCode script = (LetterBoxWinCode)FindObjectOfType(typeof(LetterBoxWinCode));
		script.delMail(mData.PostId);
	}
	
	void AgreeOk()//승낙후속도록
	{
		// Current map and mission are set before the start request so the accepted mission is the
		// one started.
		UserData.nowMapIndex = missionData.mapIndex;
		UserData.nowMissionIndex = missionData.index;
		
		if(UserData.mNetMain != null)
		{
			UserData.mNetMain.SendGameStartCS(false,mData);
			UserData.NetBreaking = true;
		}
		
		StaticMenuData.mRightUiCode.start();
		
		//해당편지 삭제
		UserData.delPost.Add(mData);
		// The post moves to the deleted list and the total drops by one, the same bookkeeping
		// LetterBoxWinCode.delMail does.
		UserData.myPost.Remove(mData);
		UserData.postTotal--;
		
		f_Btn_Close();
	}
}
