/*
 * Runs the upgrade popup for the current balloon: its present and next level stats, the gold price
 * of the next level and the cash price of one more inventory slot. Init fills all of this from
 * txtDataLoad.mballonData[UserData.nowBallon] and stores the parent BallonPopWinCode, which every
 * later refresh calls into, so Init must run before any button is used. A purchase goes one of two
 * ways: with UserData.mNetMain set, buttons are disabled and a request is sent, and msgPetUpSC or
 * msgPetInvenSC finish the refresh; without it, the data, currency and save are changed locally.
 * Both paths then re-run Init and replay the effect and sound.
 */
using UnityEngine;

public class BallonUpgradePopWinCode : MonoBehaviour 
{
	public GameObject g_BalloonUpgrade_Base;

	public GameObject g_blackScreen; 

	public tk2dUIItem u_Btn_Close;
	public tk2dUIItem u_Btn_Upgrade;

	public tk2dUIItem u_Btn_AddSlot;

	public GameObject[] currentInvenUpgradeMarks;

	public GameObject g_Balloon;

	public TextMesh t_ScoreBouns;

	public tk2dSprite s_Rank;
	public TextMesh t_name;

	public TextMesh t_Info1;
	public TextMesh t_Info2;
	public TextMesh t_InfoAbility;

	public tk2dClippedSprite tc_upGrade;

	public tk2dTextMesh tt_Price;

	
	public tk2dTextMesh tt_SlotPrice;



	BallonPopWinCode mBallonPopWinCode;


	/// <summary>
	/// Created in Start, so it exists only once Start has run.
	/// </summary>
	public AudioSource AS_treasurebox_bonus;

	
	public ParticleSystem eff;
	/// <summary>
	/// Most recent effect copy; it is destroyed before a new one is made so only one plays.
	/// </summary>
	public GameObject g_instEff;

	void Start () 
	{
		// Purchase sound, played only when UserData.EffSound is set.
		AS_treasurebox_bonus = gameObject.AddComponent<AudioSource>();
		AS_treasurebox_bonus.clip = Resources.Load("sound/Lobby_006") as AudioClip;
		AS_treasurebox_bonus.playOnAwake = false;
		AS_treasurebox_bonus.loop = false;
	}
	

	void Update () 
	{
	}

	/// <summary>
	/// Runs again after each purchase to redraw with the new levels, so it sets every field it
	/// shows.
	/// </summary>
	public void Init(BallonPopWinCode mBallonPopWinCode){
		this.mBallonPopWinCode = mBallonPopWinCode;
		int ballonid  = UserData.nowBallon;
		int upGrade = txtDataLoad.mballonData[ballonid].upGrade;
		int inven = txtDataLoad.mballonData[ballonid].Inven;	

		ballonData data = txtDataLoad.mballonData[ballonid];
		
		//풍선 모양
		Util.Change_ballon(g_Balloon , -1 );
		
		//업 그레이드 시 보여지는 보나스 점수
		t_ScoreBouns.text = ballonData.scoreBouns[data.rank-1 ,data.upGrade] +"%";

		//풍선 기본 정보.
		//==============================================================
		//Image  랭크
		s_Rank.SetSprite(staticData.RankSpirteId[data.rank-1] );
		// Name is written only when t_name is assigned.
		if(t_name != null){
			t_name .text = data.name; //이름
		}
		// Current level's load, time and description; upGrade indexes load, time and upGradeDesc
		// directly.
		t_Info1.text = txtDataLoad.TextData("ballonLoad")+ data.load[upGrade] +" / "+txtDataLoad.TextData("ballonTime")+ data.time[upGrade] +txtDataLoad.TextData("ballonTime1")+"\n"
					+ data.upGradeDesc[upGrade];
		//==============================================================
		if(upGrade < BasicData.MaxPetLevel){

			// Next level's stats; at MaxPetLevel the whole next-level panel, t_Info2's parent, is
			// hidden instead.
			t_Info2.text = txtDataLoad.TextData("ballonLoad")+ data.load[upGrade+1] +" / "+txtDataLoad.TextData("ballonTime")+ data.time[upGrade+1] +txtDataLoad.TextData("ballonTime1")+"\n"
							+ data.upGradeDesc[upGrade+1];
		}else{
			t_Info2.transform.parent.gameObject.SetActive(false);
		}

		t_InfoAbility.text = data.desc;

		//==============================================================
		tc_upGrade.ClipRect = new Rect(0f,0f, ((float)upGrade / 5.0f),1f);

		if(upGrade < BasicData.MaxPetLevel){
			// Price shown is for level upGrade + 1; the tk2dTextMesh needs Commit to show new
			// text.
			tt_Price.text = Util.NumComPrint(data.upGradePrice[upGrade+1]); 
			tt_Price.Commit();
		}else{
			u_Btn_Upgrade.gameObject.SetActive(false);
		}
		
		if(inven < BasicData.MaxPetSlot ){
			// PriceForAddSlotToPet is indexed by the current slot count, so inven 0 shows the
			// price of the first added slot.
			tt_SlotPrice.text = Util.NumComPrint(BasicData.PriceForAddSlotToPet[ inven ]); 
			tt_SlotPrice.Commit();
		}else{
			u_Btn_AddSlot.gameObject.SetActive(false);
		}
		
		
		
		//인벤토리 업그레이드 수치 표시.
		for(int k = 0 ; k < currentInvenUpgradeMarks.Length; k++){
			if(inven >= k + 1){
				currentInvenUpgradeMarks[k].SetActive(true);
			}else{
				currentInvenUpgradeMarks[k].SetActive(false);
			}
		}

		// Shows the dim background and restarts the pop-in: animation after 0.1 s, buttons back on
		// after 0.5 s through box.
		g_blackScreen.transform.localScale = Vector3.one;
		
		g_BalloonUpgrade_Base.transform.localScale = Vector3.zero;
		Invoke("ani",0.1f);
		Invoke("box",0.5f);
	}

