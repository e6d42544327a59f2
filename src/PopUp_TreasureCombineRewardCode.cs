/*
 * Shows the result of combining treasures: the new gear's sprite, name and first ability line.
 * Start hides the popup and blocks menu camera input. After 0.3 seconds it plays the birth
 * animation, with a sound if effect sounds are on. init also resets the three material treasures,
 * both in the combine window's slots and in the collection window's list. OK restores camera input
 * and removes the popup.
 */
using UnityEngine;

public class PopUp_TreasureCombineRewardCode : MenuMonoBehaviour {
	public tk2dSprite s_Treasure;
	public tk2dSprite s_Rank;
	public TextMesh t_Title;
	public TextMesh t_Info;

	public tk2dUIItem u_Btn_Ok;

	public GameObject g_Reward_PopupEF;
	public float Reward_PopupEFSpeed = 90f;

	// Use this for initialization
	void Start () {
		this.transform.localScale = Vector3.zero;

		this.Invoke("ani", 0.3f);

		Util.ButtonOnOff(StaticMenuData.mCam, false);
		Util.ButtonOnOff(gameObject, true);
	}

	public void init(msg.GearInfo data){

		EquipItemData mData = txtDataLoad.EquipItemDataList[data.GearType];

		print(data.GearType + " " + mData.name);
		s_Treasure.SetSprite(Util.CollectionDataLoad(mData.spirteCollection) ,mData.spirteID);
		t_Title.text = mData.name;
		t_Info.text = mData.abilityDesc[0];

		TreasureCombineWinCode tcwc = Util.FindObjectOfType(typeof(TreasureCombineWinCode)) as TreasureCombineWinCode;
		CollectionWinCode cwc = Util.FindObjectOfType(typeof(CollectionWinCode)) as CollectionWinCode;
		// Every collection entry that is the same object as one of the three combine slots gets
		// rank -1, and its cell is rebuilt through Brith to show it as not owned.
		for(int i = 0; i < cwc.nowList.Count; i++){
			for(int x = 0; x < 3; x++){
				if(tcwc.treasureData[x] == cwc.nowList[i]){
					CollectionItemMake cim = cwc.g_Btn_CollectItem[i].transform.parent.gameObject.GetComponent<CollectionItemMake>();
					cwc.nowList[i].rank = -1;
					cim.Brith(cwc.nowList[i]);
				}
			}
		}

		for(int i = 0; i < 3; i++){
			print(i);
			// The rank is reset through the slot reference before the slot is nulled, so the
			// shared data object is marked as not owned too.
			tcwc.treasureData[i].rank = -1;
			tcwc.treasureData[i] = null;
			tcwc.t_Treasure[i].SetSprite(Util.CollectionDataLoad("Collection"), 27); // 미획득 보물상자로 이미지 변경
		}
	}

	void ani(){
		blackScene(true);
		animation.Play("GalnoZa_PopupBirth");
		
		if(UserData.EffSound){ // 사운드
			AudioSource source = gameObject.AddComponent("AudioSource") as AudioSource;
			source.playOnAwake = false;
			source.clip = Resources.Load("sound/" + ("Lobby_006")) as AudioClip;
			source.Play();
		}
	}
	
	void OnEnable(){
		u_Btn_Ok.OnClick += f_Btn_Ok;
	}
	
	void OnDisable(){
		u_Btn_Ok.OnClick -= f_Btn_Ok;
	}
	
	
	// Update is called once per frame
	void Update () {
		// Spins the effect around z at Reward_PopupEFSpeed degrees per second, 90 by default.
		g_Reward_PopupEF.transform.localEulerAngles += new Vector3(0, 0, Reward_PopupEFSpeed * Time.deltaTime);
	}
	
	
	void f_Btn_Ok(){
		blackScene(false);
		animation.Play("GalnoZa_PopupDie");
		StartCoroutine(Util.DelAfterAni(gameObject));
		
		Util.ButtonOnOff(StaticMenuData.mCam, true);
	}
}
