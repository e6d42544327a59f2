/*
 * Shows the result card for one balloon gacha draw. Start hides the object, and init fills the
 * name, rank, stats and the NEW or already-owned badge from txtDataLoad.mballonData. birth shows
 * the card and, for a SUCCESS_PAYBACK result, starts PayBack. PayBack swaps the balloon display
 * for the reward panel after one second and refreshes the cash and gold readouts. f_close hides
 * the card and gives control back to BallonMakeWinCode; if Util.BallonGachaBtnOffCheck reports
 * this gacha type exhausted, it also opens an OK popup.
 */
using UnityEngine;
using msg;
using System.Collections;

public class BallonMakeExplanWinCode : MonoBehaviour {
	public tk2dSprite s_ballon;
	public tk2dSprite s_ballon_b;
	public tk2dSprite s_rank;
	public TextMesh t_name;
	public TextMesh t_explan;
	public TextMesh t_Info01;
	public TextMesh t_Info02;
	
	public tk2dUIItem u_Btn_Close;
	
	public GameObject g_blackScreen;
	public GameObject g_popUp;
	public GameObject[] GalnoZa_OpenBaseEF;
	
	
	
	public GameObject g_New, g_Have, g_Max;
	public tk2dSprite s_Upgrade_Icon1;
	
	
	/// <summary>
	/// Stored by init and read by birth, so init must run before birth for the payback path to
	/// start.
	/// </summary>
	GachaPetResult mResult;
	
	
	
	public GameObject g_Reward_Cdust;
	public GameObject g_RewardBase;
	
	public GameObject g_Icon_Diamond, g_Icon_Gold;
	public tk2dSprite s_Icon_Shop;
	public tk2dTextMesh tt_CashNum;
	public tk2dTextMesh tt_GoldNum;
	
	
	public TextMesh t_ItemName;
	
	public GameObject g_PayBack_Have;
	public GameObject g_PayBack_Upgrade_Icon2;
	
	int payBackID;
	/// <summary>
	/// 0-based gacha type; f_close uses it to index BallonGachaBtnOffCheck and to build the text
	/// key Pet(gachaType+1).
	/// </summary>
	int gachaType;
	
	
	
	// Use this for initialization
	void Start () {
		gameObject.SetActive(false);
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	public void init(int index, GachaPetResult result, int mGachaType)
	{
		g_Reward_Cdust.SetActive(false);
		s_ballon.gameObject.SetActive(true);
		t_name.gameObject.SetActive(true);
		t_explan.gameObject.SetActive(true);
		s_rank.gameObject.SetActive(true);
		
		g_PayBack_Have.SetActive(true);
		g_PayBack_Upgrade_Icon2.SetActive(true);
		// The sprite is set from the original index before the fallback below, which only affects
		// the data lookups: ids missing from mballonData read entry 1000 instead.
		Util.Change_ballon(s_ballon.gameObject, index);
		if( !txtDataLoad.mballonData.ContainsKey(index) ) index = 1000;
		s_rank.SetSprite(staticData.RankSpirteId[txtDataLoad.mballonData[index].rank-1]);
		t_name.text = txtDataLoad.mballonData[index].name;
		t_explan.text = txtDataLoad.mballonData[index].AbilityName;
		
		t_Info01.text = txtDataLoad.TextData("ballonLoad", null) + txtDataLoad.mballonData[index].load[0];
		t_Info02.text = txtDataLoad.TextData("ballonTime", null) + txtDataLoad.mballonData[index].time[0] + txtDataLoad.TextData("ballonTime1", null);
		
		// GalnoZa_OpenBaseEF needs at least 3 elements.
		for( int i = 0; i < 3; i++ )
		{
			GalnoZa_OpenBaseEF[i].SetActive(true);
		}
		
		// All three badges are cleared first, so the previous draw's badge is not kept.
		g_New.SetActive(false);
		g_Have.SetActive(false);
		g_Max.SetActive(false);
		
		gachaType = mGachaType;
		if( result == GachaPetResult.NEW )
		{
			g_New.SetActive(true);
		}
		else if( result == GachaPetResult.SUCCESS_OVERLAP )
		{
			g_Have.SetActive(true);
			// An upgrade level of exactly 5 shows icon sprite 37; any other level shows 36.
			if( txtDataLoad.mballonData[index].upGrade == 5 )
			{
				s_Upgrade_Icon1.SetSprite(37);
			}
			else
			{
				s_Upgrade_Icon1.SetSprite(36);
			}
		}
		mResult = result;
	}
	
	IEnumerator PayBack()
	{
		// Runs one second after birth starts it; the balloon, name, description, rank and owned
		// markers are then hidden in favour of the Cdust reward animation.
		yield return new WaitForSeconds(1.0f);
		g_Reward_Cdust.SetActive(true);
		g_Reward_Cdust.animation.Play("Reward_Cdust");
		
		s_ballon.gameObject.SetActive(false);
		t_name.gameObject.SetActive(false);
		t_explan.gameObject.SetActive(false);
		s_rank.gameObject.SetActive(false);
		g_PayBack_Have.SetActive(false);
		g_PayBack_Upgrade_Icon2.SetActive(false);
		
		
		StaticMenuData.mMainUpUICode.Apply_Cash(UserData.cash, false);
		StaticMenuData.mMainUpUICode.Apply_Gold(UserData.gold, false);
		
		g_RewardBase.SetActive(true);
		
	}
	
	public void birth()
	{
		gameObject.SetActive(true);
		g_blackScreen.transform.localScale = Vector3.one;
		g_popUp.animation.Play("popUpBirth");
		t_Info01.transform.parent.gameObject.SetActive(true);
		Util.ButtonOnOff(gameObject, true);
		
		if( mResult == GachaPetResult.SUCCESS_PAYBACK ) StartCoroutine(PayBack());
		
	}
	
	
	
	
	
	void OnEnable(){
		u_Btn_Close.OnClick += f_close;
	}
	
	void OnDisable(){
		u_Btn_Close.OnClick -= f_close;
	}
	
	void f_close()
	{
		StaticMenuData.mMainUpUICode.Apply_Cash(UserData.cash, false);
		StaticMenuData.mMainUpUICode.Apply_Gold(UserData.gold, false);
		
		BallonMakeWinCode BallonMakeWinCode = ((BallonMakeWinCode)Util.FindObjectOfType(typeof(BallonMakeWinCode)));
		BallonMakeWinCode.cashButtonOn();
		Util.ButtonOnOff(BallonMakeWinCode.gameObject, true);
		
		StaticMenuData.box_Cash.enabled = true;
		StaticMenuData.box_Gold.enabled = true;
		StaticMenuData.box_ticketBox.enabled = false;
		// Collapsing the black screen removes the backdrop that birth scaled up.
		g_blackScreen.transform.localScale = Vector3.zero;
		g_popUp.animation.Play("popUpDie");
		t_Info01.transform.parent.gameObject.SetActive(false);
		
		for( int i = 0; i < 3; i++ )
		{
			GalnoZa_OpenBaseEF[i].SetActive(false);
		}
		
		// 다 뽑힌거면 다 뽑았다는 창 띄우기
		if( Util.BallonGachaBtnOffCheck()[gachaType] ) new PopUp(PopUp.POPUP_TYPE._Ok, BallonMakeWinCode.gameObject, txtDataLoad.TextData("ballonMax1", null) + txtDataLoad.TextData("Pet" + (gachaType + 1), null) + txtDataLoad.TextData("ballonMax2", null), null, null );
	}
}