	void ani(){
		g_BalloonUpgrade_Base.animation.Play("popUpBirth");
	}
	void box(){
		Util.ButtonOnOff(gameObject, true);
	}

	void OnEnable(){
		u_Btn_Close.OnClick += f_close;
		u_Btn_Upgrade.OnClick += f_Btn_Upgrade;
		u_Btn_AddSlot.OnClick += f_Btn_AddSlot;
	}
	
	void OnDisable(){
		u_Btn_Close.OnClick -= f_close;
		u_Btn_Upgrade.OnClick -= f_Btn_Upgrade;
		u_Btn_AddSlot.OnClick -= f_Btn_AddSlot;
	}

	/// <summary>
	/// Re-enables the parent window's buttons and the upper menu, then plays the close animation
	/// before Util.DelAfterAni removes the window.
	/// </summary>
	void f_close(){

		Util.ButtonOnOff(mBallonPopWinCode.gameObject, true);
		
		StaticMenuData.upMenuBox( true );
		
		g_BalloonUpgrade_Base.animation.Play("popUpDie");
		
		StartCoroutine( Util.DelAfterAni(g_BalloonUpgrade_Base ,gameObject) );
	}

	/// <summary>
	/// Asks for confirmation before spending cash; this window's buttons stay off until either
	/// choice destroys the dialog after 0.15 s and turns them back on.
	/// </summary>
	private void f_Btn_AddSlot()
	{
		int ballonid = UserData.nowBallon;
		int invenLevel = txtDataLoad.mballonData[ballonid].Inven;
		
		int needCash = BasicData.PriceForAddSlotToPet[ invenLevel ];
		
		GameObject msgboxObj = Util.MenuLoad("Prefab/MainMenu/Win/PopUp_BalloonBuyYesNo") ;
		PopUpWin msgbox = msgboxObj.GetComponent<PopUpWin>();
		msgboxObj.SetActive(true);
		
		msgbox.Init(null, PopUp.POPUP_TYPE._YesNo, txtDataLoad.TextData("BuyCheck_Cash1") + Util.NumComPrint(needCash) + txtDataLoad.TextData("BuyCheck_Cash2")
		            	, delegate{
			onBtnAddSlot();
			
			Destroy(msgboxObj , 0.15f);
			
			Util.ButtonOnOff(this.gameObject, true);
		},delegate{
			
			Destroy(msgboxObj , 0.15f);
			
			Util.ButtonOnOff(this.gameObject, true);
		});
		
		Util.ButtonOnOff(this.gameObject, false);
	}
	
