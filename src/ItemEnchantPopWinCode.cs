/*
 * Runs the enchant popup for the gear selected in ItemEquipList_SubWinCode. Start reads that gear
 * and its equip data, shows its icon, grade and next-level text, and turns off the list's action
 * buttons. setMaterial picks the gear to consume. f_Btn_Enchant then rolls a local result when
 * there is no network object, or sends sendGearUpCS and waits. Enchant applies b_EnchantSuc and
 * shows a success or fail popup, and After then refreshes the display and drops the consumed gear
 * from EquipItemList.
 */
using UnityEngine;
using msg;

public class ItemEnchantPopWinCode : MenuMonoBehaviour {
	
	public GameObject g_EffectBase;
	public tk2dUIItem u_Btn_Close;
	public tk2dSprite s_ItemIcon;
	public tk2dSprite s_Grade;
	public TextMesh t_Name;
	public TextMesh t_Info;
	public GameObject g_SlotSel;	
	float SlotSelTime = 0;
	
	public tk2dSprite s_MaterialItemIcon;
	public tk2dSprite s_MaterialGrade;
	public tk2dUIItem u_Btn_Enchant;
	public tk2dTextMesh tt_Price;
	
	ItemEquipList_SubWinCode mItemEquipList_SubWinCode;
	GearInfo gData;
	GearInfo GearSourceData;
	
	EquipItemData eData;
	public bool b_EnchantSuc = false;
	
	AudioSource birthEffSound;	
	
	void Start () {
		transform.localScale = Vector3.zero;
		Invoke("ani", 0.3f);
		
		Util.ButtonOnOff(gameObject, true);
		mItemEquipList_SubWinCode = FindObjectOfType(typeof(ItemEquipList_SubWinCode)) as ItemEquipList_SubWinCode;
		gData = txtDataLoad.EquipItemList[mItemEquipList_SubWinCode.selItem];		
		eData = txtDataLoad.EquipItemDataList[gData.GearType];
		
		Util.ButtonOnOff(mItemEquipList_SubWinCode.u_Btn_Enchant.gameObject, false);
		Util.ButtonOnOff(mItemEquipList_SubWinCode.u_Btn_Choice.gameObject, false);
		Util.ButtonOnOff(mItemEquipList_SubWinCode.u_Btn_Sell.gameObject, false);
		Util.ButtonOnOff(mItemEquipList_SubWinCode.u_Btn_DisChoice.gameObject, false);
		
		AssetBundleLoad.Instance.spriteLoad(s_ItemIcon, 17, eData.spirteCollection, eData.spirteID);		
		if(gData.GearLevel > 0){
			s_Grade.gameObject.SetActive(true);
			// Grade sprite ids are 4 plus the level, so level 1 uses sprite 5.
			s_Grade.SetSprite(4 + gData.GearLevel);
		}else{
			s_Grade.gameObject.SetActive(false);
		}
		
		// Shows the description for the next level: level 3 reads entry 4.
		t_Info.text = eData.abilityDesc[gData.GearLevel+1];
		
		if(UserData.EffSound){
			// The source is created only when effect sound is on at Start, and every later Play
			// checks the same flag.
			birthEffSound = gameObject.AddComponent<AudioSource>();
			birthEffSound.playOnAwake = false;
			birthEffSound.clip = Resources.Load("sound/Lobby_021") as AudioClip;
		}
		
		s_MaterialItemIcon.gameObject.SetActive(false);
	}
    
    bool b_Material = false;
    public void setMaterial(GearInfo info)
    {
		GearSourceData = info;
		b_Material = true;
		s_MaterialItemIcon.gameObject.SetActive(true);
		EquipItemData eData = txtDataLoad.EquipItemDataList[info.GearType];
		AssetBundleLoad.Instance.spriteLoad(s_MaterialItemIcon, 17, eData.spirteCollection, eData.spirteID);
		if(info.GearLevel == 0){
			s_MaterialGrade.gameObject.SetActive(false);
		}else{
			s_MaterialGrade.gameObject.SetActive(true);
			s_MaterialGrade.SetSprite(4 + info.GearLevel);	
		}
    }
	
	void ani()
	{
		animation.Play("popUpBirth");
	}
	
	void OnEnable()
	{
		u_Btn_Enchant.OnClick += f_Btn_Enchant;
		u_Btn_Close.OnClick += f_Btn_Close;
	}
	
	void OnDisable()
	{
		u_Btn_Enchant.OnClick -= f_Btn_Enchant;
		u_Btn_Close.OnClick -= f_Btn_Close;		
	}
	
	void Update()
	{
		SlotSelTime += Time.deltaTime;
		// Over each 0.6 s cycle the selection frame is off for the first 0.3 s and on for the
		// rest.
		if(SlotSelTime % 0.6f > 0.3f){
			g_SlotSel.SetActive(true);
		}else{
			g_SlotSel.SetActive(false);
		}
	}
	
	bool b_Btn_Enchant = false;
	void f_Btn_Enchant()
	{
		if(!b_Material)
			return;
			
        // Stays set until Enchant runs, so repeated taps send only one request.
        if(b_Btn_Enchant)
            return;
        
        b_Btn_Enchant = true;
		Util.ButtonOnOff(gameObject, false);
				
		// Only gear at level 7 or below proceeds. After hides the enchant button once the level
		// reaches 7.
		if(gData.GearLevel <= 7){
			if(UserData.mNetMain == null){
				Util.ButtonOnOff(gameObject, false);
				animation.Play("ItemEnchant");
				// Random.Range with ints excludes the upper bound, so temp is 0 or 1 and success
				// is an even chance.
				int temp = Random.Range(0, 2);
				if(temp == 0){
					b_EnchantSuc = true;
				}else{
					b_EnchantSuc = false;
				}				
				if(UserData.EffSound){
					birthEffSound.Play();
				}
				netWaiting = false;
			}else{
                // The native loading bar is shown only when the connection is not already in the
                // _FirstOk state.
                if(UserData.mNetMain.netState != NET_STATE._FirstOk)
                    Plugins.Instance.NativeLoadingBar(true);                    
            
				Util.ButtonOnOff(gameObject, false);
				UserData.mNetMain.sendGearUpCS(gData.GearId, GearSourceData.GearId);
				
				// The first Enchant call after sending only clears this flag; the second one
				// applies b_EnchantSuc.
				netWaiting = true;
				
				animation.Play("ItemEnchant");
				if(UserData.EffSound){
					birthEffSound.Play();
				}
			}
			//전송
		}					
	}

