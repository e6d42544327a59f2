/*
 * Shows an invite window: a four-column grid of friend cells built from
 * UserData.mOutFriendDataList, plus a row of reward markers for the total invite count. birth sets
 * up the window, and 0.1 s later swaps it in for the rank window and narrows the scroll camera.
 * f_close reverses this. Cells are created and destroyed by checkPos as the content scrolls, so
 * only a band of rows exists at a time, keyed by list index in a dictionary.
 */
using UnityEngine;
using System.Collections.Generic;//딕셔너리
using System.Linq;

public class InviteWinCode : MonoBehaviour
{
	public GameObject g_back;
	GameObject g_RankWin;	
	public GameObject g_InfoBack;
	public tk2dUIItem u_Btn_Close; //close
	public tk2dUIScrollableArea mtk2dUIScrollableArea;
	public GameObject g_Content;
	Dictionary<int, InviteWinPeopleCode> mInviteWinPeopleCode;
	
	public tk2dTextMesh tt_InvitedNum;
	public tk2dSprite[] s_rewardIcon;
	public TextMesh[] t_rewardName;
	public TextMesh[] t_rewardPeopleNum;
	
	public GameObject[] g_rewardPoint;
	public GameObject[] g_rewardComplete_Icon;
	int rewardPointIndex = -1;
	float nowRewardTime = 0;
	float nowRewardOnTime = 0.2f;
	float nowRewardTurnTime = 0.3f;
	
	void Start()
	{
		print("UserData.mOutFriendDataList.Count " + UserData.mOutFriendDataList.Count);
		print("UserData.mOutFriendDataList.Count " + UserData.mOutFriendDataList.Count);
		applyInviteNum();
		mInviteWinPeopleCode = new Dictionary<int, InviteWinPeopleCode>();
		// Content height is one 195-unit row per four friends, rounded up: 9 friends give
		// (8/4+1)*195 = 585. With no friends, (-1)/4 truncates to 0, so one row is still reserved.
		mtk2dUIScrollableArea.ContentLength = 195 * ((UserData.mOutFriendDataList.Count - 1) / 4 + 1);
	}
	
	public void applyInviteNum()
	{
		tt_InvitedNum.text = Util.NumComPrint(UserData.InviteCountTotal);
		tt_InvitedNum.Commit();
		
		for(int i = 0; i < g_rewardPoint.Length; i++){
			if(UserData.InviteCountTotal >= BasicData.InviteReward[i, 0]){
				g_rewardComplete_Icon[i].SetActive(true);
			}else{
				g_rewardComplete_Icon[i].SetActive(false);
			}
			
			g_rewardPoint[i].SetActive(false);
		}
		
		// The value 7 means every tier was reached; Update blinks a marker only when the index is
		// below 6.
		rewardPointIndex = 7;
		for(int i = 0; i < g_rewardPoint.Length; i++){
			if(UserData.InviteCountTotal < BasicData.InviteReward[i, 0]){
				rewardPointIndex = i;
				break;
			}
		}
	}

	public void makeFriend(int i)
	{
		if(i >= 0 && i < UserData.mOutFriendDataList.Count){
		print(i);
			GameObject friendUI = Util.MenuLoad("Prefab/MainMenu/InviteWinPeople");
			friendUI.transform.parent = g_Content.transform;
			// The column is i % 4, spaced 160 apart, and the row is i / 4, spaced 195 apart, so
			// index 5 lands at (-340, -305).
			friendUI.transform.localPosition = new Vector3(-500 + i % 4 * 160, -110 - i / 4 * 195, 2);
			friendUI.transform.localScale = Vector3.one;
			
			InviteWinPeopleCode mInviteWinPeopleCode = friendUI.GetComponent<InviteWinPeopleCode>();
			
			mInviteWinPeopleCode.Init(UserData.mOutFriendDataList[i], mtk2dUIScrollableArea, gameObject);
			// Dictionary.Add throws on a key already present; checkPos only builds rows that were
			// not visible on its previous call.
			this.mInviteWinPeopleCode.Add(i, mInviteWinPeopleCode);
		}
	}
	
