/*
 * Shows the upgrade popup for one owned character; CharSel or the detail popup creates it fresh
 * and fills it through Init. It shows the current level and, below level 5, the next level's
 * ability, time and price. With a network layer an upgrade is sent through SendCharUpCS and the
 * balloon is hidden until msgCharUpSC redraws it. Otherwise gold is deducted and upGrade is raised
 * locally. After either path the popup is refreshed, the effect and sound play, the owner's card
 * is redrawn and the data is saved.
 */
using UnityEngine;

public class CharSelUpgradePopWinCode : MonoBehaviour {
	public GameObject g_BalloonUpgrade_Base;
	
	public tk2dUIItem u_Btn_Close;
	public tk2dUIItem u_Btn_Upgrade;
	public tk2dUIItem u_Btn_Info;
	
	public TextMesh t_Name;
	public tk2dSprite s_Name;
	public tk2dSprite s_Rank;
	public tk2dSprite CharImg;
	public TextMesh t_UpgradeText;
	public tk2dClippedSprite sc_Upgrade_Gauge;
	public TextMesh t_AbilityInfo01;
	public TextMesh t_PlayTime01;
	
	public TextMesh t_AbilityInfo02;
	public TextMesh t_PlayTime02;
	
	public GameObject g_Upgrade_GaugeMax;
	public tk2dTextMesh tt_Price;
	
	CharData mData;
	CharSel mCharSel;

	public AudioSource AS_treasurebox_bonus;
	public ParticleSystem eff;
	public GameObject g_instEff = null;
	// Use this for initialization
	void Start () {
		// Replaces the field with a new AudioSource for clip Lobby_006, played only after an
		// upgrade and only when EffSound is on.
		AS_treasurebox_bonus = gameObject.AddComponent<AudioSource>();
		AS_treasurebox_bonus.clip=Resources.Load("sound/Lobby_006") as AudioClip;
		AS_treasurebox_bonus.playOnAwake=false;
		AS_treasurebox_bonus.loop=false;
	}
	
	// Update is called once per frame
	void Update () {
		
	}


	
	/// <summary>
	/// Indexes upGradeDesc and timeGauge by upGrade, so upGrade must not be negative here. For
	/// example, upGrade 2 shows the level-2 values and also the level-3 values with
	/// upGradePrice[3]. Level 5 hides the upgrade button and the next-level panel. Input under mCam
	/// is turned off, and box turns this popup's buttons on 0.5 s later.
	/// </summary>
	public void Init(CharData mCharData,CharSel mCharSel) {
		mData = mCharData;
		this.mCharSel = mCharSel;
		t_Name.text = mData.name;
		s_Name.SetSprite(mData.nameSpriteID);
		s_Rank.SetSprite(staticData.RankSpirteId[mData.rank-1]);
		CharImg.SetSprite(mData.charImgSpriteID);
		t_UpgradeText.text = txtDataLoad.TextData("charLv") + mData.upGrade;
		
		sc_Upgrade_Gauge.ClipRect = new Rect(0f, 0f, (float)mData.upGrade * 0.2f, 1f);
		t_AbilityInfo01.text = mData.upGradeDesc[mData.upGrade];
		t_PlayTime01.text = mData.timeGauge[mData.upGrade].ToString();
		if(mData.upGrade == 5){
			g_Upgrade_GaugeMax.SetActive(true);
			u_Btn_Upgrade.gameObject.SetActive(false);
			t_AbilityInfo02.transform.parent.gameObject.SetActive(false);
		}
		else{
			g_Upgrade_GaugeMax.SetActive(false);
			t_AbilityInfo02.text = mData.upGradeDesc[mData.upGrade + 1];
			t_PlayTime02.text = mData.timeGauge[mData.upGrade + 1].ToString();
			tt_Price.text = Util.NumComPrint(mData.upGradePrice[mData.upGrade + 1]);
			tt_Price.Commit();
		}
		
		Util.ButtonOnOff(StaticMenuData.mCam,false);
		this.Invoke("box",0.5f);
	}

	void OnEnable() {
		u_Btn_Close.OnClick += f_close;
		u_Btn_Upgrade.OnClick += f_Btn_Upgrade;
		u_Btn_Info.OnClick += f_Btn_Info;		
	}
	
	void OnDisable() {
		u_Btn_Close.OnClick -= f_close;
		u_Btn_Upgrade.OnClick -= f_Btn_Upgrade;		
		u_Btn_Info.OnClick -= f_Btn_Info;		
	}


