/*
 * Runs a three-slot treasure combine window. Clicking a slot arms it and turns on add mode, and
 * selSlotView puts a chosen treasure into the armed slot. Once all three slots hold data, the
 * combine button animates and can be used. f_BuyBtn asks for confirmation and then calls Buy,
 * which either sends the three IDs to the server or builds a local GearInfo. recvNet opens the
 * reward popup and resets the slots, except that the first call after a networked Buy only clears
 * b_netWaiting. selSlot and the static add-mode flag are shared by the slot clicks, Update's blink
 * and selSlotView.
 */
using UnityEngine;

public class TreasureCombineWinCode : MonoBehaviour {

	public tk2dUIItem u_BuyBtn;
	tk2dSprite s_BuyBtn;
	MeshRenderer m_BuyBtn;
	
	public tk2dUIItem[] u_Slot;
	/// <summary>
	/// A value of -1 means no slot is armed. selSlotView indexes arrays with selSlot without
	/// checking it, so a slot from 0 to 2 must be armed before it is called.
	/// </summary>
	public int selSlot = -1;
	
	
	public tk2dSprite[] t_Treasure;
	public CollectionData[] treasureData = new CollectionData[3];
	public tk2dSprite[] treasureSprite = new tk2dSprite[3];
	
	public tk2dSprite[] t_TreasureGrade;
	public TextMesh[] t_Info;
	public GameObject[] g_SlotSel;
	float nowQuestTime;
	float nowQuestOnTime = 0.2f;
	float nowQuestTurnTime = 0.3f;
	
	public GameObject g_EffectBase01;
	bool fullSlot;
	public msg.GearInfo BirthGear;
	AudioSource birthEffSound,selEffSound;
	bool b_netWaiting;
	void Start () {
		
		for(int i=0;i<3;i++)
		{
			treasureData[i] = null;
			t_Treasure[i].gameObject.SetActive(false);
		}
		
		transform.localPosition = new Vector3(1000f,0f,-5f);
		// Registers this instance as the static reference that other menu code uses to reach the
		// window.
		StaticMenuData.mTreasureCombineWinCode = this;
		
		u_BuyBtn.gameObject.SetActive(false);
		s_BuyBtn = u_BuyBtn.GetComponent<tk2dSprite>();
		m_BuyBtn = u_BuyBtn.GetComponent<MeshRenderer>();
		StaticMenuData.b_TreasureAddMode = false;
		// The audio sources exist only when effect sound is on, so every later Play call checks
		// the same flag.
		if(UserData.EffSound)
		{
			birthEffSound = gameObject.AddComponent("AudioSource") as AudioSource;
			birthEffSound.playOnAwake = false;
			birthEffSound.clip = Resources.Load("sound/Lobby_019") as AudioClip;
			selEffSound = gameObject.AddComponent("AudioSource") as AudioSource;
			selEffSound.playOnAwake = false;
			selEffSound.clip = Resources.Load("sound/Lobby_020") as AudioClip;
		}
	}
	
	void OnEnable()
	{
		u_BuyBtn.OnClick += f_BuyBtn;
		
		for(int i=0;i<3;i++)
		{
			// Slot clicks arrive by SendMessage to the method named f_Slot, so renaming that
			// method silently breaks slot clicks.
			u_Slot[i].sendMessageTarget = gameObject;
			u_Slot[i].SendMessageOnClickMethodName = "f_Slot";
		}
	}
	
	void OnDisable()
	{
		u_BuyBtn.OnClick -= f_BuyBtn;
	}
	
	// Update is called once per frame
	void Update () {
		nowQuestTime += Time.deltaTime;
		
		
		if(selSlot >= 0 && StaticMenuData.b_TreasureAddMode)
		{
			// This gives a 0.3 s cycle with the highlight shown for 0.2 s. For example, at
			// nowQuestTime 1.25, 1.25 % 0.3 = 0.05, which is not above 0.2, so the highlight is
			// shown.
			if((nowQuestTime%nowQuestTurnTime) > nowQuestOnTime)
			{
				g_SlotSel[selSlot].SetActive(false);
			}
			else
			{
				g_SlotSel[selSlot].SetActive(true);
			}
		}
	}
	
	void f_Slot(tk2dUIItem item)
	{
		for(int i=0;i<u_Slot.Length;i++)
		{
			if(item == u_Slot[i])
			{
				
				// Clicking the armed slot again toggles add mode, while clicking another slot arms
				// it with add mode on. All highlights are then hidden, and Update re-shows the
				// armed one.
				if(selSlot == i)
				{
					StaticMenuData.b_TreasureAddMode = (! StaticMenuData.b_TreasureAddMode);
				}
				else
				{
					StaticMenuData.b_TreasureAddMode = true;
					selSlot = i;
				}
				for(int j=0;j<3;j++)
				{
					g_SlotSel[j].SetActive(false);
				}
				
				break;
			}
		}
	}
	