	public void delFriend(int index)
	{
		if(index >= 0 && index < UserData.mOutFriendDataList.Count){
			// The cell must already be in the dictionary, because the indexer throws for a missing
			// key.
			Destroy(mInviteWinPeopleCode[index].gameObject);
			mInviteWinPeopleCode.Remove(index);
		}
	}
	
	List<int> viewIndex = new List<int>();
	List<int> delIndex = new List<int>();
    
    float g_ContentY;
	void Update()
	{
		if(g_Content.transform.position.y != g_ContentY && !b_die){
			checkPos(g_Content.transform.position.y, 195, 5);
		}
		
		if(rewardPointIndex < 6){
			if(g_back.animation.isPlaying == false){
				nowRewardTime += Time.deltaTime;
				// Within each 0.3 s cycle the marker is on for the first 0.2 s and off for the
				// last 0.1 s. It stays hidden while the window animation plays.
				if(nowRewardTime % nowRewardTurnTime > nowRewardOnTime){
					g_rewardPoint[rewardPointIndex].SetActive(false);
				}else{
					g_rewardPoint[rewardPointIndex].SetActive(true);
				}
			}else{
				g_rewardPoint[rewardPointIndex].SetActive(false);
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

	int makeLine;
	
	public void birth(GameObject g_RankWin)
	{
		this.g_RankWin = g_RankWin;
		
		transform.position = Vector3.zero;
		g_InfoBack.transform.localScale = Vector3.one;
		g_InfoBack.transform.localPosition = new Vector3(-2000, 0, 0);
		
		g_back.transform.localScale = Vector3.zero;
		Invoke("ani", 0.1f);
	}
	
	void ani()
	{
		g_RankWin.animation.Play("popUpDie");
		g_back.animation.Play("popUpBirth");
		g_InfoBack.animation.Play("InviteWinInfoBack");
		StaticMenuData.ScrollCam.viewportRegion = new Vector4(40, 105, 700, 407); 
	}

	bool b_die = false;
	void f_close()
	{
		// Set first, so Update stops paging cells while the window animates out and is deleted.
		b_die = true;
		Util.ButtonOnOff(StaticMenuData.mCam, true);
		transform.localPosition = new Vector3(0, 0, -10);
		g_RankWin.animation.Play("popUpBirth");
		g_back.animation.Play("popUpDie");
		StartCoroutine(Util.DelAfterAni(g_back, gameObject));
		g_InfoBack.transform.localScale = Vector3.zero;
		StaticMenuData.ScrollCam.viewportRegion = StaticMenuData.rankCamSize;
	}
	
	public void checkPos(float pos, float width, float len) //width : 한줄 간격  len : 보기 줄수
	{
		// Rows are counted from 180 below the content position, and the band starts one row above
		// the computed row. For example, pos 570 gives (570-180)/195 = 2, so the start is 1 and
		// rows 1 to 5 (friend indices 4 to 23) are kept.
		pos -= 180;
		delIndex = new List<int>(viewIndex);        
		viewIndex.Clear();        
		// The cast truncates toward zero, so pos 100 gives row 0 and start -1. The negative friend
		// indices this produces are dropped by the range checks in makeFriend and delFriend.
		int start = (int)(pos / width) - 1;
        	
		for(int i = start; i < start + len; i++){
			viewIndex.Add(i);
		}
		
		// Rows that were in the old band but not the new one lose all four cells. Rows new to the
		// band gain four cells below, and rows in both are left alone.
		for(int j = 0;j < delIndex.Count;j++){           	
            if(viewIndex.Contains(delIndex[j])) {
            	continue;
            }
            else {
			 	for(int x = 0; x < 4; x++){
					delFriend(delIndex[j] * 4 + x);
				}
            }            
        }
        
        for(int j = 0;j < viewIndex.Count; j++){		        	
            if(delIndex.Contains(viewIndex[j])) {
            	continue;
            }
            else {
            	for(int x = 0; x < 4; x++){
					makeFriend(viewIndex[j] * 4 + x);
				}          	
            }
        }
	}
}