	void box(){
		Util.ButtonOnOff(gameObject,true);
	}
	void ani(){
		g_BalloonUpgrade_Base.animation.Play("popUpBirth");
	}
	/// <summary>
	/// Closes this popup and reopens the detail popup, found by type, with the same data; CharSel
	/// is also found by type so the detail popup has an owner for later redraws.
	/// </summary>
	void f_Btn_Info(){
		f_close();
        CharSelSubPopWinCode charpop = Util.FindObjectOfType(typeof(CharSelSubPopWinCode)) as CharSelSubPopWinCode;
        CharSel charSel = Util.FindObjectOfType(typeof(CharSel)) as CharSel;
		charpop.Init(mData,charSel);
	}
	/// <summary>
	/// Re-enables the owner window's buttons and the upper menu box; DelAfterAni then removes the
	/// balloon and this object after popUpDie.
	/// </summary>
	void f_close() {
		Util.ButtonOnOff(mCharSel.gameObject,true);
		StaticMenuData.upMenuBox(true);
		g_BalloonUpgrade_Base.animation.Play("popUpDie");
		StartCoroutine(Util.DelAfterAni(g_BalloonUpgrade_Base, gameObject));
	}
	
	/// <summary>
	/// The cost is the next level's price, upGradePrice[upGrade + 1]; from level 2 that is
	/// upGradePrice[3]. The popup's buttons are turned off before either path runs.
	/// </summary>
	void f_Btn_Upgrade() {
		if (mData.upGrade < 5) {
			if(Util.calPrice(mData.upGradePrice[mData.upGrade+1],false)){
				
				Util.ButtonOnOff(gameObject,false);
                if(UserData.mNetMain != null){
                    Util.ButtonOnOff(StaticMenuData.mCam,false);
                    UserData.mNetMain.SendCharUpCS(mData.ID);
                    g_BalloonUpgrade_Base.transform.localScale = Vector3.zero;

                }
                else{
                    UserData.gold -= mData.upGradePrice[mData.upGrade+1];
                    StaticMenuData.mMainUpUICode.Apply_Gold(UserData.gold);
                    
                    mData.upGrade++;
                    
                    sc_Upgrade_Gauge.ClipRect = new Rect(0f, 0f, (float)mData.upGrade * 0.2f, 1f);
                    t_UpgradeText.text = txtDataLoad.TextData("charLv") + mData.upGrade;
                    // Re-running Init redraws every field for the new level and schedules box
                    // again, which turns the buttons back on; ani replays the opening animation.
                    Init(mData,mCharSel);
                    this.ani();
                    if(UserData.EffSound){
                        AS_treasurebox_bonus.Play();
                    }
                    
                    // Only one effect instance is kept: the previous one is destroyed before a new
                    // one is placed under this popup on the UI layer.
                    if(g_instEff){
                        Destroy(g_instEff);
                    }
                    
                    g_instEff = Instantiate(eff.gameObject) as GameObject;
                    g_instEff.transform.parent = transform;
                    g_instEff.layer = LayerMask.NameToLayer("UI");
                    g_instEff.transform.localPosition = new Vector3(-145,3.5f,-70f);
                    
                    mCharSel.mCharContent[mData.ID].Init(mData);
                    UserData.save();
                }
				
            }
            else{
                new PopUp(PopUp.POPUP_TYPE._YesNo,gameObject,txtDataLoad.TextData("notEnough_GOCoin"),popBuyCoin);
	
			}	
		}
	}

	void popBuyCoin(){
		StaticMenuData.popBuyCoin(gameObject);
	}

	/// <summary>
	/// Reply to SendCharUpCS. Unlike the offline branch it neither deducts gold nor increments
	/// upGrade, so it shows the values that mData and UserData.gold already hold. It then redraws,
	/// replays the animation and effect, redraws the owner's card and saves.
	/// </summary>
	public void msgCharUpSC(){
		StaticMenuData.mMainUpUICode.Apply_Gold(UserData.gold);
		
		
		sc_Upgrade_Gauge.ClipRect = new Rect(0f, 0f, (float)mData.upGrade * 0.2f, 1f);
		t_UpgradeText.text = txtDataLoad.TextData("charLv") + mData.upGrade;
		Init(mData,mCharSel);
		this.ani();

		if(g_instEff){
			Destroy(g_instEff);
		}
		
		g_instEff = Instantiate(eff.gameObject) as GameObject;
		g_instEff.transform.parent = transform;
		g_instEff.layer = LayerMask.NameToLayer("UI");
		g_instEff.transform.localPosition = new Vector3(-145,3.5f,-70f);

		if(UserData.EffSound){
			AS_treasurebox_bonus.Play();
		}
		StaticMenuData.mMainUpUICode.Apply_Gold(UserData.gold);

		mCharSel.mCharContent[mData.ID].Init(mData);
		UserData.save();

	}
}
