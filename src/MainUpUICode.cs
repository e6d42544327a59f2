/*
 * Keeps the main menu's top bar in step with the player's cash, gold, level, experience and
 * tickets held in UserData. Start caches the text and gauge components by fixed child names, draws
 * each value once and publishes itself and three box colliders through StaticMenuData so other
 * scripts can call the Apply methods. The Apply methods show a formatted value and, unless asked
 * only to display it or a menu preview effect is active, write it back to UserData. Update refills
 * tickets on a timer while the count is below the maximum. The three buttons open a purchase popup
 * anchored to whichever known popup window is open.
 */
using UnityEngine;

public class MainUpUICode : MonoBehaviour {
	
	public     GameObject	g_Cash;			private tk2dUIItem			u_Cash;			private tk2dTextMesh		t_Cash;
	public	   GameObject	g_Gold;			private tk2dUIItem			u_Gold;			private tk2dTextMesh		t_Gold;
	public	   GameObject	g_Lv;							private tk2dTextMesh		t_Lv;			private tk2dTextMesh		t_LvExp;	private tk2dClippedSprite	s_LvExpGage;

	public 	   GameObject   g_ticketBox;		private tk2dUIItem	 		u_ticketBox;
	public	   GameObject[] g_ticketIcon;
	public	   GameObject[] g_spticketIcon;
	private tk2dTextMesh 	   tt_ticketCount;
	private GameObject		   g_ticketMax;
	/// <summary>
	/// Last ticket count drawn; starting at -1 makes the first comparison in Apply_ticketCount
	/// differ from any non-negative ticket count, so the box is drawn on the first call.
	/// </summary>
	private	int				   ticketCount = -1;
	
	/// <summary>
	/// Seconds added up in Update and reset to zero only after a granted ticket is sent to the
	/// server; Apply_ticketTime grants no ticket until this exceeds 2.
	/// </summary>
	private float checkTime;
	
	// Use this for initialization
	void Start () {
		// Registered first so that other scripts can reach this instance, for example to call
		// Apply_Cash after spending.
		StaticMenuData.mMainUpUICode = this;
		
		t_Cash = g_Cash.transform.FindChild("Text").gameObject.GetComponent<tk2dTextMesh>();
		t_Gold = g_Gold.transform.FindChild("Text").gameObject.GetComponent<tk2dTextMesh>();
		t_Lv = g_Lv.transform.FindChild("textLv").gameObject.GetComponent<tk2dTextMesh>();
		t_LvExp = g_Lv.transform.FindChild("textPer").gameObject.GetComponent<tk2dTextMesh>();
		s_LvExpGage = g_Lv.transform.FindChild("Gage").gameObject.GetComponent<tk2dClippedSprite>();
		
		// Drawing comes after the text meshes are cached, because Apply_Cash does nothing while
		// t_Cash is null.
		Apply_Cash( UserData.cash );
		Apply_Gold( UserData.gold );
		Apply_Lv();
		
		// Cached before Apply_ticketCount, which does nothing while tt_ticketCount is null.
		tt_ticketCount = g_ticketBox.transform.FindChild("count").gameObject.GetComponent<tk2dTextMesh>();
		g_ticketMax = g_ticketBox.transform.FindChild("countMax").gameObject;
		Apply_ticketCount();
		
		StaticMenuData.box_Cash = g_Cash.GetComponent<BoxCollider>();
		StaticMenuData.box_Gold = g_Gold.GetComponent<BoxCollider>();
		StaticMenuData.box_ticketBox = g_ticketBox.GetComponent<BoxCollider>();
		
	}
	
	/// <summary>
	/// OnEnable runs before Start, so the UI items are fetched here. Each enable adds the same
	/// three handlers and each disable removes them, which keeps one subscription per button.
	/// </summary>
	void OnEnable() {
		u_Cash = g_Cash.GetComponent<tk2dUIItem>();
		u_Gold = g_Gold.GetComponent<tk2dUIItem>();
		u_ticketBox = g_ticketBox.GetComponent<tk2dUIItem>();
		
		u_Gold.OnClick += f_goldBtn;
		u_Cash.OnClick += f_cashBtn;
		u_ticketBox.OnClick += f_ticketBtn;
	}
	void OnDisable() {
		u_Gold.OnClick -= f_goldBtn;
		u_Cash.OnClick -= f_cashBtn;
		u_ticketBox.OnClick -= f_ticketBtn;
	}
	
