/*
 * Fills one character card from a CharData: name, rank, image, play time, upgrade gauge, and which
 * of the select, selected, buy or locked views is shown. Init first hides the optional parts
 * through basicView, then treats a non-negative upGrade as owned and a negative one as not owned.
 */
using UnityEngine;

public class CharContent : MonoBehaviour {

	public tk2dUIItem u_Btn_Info;

	public tk2dSprite s_Name;
	public TextMesh t_Name;

	public tk2dSprite s_Rank;
	public tk2dSprite s_CharImg;

	public tk2dSprite s_AbilityIcon;
	
	public TextMesh t_PlayTime;
	
	public tk2dUIItem u_Btn_Select;
	
	public GameObject g_Selected;

	public GameObject g_BuyLimit;
	public TextMesh t_InfoText;
	
	public tk2dUIItem u_Btn_Buy;
	public tk2dTextMesh t_Price;
	public tk2dSprite s_Unit;

	public GameObject g_Btn_Limite;
	public TextMesh t_Info;
	//
	public tk2dUIItem u_Btn_Upgrade;
	public TextMesh t_Upgrade_Count;
	public tk2dClippedSprite cs_Upgrade_Gauge;

	public CharData data;

	public GameObject g_Active;

	void Start () {
	
	}
	
	void Update () {
	}

	void basicView(){
		u_Btn_Select.gameObject.SetActive(false);
		g_Selected.SetActive (false);
		g_BuyLimit.SetActive (false);
		u_Btn_Buy.gameObject.SetActive (false);
		cs_Upgrade_Gauge.gameObject.SetActive (false);
	}

	public void Init(CharData mCharData){
		basicView ();
		data = mCharData;
		t_Name.text = data.name;
		s_Name.SetSprite(data.nameSpriteID);
		s_Rank.SetSprite(staticData.RankSpirteId[data.rank-1]);

		s_CharImg.SetSprite (mCharData.charImgSpriteID);

		// An AbilityID of 100 or more turns on g_Active.
		if (data.AbilityID >= 100) {
			g_Active.SetActive(true);	
		} else {
			g_Active.SetActive(false);
		}

		// Upgrade button shows only for owned characters below level 5.
		if (data.upGrade < 0 || data.upGrade >= 5) {
			u_Btn_Upgrade.gameObject.SetActive(false);
		} else {
			u_Btn_Upgrade.gameObject.SetActive(true);
		}

		if (data.upGrade >= 0) {
			// Clamps the stored level to 5 in the data itself, so the gauge below is at most 0.2 *
			// 5 = 1.
			if(data.upGrade > 5){
				data.upGrade = 5;
			}

			if (UserData.selCharIndex == data.ID) {
				g_Selected.SetActive (true);
			} else {
				u_Btn_Select.gameObject.SetActive(true);
			}

			if (data.upGrade > 0) {
				t_Upgrade_Count.gameObject.SetActive (true);
				t_Upgrade_Count.text = txtDataLoad.TextData ("charLv")+ data.upGrade.ToString ();
			} else {
				t_Upgrade_Count.gameObject.SetActive (true);
				t_Upgrade_Count.text = txtDataLoad.TextData ("charLv") ;
			}
			// Play time comes from timeGauge at the upgrade level; not-owned cards use entry 0.
			t_PlayTime.text = data.timeGauge [data.upGrade].ToString ();

			cs_Upgrade_Gauge.gameObject.SetActive (true);
			cs_Upgrade_Gauge.ClipRect = new Rect (0f, 0f, (float) (0.2f * data.upGrade), 1f);
			
		} else {
			t_Upgrade_Count.gameObject.SetActive (false);
			t_PlayTime.text = data.timeGauge [0].ToString ();


			// An openLv of -1 shows the charLimitLv3 and charLimitLv4 texts and hides the price
			// and unit.
			if(data.openLv == -1 && data.upGrade < 0 ){
				u_Btn_Buy.GetComponent<tk2dSprite>().SetSprite(65);
				u_Btn_Buy.gameObject.SetActive (true);

				g_BuyLimit.SetActive (true);
				
				t_InfoText.text = txtDataLoad.TextData("charLimitLv3");
				t_Info.text = txtDataLoad.TextData("charLimitLv4");
				
				s_Unit.gameObject.SetActive(false);
				t_Price.gameObject.SetActive(false);
			}else if (data.openLv <= UserData.level) {
				u_Btn_Buy.gameObject.SetActive (true);

				s_Unit.SetSprite(12);
				t_Price.text = Util.NumComPrint(data.goldPrice);
				t_Price.Commit();
				
				t_Upgrade_Count.gameObject.SetActive(true);
				t_Upgrade_Count.text = txtDataLoad.TextData("charLv");
				u_Btn_Upgrade.gameObject.SetActive(true);

			} else {
				// Below openLv the limit message includes the required level and the cash price is
				// shown.
				u_Btn_Buy.gameObject.SetActive (true);
				g_BuyLimit.SetActive (true);
				
				t_InfoText.text = txtDataLoad.TextData("charLimitLv0")+ data.openLv + txtDataLoad.TextData("charLimitLv1");
				t_Info.text = txtDataLoad.TextData("charLimitLv6");
				
				s_Unit.SetSprite(19);
				t_Price.text = Util.NumComPrint(data.cashPrice);
				t_Price.Commit();
			}
		}
	}
}
