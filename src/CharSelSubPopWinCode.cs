/*
 * Shows the detail popup for one character; the popup stays alive for the whole CharSel window and
 * is refilled through Init. Init with a CharData stores the data and the owning CharSel, blocks
 * input behind the popup and plays the opening animation. Init(null, null) only redraws from the
 * stored data, and Buy relies on this after a purchase. Its buy flow follows the same currency
 * rule as CharSel.charBuy, and its upgrade button hands off to a new CharSelUpgradePopWinCode.
 */
using UnityEngine;

public class CharSelSubPopWinCode : MonoBehaviour {
	/// <summary>
	/// Owning list window, used to redraw the matching card after a purchase; only Init with
	/// non-null data sets it.
	/// </summary>
	CharSel mCharSel;
	public GameObject g_Popup_Base01;
	public GameObject g_blackScreen;
	public tk2dUIItem u_close;
	public tk2dSprite s_AbilityIcon;
	public tk2dUIItem u_Btn_Upgrade;
	public tk2dUIItem u_Btn_Upgrade2;
	public tk2dUIItem u_Btn_Buy;
	public tk2dSprite s_Unit;
	public tk2dTextMesh t_Price;
	public tk2dSprite s_CharImg; // 画像可変用
	public GameObject g_Complate_Upgrade;
	public tk2dSprite s_Flag;
	public TextMesh t_Info;
	public TextMesh t_InfoSub;
	public TextMesh t_AbilityInfo;
	public TextMesh t_PlayTime;
	public tk2dSprite s_Name;
	public tk2dSprite s_Rank;
	public GameObject g_BuyLimit; // ロックされていた時に表示されるもの
	public TextMesh g_BuyLimitInfo1; // ロックされていた時に表示されるテキスト
    public TextMesh g_BuyLimitInfo2;
	public tk2dClippedSprite sc_Upgrade_Gauge;
	/// <summary>
	/// Character on display; a first Init with data must set it before Init(null, null) or any
	/// button handler runs, because they all dereference it.
	/// </summary>
	private CharData data;
	float runTime    = 0f;  // アニメーション再生時間
	float frameTime  = 0.1f; // アニメーション入れ替え間隔 waitFrame
	// Use this for initialization
	void Start () {
		t_Info.text = string.Empty;
		t_InfoSub.text = string.Empty;
		// The popup base stays at zero scale until Init plays popUpBirth.
		g_Popup_Base01.transform.localScale = Vector3.zero;
	}
	
	// Update is called once per frame
	void Update () {

		t_Info.text = t_Info.text;
        t_InfoSub.text = t_InfoSub.text;
		// Animates only once a sprite collection is loaded. Each time runTime reaches frameTime
		// (0.1 s) it advances one frame and wraps from sprite 7 back to 0, so the eight frames
		// loop about every 0.8 s.
		if(s_CharImg.Collection != null){

			runTime+=Time.deltaTime; // 単純にtimeDeltaだと時間差で↑に行く
			if (runTime >= frameTime)
			{
				runTime = 0f;
				if(s_CharImg.spriteId >= 7){
					s_CharImg.SetSprite(0);
				}
				else {
					s_CharImg.SetSprite(s_CharImg.spriteId + 1);
				}
			}
		}
	}
	
	void OnEnable() {
		u_close.OnClick += f_close;
		u_Btn_Upgrade.OnClick += f_Btn_Upgrade;
		u_Btn_Upgrade2.OnClick += f_Btn_Upgrade;
		u_Btn_Buy.OnClick += f_Btn_Buy;
		
	}