	/// <summary>
	/// While b_menuPreEff is set, the argument is replaced by menuPreCash and UserData.cash is left
	/// as it is. Otherwise Apply_Cash(1500) shows the NumComPrint form of 1500 and stores 1500
	/// unless onlyView is true.
	/// </summary>
	public  void Apply_Cash( int point, bool onlyView = false) {
		if( t_Cash != null ) {
			if( UserData.b_menuPreEff ) {
				point = UserData.menuPreCash;
			}
			t_Cash.text = Util.NumComPrint( point );
			t_Cash.Commit();
			if( !onlyView && !UserData.b_menuPreEff) {
				UserData.cash = point;
			}
		}
	}
	
	void f_cashBtn() {
		// The first window found, in the order character select, balloon make, balloon, map
		// select, is passed to popBuyCash; null is passed when none is open.
		GameObject charSelPop = GameObject.Find( "CharSelPopWin(Clone)");
		GameObject balloPop = GameObject.Find( "BallonPopWin(Clone)");
		GameObject balloMakePop = GameObject.Find( "BallonMakeWin(Clone)");
		GameObject mapselPop = GameObject.Find( "MapSelPopWin(Clone)");
		if( charSelPop != null ) {
			StaticMenuData.popBuyCash( charSelPop );
		}
		else if( balloMakePop != null ) {
			StaticMenuData.popBuyCash( balloMakePop );
		}
		else if( balloPop != null ) {
			StaticMenuData.popBuyCash( balloPop );
		}
		else if( mapselPop != null ) {
			StaticMenuData.popBuyCash( mapselPop );
		}
		else {
			StaticMenuData.popBuyCash( null );
		}
	}
	
	public void Apply_Gold( int point, bool onlyView = false) {
		if( UserData.b_menuPreEff ) {
			point = UserData.menuPreGold;
		}
		// The gold currently shown is read back by removing commas, so 1,200 becomes 1200; a new
		// point below it fires the coin_dpu retention event.
		string _Gold = t_Gold.text.Replace(",",string.Empty);
		
		if(int.Parse(_Gold) > point) Plugins.Instance.IgawAdbrix_retention("coin_dpu");
		
		if( t_Gold != null ) {
			t_Gold.text = Util.NumComPrint( point );
			t_Gold.Commit();
		}
		if( !onlyView && !UserData.b_menuPreEff) {
			UserData.gold = point;
		}
	}
	
	/// <summary>
	/// Uses the same window order as f_cashBtn, but opens the coin purchase.
	/// </summary>
	void f_goldBtn() {
		GameObject charSelPop = GameObject.Find( "CharSelPopWin(Clone)");
		GameObject balloPop = GameObject.Find( "BallonPopWin(Clone)");
		GameObject balloMakePop = GameObject.Find( "BallonMakeWin(Clone)");
		GameObject mapselPop = GameObject.Find( "MapSelPopWin(Clone)");
		if( charSelPop != null ) {
			StaticMenuData.popBuyCoin( charSelPop );
		}
		else if( balloMakePop != null ) {
			StaticMenuData.popBuyCoin( balloMakePop );
		}
		else if( balloPop != null ) {
			StaticMenuData.popBuyCoin( balloPop );
		}
		else if( mapselPop != null ) {
			StaticMenuData.popBuyCoin( mapselPop );
		}
		else {
			StaticMenuData.popBuyCoin( null );
		}
	}
	
	/// <summary>
	/// Per is the filled fraction of the current level's experience band; it serves as the gauge
	/// width and, times 100 and rounded, as the percent label. Level 1 divides exp by the exp of
	/// entry 2, and at or above the last entry's lv the gauge shows 0%. Otherwise entries level and
	/// level+1 bound the band: with 100 and 300 and exp 250, Per is 150/200 = 0.75, shown as 75%.
	/// </summary>
	public void Apply_Lv() {
		float Per = 0.0f;
		if( UserData.level == 1) {
			Per = (float)UserData.exp/(float)txtDataLoad.mLvRewardData[2].exp;
		}
		else if( UserData.level >= txtDataLoad.mLvRewardData[ txtDataLoad.mLvRewardData.Count -1].lv) {
			Per = 0.0f;
		}
		else {
			Per = (float)(UserData.exp-txtDataLoad.mLvRewardData[UserData.level].exp)/(float)(txtDataLoad.mLvRewardData[UserData.level+1].exp-txtDataLoad.mLvRewardData[UserData.level].exp);
		}
		// Width Per in normalized units clips the gauge sprite horizontally.
		s_LvExpGage.ClipRect = new Rect( 0.0f, 0.0f, Per, 1.0f );
		t_Lv.text = UserData.level.ToString();
		t_Lv.Commit();
		t_LvExp.text = (Mathf.Round( Per * 100.0f)).ToString() +"%";
		t_LvExp.Commit();
	}
	
