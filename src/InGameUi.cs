/*
 * Drives the in-game HUD. On Start it registers itself in ResourcesCon.mInGameUi, sizes the
 * collected-item slot row from the base capacity plus item and balloon bonuses, and sets up the
 * map, equipped-gear, skill-button and sub-gauge visuals. ApplyStamina, ApplyStealPower and
 * InitMission redraw sprites from the numbers passed in; ApplyStamina also advances a dial angle
 * that it keeps between calls. The slot sprite arrays are shared through ResourcesCon, and
 * getedItemMaxNumApply rebuilds them when the capacity changes. The mission coroutines chain
 * together: MissionItemFly ends by starting textNum on its clone, and textNum destroys that clone.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using UnityEngine;

public class InGameUi : MonoBehaviour {

	public GameObject g_StaminaGage;
	public tk2dTiledSprite ts_StaminaGageBack;
	public GameObject g_StaminaGageBackR;
	public tk2dTiledSprite ts_StaminaGage;
	public tk2dClippedSprite tc_StaminaGageR;
	public tk2dTiledSprite ts_StaminaGage3;
	public tk2dClippedSprite tc_StaminaGageR3;
	public GameObject g_StaminaGagePoint;

	public GameObject g_StaminaGageCur;
	public GameObject g_StaminaTime;

	float staminaMax;
	/// <summary>
	/// Stamina shown by one gauge layer. The first fill covers 0 to 1000 and the second (the "3"
	/// sprites) covers 1000 to 2000, which is why values are capped at 2000.
	/// </summary>
	float staminaBasic = 1000;
	/// <summary>
	/// Full gauge length in sprite units, set to 400 by initStamina. Fill widths are this value
	/// minus 12.
	/// </summary>
	float staminaScale;
	/// <summary>
	/// Accumulated dial angle in degrees. ApplyStamina advances it by 100 per second of frame time
	/// on each call.
	/// </summary>
	float tt_StaminaTimeCtrl;

	public GameObject g_TimeGauge_EF;
	public TransEff tr_TimeGauge_EF2_0;
	public TransEff tr_TimeGauge_EF2_1;


	public GameObject g_StealGageBack;
	public tk2dClippedSprite cs_StealGage;
	public tk2dTextMesh tt_StealText;
	
	public GameObject g_SubGageBack;
	public tk2dClippedSprite cs_SubGage;

	public tk2dTextMesh tt_ScoreText;
	public tk2dTextMesh tt_GoldText;
	
	public tk2dSprite s_MissionItem;
	public TextMesh t_MissionNum;
	public GameObject g_Mission_clear;
	public GameObject g_MissionNpc;
	
	public GameObject g_ballonGage;
	public tk2dClippedSprite tc_ballonGage;
	public tk2dClippedSprite tc_ballonGageW;
	public GameObject g_ballonGageCur;

	public GameObject g_ShowTime_Pop;
	public GameObject g_ShowTime_txt;
	
	public GameObject g_bonusContain;
	public GameObject g_ShowCountBg;
	public tk2dTextMesh t_bonusCount;
	public tk2dClippedSprite tc_bonusGage;
	public GameObject g_bonusCur;
	
	public TransEff trans_bonusTxt;
	public GameObject g_OrgGetItemBack;
	public GameObject g_OrgGetItem;
	/// <summary>
	/// Index 0 is the scene's original slot and higher indices are clones. The length equals
	/// UserData.getedItemMaxNum at the time the arrays were built.
	/// </summary>
	tk2dSprite[] s_getItemBack;
	tk2dSprite[] s_getItem;
	
	public GameObject g_NextTarget_Base;
	public tk2dTextMesh t_NextRank;
	public tk2dTextMesh t_NextScore;
	
	public TransEff te_fadeInout;
	
	public GameObject g_Btn_Pause;
	public Camera c_UICamera;
	
	public tk2dSprite s_getItemEff;

	public tk2dSprite s_Btn_Jump;

	public TextMesh t_PositionInfo;
	public Transform tr_MiddleCenter;

	public TransEff tran_MapInfo;
	public tk2dSprite s_MapInfo;
	public tk2dSprite s_MapInfoFlag;

	public GameObject g_ShowTimeGuide;
	
	public GameObject g_IngameGuide;
	public tk2dSprite s_IngameGuideMent;

	public GameObject g_SpeedUpeff;

	public tk2dSprite[] s_ThiefItem;

	public tk2dButton SkillButton;
	public GameObject[] SkillEff;
	public tk2dClippedSprite cs_SkillCoolTime;
	
	public GameObject g_SkillActive;

	// Use this for initialization
	void Start () {
		ResourcesCon.mInGameUi = this;
		te_fadeInout.gameObject.SetActive(false);

		// Capacity restarts from the base value, and each bonus below adds to it. getedItemIndex
		// (three ints per slot) is reallocated only when a bonus applies, so with no bonus the
		// existing array is kept.
		UserData.getedItemMaxNum = UserData.getedItemMaxBasicNum;
		if (ResourcesCon.mItemFuc.abilityCheck(ABILLTY._InvenAdd)){
			UserData.getedItemMaxNum += (int)ResourcesCon.mItemFuc.abilityValue(ABILLTY._InvenAdd);
			UserData.getedItemIndex = new int[UserData.getedItemMaxNum,3];
		}
		if (ResourcesCon.mItemFuc.b_inven){
			// The inventory item's bonus amount is read from row 5 of the item table.
			UserData.getedItemMaxNum += (int)txtDataLoad.mItemData[5].abilityVaule;
			UserData.getedItemIndex = new int[UserData.getedItemMaxNum,3];
		}
		//풍선 코인 획득 개수 증가 수정
		int invenBonus = txtDataLoad.mballonData[UserData.nowBallon].Inven;
		// Only a positive balloon Inven value adds slots and reallocates the index array.
		if (invenBonus > 0)
		{
				UserData.getedItemMaxNum += invenBonus;
				UserData.getedItemIndex = new int[UserData.getedItemMaxNum,3];
		}

		// Slot 0 reuses the scene objects. Each clone i sits 65*i units left of it (slot 2 at -130
		// x) with z +20, and its item icon is parented to that slot's back so the two move
		// together.
		s_getItemBack = new tk2dSprite[UserData.getedItemMaxNum];
		s_getItem = new tk2dSprite[UserData.getedItemMaxNum];
		
		s_getItemBack[0] = (tk2dSprite)g_OrgGetItemBack.GetComponent("tk2dSprite");
		s_getItem[0] = (tk2dSprite)g_OrgGetItem.GetComponent("tk2dSprite");
		
		for (int i = 1; i < UserData.getedItemMaxNum; i++) {
			s_getItemBack[i] = (tk2dSprite)((GameObject)Instantiate(g_OrgGetItemBack)).GetComponent("tk2dSprite");
			s_getItemBack[i].transform.parent = g_OrgGetItemBack.transform.parent;
			//아이템 개수 증가로 위치가 변경되는 문제 수정
			s_getItemBack[i].transform.localPosition = g_OrgGetItemBack.transform.localPosition + new Vector3(-65 * i,0,20);
			s_getItem[i] = (tk2dSprite)((GameObject)Instantiate(g_OrgGetItem)).GetComponent("tk2dSprite");
			s_getItem[i].transform.parent = s_getItemBack[i].transform;
			s_getItem[i].transform.localPosition = g_OrgGetItem.transform.localPosition;
		}
		// Other code reads these shared arrays by slot index, so any rebuild must publish them
		// again, as getedItemMaxNumApply does.
		ResourcesCon.s_getItemWin = s_getItemBack;
		ResourcesCon.s_getItem = s_getItem;
		
		s_MapInfo.SetSprite(txtDataLoad.mMapXmlData[UserData.nowMapIndex].startMapInfoID);
		s_MapInfoFlag.SetSprite(txtDataLoad.mMapXmlData[UserData.nowMapIndex].flagSpirteId);

		// Icons are matched by index with UserData.sel_EquipItem, and gear not found in
		// EquipItemList hides its icon. Found gear gets its sprite through the asset bundle
		// loader, and its parent frame gets sprite 39 of "ThiefItem" at 0.7 alpha and half scale.
		for (int i = 0; i < s_ThiefItem.Length; i++) {
			if(txtDataLoad.EquipItemList.ContainsKey(UserData.sel_EquipItem[i]))
			{
				msg.GearInfo gu = (msg.GearInfo) txtDataLoad.EquipItemList[UserData.sel_EquipItem[i]];
				EquipItemData gConf = (EquipItemData) txtDataLoad.EquipItemDataList[gu.GearType];
				AssetBundleLoad.Instance.spriteLoad(s_ThiefItem[i],17,gConf.spirteCollection,gConf.spirteID);
				tk2dSprite temp = s_ThiefItem[i].transform.parent.GetComponent<tk2dSprite>();
				temp.SetSprite(Util.CollectionDataLoad("ThiefItem"),39);
				temp.color = new Color(1,1,1,0.7f);
				temp.scale = new Vector3(0.5f,0.5f,1);
			}
			else
				s_ThiefItem[i].gameObject.SetActive(false);
		}
		// Characters with AbilityID 100 or higher get the skill button. Pressing it sends
		// "ActiveSkill" to the object named "Char", so that object has to exist when Start runs.
		if(txtDataLoad.mCharData[UserData.selCharIndex].AbilityID >= 100)
		{
			SkillButton.gameObject.SetActive(true);
			g_SkillActive.SetActive(false);
			for(int i = 0; i < SkillEff.Length; i++)
			{
				SkillEff[i].SetActive(false);
			}
			SkillButton.targetObject = GameObject.Find("Char");
			SkillButton.messageName = "ActiveSkill";
		}
		else
			SkillButton.gameObject.SetActive(false);

		//drop guide
		if(ResourcesCon.mItemFuc.abilityCheck(ABILLTY._Emerald) || ResourcesCon.mItemFuc.abilityCheck(ABILLTY._Sos))
		{
			// The sub gauge appears only with the Emerald or Sos ability, and it starts empty
			// through a zero-width clip.
			ResourcesCon.mInGameUi.g_SubGageBack.SetActive(true);
			ResourcesCon.mInGameUi.cs_SubGage.ClipRect = new Rect(0,0,0,1);
		}
		else
		{
			ResourcesCon.mInGameUi.g_SubGageBack.SetActive(false);
			ResourcesCon.mInGameUi.cs_SubGage.gameObject.SetActive(false);
		}
	}
	
	/// <summary>
	/// Rebuilds the slot arrays from the current getedItemMaxNum. Earlier clones are destroyed
	/// first, and new clones get no z offset, unlike Start.
	/// </summary>
	public void getedItemMaxNumApply() {
		// Destroying a slot back also destroys its parented item icon. Index 0 is the scene
		// original and is kept.
		if (s_getItemBack != null) {
			for (int i = 1; i < s_getItemBack.Length; i++) {
				Destroy(s_getItemBack[i].gameObject);
			}
		}
		s_getItemBack = new tk2dSprite[UserData.getedItemMaxNum];
		s_getItem = new tk2dSprite[UserData.getedItemMaxNum];
		
		s_getItemBack[0] = (tk2dSprite)g_OrgGetItemBack.GetComponent("tk2dSprite");
		s_getItem[0] = (tk2dSprite)g_OrgGetItem.GetComponent("tk2dSprite");
		
		for (int i = 1; i < UserData.getedItemMaxNum; i++) {
			s_getItemBack[i] = (tk2dSprite)((GameObject)Instantiate(g_OrgGetItemBack)).GetComponent("tk2dSprite");
			s_getItemBack[i].transform.parent = g_OrgGetItemBack.transform.parent;
			s_getItemBack[i].transform.localPosition = g_OrgGetItemBack.transform.localPosition + new Vector3(-65 * i,0,0);
			s_getItem[i] = (tk2dSprite)((GameObject)Instantiate(g_OrgGetItem)).GetComponent("tk2dSprite");
			s_getItem[i].transform.parent = s_getItemBack[i].transform;
			s_getItem[i].transform.localPosition = g_OrgGetItem.transform.localPosition;
		}
		ResourcesCon.s_getItemWin = s_getItemBack;
		ResourcesCon.s_getItem = s_getItem;
	}

	// Update is called once per frame
	void Update () {
	}
	
	public void initStamina(float sMax){
		// Gauge length is fixed at 400 whatever sMax is; only the stored maximum depends on the
		// argument.
		staminaScale = 400;
		staminaMax = sMax;
		staminaMax = Mathf.Min(2000, sMax);

		// The back is 400 wide with its right cap at x+396. The fill is 388 wide with its 10-unit
		// clipped end piece at fill x+388, and the second layer's end piece uses the same offset.
		ts_StaminaGageBack.dimensions = new Vector2(staminaScale, ts_StaminaGageBack.dimensions.y);
		g_StaminaGageBackR.transform.position = new Vector3(ts_StaminaGageBack.transform.position.x + staminaScale - 4, g_StaminaGageBackR.transform.position.y, g_StaminaGageBackR.transform.position.z);
		ts_StaminaGage.dimensions = new Vector2(staminaScale - 12, ts_StaminaGageBack.dimensions.y);
		tc_StaminaGageR.transform.position = new Vector3(ts_StaminaGage.transform.position.x + staminaScale - 12, tc_StaminaGageR.transform.position.y, tc_StaminaGageR.transform.position.z);

		tc_StaminaGageR3.transform.position = new Vector3(ts_StaminaGage3.transform.position.x + staminaScale - 12, tc_StaminaGageR3.transform.position.y, tc_StaminaGageR3.transform.position.z);

		g_StaminaGagePoint.SetActive(false);
	}
	
	public void ApplyStamina(float value){
		// The last 10 stamina units of each layer are drawn by its clipped end piece rather than
		// by the tiled fill.
		value = Mathf.Min(2000, value);
		
		// Above 1000 the first layer is drawn full and the second one grows, so 1500 gives
		// 400*(510/1000)-12 = 192 wide. From 1990 on, the end piece clips in: 1995 shows (10-5)/10
		// = 0.5 of it.
		if(value > staminaBasic){
			ts_StaminaGage.dimensions = new Vector2(staminaScale - 12, ts_StaminaGageBack.dimensions.y);
			tc_StaminaGageR.ClipRect = new Rect(0, 0, 1, 1);
			
			if(value + 10 >= staminaBasic + staminaBasic){
				tc_StaminaGageR3.ClipRect = new Rect(0, 0, (10 - ((staminaBasic + staminaBasic) - value)) / 10, 1);
				ts_StaminaGage3.dimensions = new Vector2(staminaScale * ((value - staminaBasic + 10) / staminaBasic) - 12, ts_StaminaGage3.dimensions.y);
			}
			else{
				ts_StaminaGage3.dimensions = new Vector2(staminaScale * ((value - staminaBasic + 10) / staminaBasic) - 12, ts_StaminaGage3.dimensions.y);
				tc_StaminaGageR3.ClipRect = new Rect(0, 0, 0, 0);
			}
			
			// The marker sits 5 units past the fill's end, plus the visible part of the 10-unit
			// end piece.
			g_StaminaGageCur.transform.position = new Vector3(ts_StaminaGage3.transform.position.x + ts_StaminaGage3.dimensions.x + 5 + (tc_StaminaGageR3.ClipRect.width * 10), g_StaminaGageCur.transform.position.y, g_StaminaGageCur.transform.position.z);
		}
		else{
			tc_StaminaGageR3.ClipRect = new Rect(0, 0, 0, 1);
			ts_StaminaGage3.dimensions = new Vector2(0, ts_StaminaGage.dimensions.y);
			
			// Below 990 the width is 400*((value+10)/1000)-12, so 500 gives 192. From 990 to 1000
			// the fill width is left as it was and only the end piece grows; 995 shows half of it.
			if(value + 10 >= staminaBasic){
				tc_StaminaGageR.ClipRect = new Rect(0, 0, (10 - (staminaBasic - value)) / 10, 1);
			}
			else{
				ts_StaminaGage.dimensions = new Vector2(staminaScale * ((value + 10) / staminaBasic) - 12, ts_StaminaGage.dimensions.y);
				tc_StaminaGageR.ClipRect = new Rect(0, 0, 0, 0);
			}
			g_StaminaGageCur.transform.position = new Vector3(ts_StaminaGage.transform.position.x + ts_StaminaGage.dimensions.x + 5 + (tc_StaminaGageR.ClipRect.width * 10), g_StaminaGageCur.transform.position.y, g_StaminaGageCur.transform.position.z);
		}
		
		// The dial turns only while ApplyStamina keeps being called, using a negative z angle.
		tt_StaminaTimeCtrl += (Time.deltaTime * 100);
		g_StaminaTime.transform.rotation = Quaternion.Euler(0 ,0, -tt_StaminaTimeCtrl);
	}
	
	public void ApplyStealPower(float value){
		// Every 100 steal points is one level, so 250 fills the gauge halfway and shows "2".
		// Commit rebuilds the text mesh after the change.
		cs_StealGage.ClipRect = new Rect(0, 0, (value % 100) / 100, 1);
		tt_StealText.text = Mathf.FloorToInt(value / 100).ToString();
		tt_StealText.Commit();
	}
	
	public void InitMission(MissionData data){
		s_MissionItem.SetSprite(Util.CollectionDataLoad(data.spirteCollection), data.spirteID);
		float maxScale = Mathf.Max(s_MissionItem.GetBounds().extents.x, s_MissionItem.GetBounds().extents.y);
		// Scale is 30 divided by the larger half-extent of the sprite's bounds, so tall and wide
		// icons fit the same box.
		s_MissionItem.transform.localScale = Vector3.one * 30 / maxScale;
		
		t_MissionNum.text = "0 / " + data.getItemNum;
	}
	
	public IEnumerator MissionItemFly(float time){
		// The clone moves in the grandparent's space between fixed local points. Its rotation goes
		// from its current z to 1080, which is three turns when starting at zero.
		GameObject g = (GameObject)Instantiate(s_MissionItem.gameObject);
		g.transform.parent = s_MissionItem.transform.parent.parent;
		g.transform.localScale = s_MissionItem.transform.localScale;
		g.transform.localPosition = new Vector3(329.74f, -494, -0.5f);
		
		Vector3 fromPos = new Vector3(329, -494, -0.5f);
		Vector3 toPos = new Vector3(65, -153, -0.5f);
		
		Vector3 euler = g.transform.localEulerAngles;
		float fromRotation = euler.z;
		float toRotation = 1080;
		
		float t = 0;
		while(t < time){
			float nt = Mathf.Clamp01(t / time);
			// Sine easing makes the motion start fast and slow down near the end.
			nt = Mathf.Sin(nt * Mathf.PI * 0.5f);
			
			g.transform.localPosition = Vector3.Lerp(fromPos, toPos, nt);
			euler.z = Mathf.Lerp(fromRotation, toRotation, nt);
			g.transform.localEulerAngles = euler;
			
			// Elapsed time is summed from deltaTime after each wait, so the flight follows
			// Time.timeScale.
			yield return new WaitForSeconds(Time.deltaTime);
			t += Time.deltaTime;
		}
		
		// Only the rotation is reset here; the position keeps its last eased value when the pulse
		// starts.
		g.transform.localEulerAngles = Vector3.zero;
		
		StartCoroutine(textNum(g, 0.2f));
	}
	
	/// <summary>
	/// The clone swells to 1.4 times its scale while the counter text shifts from the yellow c1 to
	/// white, and then both go back. Each half runs in fixed 0.05 s steps, so a time of 0.2 gives
	/// about four steps per half.
	/// </summary>
	public IEnumerator textNum(GameObject g, float time){
		Vector3 fromScale = g.transform.localScale;
		Vector3 toScale = fromScale * 1.4f;
		
		Color c1 = new Color(0.95f, 0.77f, 0, 1);
		Color c2 = new Color(1, 1, 1, 1);
		
		float t = 0;
		while(t < time){
			float nt = Mathf.Clamp01(t / time);
			nt = Mathf.Sin(nt * Mathf.PI * 0.5f);
			
			t_MissionNum.color = Color.Lerp(c1, c2, nt);
			
			g.transform.localScale = Vector3.Lerp(fromScale, toScale, nt);
			
			yield return new WaitForSeconds(0.05f);
			t += 0.05f;
		}
		
		t = 0;
		while(t < time){
			float nt = Mathf.Clamp01(t / time);
			nt = Mathf.Sin(nt * Mathf.PI * 0.5f);
			
			t_MissionNum.color = Color.Lerp(c2, c1, nt);
			
			g.transform.localScale = Vector3.Lerp(toScale, fromScale, nt);
			
			yield return new WaitForSeconds(0.05f);
			t += 0.05f;
		}
		
		// The text ends on c1 and the flown clone is destroyed, so no extra object is left behind.
		t_MissionNum.color = c1;
		Destroy(g);
	}
	
	/// <summary>
	/// Waits `time` seconds counted with tk2dUITime.deltaTime, yielding one frame per step. It then
	/// plays "Mission_Complate" on the clear banner's parent and, two seconds later, hides the
	/// counter's parent.
	/// </summary>
	public IEnumerator MissionSucAni(float time){
		float t = 0;
		while(t < time){
			yield return 0;
			t += tk2dUITime.deltaTime;
		}
		
		g_Mission_clear.transform.parent.gameObject.animation.Play("Mission_Complate");
		
		t = 0;
		while(t < 2){
			yield return 0;
			t += tk2dUITime.deltaTime;
		}
		
		t_MissionNum.transform.parent.gameObject.SetActive(false);
	}
}
