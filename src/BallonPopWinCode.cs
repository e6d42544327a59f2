/*
 * Shows the balloon inventory popup: a grid of owned balloons made by cloning one template cell, a
 * top panel for the balloon in UserData.nowBallon, and the summed score bonus. Start loads user
 * data, fills the panel, clones the grid, and then ApplyBallon fills one cell per entry of
 * txtDataLoad.mballonData whose upGrade is not negative, in dictionary order, and blanks the cells
 * left over. That same order maps a cell index to a balloon, so Start, f_item and curMake all
 * count owned entries the same way when they place the g_Ballon_Cur marker. Tapping a cell sets
 * nowBallon, refreshes the panel through ViewBallon and saves. The upgrade and make buttons open
 * child windows that receive this object and call back into it.
 */
using UnityEngine;
using System.Collections.Generic;

public class BallonPopWinCode : MonoBehaviour 
{
	
	public TextMesh t_ScoreBouns;
	public tk2dUIItem u_Upgrade_Btn;
	public tk2dUIItem u_Upgrade_Btn2;

	public tk2dUIScrollableArea mtk2dUIScrollableArea;

	public GameObject BaseBallon;

	public GameObject g_Ballon_Cur;

	public tk2dUIItem[] u_item;

	public GameObject[] currentInvenUpgradeMarks;

	//인벤토리 겸 상단 UI   
	public GameObject g_MainBallon;
	public tk2dSprite s_MainBallonRank;
	public TextMesh t_name;
	public TextMesh t_explan;

	public TextMesh t_Info01;
	public TextMesh t_Info02;

	public tk2dClippedSprite tc_upGrade;
	
	public tk2dUIItem u_Btn_BalloonInfo;
	public tk2dUIItem u_close;
	public tk2dUIItem u_btn_make;

	/// <summary>
	/// When false, Start leaves the window at zero scale and skips the pop-in animation.
	/// </summary>
	public bool b_see = true;

	BallonMakeWinCode mBallonMakeWinCode;

	/// <summary>
	/// Pointer position at the last press on a grid cell; f_item compares it with the release
	/// position to tell a tap from a scroll drag.
	/// </summary>
	Vector3 downPos;

	void Start () 
	{
		UserData.load();

		ViewBallon();

		// One cell per balloon entry, owned or not, so the grid can hold every balloon; cell 0 is
		// the template itself.
		u_item = new tk2dUIItem[txtDataLoad.mballonData.Count];
		u_item[0] = BaseBallon.GetComponent<tk2dUIItem>() ;
		
		for(int i=1; i < u_item.Length; i++){
			GameObject imsi  = Instantiate(BaseBallon) as GameObject;
			imsi.transform.parent = BaseBallon.transform.parent;
			// Lays cells out four per row, 152 units apart across and 175 down per row; for
			// example i = 5 gives column 1, row 1, an offset of (152, -175).
			imsi.transform.localPosition = BaseBallon.transform.localPosition+new Vector3(152 * (i%4), -175*(i/4),0);
			u_item[i] = imsi.GetComponent<tk2dUIItem>();
		}

		ApplyBallon();

		int ballonid  = UserData.nowBallon;

		t_name.text = txtDataLoad.mballonData[ballonid].name;
		Util.Change_ballon(g_MainBallon,ballonid);

		//현재 풍선 표시
		int k = 0;
		
		// Counts owned entries ahead of the current balloon to get its cell index, in the same
		// order ApplyBallon fills cells; if nowBallon is not among owned entries, k ends at the
		// owned count.
		foreach(KeyValuePair<int,ballonData> item in txtDataLoad.mballonData){
			if(item.Value.upGrade < 0 ){
			}else{
				if(UserData.nowBallon  == item.Value.ID){
					break;
				}else{
					k++;
				}
			}
		}


		g_Ballon_Cur.transform.position = new Vector3(u_item[k].transform.position.x, u_item[k].transform.position.y, g_Ballon_Cur.transform.position.z );

		// Goes through f_item's tap check, which compares against downPos; no press has set
		// downPos yet at this point.
		f_item(u_item[0]);


		//=============================================

		transform.localScale = Vector3.zero;
		// The window starts at zero scale; ani plays the pop-in animation after 0.1 s.
		if(b_see){
			Invoke("ani",0.1f);
		}

		// Scroll length is the row count times 168: with 9 balloons, (9 - 1) / 4 + 1 = 3 rows, so
		// 504.
		mtk2dUIScrollableArea.ContentLength = ( (txtDataLoad.mballonData.Count - 1 ) / 4 +1 )* 168;
	}