	void popBuyCoin()
	{
		StaticMenuData.popBuyCoin(gameObject);
	}
	
	bool netWaiting = false;
	public void recvNet()
	{
		Enchant();
	}
	
	public void Enchant()
	{
		// Offline the flag is already false, so the first call applies the result.
		if(netWaiting){
			netWaiting = false;
			return;
		}
		
		b_Btn_Enchant = false;
		Util.ButtonOnOff(mItemEquipList_SubWinCode.gameObject, false);
		if(b_EnchantSuc){
			// The level rises before the popup opens, so the popup and After both see the new
			// level.
			gData.GearLevel++;
			mItemEquipList_SubWinCode.viewItem(true);
			mItemEquipList_SubWinCode.SelItemView();
			
			GameObject popUp = Util.MenuLoad("Prefab/MainMenu/Win/PopUp_EnchantRewardSuccess");
			PopUp_EventReward_CharCode pop = popUp.GetComponent<PopUp_EventReward_CharCode>();		
			pop.transform.localPosition = new Vector3(pop.transform.localPosition.x, pop.transform.localPosition.y, -90);
			pop.Enchantinit(gData, gameObject, After);

		}else{
			GameObject popUp = Util.MenuLoad("Prefab/MainMenu/Win/PopUp_EnchantRewardFail");
			PopUp_EventReward_CharCode pop = popUp.GetComponent<PopUp_EventReward_CharCode>();		
			pop.transform.localPosition = new Vector3(pop.transform.localPosition.x, pop.transform.localPosition.y, -90);
			pop.Enchantinit(gData, gameObject, After);		
		}
		
		Util.ButtonOnOff(mItemEquipList_SubWinCode.u_Btn_Enchant.gameObject, false);
		Util.ButtonOnOff(mItemEquipList_SubWinCode.u_Btn_Choice.gameObject, false);
		Util.ButtonOnOff(mItemEquipList_SubWinCode.u_Btn_Sell.gameObject, false);		
		Util.ButtonOnOff(mItemEquipList_SubWinCode.u_Btn_DisChoice.gameObject, false);
	}
	
	void birthSoundOn()
	{
		//태어날때의 효과음 실행
		if(UserData.EffSound){
			AudioSource birthEffSound = gameObject.AddComponent<AudioSource>();
			birthEffSound.playOnAwake = false;
			birthEffSound.clip = Resources.Load("sound/Lobby_006") as AudioClip;
			birthEffSound.Play();
		}
	}
	
	void After()
	{
		s_Grade.gameObject.SetActive(true);
		// Below 7, the grade and next description follow the new level. At exactly 7 only the
		// grade changes, and from 7 up the enchant button is hidden.
		if(gData.GearLevel < 7){
			s_Grade.SetSprite(4 + gData.GearLevel);
			t_Info.text = eData.abilityDesc[gData.GearLevel + 1];
		}else{
			if(gData.GearLevel == 7){
				s_Grade.SetSprite(4 + gData.GearLevel);
			}		
			u_Btn_Enchant.gameObject.SetActive(false);
		}
		

		// The consumed material leaves the item list before the list is redrawn, so it no longer
		// appears there.
		if(txtDataLoad.EquipItemList.ContainsKey(GearSourceData.GearId)){
			txtDataLoad.EquipItemList.Remove(GearSourceData.GearId);
		}
		
		b_Material = false;
		s_MaterialItemIcon.gameObject.SetActive(false);
		mItemEquipList_SubWinCode.viewItem(true);
		mItemEquipList_SubWinCode.SelItemView();

		// The list becomes usable again, but its action buttons stay off while this popup is open.
		Util.ButtonOnOff(mItemEquipList_SubWinCode.gameObject, true);
		Util.ButtonOnOff(mItemEquipList_SubWinCode.u_Btn_Enchant.gameObject, false);
		Util.ButtonOnOff(mItemEquipList_SubWinCode.u_Btn_Choice.gameObject, false);
		Util.ButtonOnOff(mItemEquipList_SubWinCode.u_Btn_Sell.gameObject, false);		
		Util.ButtonOnOff(mItemEquipList_SubWinCode.u_Btn_DisChoice.gameObject, false);
        
	}
	
	void f_Btn_Close()
	{
		ItemEquipList_SubWinCode mItemEquipList_SubWinCode = FindObjectOfType(typeof(ItemEquipList_SubWinCode)) as ItemEquipList_SubWinCode;
		// Clears b_Enchant and calls setCur on the list before this popup animates out and is
		// deleted after the animation.
		mItemEquipList_SubWinCode.b_Enchant = false;
		mItemEquipList_SubWinCode.setCur();
		blackScene(false);
		animation.Play("popUpDie");
		StartCoroutine(Util.DelAfterAni(gameObject, null));
		Util.ButtonOnOff(mItemEquipList_SubWinCode.gameObject, true);
		Util.ButtonOnOff(mItemEquipList_SubWinCode.u_Btn_Enchant.gameObject, true);
	}
}