	void OnDisable() {
		u_close.OnClick -= f_close;
		u_Btn_Upgrade.OnClick -= f_Btn_Upgrade;
		u_Btn_Upgrade2.OnClick -= f_Btn_Upgrade;
		u_Btn_Buy.OnClick -= f_Btn_Buy;
		
	}
	/// <summary>
	/// Both parameters default to null. With a null CharData the setup block and the closing
	/// animation step are skipped, and the view is redrawn from the data stored earlier.
	/// </summary>
	public void Init(CharData mCharData = null,CharSel mCharSel = null) {
		if(mCharData != null){
			t_Info.text = string.Empty;
			t_InfoSub.text = string.Empty;

			this.mCharSel = mCharSel;
			data = mCharData;
			GameObject cam = GameObject.Find("tk2dCamera");
			// Turns off buttons under the main camera, then turns this popup's buttons back on so
			// that only they respond.
			Util.ButtonOnOff(cam,false);
			Util.ButtonOnOff(gameObject,true);
			StaticMenuData.upMenuBox(true);

		}

		// Loads the large image (collection name plus _512) into s_CharImg, which Update then
		// animates.
		AssetBundleLoad.Instance.spriteLoad(s_CharImg,18,data.spirteCollectionName + "_512",18);

		// Three display states: unowned (upGrade below 0) shows the buy button, at or above
		// BasicData.MaxCharacterLevel shows the completion marker, and anything else shows the
		// first upgrade button. u_Btn_Upgrade2 is hidden in every state.
		if(data.upGrade < 0){
			u_Btn_Buy.gameObject.SetActive(true);
			g_Complate_Upgrade.SetActive(false);
			u_Btn_Upgrade.gameObject.SetActive(false);
			u_Btn_Upgrade2.gameObject.SetActive(false);
			// openLv -1: the buy button uses sprite 65, the price and unit are hidden and the
			// limit texts come from charLimitLv3 and charLimitLv4.
			if(data.openLv == -1){		// オープン前の場合(AG専用)
				u_Btn_Buy.GetComponent<tk2dSprite>().SetSprite(65);
				t_Price.gameObject.SetActive(false);
				s_Unit.gameObject.SetActive(false);
				g_BuyLimitInfo1.text =txtDataLoad.TextData("charLimitLv3");
                g_BuyLimitInfo2.text =txtDataLoad.TextData("charLimitLv4");

			}
			else if(data.upGrade < 0 && UserData.level < data.openLv){
				g_BuyLimit.SetActive(true);
				
				u_Btn_Buy.GetComponent<tk2dSprite>().SetSprite(16);
				u_Btn_Buy.gameObject.SetActive(true);
				t_Price.gameObject.SetActive(true);
				s_Unit.gameObject.SetActive(true);
				s_Unit.SetSprite(19);
				t_Price.text = Util.NumComPrint(data.cashPrice);
				t_Price.Commit();

                // Builds the limit text around openLv, e.g. charLimitLv0 + "10" + charLimitLv1.
                g_BuyLimitInfo1.text = txtDataLoad.TextData("charLimitLv0") + data.openLv + txtDataLoad.TextData("charLimitLv1");
                g_BuyLimitInfo2.text = txtDataLoad.TextData("charLimitLv6");
			}
			else{
				// Purchasable with gold: unit sprite 12 and goldPrice.
				g_BuyLimit.SetActive(false);
				
				u_Btn_Buy.gameObject.SetActive(true);
				s_Unit.SetSprite(12);
				t_Price.text = Util.NumComPrint(data.goldPrice);
				t_Price.Commit();
			}
		}
		else if(data.upGrade >= BasicData.MaxCharacterLevel){
			g_BuyLimit.SetActive(false);
			
			g_Complate_Upgrade.SetActive(true);
			u_Btn_Upgrade.gameObject.SetActive(false);
			u_Btn_Upgrade2.gameObject.SetActive(false);
			u_Btn_Buy.gameObject.SetActive(false);
		}
		else{
			g_BuyLimit.SetActive(false);
			
			g_Complate_Upgrade.SetActive(false);
			u_Btn_Upgrade.gameObject.SetActive(true);
			u_Btn_Upgrade2.gameObject.SetActive(false);
			u_Btn_Buy.gameObject.SetActive(false);
		}
		s_Flag.SetSprite(data.country);
		// rank is 1-based, so rank 1 reads RankSpirteId[0].
		s_Rank.SetSprite(staticData.RankSpirteId[data.rank-1]);
		s_Name.SetSprite(data.nameSpriteID);
		t_Info.text = data.explan1;
        t_InfoSub.text = data.explan2;

		// Unowned characters show the level-0 ability and time; owned ones are indexed by upGrade.
		if(data.upGrade < 0){
			t_AbilityInfo.text = data.upGradeDesc[0];
			t_PlayTime.text = data.timeGauge[0].ToString();
		}
		else{
			t_AbilityInfo.text = data.upGradeDesc[data.upGrade];
			t_PlayTime.text = data.timeGauge[data.upGrade].ToString();
		}
		
		// The gauge shows upGrade fifths of the sprite: upGrade 3 clips to width 0.6, and an
		// unowned character (-1) gives a width of -0.2.
		sc_Upgrade_Gauge.ClipRect = new Rect(0f, 0f, (float)data.upGrade * 0.2f, 1f);
		// Only a fresh open resets the position, shows the black screen and replays the opening
		// animation.
		if(mCharData != null){
			transform.localPosition = new Vector3(0,0,-10);
		g_blackScreen.transform.localScale = Vector3.one;
		g_Popup_Base01.transform.localScale = Vector3.zero;
			this.Invoke("ani",0.1f);
			
		}
	}
	void ani(){
		g_Popup_Base01.animation.Play("popUpBirth");
		
	}
	/// <summary>
	/// Only hides the popup: it re-enables the main camera's buttons, plays popUpDie and shrinks
	/// the black screen, but keeps the object for reuse.
	/// </summary>
	void f_close() {
		GameObject cam = GameObject.Find("tk2dCamera");
		Util.ButtonOnOff(cam,true);
		g_Popup_Base01.animation.Play("popUpDie");
		g_blackScreen.transform.localScale = Vector3.zero;
		
	}
	/// <summary>
	/// Below level 5 this opens a new upgrade popup with the same data and owner and plays this
	/// popup's closing animation. The black screen and the camera buttons stay as they are.
	/// </summary>
	void f_Btn_Upgrade() {
		if (data.upGrade < 5) {
			GameObject charPopObj;
			charPopObj = Util.MenuLoad("Prefab/MainMenu/Win/CharSelUpgradePopWin");
			charPopObj.transform.localPosition = Vector3.zero;
			CharSelUpgradePopWinCode charPopT;
			charPopT = charPopObj.GetComponent<CharSelUpgradePopWinCode>();

			charPopT.Init(data,mCharSel);
			g_Popup_Base01.animation.Play("popUpDie");
		}
	}
	/// <summary>
	/// Applies the same currency rule as CharSel.charBuy to the stored data; the Yes callback is
	/// this class's Buy.
	/// </summary>
	void f_Btn_Buy(){
		if(data.openLv == -1){		// オープン前の場合(AG専用)
            new PopUp(PopUp.POPUP_TYPE._Ok,gameObject,txtDataLoad.TextData("charLimitLv5"),null,null);

		}else if(data.upGrade < 0 && UserData.level < data.openLv){
			if(Util.calPrice(data.cashPrice,true)){
				new PopUp(PopUp.POPUP_TYPE._YesNo,gameObject,txtDataLoad.TextData("BuyCheck_Pre") +
							Util.NumComPrint(data.cashPrice) + txtDataLoad.TextData("BuyCheck_Cash2"),Buy);
			}
			else{
                new PopUp(PopUp.POPUP_TYPE._YesNo,gameObject,txtDataLoad.TextData("notEnough_GOCash"),popBuyCash,null);
			}
		}
		else{
			if(Util.calPrice(data.goldPrice,false)){
				new PopUp(PopUp.POPUP_TYPE._YesNo,gameObject,txtDataLoad.TextData("BuyCheck_Pre")  + 
							Util.NumComPrint(data.goldPrice) + txtDataLoad.TextData("BuyCheck_Gold"),Buy);
				
			}	
			else{
				new PopUp(PopUp.POPUP_TYPE._YesNo,gameObject,txtDataLoad.TextData("notEnough_GOCoin"),popBuyCoin);
			}	
		}	
	}
	void popBuyCash(){
		StaticMenuData.popBuyCash(gameObject);
	}
	void popBuyCoin(){
		StaticMenuData.popBuyCoin(gameObject);
	}
	void Buy(){
		// Picks the currency using only the level test. It deducts the price, updates the top bar,
		// marks the character owned with upGrade 0, redraws itself through Init(null, null) and
		// redraws the owner's card for this ID.
		if(UserData.level < data.openLv){		//キャッシュで購入
			UserData.cash -= data.cashPrice;
			StaticMenuData.mMainUpUICode.Apply_Cash(UserData.cash);
            new PopUp(PopUp.POPUP_TYPE._Ok,StaticMenuData.mCam,txtDataLoad.TextData("sucBuy_ShopItem"),null,null);
			
			data.upGrade = 0;
            Init(null,null);
            mCharSel.mCharContent[data.ID].Init(data);
            if(UserData.mNetMain != null){
                UserData.mNetMain.SendBuyCharCS(data.ID);
            }
		}
		else{
			UserData.gold -= data.goldPrice;
			StaticMenuData.mMainUpUICode.Apply_Gold(UserData.gold);
			
			new PopUp(PopUp.POPUP_TYPE._Ok,StaticMenuData.mCam,txtDataLoad.TextData("sucBuy_ShopItem"),null,null);
			
			data.upGrade = 0;
            Init(null,null);
            mCharSel.mCharContent[data.ID].Init(data);
            if(UserData.mNetMain != null){
                UserData.mNetMain.SendBuyCharCS(data.ID);
            }
		}

	}
	
}