	/// <summary>
	/// Plays the open animation and sets the shared scroll camera's viewport to this window's list
	/// area.
	/// </summary>
	void ani(){
		animation.Play("popUpBirth");

		StaticMenuData.ScrollCam.viewportRegion = new Vector4( 40, 68, 1200,  355);
	}

	void Update () 
	{
	}

	/// <summary>
	/// Handlers are attached while enabled and removed in OnDisable; both upgrade buttons share one
	/// handler.
	/// </summary>
	void OnEnable(){
		u_close.OnClick += f_close;
		u_btn_make.OnClick += f_btn_make;
		u_Upgrade_Btn.OnClick += f_Upgrade_Btn;
		u_Upgrade_Btn2.OnClick += f_Upgrade_Btn;
		u_Btn_BalloonInfo.OnClick += f_Btn_BalloonInfo;
	}

	void OnDisable(){
		u_close.OnClick -= f_close;
		u_btn_make.OnClick -= f_btn_make;
		u_Upgrade_Btn.OnClick -= f_Upgrade_Btn;
		u_Upgrade_Btn2.OnClick -= f_Upgrade_Btn;
		u_Btn_BalloonInfo.OnClick -= f_Btn_BalloonInfo;
	}

	/// <summary>
	/// Opens the balloon list popup in front at z = -10, turns off buttons under the main camera,
	/// turns on the popup's own, and resizes the scroll camera viewport for the list.
	/// </summary>
	void f_Btn_BalloonInfo(){
		GameObject g_upgrade_printWin = Util.MenuLoad("Prefab/MainMenu/Win/BallonPop/BallonListPopWin");
		g_upgrade_printWin.SetActive(true);
		g_upgrade_printWin.transform.localPosition = new Vector3(0,0,-10);

		Util.ButtonOnOff(StaticMenuData.mCam, false);
		Util.ButtonOnOff(g_upgrade_printWin, true);

		StaticMenuData.ScrollCam.viewportRegion = new Vector4(50,92, 1100,  491- 0);
	}


	/// <summary>
	/// Rebuilds the grid from txtDataLoad.mballonData and sums the score bonus; each owned entry
	/// goes into cell cnt, the number of owned entries before it, which is the mapping f_item and
	/// curMake depend on.
	/// </summary>
	public void ApplyBallon(){

		float scoreBounsTotal  = 0.0f;

		// Every cell, owned or not, forwards presses and releases to the scroll area so a drag
		// that starts on any cell still scrolls.
		for(int index=0; index < u_item.Length; index++){
			u_item[index].sendMessageTarget = gameObject;
			u_item[index].SendMessageOnDownMethodName = "f_Btn_Move";
			u_item[index].SendMessageOnReleaseMethodName = "f_Btn_Up";
		}

		float bounsTotal = 0.0f;
		//정상적인 분양, 업그레이드  구분
		int cnt = 0 ;
		foreach(KeyValuePair<int,ballonData> item in txtDataLoad.mballonData){

			// A negative upGrade marks a balloon that gets no cell and adds no bonus.
			if(item.Value.upGrade < 0 ){

			}else{
				u_item[cnt].gameObject.SetActive(true);
				u_item[cnt].gameObject.transform.GetChild(0).gameObject.SetActive(true);
				u_item[cnt].gameObject.transform.GetChild(1).gameObject.SetActive(true);

				GameObject b_Btn_Make  = u_item[cnt].gameObject.transform.FindChild("Btn_Make").gameObject;
				GameObject p_text  = u_item[cnt].gameObject.transform.FindChild("p_text").gameObject;
				
				tk2dSprite s_sprite  = b_Btn_Make.GetComponent<tk2dSprite>();
				TextMesh t = p_text.GetComponent<TextMesh>();

				int ballonID  = item.Value.ID;
				int rank = item.Value.rank;

				GameObject g_ballon = u_item[cnt].gameObject.transform.FindChild("Ballon").gameObject;
				Util.Change_ballon(g_ballon,ballonID);

				t.text = txtDataLoad.mballonData[ballonID].name;
				// rank starts at 1 while RankSpirteId is indexed from 0.
				s_sprite.SetSprite(staticData.RankSpirteId[rank-1] );


				u_item[cnt].sendMessageTarget = gameObject;
				u_item[cnt].SendMessageOnClickMethodName = "f_item";

				u_item[cnt].SendMessageOnDownMethodName = "f_Btn_Move";
				u_item[cnt].SendMessageOnReleaseMethodName = "f_Btn_Up";

				cnt++;


				// Bonus is looked up by rank and upgrade level in the ballonData table, and the
				// running sum goes through Util.to1line after each addition.
				scoreBounsTotal += ballonData.scoreBouns[item.Value.rank-1 , item.Value.upGrade];
				scoreBounsTotal = Util.to1line( scoreBounsTotal  );
			}
		}

		// Remaining cells hide their first two children and show the NoBallon text on their third
		// child.
		for(;cnt < u_item.Length;cnt++){
			u_item[cnt].gameObject.transform.GetChild(0).gameObject.SetActive(false);
			u_item[cnt].gameObject.transform.GetChild(1).gameObject.SetActive(false);

			GameObject p_text  = u_item[cnt].gameObject.transform.GetChild(2).gameObject;
			TextMesh t = p_text.GetComponent<TextMesh>();
			t.text = txtDataLoad.TextData("NoBallon");
		}


		t_ScoreBouns.text = "+"+ scoreBounsTotal +"%";
	}

