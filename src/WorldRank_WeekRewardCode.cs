/*
 * Shows last week's ladder result: each map tab gives the player's character, score, rank and
 * percent for that map, and lets the player claim the matching reward once. Start asks the server
 * for the data when none is cached and draws straight away, so until data exists every tab shows
 * default texts with the claim button disabled. viewInfo redraws the selected tab and decides
 * whether claiming is allowed. f_Btn_Get looks up the same reward, opens the reward pop-up, tells
 * the server and marks the map as rewarded in the cache.
 */
using UnityEngine;

public class WorldRank_WeekRewardCode : MenuMonoBehaviour {

	public tk2dUIItem u_Btn_Close;
	public tk2dUIItem u_Btn_Get;
	
	public tk2dUIItem[] u_mapBtn;
	
	public GameObject g_Ballon;
	
	public tk2dSprite s_CharImg;
	
	public tk2dTextMesh tt_Score;
	
	public TextMesh t_MapText;
	
	public TextMesh t_Nick;
	public TextMesh t_Rank;
	public TextMesh t_Score;
	
	public TextMesh t_NicText;
	
	public GameObject g_Btn_Disable;
	
	/// <summary>
	/// Position of the selected tab, starting at 0; it indexes mapIndex and both sprite tables.
	/// </summary>
	int selMap;
    /// <summary>
    /// Maps tab position to map id: tab 2 shows map 4 and tab 3 shows map 3.
    /// </summary>
    int[] mapIndex = new int[] { 1, 2, 4, 3, 5 };
	/// <summary>
	/// Sprite ids per tab for the selected and unselected look, in the same order as u_mapBtn.
	/// </summary>
	int[] mapBtnOnSpriteId = new int[]{16,17,18,19,43};
	int[] mapBtnOffSpriteId = new int[]{8,9,29,30,44};
	
