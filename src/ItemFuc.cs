/*
 * Runs the player's power-ups and passive abilities for a run. Start spends the pre-run items held
 * in UserData, or applies the list in conVersion.applyItem when UserData.mNetMain is set, then
 * saves. It then builds the ability list from the balloon, character, random-box buff and equipped
 * gear. Other scripts start timed effects through the ...Start methods, and Update ticks pull,
 * trap change, safe floor, flight, lucky, chili and invisible every frame so their timers count
 * down and visuals pulse. Lucky, chili/rope and invisible share one set of pulse state and one
 * saved shader, so overlapping effects drive the same values.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class ItemFuc : MonoBehaviour {
	/// <summary>
	/// Default magnet length in seconds, used when pullStart gets a time of 0.
	/// </summary>
	public float pullItemMaxTime = 3;
	/// <summary>
	/// Remaining magnet seconds, shared by both pullStart overloads and lengthened by fly on the
	/// first frame of a flight.
	/// </summary>
	private float pullItemTime;
	public bool b_pull;
	/// <summary>
	/// Radius of the OverlapSphere search in the b_pull magnet mode.
	/// </summary>
	public float pullDis = 5;
	
	private bool b_TrapChange;
	public float trapChangeDis = 1000;
	
	public bool b_Notfall;
	/// <summary>
	/// Remaining seconds of the safe floor; Update and flyStart overwrite it right after
	/// NotfallStart to match the dash or flight length.
	/// </summary>
	public float notfallTime;
	public float notfallMaxTime = 2;
	
	public bool b_fly;
	private float flyTime;
	/// <summary>
	/// Default flight length; a nonzero flyStart time replaces it, and that value stays for later
	/// calls that pass 0.
	/// </summary>
	public float flyMaxTime = 2;
	public float flySpeed = 1.5f;
	
	public bool b_startDash;
	/// <summary>
	/// Seconds left of the start dash; fly does not end a flight while this is above 0.
	/// </summary>
	public float startDashTime;
	
	/// <summary>
	/// Holds a number rather than a flag: 1 from the basic barrier item, or item 103's ability
	/// value from the premium one; reset sets it back to 0.
	/// </summary>
	public int b_barrier = 0;
	
	public bool b_lv2X;
	
	public bool b_revival;
	
	public bool b_lucky;
	private float luckyTime;
	public float luckyMaxTime = 3;
	/// <summary>
	/// Pulse settings come in Max/Min/Value groups: two bounds and a per-second step passed to
	/// Util.upDown, the Run group while time left is above the EndColorTime threshold, the End
	/// group after it.
	/// </summary>
	private float luckyRunColorMax = 0.6f;
	private float luckyRunColorMin = 0.4f;
	private float luckyRunColorValue = 1;
	private float luckyRunAlphaMax = 1;
	private float luckyRunAlphaMin = 1;
	private float luckyRunAlphaValue = 1;
	private float luckyEndColorMax = 1;
	private float luckyEndColorMin = 0.4f;
	private float luckyEndColorValue = 5;
	private float luckyEndAlphaMax = 1;
	private float luckyEndAlphaMin = 1;
	private float luckyEndAlphaValue = 1;
	private GameObject g_luckyItem;
	private tk2dSprite s_luckyItem;
	private float luckyItemSpeed;
	private float luckyItemUpDown;
	private bool b_luckyItemUpDown;
	/// <summary>
	/// Seconds left at which lucky switches from run pulsing to end pulsing.
	/// </summary>
	private float luckyEndColorTime = 2;
	
	public bool b_chili;
	public float chiliMaxTime = 3;
	private float chiliTime;
	/// <summary>
	/// Tint put on the player sprite by chili and Dr Hell; rope uses ropeCharColor instead.
	/// </summary>
	private Color chiliCharColor = new Color(1, 0, 0, 0.6f);
	private float chiliRunColorMax = 1;
	private float chiliRunColorMin;
	private float chiliRunColorValue = 5;
	private float chiliEndColorMax = 1;
	private float chiliEndColorMin = 0.4f;
	private float chiliEndColorValue = 10;
	private float chiliRunAlphaMax = 1;
	private float chiliRunAlphaMin = 0.8f;
	private float chiliRunAlphaValue = 2;
	private float chiliEndAlphaMax = 1;
	private float chiliEndAlphaMin = 0.5f;
	private float chiliEndAlphaValue = 2;
	private float chiliEndColorTime = 2;
	private tk2dSprite s_chiliChar;
	private Color ropeCharColor = new Color(1, 1, 1, 0.6f);
	private float ropeRunColorMax = 1;
	private float ropeRunColorMin ;
	private float ropeRunColorValue = 5;
	private float ropeEndColorMax = 1;
	private float ropeEndColorMin = 0.4f;
	private float ropeEndColorValue = 10;
	private float ropeRunAlphaMax = 1;
	private float ropeRunAlphaMin = 0.8f;
	private float ropeRunAlphaValue = 2;
	private float ropeEndAlphaMax = 1;
	private float ropeEndAlphaMin = 0.5f;
	private float ropeEndAlphaValue = 2;
	/// <summary>
	/// Rope counts down with chiliTime; this is the seconds left at which its end pulsing starts.
	/// </summary>
	private float ropeEndColorTime = 2;
	
	public bool b_lightning;
	
	public bool b_invisible;
	public float invisibleMaxTime = 10;
	private float invisibleTime;
	private Color invisibleCharColor = new Color(0,0,0,0.3f);
	private GameObject g_invisibleChar;
	private tk2dSprite s_invisibleChar;
	private float invisibleRunColorMax = 0.2f;
	private float invisibleRunColorMin = 0.15f;
	private float invisibleRunColorValue = 1;
	private float invisibleEndColorMax = 0.4f;
	private float invisibleEndColorMin = 0.2f;
	private float invisibleEndColorValue = 3;
	private float invisibleRunAlphaMax = 0.5f;
	private float invisibleRunAlphaMin = 0.3f;
	private float invisibleRunAlphaValue = 1;
	private float invisibleEndAlphaMax = 1;
	private float invisibleEndAlphaMin = 0.6f;
	private float invisibleEndAlphaValue = 3;
	private float invisibleEndColorTime = 1;
	/// <summary>
	/// Pulse state shared by lucky, chili/rope and invisible; when two run in the same frame each
	/// steps these same values.
	/// </summary>
	private bool b_alphaUp;
	private float alpha;
	private bool b_colorDepthUp;
	private float colorDepth;
	/// <summary>
	/// Player shader captured by the first effect that swaps it and never cleared, so every effect
	/// end restores that first shader.
	/// </summary>
	private Shader orshader;
	
	public bool b_afterimage;
	private float afterimageTime;
	public float afterimageMaxTime = 10;
	
	public bool b_powBuster;
	
	public GameObject g_lightning;
	
	public bool b_inven;
	
	public bool b_startDash2;
	public bool b_stealUp;
	
	public bool b_BallonReBirth;
	public float BallonReBirthValue;
	public bool b_CharReBirth;
	public float CharReBirthValue;
	public bool b_RandomReBirth;	
	/// <summary>
	/// Replaced only when the random-box buff is the CharReBirth ability.
	/// </summary>
	public float RandomReBirthValue = 520;
	public bool b_itemReBirth;
	/// <summary>
	/// abilityCheck always overwrites this with staminaRunMinus times item 4's ability value.
	/// </summary>
	public float itemReBirthValue = 520;
	public bool b_itemReBirth2;
	public bool b_itemReBirth2Fall;
	/// <summary>
	/// Start replaces this whenever a premium revival item is applied.
	/// </summary>
	public float itemReBirth2Value = 520;
	
	public int upgradeItem;	
	public int upgradeSteal;
	
	public int rocketReBirth;
	/// <summary>
	/// Capacity and timer of the chosen balloon level, raised by the _BounsLoadAdd and
	/// _BounsGageAdd abilities in abilityCheck.
	/// </summary>
	public int ballonLoad;
	public float ballonTime;
	
	/// <summary>
	/// Each entry is {ability ID, value, third slot}; only the first two slots are written. After
	/// abilityCheck each ID appears once, holding the summed value.
	/// </summary>
	private List<float[]> ability = new List<float[]>();
	
	private CharMove mCharMove;
	private LandMake mLandMake;
	private GameUI mGameUI;
	
	private Transform MyTransform, MyTransform2;
	/// <summary>
	/// Coins already being tweened toward the player; membership keeps a coin from getting a second
	/// coroutine while the first runs.
	/// </summary>
	private List<Transform> magnetObj = new List<Transform>();
	/// <summary>
	/// Latch so fly adds its remaining time to the magnet only on the first frame of a flight; set
	/// again when the flight ends and by reset.
	/// </summary>
	private bool b_flyTime = true;
	
	/// <summary>
	/// Second magnet mode from the two-argument pullStart, with its own radius disPullDis.
	/// </summary>
	private bool b_disPull;
	private float disPullDis;
	
	// Use this for initialization
	void Start () {
		MyTransform = transform;
		MyTransform2 = new GameObject().transform;
		
		// Loaded before the item counts are read; the counts spent below are written back by
		// UserData.save further down.
		UserData.load();
		
		// Registers this instance so calls through ResourcesCon.mItemFuc, including those inside
		// abilityCheck, reach it; this must happen before abilityCheck runs.
		ResourcesCon.mItemFuc = this;
		
		// Looked up by name on this same GameObject; mGameUI is used below and in abilityCheck, so
		// a GameUI must be attached.
		mCharMove = GetComponent("CharMove") as CharMove;
		mLandMake = GetComponent("LandMake") as LandMake;
		mGameUI = GetComponent("GameUI") as GameUI;
		
		// Tutorial runs apply no items.
		if(!UserData.b_tutoPlay)
		{
			if(UserData.mNetMain == null)
			{
				// Non-premium players spend one of each basic item they hold; revival is only
				// flagged here and its count is not reduced.
				if(!UserData.b_Premium)
				{
					if(UserData.startDashNum > 0 || b_startDash)
					{
						UserData.startDashNum--;
						b_startDash = true;
					}
					if(UserData.lvX2Num > 0)
					{
						UserData.lvX2Num--;
						b_lv2X = true;
					}
					if(UserData.powBusterNum > 0)
					{
						UserData.powBusterNum--;
						b_powBuster = true;
					}
					if(UserData.barrierNum > 0)
					{
						UserData.barrierNum--;
						b_barrier = 1;
					}
					if(UserData.revivalNum > 0)
					{
						b_itemReBirth = true;
					}
				}
				else
				{
					// Premium players spend the tier-two items, whose strengths come from item
					// rows 100 to 104.
					if(UserData.startDash2Num > 0)
					{
						UserData.startDash2Num--;
						b_startDash2 = true;
					}
					if(UserData.steal2Num > 0)
					{
						UserData.steal2Num--;
						b_stealUp = true;
					}
					if(UserData.powBuster2Num > 0)
					{
						UserData.powBuster2Num--;
						// Raises the steal cap to item 102's value and fills the steal power to
						// it.
						mGameUI.stealMax = txtDataLoad.mItemData[102].abilityVaule;
						mGameUI.stealPower = mGameUI.stealMax;
					}
					if(UserData.barrier2Num > 0)
					{
						UserData.barrier2Num--;
						b_barrier = (int)txtDataLoad.mItemData[103].abilityVaule;
					}
					if(UserData.revival2Num > 0)
					{
						UserData.revival2Num--;
						b_itemReBirth2 = true;
						b_itemReBirth2Fall = true;
						// The revival amount scales with stamina drain; e.g. staminaRunMinus 2 and
						// an ability value of 50 give 100.
						itemReBirth2Value = mGameUI.staminaRunMinus * txtDataLoad.mItemData[104].abilityVaule;
					}
				}
			}
			else
			{
				// With a network session the counts are set to the amounts in applyItem instead of
				// being decremented.
				if(conVersion.applyItem != null)
				{
					for(int i = 0; i < conVersion.applyItem.Count; i++)
					{
						print(conVersion.applyItem[i].ItemId);
						if(conVersion.applyItem[i].ItemId == 0)
						{
							UserData.startDashNum = conVersion.applyItem[i].ItemAmount;
							b_startDash = true;
						}
						else if(conVersion.applyItem[i].ItemId == 1)
						{
							UserData.lvX2Num = conVersion.applyItem[i].ItemAmount;
							b_lv2X = true;
						}
						else if(conVersion.applyItem[i].ItemId == 2)
						{
							UserData.powBusterNum = conVersion.applyItem[i].ItemAmount;
							b_powBuster = true;
						}
						else if(conVersion.applyItem[i].ItemId == 3)
						{
							UserData.barrierNum = conVersion.applyItem[i].ItemAmount;
							b_barrier = 1;
						}
						else if(conVersion.applyItem[i].ItemId == 100)
						{
							UserData.startDash2Num = conVersion.applyItem[i].ItemAmount;
							b_startDash2 = true;
						}
						else if(conVersion.applyItem[i].ItemId == 101)
						{
							UserData.steal2Num = conVersion.applyItem[i].ItemAmount;
							b_stealUp = true;
						}
						else if(conVersion.applyItem[i].ItemId == 102)
						{
							UserData.powBuster2Num = conVersion.applyItem[i].ItemAmount;
							mGameUI.stealMax = txtDataLoad.mItemData[102].abilityVaule;
							mGameUI.stealPower = mGameUI.stealMax;
						}
						else if(conVersion.applyItem[i].ItemId == 103)
						{
							UserData.barrier2Num = conVersion.applyItem[i].ItemAmount;
							b_barrier = (int)txtDataLoad.mItemData[103].abilityVaule;
						}
						else if(conVersion.applyItem[i].ItemId == 104)
						{
							UserData.revival2Num = conVersion.applyItem[i].ItemAmount;
							b_itemReBirth2 = true;
							b_itemReBirth2Fall = true;
							itemReBirth2Value = mGameUI.staminaRunMinus * txtDataLoad.mItemData[104].abilityVaule;
						}
						
						// Reports each applied item; IDs below 10 are priced by the item row's
						// coin value, others by its cash value.
						if(conVersion.applyItem[i].ItemId < 10)
							UmengPluginsManage.UsePop(conVersion.applyItem[i].ItemId,1,txtDataLoad.mItemData[conVersion.applyItem[i].ItemId].coin,UmengPluginsManage.RECORDTRPE.BuyProp);
						else
						   UmengPluginsManage.UsePop(conVersion.applyItem[i].ItemId,1,txtDataLoad.mItemData[conVersion.applyItem[i].ItemId].cash,UmengPluginsManage.RECORDTRPE.BuyProp);
					}
					// Basic revival is flagged from the stored count, and b_revival is cleared.
					if(!UserData.b_Premium)
					{
						print("revivalNum "+UserData.revivalNum);
						if(UserData.revivalNum > 0)
						{
							b_itemReBirth = true;
						}
						b_revival = false;
					}
				}
			}
		}
			
		// Persists the counts spent above.
		UserData.save();
			
		// Needs mGameUI and ResourcesCon.mItemFuc, both set above.
		abilityCheck();
		if(g_lightning != null)
			g_lightning.SetActive(false);
	}
	
	/// <summary>
	/// Collects one [ID, value] entry per source, merges duplicate IDs, then adds the stat bonuses
	/// onto the current mGameUI and balloon values. It appends to ability, so a later call must
	/// clear the list first, as reset does.
	/// </summary>
	private void abilityCheck()
	{
		// nowBallon picks a row whose ID then indexes the same table again for the stats; both
		// must be valid indices.
		int ID = txtDataLoad.mballonData[UserData.nowBallon].ID;
		int level = txtDataLoad.mballonData[UserData.nowBallon].upGrade;
		
		ballonLoad = txtDataLoad.mballonData[ID].load[level];
		ballonTime = txtDataLoad.mballonData[ID].time[level];
		
		float[] ballon = new float[3];
		ballon[0] = txtDataLoad.mballonData[ID].AbilityID;
		ballon[1] = txtDataLoad.mballonData[ID].Ability[level,0];
		ability.Add(ballon);
		
		// A balloon with the ReBirth ability stores its value scaled by staminaRunMinus.
		if(ballon[0] == (float)ABILLTY._ReBirth)
		{	
			b_BallonReBirth = true;
			BallonReBirthValue = ballon[1] * mGameUI.staminaRunMinus; 
		}
		
		float[] ch = new float[3];
		ch[0] = txtDataLoad.mCharData[UserData.selCharIndex].AbilityID;
		ch[1] = txtDataLoad.mCharData[UserData.selCharIndex].Ability[txtDataLoad.mCharData[UserData.selCharIndex].upGrade,0];
		ability.Add(ch);
		
		if(ch[0] == (float)ABILLTY._CharReBirth)
		{
			b_CharReBirth = true;
			CharReBirthValue = ch[1] * mGameUI.staminaRunMinus; 
		}
		
		// Only random-box type 0 with a buff of 0 or more contributes; if no buff in box 0
		// matches, the entry stays all zero and is still added.
		if(UserData.randomBoxBuff >= 0 && UserData.randomBoxType == 0)
		{
			float[] randomBox = new float[3];
			for(int i = 0; i < txtDataLoad.mRandomBoxData.mBoxContent[0].mBuff.Count; i ++)
			{
				if(txtDataLoad.mRandomBoxData.mBoxContent[0].mBuff[i].buffType == UserData.randomBoxBuff)
				{
					randomBox[0] = txtDataLoad.mRandomBoxData.mBoxContent[0].mBuff[i].buffType;
					randomBox[1] = txtDataLoad.mRandomBoxData.mBoxContent[0].mBuff[i].buffValue;
					break;
				}
			}
			ability.Add(randomBox);
			if(randomBox[0] == (float)ABILLTY._CharReBirth)
			{
				b_RandomReBirth = true;
				RandomReBirthValue = randomBox[1] * mGameUI.staminaRunMinus;
			}
		}
		
		// Gear IDs missing from EquipItemList are skipped; the gear's type selects the ability row
		// and its level selects the value.
		for(int i = 0; i < UserData.sel_EquipItem.Count; i ++)
		{
			if(txtDataLoad.EquipItemList.ContainsKey(UserData.sel_EquipItem[i]))
			{
				int type = txtDataLoad.EquipItemList[UserData.sel_EquipItem[i]].GearType;
				float[] equip = new float[3];
				equip[0] = txtDataLoad.EquipItemDataList[type].abilityId;
				equip[1] = txtDataLoad.EquipItemDataList[type].abilityValue[txtDataLoad.EquipItemList[UserData.sel_EquipItem[i]].GearLevel];
				ability.Add(equip);
				print(type+" "+(ABILLTY)txtDataLoad.EquipItemDataList[type].abilityId);
			}
		}
		
		itemReBirthValue = mGameUI.staminaRunMinus * txtDataLoad.mItemData[4].abilityVaule;
		
		// Merges entries with the same ID by adding j's value into i and removing j; j-- revisits
		// the slot the removal shifted into. Example: (7, 2), (3, 1), (7, 3) become (7, 5), (3,
		// 1).
		for(int i = 0; i < ability.Count; i ++)
		{	
			for(int j = 0; j < ability.Count; j ++)
			{	
				if(i != j && ability[i][0] == ability[j][0])
				{
					ability[i][1] += ability[j][1];
					ability.RemoveAt(j);
					j--;
				}
			}
		}
		
		// These lookups go through ResourcesCon.mItemFuc, which Start set to this instance.
		if(ResourcesCon.mItemFuc.abilityCheck(ABILLTY._PowMaxAdd))
		{
			mGameUI.stealMax += ResourcesCon.mItemFuc.abilityValue(ABILLTY._PowMaxAdd);
		}
		if(ResourcesCon.mItemFuc.abilityCheck(ABILLTY._TimeMaxAdd))
		{
			// Raising the stamina cap also refills stamina to the new cap.
			mGameUI.staminaGageMax += ResourcesCon.mItemFuc.abilityValue(ABILLTY._TimeMaxAdd);
			mGameUI.staminaGageValue = mGameUI.staminaGageMax;
		}
		if(ResourcesCon.mItemFuc.abilityCheck(ABILLTY._BounsLoadAdd))
		{
			// Truncated to int, so a bonus of 2.7 adds 2.
			ballonLoad += (int)ResourcesCon.mItemFuc.abilityValue(ABILLTY._BounsLoadAdd);
		}
		if(ResourcesCon.mItemFuc.abilityCheck(ABILLTY._BounsGageAdd))
		{
			ballonTime += ResourcesCon.mItemFuc.abilityValue(ABILLTY._BounsGageAdd);
		}
		if(ResourcesCon.mItemFuc.abilityCheck(ABILLTY._rocketreBirth))
		{
			rocketReBirth = (int)ResourcesCon.mItemFuc.abilityValue(ABILLTY._rocketreBirth);
		}
	}
	
	/// <summary>
	/// Prepares a new run: removes the lucky item and barrier, zeros most effect timers, re-arms
	/// the start dash and rebuilds the ability list. Flags such as b_pull, b_Notfall, b_chili and
	/// b_invisible stay set, so those effects end on their next tick because their timers are now
	/// 0.
	/// </summary>
	public void reset()
	{
		if(g_luckyItem)
			Destroy(g_luckyItem);
		
		if(ResourcesCon.c_i_barrier_001 != null)
			Destroy(ResourcesCon.c_i_barrier_001);
		b_barrier = 0;
		
		pullItemTime = 0;
		notfallTime = 0;
		flyTime = 0;
		chiliTime = 0;
		invisibleTime = 0;
		
		b_flyTime = true;
		b_fly = false;
		
		// Set so the next sliding state in Update launches the start dash again.
		b_startDash = true;
		
		// Cleared before abilityCheck, so the rebuild reads a buff of 0.
		UserData.randomBoxBuff = 0;
		
		ability.Clear();
		abilityCheck();
		
		if(!UserData.b_Premium)
		{
			print("revivalNum "+UserData.revivalNum);
			if(UserData.revivalNum > 0)
			{
				b_itemReBirth = true;
			}
			b_revival = false;
		}
	}
	
	/// <summary>
	/// Linear search for any entry with the given ability; IDs are stored as floats and compared
	/// after int casts.
	/// </summary>
	public bool abilityCheck(ABILLTY mABILLTY)
	{
		for(int i = 0; i < ability.Count; i ++)
		{
			if((int)ability[i][0] == (int)mABILLTY)
			{
				return true;
			}
		}
		return false;
	}
	
	/// <summary>
	/// Returns the first matching value, or 0 when the ability is absent.
	/// </summary>
	public float abilityValue(ABILLTY mABILLTY)
	{
		for(int i = 0; i < ability.Count; i ++)
		{
			if((int)ability[i][0] == (int)mABILLTY)
			{
				return ability[i][1];
			}
		}
		return 0;
	}
	
	// Update is called once per frame
	void Update () {

		// The start dash fires when the character is sliding and not already flying.
		if(UserData.mCharacterState == UserData.CHARACTER_STATE._SLIDING)
		{
			if(b_startDash || b_startDash2)
			{
				if(!b_fly)
				{	
					// flyStart and NotfallStart set their own timers; the assignments below then
					// override them with the dash item's duration.
					flyStart(0);
					NotfallStart(0);
					b_fly = true;
					// The premium dash becomes the basic dash flag with item 100's duration and
					// swaps the trail's child effects; fly swaps them back when the flight ends.
					if(b_startDash2)
					{
						notfallTime = txtDataLoad.mItemData[100].abilityVaule;
						startDashTime = txtDataLoad.mItemData[100].abilityVaule;
						b_startDash = true;
						b_startDash2 = false;
						ResourcesCon.character_trail_01.transform.GetChild(0).gameObject.SetActive(false);
						ResourcesCon.character_trail_01.transform.GetChild(1).gameObject.SetActive(true);
					}
					else
					{
						notfallTime = txtDataLoad.mItemData[0].abilityVaule;
						startDashTime = txtDataLoad.mItemData[0].abilityVaule;
					}
					// The bonus lengthens the dash and the safe floor by the same amount, e.g. 3
					// plus 1.5 gives 4.5 for both.
					if(ResourcesCon.mItemFuc.abilityCheck(ABILLTY._StartDashTimeAdd))
					{
						startDashTime += ResourcesCon.mItemFuc.abilityValue(ABILLTY._StartDashTimeAdd);
						notfallTime = startDashTime;
					}
				}
			}
		}
		// Each effect ticks every frame in this order; fly sets b_pull after pull has run, so a
		// flight's magnet first scans on the next frame.
		pull();
		TrapChange();
		Notfall();
		fly();
		lucky();
		chili();
		invisible();
	}
	
	/// <summary>
	/// Time 0 means the default length; any other time lengthens a running magnet instead of
	/// replacing it. Example: 1.5 s left and pullStart(2) give 3.5 s, plus _MagnetTimeAdd if held.
	/// </summary>
	public void pullStart(float time = 0)
	{
		b_pull = true;
		if(time == 0)
		{
			pullItemTime = pullItemMaxTime;
		}
		else
		{
			if(pullItemTime <= 0)
				pullItemTime = time;
			else
				pullItemTime+=time;
		}
		if(ResourcesCon.mItemFuc.abilityCheck(ABILLTY._MagnetTimeAdd))
		{
			pullItemTime += ResourcesCon.mItemFuc.abilityValue(ABILLTY._MagnetTimeAdd);
		}
	}
	
	/// <summary>
	/// Distance variant: uses b_disPull and disPullDis, and sets the timer outright rather than
	/// adding to it.
	/// </summary>
	public void pullStart(float time, float dis)
	{
		b_disPull = true;
		if(time == 0)
		{
			pullItemTime = pullItemMaxTime;
		}
		else
		{
			pullItemTime = time;
		}
		disPullDis = dis;
		if(ResourcesCon.mItemFuc.abilityCheck(ABILLTY._MagnetTimeAdd))
		{
			pullItemTime += ResourcesCon.mItemFuc.abilityValue(ABILLTY._MagnetTimeAdd);
		}
	}
	
	
	/// <summary>
	/// Pulls one coin toward the player for up to time seconds, moving slidingSpeed*2 units per
	/// frame (not scaled by frame time) and pinning z to 0.01. Stops early if the coin is destroyed
	/// or inactive, then drops it from magnetObj and places it on the player.
	/// </summary>
	private IEnumerator coTweenTransformTo(Transform Mtransform, float time)
    {
		float t = 0;
		while(t < time && Mtransform != null && Mtransform.active)
		{
			if(Mtransform == null)
				break;
			Mtransform.position = Vector3.MoveTowards(Mtransform.position, MyTransform.position, mCharMove.slidingSpeed*2);
			Mtransform.position = new Vector3(Mtransform.position.x, Mtransform.position.y, 0.01f);
			yield return 0;
			t += tk2dUITime.deltaTime;
		}
		if(magnetObj != null)
			magnetObj.Remove(Mtransform);
		if(Mtransform != null)
			Mtransform.position = MyTransform.position;
    }
	
	/// <summary>
	/// Three exclusive modes: the timed b_pull magnet, the distance magnet, and the passive _Magnet
	/// ability whose value is the radius. While paused the timed modes fail their condition and
	/// fall through to the passive branch.
	/// </summary>
	private void pull()
	{
		if(b_pull && UserData.mCharacterState != UserData.CHARACTER_STATE._PAUSE)
		{
			// The scan below still runs on the frame the timer expires.
			pullItemTime -= Time.deltaTime;
			if(pullItemTime <= 0)
			{
				b_pull = false;
				mCharMove.effEnd();
			}
			
			// Searches a fixed layer mask; only Coin-tagged objects ahead of the player (larger x)
			// and not already tweening are pulled.
			Collider[] sphere_backCollisionList = Physics.OverlapSphere(MyTransform.position, pullDis, 262145);
            foreach (Collider obj in sphere_backCollisionList)
			{
				Transform Mtransform = obj.transform;
				if(Mtransform.gameObject.CompareTag("Coin"))
				{
					if(Mtransform.position.x > MyTransform.position.x)
					{
						if(!magnetObj.Contains(Mtransform))
						{
							// Stopping the coin's own animation keeps it from fighting the tween.
							if(Mtransform.animation != null && Mtransform.animation.isPlaying)
							{
								Mtransform.animation.Stop();
							}
							magnetObj.Add(Mtransform);
							StartCoroutine(coTweenTransformTo(Mtransform,0.4f));	
						}
					}
				}
			}
		}
		else if(b_disPull && UserData.mCharacterState != UserData.CHARACTER_STATE._PAUSE)
		{
			pullItemTime -= Time.deltaTime;
			if(pullItemTime <= 0)
			{
				b_disPull = false;
				mCharMove.effEnd();
			}
			
			Collider[] sphere_backCollisionList = Physics.OverlapSphere(MyTransform.position, disPullDis, 262145);
            foreach (Collider obj in sphere_backCollisionList)
			{
				Transform Mtransform = obj.transform;
				if(Mtransform.gameObject.CompareTag("Coin"))
				{
					if(Mtransform.position.x > MyTransform.position.x)
					{
						if(!magnetObj.Contains(Mtransform))
						{
							if(Mtransform.animation != null && Mtransform.animation.isPlaying)
							{
								Mtransform.animation.Stop();
							}
							
							magnetObj.Add(Mtransform);
							StartCoroutine(coTweenTransformTo(Mtransform,0.4f));	
						}
					}
				}
			}
		}
		else
		{
			if(ResourcesCon.mItemFuc.abilityCheck(ABILLTY._Magnet))
			{
				Collider[] sphere_backCollisionList;
				float dis = ResourcesCon.mItemFuc.abilityValue(ABILLTY._Magnet);
				sphere_backCollisionList = Physics.OverlapSphere(MyTransform.position, dis, 262145);
	            foreach (Collider obj in sphere_backCollisionList)
				{
					Transform Mtransform = obj.transform;
					if(Mtransform.gameObject.CompareTag("Coin"))
					{
						if(Mtransform.position.x > MyTransform.position.x)
						{
							if(!magnetObj.Contains(Mtransform))
							{
								if(Mtransform.animation != null && Mtransform.animation.isPlaying)
								{
									Mtransform.animation.Stop();
								}
								magnetObj.Add(Mtransform);
								StartCoroutine(coTweenTransformTo(Mtransform,0.4f));	
							}
						}
					}
				}
			}
		}
	}
	#region PullItem
	/// <summary>
	/// Marks a one-shot conversion that TrapChange carries out on the next Update.
	/// </summary>
	public void TrapChangeStart()
	{
		b_TrapChange = true;
	}
	
	
	/// <summary>
	/// Turns each spawned Trap-tagged object ahead of the player into a big coin by adding
	/// ChangeCoin, then clears the flag. dieTime uses integer division of the running count, so the
	/// first four traps get 0, 1, 1 and 2.
	/// </summary>
	private void TrapChange()
	{
		if(b_TrapChange)
		{
			int aa = 0;
			for(int i = 0; i < mLandMake.mBirthObj.Count; i ++)
			{
				if(mLandMake.mBirthObj[i] != null)
				{
					if(mLandMake.mBirthObj[i].transform.position.x > MyTransform.position.x)
					{
						if(mLandMake.mBirthObj[i].CompareTag("Trap"))
		                {
							ChangeCoin mChangeCoin = mLandMake.mBirthObj[i].AddComponent("ChangeCoin") as ChangeCoin;
							mChangeCoin.mChangeCoinType = ChangeCoinType._BIGCOIN;
							aa++;
							mChangeCoin.dieTime = aa/2;
		                }
					}
				}
			}
			b_TrapChange = false;
		}
	}
	
	/// <summary>
	/// Time 0 uses notfallMaxTime, and _NotFallAdd is added on every call. Shows each spawned
	/// object named Cloud and plays its safe_cloud animation.
	/// </summary>
	public void NotfallStart(float time = 0)
	{
		b_Notfall = true;
		if(time == 0)
			notfallTime = notfallMaxTime;
		else
			notfallTime = time;
		if(ResourcesCon.mItemFuc.abilityCheck(ABILLTY._NotFallAdd))
		{
			notfallTime += ResourcesCon.mItemFuc.abilityValue(ABILLTY._NotFallAdd);
		}
		if(mLandMake.mBirthObj == null)
			print("mBirthObj null");
		foreach(GameObject s_obj in mLandMake.mBirthObj)
		{
			if(s_obj != null && s_obj.name == "Cloud")
			{
				s_obj.SetActive(true);
				if(s_obj.animation != null)
				{
					s_obj.animation.Play("safe_cloud");
				}
			}
		}
	}
	
	/// <summary>
	/// Counts down and, on expiry, hides the Cloud objects and stops their animation.
	/// </summary>
	private void Notfall()
	{
		if(b_Notfall)
		{
			notfallTime -= Time.deltaTime;
			if(notfallTime <= 0)
			{
				b_Notfall = false;
				foreach(GameObject s_obj in mLandMake.mBirthObj)
				{
					if(s_obj != null && s_obj.name == "Cloud")
					{
						s_obj.SetActive(false);
						if(s_obj.animation != null)
						{
							s_obj.animation.Stop();
						}
					}
				}
			}
		}
	}
	
	/// <summary>
	/// Shows one cloud after index seconds, if it still exists by then.
	/// </summary>
	IEnumerator CloudMake(GameObject g, float index)
	{
		yield return new WaitForSeconds (index);
		if(g != null)
		{
			g.SetActive(true);
			if(g.animation != null)
			{
				g.animation.Play("safe_cloud");
			}
		}
	}
	
	/// <summary>
	/// A nonzero time replaces flyMaxTime for later calls too, and the _FlyTimeAdd bonus is added
	/// onto flyMaxTime itself. Both branches restart the flight and set the safe floor to the
	/// flight length; only a fresh start turns on the speed, dash and trail effects.
	/// </summary>
	public void flyStart(float time = 0)
	{
		if(time != 0)
			flyMaxTime = time;
		if(ResourcesCon.mItemFuc.abilityCheck(ABILLTY._FlyTimeAdd))
		{
			flyMaxTime += ResourcesCon.mItemFuc.abilityValue(ABILLTY._FlyTimeAdd);
		}
		if(b_fly)
		{
			NotfallStart(0);
			// Overrides NotfallStart's default so the floor lasts exactly as long as the flight.
			notfallTime = flyMaxTime;
			b_fly = true;
			flyTime = flyMaxTime;
		}
		else
		{
			b_fly = true;
			flyTime = flyMaxTime;
			
			ResourcesCon.speed_effect_01.SetActive(true);
			ResourcesCon.speed_dash_01.SetActive(true);
			ResourcesCon.character_trail_01.SetActive(true);
			
			NotfallStart(0);
			notfallTime = flyMaxTime;
		}
	}
	
	/// <summary>
	/// While flying, counts down flight time and, during a start dash, dash time. Keeps the magnet
	/// and safe-floor flags on, and on the first frame adds the remaining flight time to the magnet
	/// timer.
	/// </summary>
	private void fly()
	{
		if(b_fly)
		{
			flyTime -= Time.deltaTime;
			if(b_startDash)
				startDashTime -= Time.deltaTime;
			b_pull = true;
			if(b_flyTime)
			{
				b_flyTime = false;
				if(pullItemTime <= 0)
					pullItemTime = flyTime;
				else
					pullItemTime+=flyTime;
			}
				
			// A flight ends only when both timers are used up, so a dash longer than the flight
			// keeps the player flying.
			if(startDashTime <= 0)
			{
				b_startDash = false;
			}
			b_Notfall = true;
			if(flyTime <= 0 && startDashTime <= 0)
			{
				ResourcesCon.character_trail_01.transform.GetChild(0).gameObject.SetActive(true);
				ResourcesCon.character_trail_01.transform.GetChild(1).gameObject.SetActive(false);
				
				ResourcesCon.speed_effect_01.SetActive(false);
				ResourcesCon.character_trail_01.SetActive(false);
				ResourcesCon.speed_dash_01.SetActive(false);
				b_flyTime = true;
				b_fly = false;
				// Leaves a 0.1 s safe floor after landing.
				NotfallStart(0.1f);
				b_startDash = false;
				
				if(UserData.mCharacterState != UserData.CHARACTER_STATE._BONUS)
				{
					ResourcesCon.mCharMove.noDemageingTime = -1;
				}
			}
		}
	}
	#endregion
	
	#region LuckyCharm
	/// <summary>
	/// A nonzero time replaces luckyMaxTime for later calls, and _LuckyTimeAdd is added onto it.
	/// The picked-up item stops colliding and gets ResourcesCon.Addshader so it can pulse; it must
	/// have a BoxCollider and a tk2dSprite.
	/// </summary>
	public void luckyStart(GameObject g_item, float time = 0)
	{
		if(time != 0)
			luckyMaxTime = time;
		
		if(ResourcesCon.mItemFuc.abilityCheck(ABILLTY._LuckyTimeAdd))
		{
			luckyMaxTime += ResourcesCon.mItemFuc.abilityValue(ABILLTY._LuckyTimeAdd);
		}
		
		b_lucky = true;
		luckyTime = luckyMaxTime;
		// Saves the player's shader only if no earlier effect has.
		if(orshader == null)
			orshader = ResourcesCon.g_Player.renderer.material.shader;
		alpha = luckyRunColorMax;
		
		g_luckyItem = g_item;
		g_luckyItem.GetComponent<BoxCollider>().enabled = false;
		g_luckyItem.renderer.material.shader = ResourcesCon.Addshader;
		s_luckyItem = g_luckyItem.GetComponent<tk2dSprite>();

	}
	
	public void lucky()
	{
		if(b_lucky)
		{
			luckyTime -= Time.deltaTime;
			
			// Above luckyEndColorTime the run bounds and steps apply; at or below it the end group
			// pulses with a larger step.
			if(luckyTime > luckyEndColorTime)
			{
				Util.upDown(ref b_colorDepthUp, ref colorDepth, luckyRunColorValue*Time.deltaTime, 
				luckyRunColorMax, luckyRunColorMin);
				Util.upDown(ref b_alphaUp, ref alpha, luckyRunAlphaValue*Time.deltaTime, 
				luckyRunAlphaMax, luckyRunAlphaMin);
			}
			else
			{
				Util.upDown(ref b_colorDepthUp, ref colorDepth, luckyEndColorValue*Time.deltaTime, 
				luckyEndColorMax, luckyEndColorMin);
				Util.upDown(ref b_alphaUp, ref alpha, luckyEndAlphaValue*Time.deltaTime, 
				luckyEndAlphaMax, luckyEndAlphaMin);
			}
			
			if(g_luckyItem != null)
			{
				Util.upDown(ref b_luckyItemUpDown, ref luckyItemUpDown, luckyRunColorValue*Time.deltaTime, 
				luckyRunColorMax, luckyRunColorMin);
				
				// Speed grows with elapsed time, at least 3 units per second. Example: max 3 s
				// with 2.5 s left gives 0.5*10 = 5; with 2.9 s left it gives 1, raised to 3.
				luckyItemSpeed = (luckyMaxTime - luckyTime)*10;
				luckyItemSpeed = Mathf.Max(3,luckyItemSpeed);
				// The target is offset (-0.8, 0.7) from the player, plus the bob value.
				g_luckyItem.transform.position = Vector3.MoveTowards(g_luckyItem.transform.position, 
					MyTransform.position + new Vector3(-0.8f,0.7f+luckyItemUpDown,0), Time.deltaTime*luckyItemSpeed);
				
				if(luckyTime > luckyEndColorTime)
				{
					// The run phase fades the sprite's alpha by half the speed per second; the end
					// phase drives the material's _Alpha from colorDepth instead.
					s_luckyItem.color = new Color(s_luckyItem.color.r, s_luckyItem.color.g, 
						s_luckyItem.color.b, s_luckyItem.color.a - Time.deltaTime*luckyItemSpeed/2);
				}
				else
				{
					g_luckyItem.renderer.material.SetFloat("_Alpha", colorDepth);
				}
			}
			
			// On expiry the player ends opaque white with the saved shader, and the item fades out
			// over 0.3 s.
			if(luckyTime <= 0)
			{
				b_lucky = false;
				ResourcesCon.s_Player.color = new Color(1,1,1,0);
				ResourcesCon.g_Player.renderer.material.shader = orshader;
				ResourcesCon.s_Player.color = new Color(1,1,1,1);
				
				if(g_luckyItem)
				{
					g_luckyItem.renderer.material.shader = orshader;
					StartCoroutine(Util.coTweenAlphaTo(g_luckyItem.transform, 0.3f, 0));
				}
			}
		}
	}
	#endregion

	#region ChiliRope
	/// <summary>
	/// Each call refreshes chili time and the safe floor; effect setup happens only while b_chili
	/// is still off.
	/// </summary>
	public void chiliStart(float time = 0)
	{
		if(time != 0)
			chiliMaxTime = time;
		chiliTime = chiliMaxTime;
		
		NotfallStart(0);
		notfallTime = chiliMaxTime;
		
		if(b_chili)
			return;
		
		b_chili = true;
		
		// With the _AcRope ability the spice effect is not shown if the rope effect is already
		// showing.
		if(ResourcesCon.mItemFuc.abilityCheck(ABILLTY._AcRope))
		{
			if(!ResourcesCon.Rope_effect.activeSelf)
			{
				ResourcesCon.c_i_spice_001.SetActive(true);
			}
		}
		else
		{
			ResourcesCon.c_i_spice_001.SetActive(true);	
		}
		// The tint and shader change happen only when the spice effect is visible.
		if(ResourcesCon.c_i_spice_001.activeSelf)
		{
			if(orshader == null)
				orshader = ResourcesCon.g_Player.renderer.material.shader;
			ResourcesCon.g_Player.renderer.material.shader = ResourcesCon.Addshader;
			ResourcesCon.s_Player.color = chiliCharColor;
			alpha = chiliRunColorMax;
		}
	}
	
	/// <summary>
	/// Like chili but always applies tint and shader, and shows the Dr Hell fire; shares
	/// chiliMaxTime and chiliTime with chili and rope.
	/// </summary>
	public void DrHellStart(float time = 0)
	{
		if(time != 0)
			chiliMaxTime = time;
		
		b_chili = true;
		chiliTime = chiliMaxTime;
		
		NotfallStart(0);
		notfallTime = chiliMaxTime;
		
		if(orshader == null)
			orshader = ResourcesCon.g_Player.renderer.material.shader;
		ResourcesCon.g_Player.renderer.material.shader = ResourcesCon.Addshader;
		ResourcesCon.s_Player.color = chiliCharColor;
		alpha = chiliRunColorMax;
		
		ResourcesCon.c_i_dr_hell_fire_001.SetActive(true);
	}
	/// <summary>
	/// Same timers as chili, with the ropeCharColor tint and the rope effect object; chili() picks
	/// rope pulsing while that object is active.
	/// </summary>
	public void RopeStart(float time = 0)
	{
		if(time != 0)
			chiliMaxTime = time;
		
		b_chili = true;
		chiliTime = chiliMaxTime;
		
		NotfallStart(0);
		notfallTime = chiliMaxTime;
		
		if(orshader == null)
			orshader = ResourcesCon.g_Player.renderer.material.shader;
		ResourcesCon.g_Player.renderer.material.shader = ResourcesCon.Addshader;
		ResourcesCon.s_Player.color = ropeCharColor;
		alpha = chiliRunColorMax;
		
		ResourcesCon.Rope_effect.SetActive(true);
	}
	
	/// <summary>
	/// Drives chili, Dr Hell and rope from one timer; each frame colorDepth becomes the sprite's
	/// alpha and alpha the material's _Alpha.
	/// </summary>
	public void chili()
	{
		if(b_chili)
		{
			chiliTime -= Time.deltaTime;
			if(ResourcesCon.Rope_effect != null && ResourcesCon.Rope_effect.activeSelf)
			{
				if(chiliTime > ropeEndColorTime)
				{
					Util.upDown(ref b_colorDepthUp, ref colorDepth, ropeRunColorValue*Time.deltaTime, 
					ropeRunColorMax, ropeRunColorMin);
					Util.upDown(ref b_alphaUp, ref alpha, ropeRunAlphaValue*Time.deltaTime, 
					ropeRunAlphaMax, ropeRunAlphaMin);
				}
				else
				{
					Util.upDown(ref b_colorDepthUp, ref colorDepth, ropeEndColorValue*Time.deltaTime, 
					ropeEndColorMax, ropeEndColorMin);
					Util.upDown(ref b_alphaUp, ref alpha, ropeEndAlphaValue*Time.deltaTime, 
					ropeEndAlphaMax, ropeEndAlphaMin);
				}
				ResourcesCon.s_Player.color = new Color(
					ResourcesCon.s_Player.color.r,
					ResourcesCon.s_Player.color.g,
					ResourcesCon.s_Player.color.b,
					colorDepth);
				ResourcesCon.g_Player.renderer.material.SetFloat("_Alpha", alpha);	
			}
			else
			{
				if(chiliTime > chiliEndColorTime)
				{
					Util.upDown(ref b_colorDepthUp, ref colorDepth, chiliRunColorValue*Time.deltaTime, 
					chiliRunColorMax, chiliRunColorMin);
					Util.upDown(ref b_alphaUp, ref alpha, chiliRunAlphaValue*Time.deltaTime, 
					chiliRunAlphaMax, chiliRunAlphaMin);
				}
				else
				{
					Util.upDown(ref b_colorDepthUp, ref colorDepth, chiliEndColorValue*Time.deltaTime, 
					chiliEndColorMax, chiliEndColorMin);
					Util.upDown(ref b_alphaUp, ref alpha, chiliEndAlphaValue*Time.deltaTime, 
					chiliEndAlphaMax, chiliEndAlphaMin);
				}
				ResourcesCon.s_Player.color = new Color(
					ResourcesCon.s_Player.color.r,
					ResourcesCon.s_Player.color.g,
					ResourcesCon.s_Player.color.b,
					colorDepth);
				ResourcesCon.g_Player.renderer.material.SetFloat("_Alpha", alpha);
			}
			// On expiry restores the saved shader and an opaque white tint, sets the
			// damage-immunity timer to -1, and hides the spice, rope and Dr Hell effects.
			if(chiliTime <= 0)
			{
				b_chili = false;
				ResourcesCon.s_Player.color = new Color(1,1,1,0);
				ResourcesCon.g_Player.renderer.material.shader = orshader;
				ResourcesCon.s_Player.color = new Color(1,1,1,1);
				ResourcesCon.mCharMove.noDemageingTime = -1;
				
				ResourcesCon.c_i_spice_001.SetActive(false);
				if(ResourcesCon.c_i_spice_001 != null && ResourcesCon.Rope_effect != null)
				{
					ResourcesCon.Rope_effect.SetActive(false);
				}
				if(ResourcesCon.c_i_dr_hell_fire_001)
					ResourcesCon.c_i_dr_hell_fire_001.SetActive(false);
			}
		}
	}
	#endregion

	/// <summary>
	/// Shows the lightning object and plays its animation; g_lightning must be assigned here.
	/// </summary>
	public void powMake()
	{
		g_lightning.SetActive(true);
		g_lightning.animation.Play("LightningEffAni");
	}
	/// <summary>
	/// Within 10 units of this object, each Agent gets Fly, and each ChangeColor object other than
	/// ResourcesCon.mine is destroyed with an explosion effect.
	/// </summary>
	public void trapClear()
	{
		Agent[] scripts = FindObjectsOfType(typeof(Agent)) as Agent[];
		foreach(Agent script in scripts)
		{
			if(10 > Vector3.Distance(transform.position, script.transform.position))
			{
				script.Fly();
			}
		}
		ChangeColor[] mcScripts = FindObjectsOfType(typeof(ChangeColor)) as ChangeColor[];
		foreach(ChangeColor mcScript in mcScripts)
		{
			if(mcScript.gameObject != ResourcesCon.mine)
			{
				if(10 > Vector3.Distance(transform.position, mcScript.transform.position))
				{
					// The bomb sound plays only for objects named mine or Miner, and only when
					// effect sound is on.
					if(mcScript.gameObject.name == "mine" || mcScript.gameObject.name == "Miner")
					{
						if(UserData.EffSound)
						{
							ResourcesCon.BombSound.Play();
						}
					}
					// The explosion prefab is loaded from Resources, set 0.9 above the object and
					// removed after 1 s.
					GameObject mBoomEffect = (GameObject)Instantiate(Resources.Load("Tk/MineExplosion"));
					mBoomEffect.transform.position = mcScript.gameObject.transform.position + new Vector3(0,0.9f,0);
					Destroy(mBoomEffect, 1);
					Destroy(mcScript.gameObject);
				}
			}
		}
	}
	
	/// <summary>
	/// Unlike trapClear, sends each Agent in the scene flying regardless of distance.
	/// </summary>
	public void lightningStart()
	{
		b_lightning = true;
		if(g_lightning != null)
		{
			g_lightning.SetActive(true);
			g_lightning.animation.Play("LightningEffAni");
		}
		Agent[] scripts = FindObjectsOfType(typeof(Agent)) as Agent[];
		foreach(Agent script in scripts)
		{
			script.Fly();
		}
	}
	
	/// <summary>
	/// A nonzero time is kept as the new default; the shader is swapped with the original saved
	/// once, and a dark translucent tint applied.
	/// </summary>
	public void invisibleStart(float time = 0)
	{
		if(time != 0)
			invisibleMaxTime = time;
		
		b_invisible = true;
		invisibleTime = invisibleMaxTime;
		if(orshader == null)
			orshader = ResourcesCon.g_Player.renderer.material.shader;
		ResourcesCon.g_Player.renderer.material.shader = ResourcesCon.Addshader;
		ResourcesCon.s_Player.color = invisibleCharColor;
		alpha = invisibleRunColorMax;
	}
	
	public void invisible()
	{
		if(b_invisible)
		{
			// Re-applied every frame so another effect ending and restoring orshader does not drop
			// the invisible look while this one runs.
			ResourcesCon.g_Player.renderer.material.shader = ResourcesCon.Addshader;
			invisibleTime -= Time.deltaTime;
			if(invisibleTime > invisibleEndColorTime)
			{
				Util.upDown(ref b_colorDepthUp, ref colorDepth, invisibleRunColorValue*Time.deltaTime, 
					invisibleRunColorMax, invisibleRunColorMin);
				Util.upDown(ref b_alphaUp, ref alpha, invisibleRunAlphaValue*Time.deltaTime, 
					invisibleRunAlphaMax, invisibleRunAlphaMin);
			}
			else
			{
				Util.upDown(ref b_colorDepthUp, ref colorDepth, invisibleEndColorValue*Time.deltaTime, 
					invisibleEndColorMax, invisibleEndColorMin);
				Util.upDown(ref b_alphaUp, ref alpha, invisibleEndAlphaValue*Time.deltaTime, 
					invisibleEndAlphaMax, invisibleEndAlphaMin);
			}
			ResourcesCon.s_Player.color = new Color(
				ResourcesCon.s_Player.color.r,
				ResourcesCon.s_Player.color.g,
				ResourcesCon.s_Player.color.b,
				colorDepth);
				ResourcesCon.g_Player.renderer.material.SetFloat("_Alpha", alpha);	
			
			if(invisibleTime <= 0)
			{
				b_invisible = false;
				ResourcesCon.s_Player.color = new Color(1,1,1,0);
				ResourcesCon.g_Player.renderer.material.shader = orshader;
				ResourcesCon.s_Player.color = new Color(1,1,1,1);
			}
		}
	}
	/// <summary>
	/// Timer-only effect: sets b_afterimage and starts its countdown.
	/// </summary>
	public void afterimageStart()
	{
		b_afterimage = true;
		afterimageTime = afterimageMaxTime;
	}
	
	/// <summary>
	/// Clears b_afterimage when its countdown runs out.
	/// </summary>
	public void afterimage()
	{
		if(b_afterimage)
		{
			afterimageTime -= Time.deltaTime;
			if(afterimageTime <= 0)
			{
				b_afterimage = false;
			}
		}
	}
}