	/// <summary>
	/// Same total as ApplyBallon without touching the grid; ViewBallon calls it so the figure
	/// follows selection and upgrade changes.
	/// </summary>
	public void ScoreBouns(){

		float scoreBounsTotal  = 0.0f;
		foreach(KeyValuePair<int,ballonData> item in txtDataLoad.mballonData){
			if(item.Value.upGrade < 0 ){
				
			}else{
				scoreBounsTotal += ballonData.scoreBouns[item.Value.rank-1 , item.Value.upGrade];
				scoreBounsTotal = Util.to1line( scoreBounsTotal  );
			}
		}

		t_ScoreBouns.text = "+"+ scoreBounsTotal +"%";
	}


	/// <summary>
	/// Re-enables main camera buttons, plays the close animation, removes the window through
	/// Util.DelAfterAni, and restores the scroll camera's rank viewport.
	/// </summary>
	void f_close(){
		GameObject mCamera = GameObject.Find("tk2dCamera") as GameObject;
		Util.ButtonOnOff(mCamera, true);

		animation.Play("popUpDie");
		StartCoroutine(Util.DelAfterAni(gameObject));

		StaticMenuData.ScrollCam.viewportRegion = StaticMenuData.rankCamSize;
	}


	/// <summary>
	/// Disables main camera buttons and loads the make window at the origin; after 0.1 s goMake
	/// calls its close(true, this), handing it this window.
	/// </summary>
	public void f_btn_make(){
		GameObject mCamera = GameObject.Find("tk2dCamera") as GameObject;
		Util.ButtonOnOff(mCamera, false);
		
		GameObject g_upgrade_printWin = Util.MenuLoad("Prefab/MainMenu/Win/BallonPop/BallonMakeWin");
		mBallonMakeWinCode = g_upgrade_printWin.GetComponent<BallonMakeWinCode>();
		mBallonMakeWinCode.gameObject.SetActive(true);
		mBallonMakeWinCode.gameObject.transform.localPosition = Vector3.zero;
		
		Invoke("goMake", 0.1f);
	}
	void goMake(){
		mBallonMakeWinCode.close(true, this);
	}



	//=======================================================================================================

	private void f_Btn_Move(tk2dUIItem item)
	{
		// Hands the pressed cell to the scroll area and starts a background press so dragging from
		// a cell scrolls the list.
		mtk2dUIScrollableArea.childUIItem = item;
		mtk2dUIScrollableArea.BackgroundButtonDown();

		downPos = Input.mousePosition;
	}

	private void f_Btn_Up(tk2dUIItem item)
	{
		mtk2dUIScrollableArea.childUIItem = null;
		mtk2dUIScrollableArea.BackgroundButtonRelease();
	}