	// Use this for initialization
	void Start () {
		transform.localScale = Vector3.zero;
		Invoke("ani",0.1f);
		if(conVersion.mRankLaskWeek == null){
			if(UserData.mNetMain != null){
				UserData.mNetMain.sendladderWeeklyRankCS();
			}
			
		}
		viewInfo();
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	void ani(){
		animation.Play("GalnoZa_PopupBirth");
		blackScene(true);
	}
	
	void OnEnable()
	{
		u_Btn_Close.OnClick += f_Btn_Close;
		u_Btn_Get.OnClick += f_Btn_Get;
		
		// Map buttons call f_Btn_MapSel by message, which passes the pressed button.
		for(int i = 0; i < u_mapBtn.Length; i++){
			u_mapBtn[i].sendMessageTarget = gameObject;
			u_mapBtn[i].SendMessageOnClickMethodName = "f_Btn_MapSel";
		}
	}

	void OnDisable()
	{
		u_Btn_Close.OnClick -= f_Btn_Close;
		u_Btn_Get.OnClick -= f_Btn_Get;
	}
	
	void f_Btn_Close(){
		animation.Play("GalnoZa_PopupDie");
		blackScene(false);
		StartCoroutine(Util.DelAfterAni(gameObject));
		Util.ButtonOnOff(StaticMenuData.mWorldRankWinCode.gameObject, true);
	}
	
	void f_Btn_Get(){
		GameObject eventObj = Util.MenuLoad("Prefab/MainMenu/Win/PopUp_WorldRankReward") as GameObject;
		eventObj.transform.localPosition = new Vector3(0, 0, -55);
		LadderRewards getReward = null;
		for(int i = 0; i < txtDataLoad.TopRankRewardList.Count; i++){
			// The top list is searched first, and the first entry in list order whose rankMax is
			// at least the player's rank wins.
			if(conVersion.mRankLaskWeek[mapIndex[selMap]].Rank <= txtDataLoad.TopRankRewardList[i].rankMax){
				getReward = txtDataLoad.TopRankRewardList[i];
				break;
			}
		}
		
		if(getReward == null){
			for(int i = 0; i < txtDataLoad.PctRankRewardList.Count; i++){
				// PctRank is a fraction scaled to percent: 0.034 becomes 3.4, which fits an entry
				// with rankMax 5.
				if(conVersion.mRankLaskWeek[mapIndex[selMap]].PctRank*100 <= txtDataLoad.PctRankRewardList[i].rankMax){
					getReward = txtDataLoad.PctRankRewardList[i];
					break;
				}
			}
		}
		
		eventObj.transform.localPosition = new Vector3(0, 0, -70);
		PopUp_EventReward_CharCode PopUp = eventObj.GetComponent<PopUp_EventReward_CharCode>();
		PopUp.Ladderinit(getReward,gameObject);
		
		if(UserData.mNetMain != null){
			UserData.mNetMain.sendLadderRewardCS(mapIndex[selMap]);
		}
		
		u_Btn_Get.gameObject.SetActive(false);
		g_Btn_Disable.SetActive(true);
		
		// Marking the cached record keeps the claim button disabled when viewInfo redraws this
		// tab.
		conVersion.mRankLaskWeek[mapIndex[selMap]].Rewarded = true;
	}
	
	void f_Btn_MapSel(tk2dUIItem item){
		// If the button is not in u_mapBtn, selMap stays as it was.
		for(int i = 0; i < u_mapBtn.Length; i++){
			if(item == u_mapBtn[i]){
				selMap = i;
			}
		}
		viewInfo();
	}
	
	public void viewInfo(){
		for(int i = 0; i < u_mapBtn.Length; i++){
			if(i == selMap){
				u_mapBtn[i].GetComponent<tk2dSprite>().SetSprite(mapBtnOnSpriteId[i]);
			}else{
				u_mapBtn[i].GetComponent<tk2dSprite>().SetSprite(mapBtnOffSpriteId[i]);
			}
		}
		
		// With no network or no cached ranks, the tab shows the player's own balloon and character
		// with the default rank and score texts.
		if(UserData.mNetMain == null || conVersion.mRankLaskWeek == null){
			Util.Change_ballon(g_Ballon,UserData.nowBallon);
			s_CharImg.SetSprite(txtDataLoad.mCharData[UserData.selCharIndex].charImgSpriteID);
			tt_Score.text = "$ 0";
			tt_Score.Commit();
			
			t_MapText.text = txtDataLoad.mMapXmlData[(int)mapIndex[selMap]].longName;
			
			t_Nick.text = UserData.myUserData.nickName;
			t_Rank.text = txtDataLoad.TextData("LadderDefaultRank");
			t_Score.text = txtDataLoad.TextData("LadderDefaultScore");
			
			u_Btn_Get.gameObject.SetActive(false);
			g_Btn_Disable.SetActive(true);
		}else{
			if(conVersion.mRankLaskWeek.ContainsKey(mapIndex[selMap])){
				Util.Change_ballon(g_Ballon,conVersion.mRankLaskWeek[mapIndex[selMap]].PetId);
			
				s_CharImg.SetSprite(txtDataLoad.mCharData[conVersion.mRankLaskWeek[mapIndex[selMap]].CharId].charImgSpriteID);
				tt_Score.text = "$ " + Util.NumComPrint(conVersion.mRankLaskWeek[mapIndex[selMap]].Score);
				tt_Score.Commit();
				
				t_MapText.text = txtDataLoad.mMapXmlData[(int)mapIndex[selMap]].longName;
				
				t_Nick.text = UserData.myUserData.nickName;
				// The percent keeps two decimals and is truncated: PctRank 0.03456 gives 345, then
				// 3.45.
				int val = (int)(conVersion.mRankLaskWeek[mapIndex[selMap]].PctRank * 10000);
				float val2 = val/100f;
				t_Rank.text = Util.NumComPrint(conVersion.mRankLaskWeek[mapIndex[selMap]].Rank) + " 位 (" + val2 + "%)";
				t_Score.text = "$ " +Util.NumComPrint(conVersion.mRankLaskWeek[mapIndex[selMap]].Score);
				
				
				LadderRewards getReward = null;
				for(int i = 0; i < txtDataLoad.TopRankRewardList.Count; i++){
					if(conVersion.mRankLaskWeek[mapIndex[selMap]].Rank <= txtDataLoad.TopRankRewardList[i].rankMax){
						getReward = txtDataLoad.TopRankRewardList[i];
						break;
					}
				}
				
				if(getReward == null){
					for(int i = 0; i < txtDataLoad.PctRankRewardList.Count; i++){
						if(conVersion.mRankLaskWeek[mapIndex[selMap]].PctRank*100 <= txtDataLoad.PctRankRewardList[i].rankMax){
							getReward = txtDataLoad.PctRankRewardList[i];
							break;
						}
					}
				}
				
				// Claiming is offered only when a reward matched and it has not already been
				// taken.
				if(conVersion.mRankLaskWeek[mapIndex[selMap]].Rewarded || getReward == null){
					u_Btn_Get.gameObject.SetActive(false);
					g_Btn_Disable.SetActive(true);
				}else{
					u_Btn_Get.gameObject.SetActive(true);
					Util.ButtonOnOff(u_Btn_Get.gameObject, true);
					g_Btn_Disable.SetActive(false);
				}
				
			}else{
				// A map missing from last week's results gets the same defaults as the no-data
				// case.
				Util.Change_ballon(g_Ballon,UserData.nowBallon);
			
				s_CharImg.SetSprite(txtDataLoad.mCharData[UserData.selCharIndex].charImgSpriteID);
				tt_Score.text = "$ 0";
				tt_Score.Commit();
				
				t_MapText.text = txtDataLoad.mMapXmlData[(int)mapIndex[selMap]].longName;
				
				t_Nick.text = UserData.myUserData.nickName;
				t_Rank.text = txtDataLoad.TextData("LadderDefaultRank");
				t_Score.text = txtDataLoad.TextData("LadderDefaultScore");
				
				u_Btn_Get.gameObject.SetActive(false);
				g_Btn_Disable.SetActive(true);
			}
		}
	}
	
}
