/*
 * Drives the post-game result popup: counting animations for score, coin and experience, a row of
 * collected reward icons, and a detail popup for each icon. Start takes one of two paths. In the
 * Menu0403 level it rebuilds the screen from the server result held in conVersion and reveals it
 * through ani. Otherwise it computes bonuses, builds the reward row from ResourcesCon.s_getItem,
 * and either reports to the server or rolls rewards locally. toUpint starts its own follow-up
 * counts through aniIndex, so the numbers appear one after another. Tapping a reward runs f_item,
 * BirthItem and BirthEnd, which share s_Reward_ItemIndex, preItemGold and the birthAni/birth2Ani
 * flags.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class resultWinCode : MenuMonoBehaviour {

	/// <summary>
	/// Update reads elements 0 to 2 of this array and 0 to 1 of g_light; a null first strip
	/// switches off both the scrolling and the light rotation.
	/// </summary>
	public GameObject[] g_scroll;
	public GameObject[] g_light;
	public GameObject[] g_star;

	public float scrollSpeed;

	public float lightSpeed;
	/// <summary>
	/// Running sum of the light motion; once it passes 20 either way the sign of lightSpeed flips,
	/// so the value swings back and forth around zero.
	/// </summary>
	float lightDis;

	public GameObject g_Reward_Base;
	public GameObject newRecord;
	bool b_newRecord;
	public GameObject[] Reward_dust;

	public GameObject getItemBase;
	/// <summary>
	/// One slot per reward: index 0 is getItemBase itself, the rest are clones placed 80 units
	/// apart on x.
	/// </summary>
	GameObject[] getItem;

	public tk2dTextMesh t_score;
	public tk2dTextMesh t_coin;
	public tk2dTextMesh t_exp;
	/// <summary>
	/// Experience including the percentage bonus; basicExp holds the value before it.
	/// </summary>
	int nowExp;

	/// <summary>
	/// Bonus percent for the player's current level, taken from the mLvRewardData row whose lv
	/// matches.
	/// </summary>
	float lvBouns;

	public tk2dUIItem u_btn_close;

	public GameObject g_Reward_PopupBack;
	public GameObject g_Reward_PopupBase;
	public GameObject g_Reward_ItemBtn;
	public tk2dSprite s_Reward_Item;
	public GameObject g_Reward_ItemBallon;
	public GameObject g_Reward_GoldIcon;
	public GameObject g_Reward_Gold;
	public tk2dTextMesh tt_Reward_Gold;
	public tk2dSprite s_Reward_Rank;
	public TextMesh t_Reward_name;
	public TextMesh t_Reward_info;
	public TextMesh t_Reward_giveaway;
	public tk2dSprite s_infoIcon;
	public GameObject g_Reward_ChangeDust;


	public GameObject g_Reward_PopupEF;
	public float Reward_PopupEFSpeed;

	public float Reward_PopupBirthTime;
	GameObject g_BirthItem;

	/// <summary>
	/// Per reward slot, three columns: [i,0] item id or -1 for money, [i,1] rank or, for money, the
	/// gold amount, [i,2] 1 when new or a giveaway, 2 when ApplyData raised an owned rank, 0
	/// otherwise, which BirthItem shows as a conversion into coin.
	/// </summary>
	int[,] s_Reward_ItemIndex;

	public TextMesh t_LvBonus_InfoText;
	public TextMesh t_TreasureBonus_InfoText;
	public TextMesh t_BallonBonus_InfoText;

	public AudioSource resultSound;
	public AudioSource numEfSound;
	public AudioSource sirenSound;
	public AudioSource winSound;
	/// <summary>
	/// Collection entries of the current map; BirthItem looks reward ids up here.
	/// </summary>
	Dictionary<int,CollectionData> clist;

	public GameObject g_backEff;
	public TextMesh t_GoldBonus_InfoText;
	public TextMesh t_ExpBonus_InfoText;
	int basicExp;
	int basicGold;
	/// <summary>
	/// Percent bonuses start at zero and are summed in Start; SendexpBounsPer is the copy sent to
	/// the server.
	/// </summary>
	float expBounsPer;
	float SendexpBounsPer;
	float goldBounsPer;
	/// <summary>
	/// Coin total shown after the bonus; it grows as money and converted rewards are opened, and
	/// BirthEnd recounts t_coin to it.
	/// </summary>
	int preItemGold;

	public Camera c;

	float toUpinTime;
	/// <summary>
	/// Number of counts toUpint has finished; each value chooses which count starts next.
	/// </summary>
	int aniIndex;

	/// <summary>
	/// birthAni is true while a reward popup is open; birth2Ani makes f_item ignore taps until 0.5
	/// s after BirthEnd.
	/// </summary>
	bool birthAni;
	bool birth2Ani;
	/// <summary>
	/// Seconds since the last popup opened; Update ignores close taps for the first 0.5 s.
	/// </summary>
	float birthTime;

	/// <summary>
	/// Cleared after the first close press outside Menu0403, so the result camera is created once.
	/// </summary>
	bool end = true;

	/// <summary>
	/// Paired with OnDisable so the close handler is attached once per enable and not left on a
	/// disabled screen.
	/// </summary>
	void OnEnable()
	{
		u_btn_close.OnClick += endBtn;
	}
	void OnDisable()
	{
		u_btn_close.OnClick -= endBtn;
	}

	/// <summary>
	/// Callback for the network error popup: reloads the Logo scene.
	/// </summary>
	void restart()
	{
		Application.LoadLevel("Logo");
	}

	// Use this for initialization
	void Start () {
		// Without a network object an error popup is raised, but Start still carries on below.
		if(UserData.mNetMain == null)
		{
			new SystemPopUp(null,txtDataLoad.TextData("ErrorNetwork"),2f,restart);
		}

		if(Application.loadedLevelName == "Menu0403"){

            #region Menu0403 레벨에 있을 순간에 Main으로 돌아온 경우

			// With no stored server result the whole popup root, two parents up, is destroyed and
			// nothing else runs.
			if(conVersion.menuGameResultData == null){
				Destroy(transform.parent.parent.gameObject); //억지로 끌어올려놔서 프리팹 찾는 경로가 이상해진거 같아요
				return;
			}
			
			// Renderer, camera, star and zero scale keep the popup hidden until ani runs 0.2 s
			// later.
			renderer.enabled = false;
			c.enabled = false;
			GameObject s = transform.FindChild("Star").gameObject;
			s.SetActive(false);
			
			transform.localScale = Vector3.zero;
			
			int score =  PlayerPrefs.GetInt("nowScore",0);
			int moneyBag =  PlayerPrefs.GetInt("moneyBag",0);
			
			t_score.text = "0";
			t_coin.text = "0";
			t_exp.text = "0";

			// Coin and exp counted on this path come from conVersion, not from local play values.
			basicGold = conVersion.menuGameResultGold;
			basicExp = conVersion.menuGameResultExp;
			Debug.Log(basicGold+" = "+conVersion.menuGameResultData.Coin+" - "+UserData.gold);
			Debug.Log(basicExp+" =  "+conVersion.menuGameResultData.Exp+" - "+UserData.exp);

			t_score.Commit();
			t_coin.Commit();
			t_exp.Commit();
			
			
			// One slot per high treasure, low treasure and money bag; the bag count comes from
			// PlayerPrefs.
			int cost = conVersion.menuGameResultData.TreasuresHigh.Count + conVersion.menuGameResultData.TreasuresLow.Count + moneyBag;
			getItem = new GameObject[cost];
			// With zero rewards the template slot is hidden and the loop below creates nothing.
			if(getItem.Length>0)
			{
				getItem[0] = getItemBase;
			}
			else
			{
				getItemBase.SetActive(false);
			}
			
			for(int i = 0; i<cost; i++)
			{
				if(i>0)
				{
					// Clones share the template's parent and sit 80*i to the right, e.g. the third
					// slot (i = 2) is shifted 160 units.
					getItem[i] = (GameObject)Instantiate(getItemBase);
					getItem[i].transform.parent = getItemBase.transform.parent;
					getItem[i].transform.localPosition = getItemBase.transform.localPosition;
					getItem[i].transform.localPosition += new Vector3(80*i,0,0);
					getItem[i].transform.localScale = Vector3.one;
				}
			}

			int iii = 0;

			// Map whose collection holds the first treasure id, high list first; when several maps
			// hold it the last one visited wins. Every non-giveaway treasure below is looked up in
			// this one map.
			int getTeasureMapindex = 0;
			int treasureData = 0;
			
			if(conVersion.menuGameResultData.TreasuresHigh.Count>0)
			{
				treasureData = (conVersion.menuGameResultData.TreasuresHigh[0].TreasureId);
				
				foreach(KeyValuePair<int,Dictionary<int, CollectionData>> k in txtDataLoad.mCollectionDataList)
				{
					if(k.Value.ContainsKey(treasureData))
					{
						getTeasureMapindex = k.Key;
					}
				}
			}
			else if(conVersion.menuGameResultData.TreasuresLow.Count>0)
			{
				treasureData = (conVersion.menuGameResultData.TreasuresLow[0].TreasureId);
				
				foreach(KeyValuePair<int,Dictionary<int, CollectionData>> k in txtDataLoad.mCollectionDataList)
				{
					if(k.Value.ContainsKey(treasureData))
					{
						getTeasureMapindex = k.Key;
					}
				}
			}

			for(int i = 0; i<conVersion.menuGameResultData.TreasuresHigh.Count; i++)
			{
				Debug.Log("conVersion.menuGameResultData.TreasuresHigh[i].TreasureId "+conVersion.menuGameResultData.TreasuresHigh[i].TreasureId);
				// Slots are filled in order, high treasures, then low treasures, then money bags,
				// with iii as the shared slot index.
				tk2dSprite gItem = getItem[iii].transform.GetChild(0).GetComponent<tk2dSprite>();

				if(txtDataLoad.mGiveAwayDataList.ContainsKey(conVersion.menuGameResultData.TreasuresHigh[i].TreasureId))
				{
					GiveAwayData gGiveaway = txtDataLoad.mGiveAwayDataList[conVersion.menuGameResultData.TreasuresHigh[i].TreasureId];
					// Giveaways whose productimgC is longer than one character load from an asset
					// bundle; others are drawn as a balloon, shrunk to 0.2 for high treasures.
					if(gGiveaway.productimgC.Length > 1)
					{
						StartCoroutine(AssetBundleLoad.spriteLoadE(gItem,gGiveaway.productimgB,gGiveaway.productimgC,gGiveaway.productimgId));
					}
					else
					{
						gItem.transform.localScale = Vector3.one * 0.2f;
						Util.Change_ballon(gItem.gameObject,gGiveaway.productimgB);
					}
				}
				else
				{
					CollectionData gCollectData = txtDataLoad.mCollectionDataList[getTeasureMapindex][conVersion.menuGameResultData.TreasuresHigh[i].TreasureId];
					
					StartCoroutine(AssetBundleLoad.spriteLoadE(gItem,gCollectData.bundleID,gCollectData.spirteCollection,gCollectData.spirteID));
				}
				
				iii++;
			}
			for(int i = 0; i<conVersion.menuGameResultData.TreasuresLow.Count; i++)
			{
				Debug.Log("conVersion.menuGameResultData.TreasuresLow[i].TreasureId "+conVersion.menuGameResultData.TreasuresLow[i].TreasureId);
				tk2dSprite gItem = getItem[iii].transform.GetChild(0).GetComponent<tk2dSprite>();
				if(txtDataLoad.mGiveAwayDataList.ContainsKey(conVersion.menuGameResultData.TreasuresLow[i].TreasureId))
				{
					GiveAwayData gGiveaway = txtDataLoad.mGiveAwayDataList[conVersion.menuGameResultData.TreasuresLow[i].TreasureId];
					if(gGiveaway.productimgC.Length > 1)
					{
						StartCoroutine(AssetBundleLoad.spriteLoadE(gItem,gGiveaway.productimgB,gGiveaway.productimgC,gGiveaway.productimgId));
					}
					else
					{
						Util.Change_ballon(gItem.gameObject,gGiveaway.productimgB);
					}
				}
				else
				{
					CollectionData gCollectData = txtDataLoad.mCollectionDataList[getTeasureMapindex][conVersion.menuGameResultData.TreasuresLow[i].TreasureId];
					
					StartCoroutine(AssetBundleLoad.spriteLoadE(gItem,gCollectData.bundleID,gCollectData.spirteCollection,gCollectData.spirteID));
				}
				iii++;
			}
			for(int i = 0; i<moneyBag; i++)
			{
				tk2dSprite gItem = getItem[iii].transform.GetChild(0).GetComponent<tk2dSprite>();
				
				// Money bags take sprite 44 of the GageSC collection.
				gItem.SetSprite(Util.CollectionDataLoad("GageSC"),44);
				
				iii++;
			}

			// No reward button when nothing was collected.
			if(UserData.getedItemNum == 0)
			{
				g_Reward_ItemBtn.SetActive(false);
			}
			
			//최고점수갱신
			b_newRecord = false;
			// A new weekly best is stored with the character used and saved before the banner and
			// dust effects are shown.
			if(UserData.myUserData.WeeklyBestScore< UserData.nowScore){
				UserData.myUserData.WeeklyBestScore = UserData.nowScore;
				UserData.myUserData.LastPlayCharId = UserData.selCharIndex;
				UserData.save();
				b_newRecord = true;
				
			}
			
			if(b_newRecord){
				newRecord.SetActive(true);
				g_Reward_Base.animation.Play("resultNewRecord");
					
				for(int i = 0; i<Reward_dust.Length;i++)
				{
					Reward_dust[i].SetActive(true);
				}
				
				// Offline, the weekly best is then set from UserData.score.
				if(UserData.mNetMain == null){
					UserData.myUserData.WeeklyBestScore = UserData.score;
				}
			}
			else
			{
				newRecord.SetActive(false);
					
				for(int i = 0; i<Reward_dust.Length;i++)
				{
					Reward_dust[i].SetActive(false);
				}
			}

			// The loop keeps scanning, so the last row matching the level sets lvBouns; with no
			// match it stays at its previous value, zero at first.
			for(int i = 0; i<txtDataLoad.mLvRewardData.Count; i++)
			{
				if(txtDataLoad.mLvRewardData[i].lv == UserData.level)
				{
					lvBouns = txtDataLoad.mLvRewardData[i].bonusPoint;
				}
			}

			t_LvBonus_InfoText.text = txtDataLoad.TextData("t_LvBonus_InfoText")+lvBouns+"%";
			t_LvBonus_InfoText.transform.parent.gameObject.animation.Play("LvBounsAni");

			float balCulcBouns = 0;
			// Sums the score bonus of every balloon with a non-negative upGrade, indexed by rank-1
			// and upGrade, and passes the total through Util.to1line after each balloon.
			foreach(KeyValuePair<int,ballonData> bd in txtDataLoad.mballonData)
			{
				if(bd.Value.upGrade >= 0)
				{
					balCulcBouns += ballonData.scoreBouns[bd.Value.rank-1,bd.Value.upGrade];
				}
				balCulcBouns = Util.to1line(balCulcBouns);
			}
			t_BallonBonus_InfoText.text = txtDataLoad.TextData("t_BallonBonus_InfoText","飞艇加分 +")+balCulcBouns+"%";

			t_TreasureBonus_InfoText.text = txtDataLoad.TextData("t_TreasureBonus_InfoText")+UserData.TreasureBonus+"%";
			t_TreasureBonus_InfoText.transform.parent.gameObject.animation.Play("LvBounsAni");
			
			if( UserData.EffSound ){
				sirenSound.Play();
				winSound.Play();
			}
			
			g_Reward_PopupBase.SetActive(false);
			// ani reveals the hidden popup and starts the counts.
			Invoke("ani",0.2f);

			#endregion
		}
		else{

            #region 제일 처음 게임씬으로 넘어온 뒤, 결과창 출력중인 상태

			// Score and gold are read back from the in-game UI counters through Util.ValueChange.
			UserData.nowScore = Util.ValueChange(ResourcesCon.mGameUI.scoreA);
			UserData.nowGold = Util.ValueChange(ResourcesCon.mGameUI.goldA);
			// Only one result screen may exist: the root of every other instance, two parents up,
			// is destroyed at once.
			resultWinCode[] rwc = FindObjectsOfType (typeof(resultWinCode)) as resultWinCode[];
			if(rwc.Length>1)
				for(int i =0;i<rwc.Length;i++)
			{
				if(this!=rwc[i])
				DestroyImmediate(rwc[i].transform.parent.parent.gameObject);
			}
			// Low-effect mode drops the background effect entirely.
			if(UserData.LowEff)
			{
				Destroy(g_backEff);
			}
			else
			{
				g_backEff.SetActive(true);
			}

			// Clears the play map on the Char object before the results show.
			LandMake lm = GameObject.Find ("Char").GetComponent<LandMake>();
			lm.delMap();
			
			t_score.text = "0";
			t_coin.text = "0";
			t_exp.text = "0";
			
			for(int i = 0; i<txtDataLoad.mLvRewardData.Count; i++)
			{
				if(txtDataLoad.mLvRewardData[i].lv == UserData.level)
				{
					lvBouns = txtDataLoad.mLvRewardData[i].bonusPoint;
				}
			}

			float balCulcBouns = 0;
			foreach(KeyValuePair<int,ballonData> bd in txtDataLoad.mballonData)
			{
				if(bd.Value.upGrade >= 0)
				{
					balCulcBouns += ballonData.scoreBouns[bd.Value.rank-1, bd.Value.upGrade];
				}
				balCulcBouns = Util.to1line(balCulcBouns);
			}
			//실제로 누적점수에 계산법을 추가해서 합산/
		UserData.nowScore +=(int)((UserData.nowScore) * lvBouns/100);
		// The bonuses compound: level bonus first, then treasure plus balloon on the raised score,
		// each truncated to int. For 1000 points, a 10% level bonus and 5% combined: 1000 becomes
		// 1100, then 1155.
		UserData.nowScore +=(int)((UserData.nowScore) * (UserData.TreasureBonus + balCulcBouns)/100);

			
			// Item abilities add their percent to the exp and gold bonuses.
			if(ResourcesCon.mItemFuc.abilityCheck(ABILLTY._ExpAdd))
			{
				expBounsPer += ResourcesCon.mItemFuc.abilityValue(ABILLTY._ExpAdd);
			}
			if(ResourcesCon.mItemFuc.abilityCheck(ABILLTY._GoldAdd))
			{
				goldBounsPer += ResourcesCon.mItemFuc.abilityValue(ABILLTY._GoldAdd);
			}
			
			// The value sent to the server is captured before the x2 item adds 100. The server
			// adds that 100 itself (GameStart spent the item), while the screen shows both.
			SendexpBounsPer = expBounsPer;
			
			// The x2 item counts as +100 percent on screen.
			if(ResourcesCon.mItemFuc.b_lv2X)
			{
				expBounsPer += 100;
			}
			
			//기본 경험치!
			basicExp = (int)(UserData.nowPlayTime*UserData.nowExpTimeValue);
			
			// basicGold keeps the gold before the bonus and nowGold the value after it; basicExp
			// (play time times exp per time, truncated) is raised the same way into nowExp. With
			// basicExp 200 and a 10% item plus the x2 item (110%), nowExp is 200 + 220 = 420.
			basicGold = UserData.nowGold;
			UserData.nowGold = UserData.nowGold + (int)(UserData.nowGold*goldBounsPer/100);
			
			
			nowExp = basicExp + (int)(basicExp*expBounsPer/100);
			
			// Start value for the bonus-coin count; BirthItem adds opened money and converted coin
			// to it.
			preItemGold = UserData.nowGold;
			
			// Bonus labels only appear for a positive bonus.
			if(goldBounsPer>0)
			{
				t_GoldBonus_InfoText.text = txtDataLoad.TextData("Gold_Bonus")+"+"+goldBounsPer+"%";
				t_GoldBonus_InfoText.transform.parent.gameObject.SetActive(true);
			}
			if(expBounsPer>0)
			{
				t_ExpBonus_InfoText.text = txtDataLoad.TextData("Exp_Bonus")+"+"+expBounsPer+"%";
				t_ExpBonus_InfoText.transform.parent.gameObject.SetActive(true);
			}
			
			//보상항목
			int cost = UserData.getedItemNum;
			// Reward slots mirror ResourcesCon.s_getItem, whose first getedItemNum entries are
			// read here.
			getItem = new GameObject[cost];
			
			if(getItem.Length>0)
			{
				getItem[0] = getItemBase;
			}
			else
			{
				getItemBase.SetActive(false);
			}
			
			// Counts passed to SendGameOverCS: money sums gold amounts, treasure counts spriteId
			// 24 slots, work counts every other non-money slot.
			int work = 0;
			int treasure = 0;
			int money = 0;
			
			clist = txtDataLoad.mCollectionDataList[UserData.nowMapIndex];
			// Allocated only on this path; ApplyData and BirthItem read it, so they rely on this
			// part of Start having run.
			s_Reward_ItemIndex = new int[cost,3];
			
			for(int i = 0; i<cost; i++)
			{
				if(i>0)
				{
					getItem[i] = (GameObject)Instantiate(getItemBase);
					getItem[i].transform.parent = getItemBase.transform.parent;
					getItem[i].transform.localPosition = getItemBase.transform.localPosition;
					getItem[i].transform.localPosition += new Vector3(80*i,0,0);
					getItem[i].transform.localScale = Vector3.one;
				}
				
				tk2dSprite gItem = getItem[i].transform.GetChild(0).gameObject.GetComponent<tk2dSprite>();
				tk2dSprite gGetItem = ResourcesCon.s_getItem[i].GetComponent<tk2dSprite>();
				// Slot icon copies the sprite the game UI collected.
				gItem.SetSprite(gGetItem.Collection,gGetItem.spriteId);
				
				
				
				tk2dUIItem u_btn = getItem[i].GetComponent<tk2dUIItem>();
				
				// Tapping a slot sends f_item to this object.
				u_btn.sendMessageTarget = gameObject;
				u_btn.SendMessageOnClickMethodName = "f_item";
				
				// Money slots get id -1 and their gold amount from getedItemIndex; ApplyData and
				// the offline roll skip them.
				if(gGetItem.spriteId == 23)
				{
					s_Reward_ItemIndex[i,0] = -1;
					s_Reward_ItemIndex[i,1] = UserData.getedItemIndex[i,2];
					money += s_Reward_ItemIndex[i,1];
				}
				else if(gGetItem.spriteId == 24)
				{
					treasure ++;
				}
				else{
					work ++;
				}
				getItem[i].transform.GetChild(0).gameObject.animation.Play("Reward_ItemBounce");
			}
			
			g_Reward_PopupBack.SetActive(false);

			// The mission counts as cleared once at least getItemNum items were collected; the
			// server receives the exp percent without the x2 item.
			if(UserData.mNetMain != null)
			{
				MissionData m = txtDataLoad.mMissionData[UserData.nowMapIndex][UserData.nowMissionIndex];
				bool bClearMission = false;
				if(m.getItemNum <= UserData.nowMissionNum)
				{
					bClearMission = true;
				}
				UserData.mNetMain.SendGameOverCS(m.index,bClearMission,UserData.nowPlayTime,(int)SendexpBounsPer, money,work,treasure,ResourcesCon.mItemFuc.b_revival);
			}

			if(UserData.getedItemNum == 0)
			{
				g_Reward_ItemBtn.SetActive(false);
			}
			
			//최고점수갱신
			b_newRecord = false;
			if(UserData.myUserData.WeeklyBestScore< UserData.nowScore){
				UserData.myUserData.WeeklyBestScore = UserData.nowScore;
				UserData.myUserData.LastPlayCharId = UserData.selCharIndex;
				UserData.save();
				b_newRecord = true;
				
			}
			
			if(b_newRecord){
				newRecord.SetActive(true);
				g_Reward_Base.animation.Play("resultNewRecord");
				
				for(int i = 0; i<Reward_dust.Length;i++)
				{
					Reward_dust[i].SetActive(true);
				}
				
				if(UserData.mNetMain == null){
					UserData.myUserData.WeeklyBestScore = UserData.score;
				}
			}
			else
			{
				newRecord.SetActive(false);
				
				for(int i = 0; i<Reward_dust.Length;i++)
				{
					Reward_dust[i].SetActive(false);
				}
			}
			
			t_LvBonus_InfoText.text = txtDataLoad.TextData("t_LvBonus_InfoText")+lvBouns+"%";
			t_BallonBonus_InfoText.text = txtDataLoad.TextData("t_BallonBonus_InfoText","飞艇加分 +")+balCulcBouns+"%";
			t_TreasureBonus_InfoText.text = txtDataLoad.TextData("t_TreasureBonus_InfoText")+UserData.TreasureBonus+"%";
			
			if( UserData.EffSound ){
				sirenSound.Play();
				winSound.Play();
			}
			
			g_Reward_PopupBase.SetActive(false);
			ResourcesCon.BGSound.Stop();

			// Offline there is no server result, so the score count starts now and each treasure
			// is rolled locally: a random id among the map's collection keys and a rank from 0 to
			// 2.
			if(UserData.mNetMain == null)
			{
				StartCoroutine(toUpint(t_score,UserData.nowScore));
				
				int[] loopA = new int[txtDataLoad.mCollectionDataList[UserData.nowMapIndex].Count];
				txtDataLoad.mCollectionDataList[UserData.nowMapIndex].Keys.CopyTo(loopA,0);		
				for(int i = 0; i<UserData.getedItemNum; i++)
				{
					tk2dSprite gGetItem2 = ResourcesCon.s_getItem[i].GetComponent<tk2dSprite>();
					if(gGetItem2.spriteId == 23)
					{	//돈일경우 스킵
						continue;
					}
					if(gGetItem2.spriteId == 24)
					{	//작업물일경우
						s_Reward_ItemIndex[i,0] = loopA[Random.Range(0,loopA.Length)];
						s_Reward_ItemIndex[i,1] = Random.Range(0,3);
					}
					else if(gGetItem2.spriteId == 25)
					{	//보물일경우
						s_Reward_ItemIndex[i,0] = loopA[Random.Range(0,loopA.Length)];
						s_Reward_ItemIndex[i,1] = Random.Range(0,3);
					}

					// Giveaways get flag 1. A collection item with a higher rank replaces the
					// owned one, and a first find (rank -1) is added to getCollect, marked new and
					// flagged 1. Other cases keep flag 0, which BirthItem turns into coin.
					if(txtDataLoad.mGiveAwayDataList.ContainsKey(s_Reward_ItemIndex[i,0]))
					{
						s_Reward_ItemIndex[i,2] = 1;
					}
					else
					{
						CollectionData cData = txtDataLoad.mCollectionDataList[UserData.nowMapIndex][s_Reward_ItemIndex[i,0]];
						if(cData.rank < s_Reward_ItemIndex[i,1])
						{	//얻어온 랭크가 높을경우 보상정보에 새로운 코인 까지 적용하여 변경함.
							if(cData.rank == -1)
							{	//처음 얻은것일경우 유저리스트에 항목추가
								int[] val = new int[2];
								val[0] = UserData.nowMapIndex;
								val[1] = s_Reward_ItemIndex[i,0];
								UserData.getCollect.Add(val);
								cData.b_new = true;
								s_Reward_ItemIndex[i,2] = 1;
							}
							cData.rank = s_Reward_ItemIndex[i,1];
						}
					}
				}
				
				// Offline totals go straight into the user's gold and exp.
				UserData.gold += money;
				UserData.exp += nowExp;
			}

			// Online, NetBreaking is set and a loading prefab is attached in front of the popup at
			// local z -40.
			if(UserData.mNetMain != null)
			{
				if(UserData.mNetMain.netState !=NET_STATE._FirstOk || UserData.mNetMain!=null)
				{
					UserData.NetBreaking = true;
					GameObject mn = Instantiate(Resources.Load("Prefab/MainMenu/Win/ShotTimeLoading")) as GameObject;
					mn.transform.parent = transform;
					mn.transform.localPosition = new Vector3(0f,20f,-40f);
				}
			}

			// Starts a sprite load into the popup sprite for every collection entry of this map
			// and every giveaway; the last giveaway decides whether the sprite or the balloon view
			// is active.
			if(clist!=null)
			{
				foreach(KeyValuePair<int,CollectionData> a in clist)
				{
					StartCoroutine(AssetBundleLoad.spriteLoadE(s_Reward_Item,a.Value.bundleID,a.Value.spirteCollection,a.Value.spirteID));
				}

				foreach(KeyValuePair<int,GiveAwayData> gd in txtDataLoad.mGiveAwayDataList)
				{
					if(gd.Value.productimgC.Length>1)
					{
						StartCoroutine(AssetBundleLoad.spriteLoadE(s_Reward_Item,gd.Value.productimgB,gd.Value.productimgC,gd.Value.productimgId));
						s_Reward_Item.gameObject.SetActive(true);
						g_Reward_ItemBallon.SetActive(false);
					}
					else
					{
						g_Reward_ItemBallon.SetActive(true);
						s_Reward_Item.gameObject.SetActive(false);
						Util.Change_ballon(g_Reward_ItemBallon, gd.Value.productimgB);
					}
				}
			}

			#endregion

		}
	}

	/// <summary>
	/// Invoked 0.2 s after the Menu0403 path of Start: plays the popup entrance, restarts the count
	/// chain from the score saved in PlayerPrefs and calls blackScene with z 35.
	/// </summary>
	void ani()
	{
		animation.Play("GalnoZa_PopupBirth");

		aniIndex = 0;
		
		int score =  PlayerPrefs.GetInt("nowScore",0);
		StartCoroutine(toUpint(t_score,score));

		blackScene(true);
		blackScenePosZ(35f);
	}
	
	/// <summary>
	/// Takes the server's treasure lists: each spriteId 24 slot takes the next entry of
	/// treasuresLow and each 25 slot the next of treasuresHigh, in slot order, so each list needs
	/// as many entries as slots of its kind. Flags: 1 for giveaways and first finds, 2 for a raised
	/// rank, else 0. Raised ranks and the new mark are written into the shared collection data, and
	/// the score count starts.
	/// </summary>
	public void ApplyData(List<msg.TreasureInfo> treasuresLow, List<msg.TreasureInfo> treasuresHigh)
	{
		StartCoroutine(toUpint(t_score,UserData.nowScore));
		
		int work = 0;
		int treasure = 0;
		
		for(int i = 0; i<UserData.getedItemNum; i++)
		{
			tk2dSprite gGetItem2 = ResourcesCon.s_getItem[i].GetComponent<tk2dSprite>();
			if(gGetItem2.spriteId == 24 || gGetItem2.spriteId == 25)
			{
				if(gGetItem2.spriteId == 24)
				{	//작업물일경우
					s_Reward_ItemIndex[i,0] = treasuresLow[work].TreasureId;
					s_Reward_ItemIndex[i,1] = treasuresLow[work].TreasureRank;
					work++;
				}
				else if(gGetItem2.spriteId == 25)
				{	//보물일경우
					s_Reward_ItemIndex[i,0] = treasuresHigh[treasure].TreasureId;
					s_Reward_ItemIndex[i,1] = treasuresHigh[treasure].TreasureRank;
					treasure++;
				}
				
				if(txtDataLoad.mGiveAwayDataList.ContainsKey(s_Reward_ItemIndex[i,0]))
				{
					s_Reward_ItemIndex[i,2] = 1;
				}
				else
				{
					CollectionData cData = txtDataLoad.mCollectionDataList[UserData.nowMapIndex][s_Reward_ItemIndex[i,0]];
					if(cData.rank < s_Reward_ItemIndex[i,1])
					{	//얻어온 랭크가 높을경우 보상정보에 새로운 코인 까지 적용하여 변경함.
						s_Reward_ItemIndex[i,2] = 2;
						if(cData.rank == -1)
						{	//처음 얻은것일경우 유저리스트에 항목추가
							int[] val = new int[2];
							val[0] = UserData.nowMapIndex;
							val[1] = s_Reward_ItemIndex[i,0];
							UserData.getCollect.Add(val);
							s_Reward_ItemIndex[i,2] = 1;
						}
						txtDataLoad.mCollectionDataList[UserData.nowMapIndex][s_Reward_ItemIndex[i,0]].rank = s_Reward_ItemIndex[i,1];
						txtDataLoad.mCollectionDataList[UserData.nowMapIndex][s_Reward_ItemIndex[i,0]].b_new = true;
					}
				}
			}
		}
	}
	
	void Update () {

		birthTime += Time.deltaTime;
		if(g_scroll[0]!=null)
		{
			g_scroll[0].transform.position +=new Vector3(scrollSpeed*Time.deltaTime,0f,0f);
			g_scroll[1].transform.position -=new Vector3(scrollSpeed*Time.deltaTime,0f,0f);
			g_scroll[2].transform.position +=new Vector3(scrollSpeed*Time.deltaTime,0f,0f);
			
			// Once the first strip passes x 440 all three shift back by 440, so the pattern loops;
			// the middle strip moves and wraps the other way.
			if(g_scroll[0].transform.position.x >= 440){
				g_scroll[0].transform.position -= new Vector3(440,0f,0f);
				g_scroll[1].transform.position += new Vector3(440,0f,0f);
				g_scroll[2].transform.position -= new Vector3(440,0f,0f);
			}
			
			g_light[0].transform.localEulerAngles +=new Vector3(0f,0f,lightSpeed*Time.deltaTime);
			g_light[1].transform.localEulerAngles -=new Vector3(0f,0f,lightSpeed*Time.deltaTime);
		}
		
		//점수창 반복..
		lightDis += lightSpeed*Time.deltaTime;
		// Flipping the sign keeps lightDis near 20 either way, so the lights swing back and forth
		// instead of spinning.
		if(lightDis>20 || lightDis<-20){
			lightSpeed = -lightSpeed;
		}

		g_Reward_PopupEF.transform.localEulerAngles += new Vector3(0f,0f,Reward_PopupEFSpeed*Time.deltaTime);
		
		// A tap anywhere closes an open popup through BirthEnd, once 0.5 s have passed since it
		// opened.
		if(Input.GetMouseButtonDown(0))
		{
			if(birthTime > 0.5f)
			{	// 잘못 눌렸을때 방지하기위한 딜레이타임.
				if(birthAni)
				{
					if(g_BirthItem!=null)
					{
						if(birth2Ani)
						{
							BirthEnd();
						}
					}
				}
			}
		}
	}
	
	
	/// <summary>
	/// Counts t from the number it shows up to value. The duration is the difference divided by 100
	/// seconds, clamped to 0.3–1 s: 0 to 50 takes 0.5 s, 0 to 5000 takes 1 s, a drop takes 0.3 s.
	/// The sine easing slows toward the end. When done it raises aniIndex and starts the next
	/// count, so one call runs the whole chain.
	/// </summary>
	IEnumerator toUpint(tk2dTextMesh t, int value)
	{
		// A looping card-spin source is added on demand; the sound starts only with the first
		// count and stops when the chain ends.
		if(numEfSound == null)
		{
			numEfSound = new AudioSource();
			numEfSound = gameObject.AddComponent<AudioSource>() as AudioSource;
			numEfSound.clip = Resources.Load("sound/card-spin") as AudioClip;
			numEfSound.loop = true;
		}
		
		if( UserData.EffSound && aniIndex==0 )
		{
			numEfSound.Play();
		}
		
		int nowInt = Util.toNum(t.text);
		int view = 0;

		toUpinTime = (value-nowInt)/100f;

		if(toUpinTime > 1){
			toUpinTime = 1;
		}else if(toUpinTime < 0.3f){
			toUpinTime = 0.3f;
		}

		float t1 = 0f;
		while(t1<toUpinTime)
		{
			float nt = Mathf.Clamp01(t1 / toUpinTime);
			nt = Mathf.Sin(nt*Mathf.PI*0.5f);
			view = (int)Mathf.Lerp(nowInt, value, nt);

			string sT = Util.NumComPrint(view, null, null);
			// Only the score count, aniIndex 0, gets the dollar prefix.
			if(aniIndex == 0)
			{
				t.text = "$ "+sT;
			}
			else
			{
				t.text = sT;
			}
			t.Commit();
			yield return 0;
			// Advances by tk2dUITime.deltaTime rather than Time.deltaTime.
			t1 += tk2dUITime.deltaTime;
		}
		string sTt = Util.NumComPrint(value, null, null);
		if(aniIndex == 0)
		{
			t.text = "$ "+sTt;
		}
		else
		{
			t.text = sTt;
		}

		// A zero result shows a bare 0, without prefix or Util.NumComPrint formatting.
		if(value == 0)
		{
			t.text = value.ToString();
		}
		t.Commit();
		
		aniIndex ++;
		// After the score comes basicGold, then basicExp. In Menu0403 the chain ends there;
		// elsewhere the coin recounts to preItemGold with the gold bonus animation, then exp to
		// nowExp when an exp bonus exists.
		if(aniIndex == 1)
		{
			StartCoroutine(toUpint(t_coin,basicGold));
		}
		if(aniIndex == 2)
		{
			StartCoroutine(toUpint(t_exp,basicExp));
		}
		if(aniIndex == 3)
		{
			if(Application.loadedLevelName == "Menu0403")
			{
				numEfSound.Stop();
			}
			else
			{
				StartCoroutine(toUpint(t_coin,preItemGold));
				t_GoldBonus_InfoText.transform.parent.gameObject.animation.Play("BonusGold");
			}
		}
		if(aniIndex == 4)
		{
			t_GoldBonus_InfoText.transform.parent.gameObject.animation.Stop();
			if(expBounsPer>0)
			{
				StartCoroutine(toUpint(t_exp,nowExp));
				t_ExpBonus_InfoText.transform.parent.gameObject.animation.Play("BonusExp");	
			}
			else{
				// Without an exp bonus step 4 is skipped and the chain ends at once.
				aniIndex ++;
			}
		}
		if(aniIndex == 5)
		{
			t_ExpBonus_InfoText.transform.parent.gameObject.animation.Stop();
			numEfSound.Stop();
		}
	}

	/// <summary>
	/// Close button. In Menu0403 it copies the server result into UserData, applies the treasure
	/// ranks and closes the popup. Elsewhere the first press loads MResultCamera, makes it the UI
	/// camera and detaches the UI manager from its parent.
	/// </summary>
	void endBtn()
	{
		if(Application.loadedLevelName == "Menu0403")
		{

            #region Menu0403 씬에서 결과창 출력 후 Main으로 돌아온 상태에서, 버튼을 눌러 창 퇴장시키는 경우
			
			UserData.preLevel = UserData.level;
			UserData.exp = conVersion.menuGameResultData.Exp;
			UserData.ticket = conVersion.menuGameResultData.Ticket;
			UserData.specialTicket = conVersion.menuGameResultData.SpecialTicket;
			UserData.gold = conVersion.menuGameResultData.Coin;
			UserData.cash = conVersion.menuGameResultData.Cash;
			UserData.myUserData.WeeklyBestScore = conVersion.menuGameResultData.WeeklyBestScore;
			UserData.myUserData.BestScore = conVersion.menuGameResultData.BestScore;
			UserData.nowMapIndex = conVersion.menuGameResultData.NextMap;

			UserData.giftPoint = conVersion.menuGameResultData.GalnoZa;
			
			UserData.totalPlayCount = conVersion.menuGameResultData.TotalPlayCount;
			
			UserData.OldRivalId = conVersion.menuGameResultData.OldRivalId;
			UserData.NextRivalId = conVersion.menuGameResultData.NextRivalId;
			
			if(conVersion.menuGameResultData.TreasuresHigh!=null)
			{
				// Each treasure id is looked up in every map's collection; a higher rank replaces
				// the owned one, and a first find (rank -1) is added to getCollect with its own
				// map index and marked new.
				for(int j1 = 0; j1<conVersion.menuGameResultData.TreasuresHigh.Count; j1++)
				{
					foreach(KeyValuePair<int,Dictionary<int, CollectionData>> k in txtDataLoad.mCollectionDataList)
					{
						if(k.Value.ContainsKey(conVersion.menuGameResultData.TreasuresHigh[j1].TreasureId))
						{
							CollectionData cData = k.Value[conVersion.menuGameResultData.TreasuresHigh[j1].TreasureId];
							if(cData.rank<conVersion.menuGameResultData.TreasuresHigh[j1].TreasureRank)
							{	//얻어온 랭크가 높을경우 보상정보에 새로운 코인 까지 적용하여 변경함.
								if(cData.rank == -1)
								{	//처음 얻은것일경우 유저리스트에 항목추가
									int[] val = new int[2];
									val[0] = cData.mapIndex;
									val[1] = cData.ID;
									UserData.getCollect.Add(val);
									cData.b_new = true;
								}
								cData.rank = conVersion.menuGameResultData.TreasuresHigh[j1].TreasureRank;
							}
						}
					}
				}
			}
			
			if(conVersion.menuGameResultData.TreasuresLow!=null)
			{
				for(int j1 = 0; j1<conVersion.menuGameResultData.TreasuresLow.Count; j1++)
				{
					foreach(KeyValuePair<int,Dictionary<int, CollectionData>> k in txtDataLoad.mCollectionDataList)
					{
						if(k.Value.ContainsKey(conVersion.menuGameResultData.TreasuresLow[j1].TreasureId))
						{
							CollectionData cData = k.Value[conVersion.menuGameResultData.TreasuresLow[j1].TreasureId];
							if(cData.rank<conVersion.menuGameResultData.TreasuresLow[j1].TreasureRank)
							{	//얻어온 랭크가 높을경우 보상정보에 새로운 코인 까지 적용하여 변경함.
								if(cData.rank == -1)
								{	//처음 얻은것일경우 유저리스트에 항목추가
									int[] val = new int[2];
									val[0] = cData.mapIndex;
									val[1] = cData.ID;
									UserData.getCollect.Add(val);
									cData.b_new = true;
								}
								cData.rank = conVersion.menuGameResultData.TreasuresLow[j1].TreasureRank;
							}
						}
					}
				}
			}

			// Refreshes the rank list, clears the popup flags and updates level, cash, gold and
			// tickets in the top UI before the exit animation.
			if(StaticMenuData.mRankUiCode!=null){
				StaticMenuData.mRankUiCode.rankReset();
			}
			
			StaticMenuData.mRightUiCode.b_popUp = false;
			UserData.b_menuGameResult = false;
			
			StaticMenuData.mMainUpUICode.Apply_Lv();
			StaticMenuData.mMainUpUICode.Apply_Cash(UserData.cash);
			StaticMenuData.mMainUpUICode.Apply_Gold(UserData.gold);
			StaticMenuData.mMainUpUICode.Apply_ticketCount();
			
			animation.Play("GalnoZa_PopupDie");
			StartCoroutine(Util.DelAfterAni(gameObject,transform.parent.parent.gameObject));
			blackScene(false);
			#endregion
		}
		else
		{
			if(end) {
				GameObject g = (GameObject)Instantiate(Resources.Load("Prefab/GameUI/MResultCamera"));
				tk2dUIManager t = Util.FindObjectOfType(typeof(tk2dUIManager)) as tk2dUIManager;
				t.UICamera = g.GetComponent<Camera>();
				
				t.transform.parent = null;
				end = false;
			}
		}
	}
	
	/// <summary>
	/// Opens the popup for a tapped slot. birth2Ani is set before the search, so one tap is taken
	/// until BirthEnding clears it; the slot's collider is switched off so it cannot be opened
	/// twice.
	/// </summary>
	void f_item(tk2dUIItem item)
	{
		if(!birth2Ani){
			birth2Ani = true;
			if(!birthAni)
			{
				for(int i = 0; i<getItem.Length; i++)
				{
					if(item.gameObject == getItem[i])
					{
						getItem[i].GetComponent<BoxCollider>().enabled = false;
						getItem[i].transform.GetChild(0).gameObject.animation.Play("Reward_ItemBounce2");
						StartCoroutine(BirthItem(i,Reward_PopupBirthTime,1f));
						return;
					}
				}
			}
		}
	}
	
	/// <summary>
	/// Slot of the popup now shown; BirthItem checks it before closing and BirthEnd reads it.
	/// </summary>
	private int birthIndex;
	/// <summary>
	/// Fills and opens the detail popup for slot index: gold for money, otherwise a giveaway or
	/// collection item with its rank. A flag-0 item turns into its rankCoin value after about a
	/// second, added to preItemGold and, offline, to gold. After time more seconds it closes the
	/// popup itself unless it was closed already or another slot was opened since.
	/// </summary>
	IEnumerator BirthItem(int index, float time, float delayTime)
	{
		birthIndex = index;
		// Resetting birthTime restarts the 0.5 s tap guard in Update.
		birthTime = 0f;
		g_Reward_PopupBase.SetActive(true);
		GameObject go = getItem[index];
		g_BirthItem = go;
		g_Reward_ItemBallon.SetActive(false);
		t_Reward_name.gameObject.SetActive(true);
		t_Reward_giveaway.gameObject.SetActive(false);
		g_Reward_ChangeDust.SetActive(false);
		
		// Money slot: shows the amount, swaps the slot icon to the gold sprite at half size and
		// adds the gold to preItemGold.
		if(s_Reward_ItemIndex[index,0] == -1)
		{
			t_Reward_info.text = txtDataLoad.TextData("get_Gold");
			
			s_infoIcon.gameObject.SetActive(false);
			g_Reward_GoldIcon.SetActive(true);
			g_Reward_Gold.SetActive(false);
			s_Reward_Item.gameObject.SetActive(false);
			s_Reward_Rank.gameObject.SetActive(false);
			tt_Reward_Gold.gameObject.SetActive(true);
			tt_Reward_Gold.text = Util.NumComPrint(s_Reward_ItemIndex[index,1], null, null);
			tt_Reward_Gold.Commit();
			t_Reward_name.gameObject.SetActive(false);
			
			GameObject gg = go.transform.GetChild(0).gameObject;
			tk2dSprite gg_item = gg.GetComponent<tk2dSprite>();
			tk2dSprite gg_popitem = g_Reward_Gold.GetComponent<tk2dSprite>();
			gg_item.SetSprite(gg_popitem.Collection,gg_popitem.spriteId);

			gg.transform.localScale = new Vector3(0.5f,0.5f,1f);
			go.transform.GetChild(0).gameObject.animation.Stop("Reward_ItemBounce2");
			preItemGold += s_Reward_ItemIndex[index,1];
		}
		else 
		{
			t_Reward_info.text = txtDataLoad.TextData("get_Treasure");
			s_Reward_Item.gameObject.SetActive(true);
			g_Reward_GoldIcon.SetActive(false);
			g_Reward_Gold.SetActive(false);
			s_Reward_Rank.gameObject.SetActive(true);
			// The rank sprite comes from staticData.RankSpirteId.
			s_Reward_Rank.SetSprite(staticData.RankSpirteId[s_Reward_ItemIndex[index,1]]);
			s_infoIcon.gameObject.SetActive(true);
			tt_Reward_Gold.gameObject.SetActive(false);
			t_Reward_name.gameObject.SetActive(true);
			
			GameObject gg = go.transform.GetChild(0).gameObject;
			tk2dSprite gg_item = gg.GetComponent<tk2dSprite>();
			tk2dSprite gg_popitem = s_Reward_Item.GetComponent<tk2dSprite>();
			s_infoIcon.gameObject.SetActive(true);
			
			// Giveaway: no rank, info icon 15, image from an asset bundle when productimgC is
			// longer than one character, else a balloon, on both the popup and the slot.
			if(txtDataLoad.mGiveAwayDataList.ContainsKey(s_Reward_ItemIndex[index,0]))
			{
				t_Reward_info.text = txtDataLoad.TextData("get_Giveaway");
				s_Reward_Rank.gameObject.SetActive(false);
				if(txtDataLoad.mGiveAwayDataList[s_Reward_ItemIndex[index,0]].productimgC.Length > 1)
				{
					StartCoroutine(AssetBundleLoad.spriteLoadE(s_Reward_Item,
					                                           txtDataLoad.mGiveAwayDataList[s_Reward_ItemIndex[index,0]].productimgB,
					                                           txtDataLoad.mGiveAwayDataList[s_Reward_ItemIndex[index,0]].productimgC,
					                                           txtDataLoad.mGiveAwayDataList[s_Reward_ItemIndex[index,0]].productimgId,
					                          s_Reward_Item_Complete));
					s_Reward_Item.gameObject.SetActive(true);
					g_Reward_ItemBallon.SetActive(false);
				}
				else 
				{
					go.transform.GetChild(0).gameObject.animation.Stop("Reward_ItemBounce2");
					g_Reward_ItemBallon.SetActive(true);
					s_Reward_Item.gameObject.SetActive(false);
					Util.Change_ballon(g_Reward_ItemBallon,txtDataLoad.mGiveAwayDataList[s_Reward_ItemIndex[index,0]].productimgB);
				}
				t_Reward_name.gameObject.SetActive(false);
				t_Reward_giveaway.gameObject.SetActive(true);
				s_infoIcon.SetSprite(15);
				
				if(txtDataLoad.mGiveAwayDataList[s_Reward_ItemIndex[index,0]].productimgC.Length > 1)
				{
					StartCoroutine(AssetBundleLoad.spriteLoadE(gg_popitem,
					                                           txtDataLoad.mGiveAwayDataList[s_Reward_ItemIndex[index,0]].productimgB,
					                                           txtDataLoad.mGiveAwayDataList[s_Reward_ItemIndex[index,0]].productimgC,
				                                    		txtDataLoad.mGiveAwayDataList[s_Reward_ItemIndex[index,0]].productimgId,
				                                    		popitemViewTrue));
					s_Reward_Item.gameObject.SetActive(true);
					g_Reward_ItemBallon.SetActive(false);
				}
				else{
					g_Reward_ItemBallon.SetActive(true);
					s_Reward_Item.gameObject.SetActive(false);
					Util.Change_ballon(g_Reward_ItemBallon, txtDataLoad.mGiveAwayDataList[s_Reward_ItemIndex[index,0]].productimgB);
				}
				gg.transform.localScale = new Vector3(0.5f,0.5f,0.3f);
				if(txtDataLoad.mGiveAwayDataList[s_Reward_ItemIndex[index,0]].productimgC.Length > 1)
				{
					gg_item.transform.GetChild(0).gameObject.SetActive(false);
					StartCoroutine(AssetBundleLoad.spriteLoadE(gg_item,
					                                           txtDataLoad.mGiveAwayDataList[s_Reward_ItemIndex[index,0]].productimgB,
					                                           txtDataLoad.mGiveAwayDataList[s_Reward_ItemIndex[index,0]].productimgC,
					                                           txtDataLoad.mGiveAwayDataList[s_Reward_ItemIndex[index,0]].productimgId));
				}
				else
				{
					gg_item.transform.localScale = Vector3.one * 0.2f;
					gg_item.transform.GetChild(0).gameObject.SetActive(true);
					Util.Change_ballon(gg_item.gameObject, txtDataLoad.mGiveAwayDataList[s_Reward_ItemIndex[index,0]].productimgB);
				}
			}
			else 
			{
				// Collection item: info icon 15 for flag 1, 14 otherwise; s_Reward_Item_Complete
				// fades the popup sprite in once it has loaded.
				s_Reward_Item.transform.localScale = Vector3.one;
				StartCoroutine(AssetBundleLoad.spriteLoadE(s_Reward_Item,
				                                           clist[s_Reward_ItemIndex[index,0]].bundleID,
				                                     	   clist[s_Reward_ItemIndex[index,0]].spirteCollection,
				                                           clist[s_Reward_ItemIndex[index,0]].spirteID,
				                            s_Reward_Item_Complete));
				
				t_Reward_name.text = clist[s_Reward_ItemIndex[index,0]].name;
				
				CollectionData cData = clist[s_Reward_ItemIndex[index,0]];
				if(s_Reward_ItemIndex[index,2]==1)
				{
					s_infoIcon.SetSprite(15);
					StartCoroutine(AssetBundleLoad.spriteLoadE(gg_popitem,cData.bundleID,cData.spirteCollection,cData.spirteID, popitemViewTrue));
					StartCoroutine(AssetBundleLoad.spriteLoadE(gg_item,cData.bundleID,cData.spirteCollection,cData.spirteID));
					gg.transform.localScale = new Vector3(0.5f,0.5f,0.3f);
				}
				else
				{
					s_infoIcon.SetSprite(14);
					StartCoroutine(AssetBundleLoad.spriteLoadE(gg_popitem,cData.bundleID,cData.spirteCollection,cData.spirteID, popitemViewTrue));
					gg_popitem = g_Reward_Gold.GetComponent<tk2dSprite>();
					StartCoroutine(AssetBundleLoad.spriteLoadE(gg_item,cData.bundleID,cData.spirteCollection,cData.spirteID));
					gg.transform.localScale = new Vector3(0.5f,0.5f,1f);
					go.transform.GetChild(0).gameObject.animation.Stop("Reward_ItemBounce2");
				}
				
			}
		}
		
		g_Reward_PopupBase.transform.localPosition = new Vector3(0f,0f,-20f);
		g_Reward_PopupBase.animation.Play("popUpBirth");
		
		g_Reward_PopupBack.SetActive(true);
		g_Reward_ItemBtn.SetActive(false);
		
		birthAni = true;
		if( UserData.EffSound )
		{
			resultSound.Play();
		}
		
		// Flag-0 items are converted: the loop polls every 0.1 s and stops after the change, or
		// when the popup closes first, in which case no coin is added here.
		if(s_Reward_ItemIndex[index,0] >=0 && s_Reward_ItemIndex[index,2]==0)
		{
			bool changeAni = true;
			float viewTime = 0f;
			float aniTime = 1f;
			bool aning = false;
			do{
				viewTime += 0.1f;
				
				if(viewTime>aniTime && !aning)
				{
					g_Reward_ChangeDust.SetActive(true);
					g_Reward_ChangeDust.animation.Play("Reward_Cdust");
					
					CollectionData cData = clist[s_Reward_ItemIndex[index,0]];
					aning = true;
					s_Reward_Item.gameObject.GetComponent<TransEff>().ApplyOff(0.2f);
					s_infoIcon.gameObject.SetActive(false);
					s_Reward_Rank.gameObject.SetActive(false);
					g_Reward_GoldIcon.SetActive(true);
					g_Reward_Gold.SetActive(true);
					t_Reward_info.text = txtDataLoad.TextData("treasureChange");
					t_Reward_name.text = Util.NumComPrint(cData.rankCoin[s_Reward_ItemIndex[index,1]], null, null) + " G";
					preItemGold += cData.rankCoin[s_Reward_ItemIndex[index,1]];
					if(UserData.mNetMain == null)
					{
						UserData.gold+=cData.rankCoin[s_Reward_ItemIndex[index,1]];
					}
					changeAni = false;
				}
				yield return new WaitForSeconds(0.1f);
			}while(changeAni && birthAni);
		}
		
		// The birthIndex check keeps an older coroutine from closing a popup opened for another
		// slot.
		yield return new WaitForSeconds(time);
		
		if(birthAni && birthIndex == index){
			BirthEnd();
		}
	}
	void popitemViewTrue()
	{
		s_Reward_Item.gameObject.SetActive(true);
	}
	
	/// <summary>
	/// Closes the popup: converted items get the gold sprite on their slot, taps return 0.5 s later
	/// through BirthEnding, and the coin text recounts to preItemGold.
	/// </summary>
	void BirthEnd()
	{
		if(s_Reward_ItemIndex[birthIndex,0]>=0 && s_Reward_ItemIndex[birthIndex,2]==0)
		{
			GameObject gg = g_BirthItem.transform.GetChild(0).gameObject;
			tk2dSprite gg_item = gg.GetComponent<tk2dSprite>();
			tk2dSprite gg_popitem = g_Reward_Gold.GetComponent<tk2dSprite>();
			gg_item.SetSprite(gg_popitem.Collection,gg_popitem.spriteId);
			gg.transform.localScale = new Vector3(0.5f,0.5f,1f);
		}
		
		birthAni = false;
		g_Reward_PopupBase.animation.Play("popUpDie");
		g_Reward_PopupBack.SetActive(false);
		Invoke("BirthEnding",0.5f);
		StartCoroutine(toUpint(t_coin,preItemGold));
	}
	void BirthEnding()
	{
		birth2Ani = false;
	}


	/// <summary>
	/// Callback after the popup sprite has loaded: starts its TransEff with 1f.
	/// </summary>
	void s_Reward_Item_Complete()
	{
		s_Reward_Item.gameObject.GetComponent<TransEff>().Apply(1f);
	}
}