	/// <summary>
	/// Acts only when the pointer moved under 50 units since the press. It finds the tapped cell's
	/// index i, walks owned entries to the i-th to get its balloon ID, sets nowBallon, refreshes
	/// the panel, moves the marker onto the cell and saves.
	/// </summary>
	private void f_item(tk2dUIItem item){

		if( Vector3.Distance(downPos, Input.mousePosition) < 50f){
			for(int i=0; i < u_item.Length; i++){
				if( item.gameObject == u_item[i].gameObject){

					int k = 0;

					foreach(KeyValuePair<int,ballonData> itemitem in txtDataLoad.mballonData){
						if(itemitem.Value.upGrade < 0 ){
							
						}else{
							if(i  == k){
								UserData.nowBallon = itemitem.Value.ID;
								break;
							}else{
								k++;
							}
						}
					}

					ViewBallon();

					g_Ballon_Cur.transform.position = new Vector3(u_item[i].transform.position.x , u_item[i].transform.position.y, g_Ballon_Cur.transform.position.z );
					UserData.save();

					return ;
				}
			}
		}
	}


	/// <summary>
	/// Moves the marker to the current balloon's cell, finding the index the same way Start does,
	/// and checks for a missing marker or cell first.
	/// </summary>
	public void curMake(){

		int k = 0;
		
		foreach(KeyValuePair<int,ballonData> item in txtDataLoad.mballonData){
			if(item.Value.upGrade < 0 ){
			}else{
				if(UserData.nowBallon  == item.Value.ID){
					break;
				}else{
					k++;
				}
			}
		}
		if(g_Ballon_Cur != null && u_item[k]!=null ){
			g_Ballon_Cur.transform.position = new Vector3(u_item[k].transform.position.x , u_item[k].transform.position.y, g_Ballon_Cur.transform.position.z );
		}
	}



	/// <summary>
	/// Fills the top panel for UserData.nowBallon: load and time at its current upgrade level, rank
	/// sprite, upgrade gauge, slot marks, the same balloon on the right-side UI, and the score
	/// bonus total.
	/// </summary>
	public void ViewBallon(){

		int ballonid  = UserData.nowBallon;

		int upGrade = txtDataLoad.mballonData[ballonid].upGrade;
		int inven = txtDataLoad.mballonData[ballonid].Inven;

		t_explan.text = txtDataLoad.mballonData[ballonid].AbilityName;
		t_name.text = txtDataLoad.mballonData[ballonid].name;

		t_Info01.text = txtDataLoad.TextData("ballonLoad") + txtDataLoad.mballonData[ballonid].load[upGrade];
		t_Info02.text = txtDataLoad.TextData("ballonTime")+ txtDataLoad.mballonData[ballonid].time[upGrade] +txtDataLoad.TextData("ballonTime1");
		

		Util.Change_ballon(g_MainBallon,ballonid);
		Util.Change_ballon(StaticMenuData.mRightUiCode.g_Ballon,ballonid);
		
		int rank = txtDataLoad.mballonData[ballonid].rank;
		s_MainBallonRank.SetSprite(staticData.RankSpirteId[rank-1] );

		// Gauge fills upGrade fifths of the bar, so level 3 shows 0.6.
		tc_upGrade.ClipRect = new Rect(0f,0f, ((float)upGrade / 5.0f),1f);

		//인벤토리 업그레이드 수치 표시.
		for(int k = 0 ; k < currentInvenUpgradeMarks.Length; k++){
			// Shows the first inven marks; with inven 2, marks 0 and 1 are on and the rest off.
			if(inven >= k + 1){
				currentInvenUpgradeMarks[k].SetActive(true);
			}else{
				currentInvenUpgradeMarks[k].SetActive(false);
			}
		}

		ScoreBouns();
	}


	/// <summary>
	/// Disables main camera buttons, opens the upgrade popup in front, and Init passes this window
	/// so the popup can refresh the panel after a purchase.
	/// </summary>
	private void f_Upgrade_Btn()
	{
		Util.ButtonOnOff(StaticMenuData.mCam, false); 

		GameObject g_upgrade_printWin = Util.MenuLoad("Prefab/MainMenu/Win/BallonPop/BallonUpgradePopWin");
		
		BallonUpgradePopWinCode ballonUpgradePopWinCode = g_upgrade_printWin.GetComponent<BallonUpgradePopWinCode>();
		ballonUpgradePopWinCode.gameObject.SetActive(true);

		ballonUpgradePopWinCode.transform.localPosition = new Vector3(0,0,-10);
		
		ballonUpgradePopWinCode.Init(this);
		Util.ButtonOnOff(ballonUpgradePopWinCode.gameObject, true);
	}
}