	/// <summary>
	/// Reads the slot level again and buys one slot if below MaxPetSlot. With enough cash and a
	/// network object it disables buttons and sends the request, leaving the rest to msgPetInvenSC;
	/// offline it adds the slot, takes the cash, saves and refreshes. Short of cash, it offers to
	/// buy more.
	/// </summary>
	private void onBtnAddSlot()
	{
		int ballonid  = UserData.nowBallon;

		int invenLevel = txtDataLoad.mballonData[ballonid].Inven;

		int needCash = BasicData.PriceForAddSlotToPet[ invenLevel ];
		
		if( txtDataLoad.mballonData[ballonid].Inven < BasicData.MaxPetSlot )
		{
			if( UserData.cash >= needCash )
			{
				if(UserData.mNetMain != null){
					Util.ButtonOnOff(this.gameObject, false);
					UserData.mNetMain.sendPetInvenCS(ballonid);
				}else{
				{
					txtDataLoad.mballonData[ballonid].Inven += 1;
					UserData.cash -= needCash;

					StaticMenuData.mMainUpUICode.Apply_Cash(UserData.cash);
					UserData.save();

					mBallonPopWinCode.ViewBallon();


					if(g_instEff){
						Destroy(g_instEff);
					}
					// Effect goes on the UI layer as a child of this window at a fixed local
					// offset.
					g_instEff = Instantiate(eff.gameObject) as GameObject;
					g_instEff.transform.parent = transform;
					g_instEff.layer = LayerMask.NameToLayer("UI");
					g_instEff.transform.localPosition = new Vector3(-180,120,-70);
					if(UserData.EffSound){
						AS_treasurebox_bonus.Play();
					}

					Init(mBallonPopWinCode);
				}}
			}
			else
			{
				new PopUp(PopUp.POPUP_TYPE._YesNo, this.gameObject, txtDataLoad.TextData ("notEnough_Cash"), popBuyCash, null);
			}
		}
	}

	/// <summary>
	/// Same flow as onBtnAddSlot for gold and the upgrade level, without a confirmation dialog;
	/// needGold is the price of the next level.
	/// </summary>
	private void f_Btn_Upgrade(){
		int ballonid  = UserData.nowBallon;
		int upGrade  = txtDataLoad.mballonData[ballonid].upGrade+1;

		int needGold = txtDataLoad.mballonData[ballonid].upGradePrice[ upGrade ];
		
		if( txtDataLoad.mballonData[ballonid].upGrade < BasicData.MaxPetLevel ){
			//비용에 따를 UI표시  & 비용 소모
			if(UserData.gold >= needGold){
				if(UserData.mNetMain != null){
					Util.ButtonOnOff(this.gameObject, false);
					UserData.mNetMain.SendPetUpCS(ballonid);
				}else{
					txtDataLoad.mballonData[ballonid].upGrade += 1;
					UserData.gold -= needGold;
					
					StaticMenuData.mMainUpUICode.Apply_Gold(UserData.gold);
					UserData.save();
					
					mBallonPopWinCode.ViewBallon();
					
					
					if(g_instEff){
						Destroy(g_instEff);
					}
					g_instEff = Instantiate(eff.gameObject) as GameObject;
					g_instEff.transform.parent = transform;
					g_instEff.layer = LayerMask.NameToLayer("UI");
					g_instEff.transform.localPosition = new Vector3(-180,120,-70);
					if(UserData.EffSound){
						AS_treasurebox_bonus.Play();
					}
					Init(mBallonPopWinCode);
				}
				
			}else{
				new PopUp(PopUp.POPUP_TYPE._YesNo, this.gameObject, txtDataLoad.TextData ("notEnough_Coin"),popBuyCoin,null);
			}
		}
	}
	//팝업
	void popBuyCoin(){
		StaticMenuData.popBuyCoin(gameObject);
	}
	void popBuyCash(){
		StaticMenuData.popBuyCash(gameObject);
	}
	
	
	/// <summary>
	/// Finishes an upgrade sent by f_Btn_Upgrade: saves, refreshes the parent panel and gold
	/// display, redraws through Init and plays the effect; it changes no balloon data itself.
	/// </summary>
	public void msgPetUpSC(){
		UserData.save();
		mBallonPopWinCode.ViewBallon();
		
		StaticMenuData.mMainUpUICode.Apply_Gold( UserData.gold );

		Init(mBallonPopWinCode);



		if(g_instEff){
			Destroy(g_instEff);
		}
		g_instEff = Instantiate(eff.gameObject) as GameObject;
		g_instEff.transform.parent = transform;
		g_instEff.layer = LayerMask.NameToLayer("UI");
		g_instEff.transform.localPosition = new Vector3(-180,120,-70);
		if(UserData.EffSound){
			AS_treasurebox_bonus.Play();
		}
	}
	
	/// <summary>
	/// Same finish for a slot purchase, updating the cash display instead of gold.
	/// </summary>
	public void msgPetInvenSC(){
		UserData.save();
		mBallonPopWinCode.ViewBallon();
		
		
		StaticMenuData.mMainUpUICode.Apply_Cash( UserData.cash );
		
		Init(mBallonPopWinCode);


		
		if(g_instEff){
			Destroy(g_instEff);
		}
		g_instEff = Instantiate(eff.gameObject) as GameObject;
		g_instEff.transform.parent = transform;
		g_instEff.layer = LayerMask.NameToLayer("UI");
		g_instEff.transform.localPosition = new Vector3(-180,120,-70);
		if(UserData.EffSound){
			AS_treasurebox_bonus.Play();
		}
	}
}