	void f_BuyBtn()
	{
		// Any empty slot stops the purchase with a notice, so the confirm popup appears only when
		// all three are filled.
		for(int i=0;i<3;i++)
		{
			if(treasureData[i] == null)
			{
				new PopUp(StaticMenuData.mCam,txtDataLoad.TextData("NoEquipTreasure","조합창을 채워주세요"),2.0f);
				return;
			}
		}
		PopUp cPop = new PopUp(PopUp.POPUP_TYPE._YesNo,StaticMenuData.mCam,txtDataLoad.TextData("TreasureCombineCheck","보물을 소비해 조합하시겠습니까?"),Buy,null);
	}
	void Buy()
	{
		if(UserData.mNetMain != null)
		{
			Util.ButtonOnOff(StaticMenuData.mCam,false);
			// The IDs are sent in slot order 0, 1, 2.
			UserData.mNetMain.sendTreasureCombineCS(new System.Collections.Generic.List<int> { treasureData[0].ID, treasureData[1].ID, treasureData[2].ID });
			
			s_BuyBtn.gameObject.SetActive(false);
			s_BuyBtn.animation.Stop();
			animation.Play("TreasureCombineWinCombine");
			// This makes the next recvNet call only clear this flag.
			b_netWaiting = true;
			if(UserData.EffSound)
			{
				birthEffSound.Play();
			}
		}
		else
		{
			
			animation.Play("TreasureCombineWinCombine");
			s_BuyBtn.animation.Stop();
			s_BuyBtn.gameObject.SetActive(false);
			// With no network object, a new GearInfo with GearType 0 becomes the gear that recvNet
			// passes to the reward popup.
			BirthGear = new msg.GearInfo();
			BirthGear.GearType = 0;
			if(UserData.EffSound)
			{
				birthEffSound.Play();
			}
			b_netWaiting = false;
		}
	}
	public void recvNet()
	{
		// On the offline path the flag is already false, so the first call opens the reward.
		if(b_netWaiting)
		{
			b_netWaiting = false;
			return;
		}
		
		g_EffectBase01.SetActive(false);
		GameObject base01 = Util.MenuLoad("Prefab/MainMenu/Win/PopUp_TreasureCombineReward") as GameObject;	
		
		base01.transform.localPosition -= new Vector3(0,0,10);
		PopUp_TreasureCombineRewardCode cCode = base01.GetComponent<PopUp_TreasureCombineRewardCode>();
		cCode.init(BirthGear);
		g_EffectBase01.SetActive(false);
		// This clears each slot's shown treasure, sprite reference and highlight. treasureData is
		// left as it is.
		for(int j=0;j<treasureSprite.Length;j++)
		{
			t_Treasure[j].gameObject.SetActive(false);
			treasureSprite[j] = null;
			g_SlotSel[j].SetActive(false);
		}
		selSlot = -1;
		StaticMenuData.b_TreasureAddMode = false;
		
		u_BuyBtn.gameObject.SetActive(false);
	}
	public void f_Btn_Close()
	{
		animation.Play("TreasureCombineHidden");
		
	}
	/// <summary>
	/// Takes the chosen treasure's data and its list sprite. The list sprite is dimmed to half
	/// alpha and copied into the armed slot, and any sprite previously in that slot goes back to
	/// full alpha.
	/// </summary>
	public void selSlotView(CollectionData cData,tk2dSprite t)
	{
		if(UserData.EffSound)
		{
			selEffSound.Play();
		}
		animation.Play("TreasureCombineSel"+selSlot);
		
		t.color = new Color(t.color.r,t.color.g,t.color.b,0.5f);
		t_Treasure[selSlot].SetSprite(t.Collection,t.spriteId);
		t_Treasure[selSlot].gameObject.SetActive(true);
		
		treasureData[selSlot] = cData;
		if(treasureSprite[selSlot] != null)
		{
			treasureSprite[selSlot].color = new Color(treasureSprite[selSlot].color.r,treasureSprite[selSlot].color.g,treasureSprite[selSlot].color.b,1f);
		}
		treasureSprite[selSlot] = t;
		
		
		g_SlotSel[selSlot].SetActive(false);
		selSlot=-1;
		// The buy button is always shown here. Its full-slot animation plays and it is switched on
		// only if none of the three entries in treasureData is null.
		fullSlot = true;
		s_BuyBtn.gameObject.SetActive(true);
		for(int i=0;i<3;i++)
		{
			if(treasureData[i] == null)
			{
				fullSlot = false;
			}
		}
		if(fullSlot)
		{
			s_BuyBtn.animation.Play("TreasureCombineFullslot");
			Util.ButtonOnOff(s_BuyBtn.gameObject,true);
		}
	}
}