	/// <summary>
	/// Redraws only when UserData.ticket differs from the cached count. Exactly TicketingMax shows
	/// the max marker, more than that shows the number, and fewer shows the refill countdown.
	/// </summary>
	public void Apply_ticketCount() {
		if( tt_ticketCount != null ) {
			if( ticketCount != UserData.ticket ) {
				ticketCount = UserData.ticket;
				if( ticketCount == BasicData.TicketingMax ) {
					tt_ticketCount.gameObject.SetActive( false );
					g_ticketMax.SetActive( true );
				}
				else if( ticketCount > BasicData.TicketingMax ) {
					tt_ticketCount.gameObject.SetActive( true );
					g_ticketMax.SetActive( false );
					tt_ticketCount.text = ticketCount.ToString();
					tt_ticketCount.Commit();
				}
				else {
					tt_ticketCount.gameObject.SetActive( true );
					g_ticketMax.SetActive( false );
					Apply_ticketTime();
				}
				// The first min(ticketCount, 5) normal icons are shown; g_ticketIcon needs at
				// least five elements.
				for( int i = 0; i < 5 ; ++i ) {
					if( i < ticketCount) {
						g_ticketIcon[i].SetActive( true );
					}
					else {
						g_ticketIcon[i].SetActive( false );
					}
				}
			}
			// Special ticket icons are refreshed on every call, outside the change check, so a new
			// specialTicket shows even when the normal count is unchanged.
			for( int i = 0; i < 5; ++i ){
				if ( i < UserData.specialTicket ){
					g_spticketIcon[i].SetActive( true );
				}
				else{
					g_spticketIcon[i].SetActive( false );
				}
			}
		}
	}
	
	/// <summary>
	/// Same lookup as the other buttons, without the balloon make window.
	/// </summary>
	void f_ticketBtn() {
		GameObject charSelPop = GameObject.Find( "CharSelPopWin(Clone)");
		GameObject balloPop = GameObject.Find( "BallonPopWin(Clone)");
		GameObject mapselPop = GameObject.Find( "MapSelPopWin(Clone)");
		if( charSelPop != null ) {
			StaticMenuData.popBuyTicket( charSelPop );
		}
		else if( balloPop != null ) {
			StaticMenuData.popBuyTicket( balloPop );
		}
		else if( mapselPop != null ) {
			StaticMenuData.popBuyTicket( mapselPop );
		}
		else {
			StaticMenuData.popBuyTicket( null );
		}
	}
	
	/// <summary>
	/// targetTime is what remains until UserData.ticketSTime. Once it has run out and checkTime
	/// exceeds 2, the method either only redraws when the count is at the maximum, or adds a ticket
	/// and redraws. That redraw can call back here while the count is still below the maximum,
	/// which shows the next countdown.
	/// </summary>
	void Apply_ticketTime() {
		System.TimeSpan targetTime = UserData.ticketSTime-System.DateTime.Now;
		float since = BasicData.TicketingCycle;
		if( targetTime.TotalSeconds <= 0.0d && checkTime > 2.0f ) {
			if( UserData.ticket >= BasicData.TicketingMax ) {
				Apply_ticketCount();
				return;
			}
			// The next refill time is moved forward by one TicketingCycle from the old one, not
			// from now, so it can still be in the past and later calls grant again.
			UserData.ticketSTime += System.TimeSpan.FromSeconds( since );
			UserData.ticket++;
			Apply_ticketCount();
			
			//이용권 즉시 전달을 위해 추가함
			if(UserData.mNetMain != null)
			{
				if(UserData.mNetMain.netState == NET_STATE._FirstOk)
				{
					UserData.mNetMain.SendTicketingCS();
					checkTime = 0.0f;
				}
			}
			return;
		}
		System.TimeSpan sTime = targetTime;
		// Only the Minutes and Seconds parts of the span are used, each padded to two digits: 4
		// min 7 s reads 04:07.
		string hour = ((sTime.Minutes<10)?"0":string.Empty)+sTime.Minutes;
		string min = ((sTime.Seconds<10)?"0":string.Empty)+sTime.Seconds;
		if( tt_ticketCount == null ) {
			tt_ticketCount = g_ticketBox.transform.FindChild("count").gameObject.GetComponent<tk2dTextMesh>();		
		}
		tt_ticketCount.text = hour+":"+min;
		tt_ticketCount.Commit();
	}
	
	void Update() {
		checkTime += Time.deltaTime;
		// Runs the countdown only while the cached count is below TicketingMax.
		if( ticketCount < BasicData.TicketingMax ) {
			Apply_ticketTime();
		}
	}
}
