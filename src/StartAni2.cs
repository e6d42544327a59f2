/*
 * Runs the loading screen and mission intro shown before a run starts. Start fills the loading
 * visuals from the current map's XML data and a tip text. After 0.2 s, Update starts GameLoad,
 * which sets up sounds, player, background, map data and the mission in stages and raises
 * loadingPer at checkpoints, and LoadAni, which advances the progress bar but never passes
 * loadingPer. Once both finish, Update steps through boolean stages: land scene, mission card, end
 * scene. At the end it sets the character state and destroys its own object.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System.Xml;
using System;

public class StartAni2 : MonoBehaviour
{
	public TextMesh t_testLoadPer;
	
	public TransEff trans_black;
	public GameObject GachaSceneEF01;
	public GameObject GachaSceneEF02;
	public GameObject GachaSceneEF03;
	public tk2dSprite s_LoadingImg01;
	public tk2dSprite s_LoadingImg02;
	public GameObject g_Mission;
	private TransEff MissionTransEff;
	public tk2dSpriteAnimator ani_Mission_NPC;
	public float landSceneMaxTime = 2.0f;
	public GameObject Mission_ImgBase;
	public GameObject MissionInGame;
	/// <summary>
	/// Missions of the current map keyed by mission index, assigned near the end of GameLoad. The
	/// mission card only reads it after loadingPer reaches 100, which is set after the assignment.
	/// </summary>
	private Dictionary<int, MissionData> list = new Dictionary<int, MissionData>();
	/// <summary>
	/// Seconds since the first Update; drives the prompt blink and the 0.2 s and 1 s start delays.
	/// </summary>
	private float playTime;
	/// <summary>
	/// Stage flags in order: b_LoadingScene is set by LoadAni when the bar is full, then
	/// b_landScene, then b_MissionScene, then b_endScene.
	/// </summary>
	private bool b_LoadingScene;
	private bool b_landScene;
	private float landSceneTime;
	private bool b_MissionScene;
	private bool b_endScene;
	/// <summary>
	/// Counts time spent on the mission card; the touch prompt and input are accepted once it
	/// passes 1, so an inspector start value shortens that wait.
	/// </summary>
	public float MissionTouchTime;
	public GameObject Mission_Base;
	public tk2dSprite Mission_Item;
	public tk2dSprite Mission_RewardItem;
	public GameObject Mission_Reward_EF0;
	public GameObject Mission_Reward_EF1;

	public tk2dTextMesh Mission_RewardNum;
	public GameObject g_Mission_RareEff;
	public TransEff trans_Mission_RareEffTxt;
	private float endTime;
	private bool b_SceneEF;
	public GameObject g_MissionLoading_Touch;
	public tk2dSprite Mission_Title;

	public TextMesh Misson_Text;
	public AudioSource a_missionBirth;

	/// <summary>
	/// Makes sure GameLoad and LoadAni are started only once.
	/// </summary>
	private bool loading;

	public tk2dSprite s_flag;
	public GameObject g_Ballon;
	public GameObject g_Loading;
	public tk2dClippedSprite tc_Loading_Bar01;
	public TextMesh t_tipText;
	/// <summary>
	/// Load progress from 0 to 100, written only by GameLoad at fixed checkpoints; LoadAni waits on
	/// it.
	/// </summary>
	float loadingPer = 0;
	public tk2dSprite s_Loading_Title;
	public GameObject g_Mission_LoadingText;

	MapXmlData mMapXmlData;

	/// <summary>
	/// Slides the mission NPC from x -1000 to x -388.68 over 0.3 s, then starts its animation.
	/// </summary>
	private IEnumerator NpcBirth()
	{
		float dialogBirthTime = 0.3f;
		Vector3 fromPos = new Vector3(-1000, -12, -1);
		Vector3 toPos = new Vector3(-388.6833f, -12, -1);
	
		ani_Mission_NPC.Stop();
		ani_Mission_NPC.gameObject.transform.localPosition = fromPos;
	
		float t = 0;
		while(t < dialogBirthTime)
		{
			float nt = Mathf.Clamp01(t / dialogBirthTime);
			// Sine ease-out: halfway through, nt 0.5 becomes about 0.707, so the NPC has already
			// covered about 71% of the distance.
			nt = Mathf.Sin(nt * (Mathf.PI * 0.5f));
		
			ani_Mission_NPC.transform.localPosition = Vector3.Lerp(fromPos, toPos, nt);
		
			yield return 0;
			// Time is added after the yield, so the first frame draws the NPC exactly at fromPos.
			t += Time.deltaTime;
		}
	
		// The loop exits before nt reaches 1, so the final position is set explicitly.
		ani_Mission_NPC.transform.localPosition = toPos;
		ani_Mission_NPC.Play();
	}

	void Start()
	{
		// The same TransEff is faded off in Update when the player leaves the mission card.
		gameObject.AddComponent<TransEff>().Apply(1);
		trans_black.ApplyOff();

		UserData.load();

		if(Application.loadedLevelName.Contains("tutoMap"))
		{
			UserData.tutoStep = -1;
			UserData.b_tutoPlay = true;

			if(UserData.mNetMain!=null)
			{
				// Only a first tutorial run (NextMapIndex 0, not a replay) reports a game start;
				// any other tutorial entry is marked as a replay.
				if(UserData.NextMapIndex==0 && !UserData.b_tutoRePlay)
				{
					UserData.mNetMain.SendGameStartCS(false, false);
					Plugins.Instance.IgawAdbrix_firstTimeExperience("tut_start");
				}
				else
				{
					UserData.b_tutoRePlay = true;
				}
			}
		}
		else 
		{
			if(UserData.nowMapIndex==100)
			{
				Plugins.Instance.IgawAdbrix_retention("goldmap_open");
			}
			else
			{
				Plugins.Instance.IgawAdbrix_retention("user_dpp");
			}
		}

		// Index -1 is mapped to map 1 before the map table is read.
		if(UserData.nowMapIndex==-1)  UserData.nowMapIndex = 1;
		mMapXmlData = txtDataLoad.mMapXmlData[UserData.nowMapIndex];

		s_LoadingImg01.SetSprite(Util.CollectionDataLoad(mMapXmlData.startBgCollectionName), 0);
		s_LoadingImg02.SetSprite(Util.CollectionDataLoad(mMapXmlData.startBgCollectionName), 1);
		
		Util.Change_ballon(g_Ballon.transform.GetChild(0).gameObject, -1);
		s_flag.SetSprite(mMapXmlData.flagSpirteId);
		s_Loading_Title.SetSprite(mMapXmlData.startMapNameID);
		
		Mission_Base.SetActive(false);
		// Zero clip width draws an empty bar.
		tc_Loading_Bar01.ClipRect = new Rect(0, 0, 0, 1);
		
		XmlNodeList textNode = txtDataLoad.TextXmlElement["LoadingTip"].ChildNodes;
		
		// UserData.tipTxtIndex must be within the LoadingTip child count.
		t_tipText.text = textNode[UserData.tipTxtIndex].Attributes["text"].Value;

		// The mission panel is briefly activated to fetch its TransEff and set it to 0, then
		// hidden. The mission card later shows it and fades it in.
		g_Mission.SetActive(true);
		MissionTransEff = g_Mission.GetComponent<TransEff>();
		MissionTransEff.Apply(0);
		g_Mission.SetActive(false);
	}
	
	/// <summary>
	/// Each yield gives up one frame, so LoadAni can redraw the bar between stages.
	/// </summary>
	private IEnumerator GameLoad()
	{
		// Reuses an existing "Sound" object, or creates it from the prefab.
		GameObject g_sound = GameObject.Find("Sound");
		if(g_sound == null)
		{
			g_sound = Instantiate(Resources.Load("Prefab/GameUI/Sound")) as GameObject;
		}

		// Maps clip slots by position, so mSound needs at least 19 entries in this fixed order.
		SoundManger mSoundManger = g_sound.GetComponent<SoundManger>();
		ResourcesCon.coinSound = mSoundManger.mSound[0];
		ResourcesCon.handSound = mSoundManger.mSound[1];
		ResourcesCon.BGSound = mSoundManger.mSound[2];
		ResourcesCon.ItemEat = mSoundManger.mSound[3];
		ResourcesCon.BombSound = mSoundManger.mSound[4];
		ResourcesCon.getItemSound = mSoundManger.mSound[5];
		ResourcesCon.glassSound = mSoundManger.mSound[6];
		ResourcesCon.safeBoxSound = mSoundManger.mSound[7];
		ResourcesCon.safeBoxFailSound = mSoundManger.mSound[8];
		ResourcesCon.safeBoxOpenSound = mSoundManger.mSound[9];
		ResourcesCon.jumpSound = mSoundManger.mSound[10];
		ResourcesCon.ShowTimeSound = mSoundManger.mSound[11];
		ResourcesCon.getStarSound = mSoundManger.mSound[12];
		ResourcesCon.hitman0Sound = mSoundManger.mSound[13];
		ResourcesCon.hitman1Sound = mSoundManger.mSound[14];
		ResourcesCon.getKeySound = mSoundManger.mSound[15];
		ResourcesCon.ShowtimeMove = mSoundManger.mSound[16];
		ResourcesCon.shield02 = mSoundManger.mSound[17];
		ResourcesCon.Docking = mSoundManger.mSound[18];
		ResourcesCon.UfoSound =  g_sound.AddComponent("AudioSource") as AudioSource;
		ResourcesCon.UfoSound.clip = Resources.Load("sound/UFOSound") as AudioClip;
		
		// Only characters with ID 3 or 6 get an extra skill sound source.
		if(txtDataLoad.mCharData[UserData.selCharIndex].ID == 3 )
		{
			ResourcesCon.DrHellSkillSound =  g_sound.AddComponent("AudioSource") as AudioSource;
			ResourcesCon.DrHellSkillSound.clip = Resources.Load("sound/Ingame_024") as AudioClip;
		}
		else if(txtDataLoad.mCharData[UserData.selCharIndex].ID == 6 )
		{
			ResourcesCon.RamaSkillSound =  g_sound.AddComponent("AudioSource") as AudioSource;
			ResourcesCon.RamaSkillSound.clip = Resources.Load("sound/Ingame_025") as AudioClip;
		}
		
		// On the first non-tutorial play only BG_006 is loaded. The flag is cleared and saved even
		// when BGM is off.
		if(!UserData.b_tutoPlay && UserData.b_firstPlay)	//튜토리얼을 진행 안했을하면
		{
			if(UserData.BGMSound)
			{
				AssetBundleLoad.Instance.Loadsound(g_sound, 15, "BG_006");
			}
			UserData.b_firstPlay = false;
			UserData.save();
		}
		else		//했으면 
		{
			if(UserData.BGMSound)
			{
				AssetBundleLoad.Instance.Loadsound(g_sound, 15, txtDataLoad.mMapXmlData[UserData.nowMapIndex].soundFileName);
				AssetBundleLoad.Instance.Loadsound(g_sound, 15, "BG_001");
			}
		}
		loadingPer = 10;
		
		yield return 0;
		
		// Reuses an existing "Char" object, or creates one at (0, 2400, 0).
		ResourcesCon.g_Player = GameObject.Find("Char");
		if(!ResourcesCon.g_Player)
		{
			ResourcesCon.g_Player = Instantiate(Resources.Load("Prefab/GameUI/Char")) as GameObject;
			ResourcesCon.g_Player.transform.position = new Vector3(0,2400,0);
		}
		
		ResourcesCon.s_Player = ResourcesCon.g_Player.GetComponent("tk2dSprite") as tk2dSprite;

		AssetBundleLoad.Instance.spriteLoad(ResourcesCon.s_Player, 14, txtDataLoad.mCharData[UserData.selCharIndex].spirteCollectionName, 0);
		
		loadingPer = 20;
		
		yield return 0;
		
		//BG불러오기
		BGControl[] mBGControls = FindObjectsOfType(typeof(BGControl)) as BGControl[];
		// A background is created only when no BGControl exists and no object with the map's
		// bgPrefabName is found.
		if(mBGControls==null||mBGControls.Length==0)
		{
			
			GameObject g_Bg = GameObject.Find(txtDataLoad.mMapXmlData[UserData.nowMapIndex].bgPrefabName);
			if(g_Bg==null)
			{
				g_Bg = Instantiate(Resources.Load("Prefab/BGCam/"+txtDataLoad.mMapXmlData[UserData.nowMapIndex].bgPrefabName)) as GameObject;
			}
		}
		loadingPer = 30;
		yield return 0;
		
		if(UserData.b_tutoPlay)
		{
			ResourcesCon.mLandMake.makeMap();
		}
		
		ResourcesCon.GameInit();
		ResourcesCon.GameLoad();
		
		ResourcesCon.GameEffLoad();
		
		loadingPer = 40;
		yield return 0;
		ResourcesCon.LandMakeLoad();

		yield return 0;
		
		
		// The tutorial loads the single "Tuto" map into slot 0 and waits frame by frame until
		// MakePreFab.MapLoading clears.
		if(UserData.b_tutoPlay)
		{
			MakePreFab.MapAllLoad = true; //맵로딩
			MapData m = new MapData();
			ResourcesCon.mLandMake.mMapData.Add(m);
			StartCoroutine( MakePreFab.Load("Tuto", m) );
			ResourcesCon.mLandMake.mapListArr[0] = 0;
			
			do
			{
				yield return 0;
			}
			while(MakePreFab.MapLoading);
		
			MakePreFab.MapX = 0;
			MakePreFab.changeMap(ResourcesCon.mLandMake.mMapData[0]);
			MakePreFab.MapX = 0;
		}
		else if(ResourcesCon.mLandMake.MapLoad)
		{
			
			
			// Loads the map's five files one after another, each waiting for MapLoading to clear.
			// loadingPer is set before each wait: i=0 gives 50 and i=4 gives 90.
			for(int i = 0; i < 5; ++i)
			{
				MapData m = new MapData();
				ResourcesCon.mLandMake.mMapData.Add(m);
				StartCoroutine( MakePreFab.Load(txtDataLoad.mMapXmlData[UserData.nowMapIndex].mapFileName[i], m) );
				ResourcesCon.mLandMake.mapListArr[i] = i; //맵다른거 로드
				
				loadingPer = (5+i) * 10;
				do
				{
					yield return 0;
				}
				while(MakePreFab.MapLoading);
			
			}
			
			
			// Bonus maps are set up only while mBounsMapData is null. Their Load coroutines are
			// started without waiting for them.
			if(ResourcesCon.mLandMake.mBounsMapData == null)
			{
				ResourcesCon.mLandMake.mBounsMapData = new MapData[txtData.BounsMapFileName.Length];
				for(int i=0;i<ResourcesCon.mLandMake.mBounsMapData.Length;i++)
				{
					ResourcesCon.mLandMake.mBounsMapData[i] = new MapData();
					MakePreFab.Load2 (txtData.BounsMapFileName[i], ResourcesCon.mLandMake.mBounsMapData[i] );
					StartCoroutine ( MakePreFab.Load (txtData.BounsMapFileName[i], ResourcesCon.mLandMake.mBounsMapData[i]) );
				}
			}
			
			
			MakePreFab.MapX = 0;
			MakePreFab.changeMap(ResourcesCon.mLandMake.mMapData[0]);
		}
		
		// Lists the loaded collection names in the log; appending to a null string in C# treats it
		// as empty.
		string slist = null;
		if(MakePreFab.CollectionDataList!=null)
		{
			for(int i=0;i<MakePreFab.CollectionDataList.Count;i++)
			{
				slist += MakePreFab.CollectionDataList[i].name +"\n";
			}
			print(slist);
		}
		
		loadingPer = 90;
		yield return 0;
		
		
		// Without a network main and outside the tutorial, a random mission is chosen in [0,
		// list.Count), since the int Range excludes its upper bound. With a network main, the
		// stored nowMissionIndex is kept.
		if(UserData.mNetMain==null)
		{
			if(!UserData.b_tutoPlay)
			{	
				UserData.nowMissionIndex = -1;
				list = txtDataLoad.mMissionData[UserData.nowMapIndex];
				
				if(UserData.nowMissionIndex==-1)
					UserData.nowMissionIndex = UnityEngine.Random.Range(0,list.Count);
			}
			else
			{
				UserData.nowMapIndex=0;
				UserData.nowMissionIndex = 0;
				list = txtDataLoad.mMissionData[0];
			}
		}
		else
		{
			if(UserData.b_tutoPlay)
			{
				UserData.nowMapIndex=0;
				UserData.nowMissionIndex = 0;
				list = txtDataLoad.mMissionData[0];
			}
			else
			{
				list = txtDataLoad.mMissionData[UserData.nowMapIndex];
			}
		}
		// Map 0 always uses mission 0.
		if(UserData.nowMapIndex==0)
				UserData.nowMissionIndex = 0;
		
		// Needs an object named "Char" carrying GameUI and CharAni.
		GameObject.Find("Char").GetComponent<GameUI>().MissionUIInit(list[UserData.nowMissionIndex]);
		
		GameObject.Find("Char").GetComponent<CharAni>().Init();
		
		loadingPer = 100;
		
		tc_Loading_Bar01.ClipRect = new Rect(0, 0, 1, 1);
		
		GachaSceneEF03.transform.localPosition += new Vector3(0f,100f,0f);
	}
	
	/// <summary>
	/// Steps i from 0 to 100 by 5, drawing the bar at i/100 and raising GachaSceneEF03 by i units
	/// each step.
	/// </summary>
	private IEnumerator LoadAni()
	{
		float i = 0;
		
		while(i<100)
		{
			tc_Loading_Bar01.ClipRect = new Rect(0, 0, i/100, 1);
			GachaSceneEF03.transform.localPosition += new Vector3(0f,i,0f);
			// Waits at least one frame, and keeps waiting while i has caught up with loadingPer.
			// For example, with loadingPer 20 the bar stops at 20% until GameLoad reaches its next
			// checkpoint. Once loadingPer is 100, the bar moves one step per frame.
			do
			{
				yield return 0;
			}
			while(i>=loadingPer);
			i+=5;
		}
		
		tc_Loading_Bar01.ClipRect = new Rect(0, 0, 1, 1);
		
		GachaSceneEF03.transform.localPosition += new Vector3(0f,100f,0f);
		// Clearing MapAllLoad here is one of the conditions Update needs to open the land scene.
		MakePreFab.MapAllLoad = false; //맵로딩끝
		
		b_LoadingScene = true;
	}
	
	void Update ()
	{
		playTime += Time.deltaTime;

		
		if(g_MissionLoading_Touch)
		{
			// In each 0.3 s cycle the prompt is shown for 0.2 s and hidden for 0.1 s.
			if(playTime % 0.3f > 0.2f)
			{
				g_MissionLoading_Touch.GetComponent<MeshRenderer>().enabled = false;
			}
			else
			{
				g_MissionLoading_Touch.GetComponent<MeshRenderer>().enabled = true;
			}
		}
		
		if(!b_LoadingScene)
		{
			if(playTime > 0.2f)
			{
				if(!loading)
				{
				StartCoroutine(GameLoad());
				loading = true;
				StartCoroutine(LoadAni());
				}
				// Set every frame after 0.2 s until the loading scene finishes.
				MakePreFab.MapLoadingStartCan = true;
			}
		}
		
		// The land scene starts once loading is fully drawn, at least 1 s has passed and map
		// loading is cleared; then the tip and title fade out.
		if(!MakePreFab.MapAllLoad && b_LoadingScene && playTime > 1 && !b_MissionScene && loadingPer > 99 && !b_landScene)
		{
			b_landScene = true;
			MakePreFab.MapAllLoad = false; //맵로딩끝
			t_tipText.transform.parent.gameObject.GetComponent<TransEff>().ApplyOff(0.5f);
			s_Loading_Title.gameObject.GetComponent<TransEff>().ApplyOff(0.5f);
		}
		
		//Top Anim
		if(b_landScene)
		{
			// The balloon flies right at 5000 units per second during the land scene.
			g_Ballon.transform.position += new Vector3(5000 * Time.deltaTime, 0, 0);
			
			landSceneTime += Time.deltaTime;
			// && binds tighter than ||, so the staticData.ButtonOn check applies only to the mouse
			// click; the timeout and Space always end the land scene.
			if(landSceneTime > landSceneMaxTime || Input.GetMouseButtonDown(0) && !staticData.ButtonOn || Input.GetKeyDown(KeyCode.Space))
			{
				b_landScene = false;
				
				b_MissionScene = true;
				g_MissionLoading_Touch.SetActive(false);
				g_Mission_LoadingText.SetActive(false);
				// Title sprite and rare effect depend on the mode: tutorial, rare mission, or
				// normal mission.
				if(UserData.b_tutoPlay)
				{
					Mission_Title.SetSprite(29);
					g_Mission_RareEff.SetActive(false);
				}
				else if(list[UserData.nowMissionIndex].b_Rare)
				{
					Mission_Title.SetSprite(30);
					g_Mission_RareEff.SetActive(true);
					trans_Mission_RareEffTxt.ApplyOn(0.5f);
				}
				else
				{
					Mission_Title.SetSprite(15);
					g_Mission_RareEff.SetActive(false);
				}
				
				MissionData mMissionData = list[UserData.nowMissionIndex];
				Misson_Text.text = mMissionData.content;
				
				Mission_Item.SetSprite(Util.CollectionDataLoad(mMissionData.spirteCollection), mMissionData.spirteID);
				// Scales the mission item so its larger side is 1 unit. For example, extents of 40
				// by 25 give f = 80 and a scale of 1/80.
				float f = 0;
				if(Mission_Item.GetBounds().extents.x > Mission_Item.GetBounds().extents.y)
				{
					f = Mission_Item.GetBounds().extents.x * 2;
				}
				else
				{
					f = Mission_Item.GetBounds().extents.y * 2;
				}
				Mission_Item.scale = new Vector3(1/f, 1/f, 1);
				
				Util.rewardSprite(ref Mission_RewardItem, mMissionData.priceItemIndex, mMissionData.priceItemNum);
				// Treasure and item rewards are fitted to 100 units and their count is hidden;
				// other reward types show the formatted count instead.
				if(mMissionData.priceItemIndex == rewardType.REWARD_TREASURE || mMissionData.priceItemIndex == rewardType.REWARD_ITEM)
				{
					if(Mission_RewardItem.GetBounds().extents.x > Mission_RewardItem.GetBounds().extents.y)
					{
						f = Mission_RewardItem.GetBounds().extents.x * 2;
					}
					else
					{
						f = Mission_RewardItem.GetBounds().extents.y * 2;
					}
					Mission_RewardItem.scale = new Vector3(100/f, 100/f, 1);
					Mission_RewardNum.gameObject.SetActive(false);
				}
				else
				{
					Mission_RewardNum.text = Util.NumComPrint(mMissionData.priceItemNum, null, null);
					Mission_RewardNum.Commit();
				}
				Mission_Reward_EF1.transform.parent.gameObject.animation.Play("Mission_RewardBase");
				
				if(UserData.EffSound)	a_missionBirth.Play();
				
				Mission_Base.SetActive(true);
				g_Mission.SetActive(true);
				MissionTransEff.ApplyOn(0.5f);
				StartCoroutine(NpcBirth());
				Mission_ImgBase.SetActive(true);
			}
		}
		
		// Once the rare text is fully opaque it starts fading out again.
		if(trans_Mission_RareEffTxt.alpha >= 1)
		{
			trans_Mission_RareEffTxt.ApplyOff(0.5f);
		}
		
		// When idle, each reward effect has a 1 in 30 chance per frame to replay, because the int
		// Range gives 0 to 29.
		if(!Mission_Reward_EF0.animation.isPlaying && UnityEngine.Random.Range(0, 30) == 0)
		{
			Mission_Reward_EF0.animation.Play("Mission_Reward_EF0");
		}
		if(!Mission_Reward_EF1.animation.isPlaying && UnityEngine.Random.Range(0, 30) == 0)
		{
			Mission_Reward_EF1.animation.Play("Mission_Reward_EF1");
		}
		
		if(b_MissionScene && !b_endScene)
		{
			MissionTouchTime += Time.deltaTime;
			if(MissionTouchTime > 1)
			{
				Mission_ImgBase.SetActive(true);
				g_MissionLoading_Touch.SetActive(true);
				// Unlike the land scene, this click is not gated by staticData.ButtonOn.
				if(Input.GetMouseButtonDown(0) || Input.GetKeyDown(KeyCode.Space))
				{
					g_MissionLoading_Touch.SetActive(false);
					b_endScene = true;

					transform.GetComponent<TransEff>().ApplyOff();
					if(UserData.b_tutoPlay)
					{
						UserData.mCharacterState = UserData.CHARACTER_STATE._TUTO;
						GameObject.Find("MapInfo").SetActive(false);
					}
					else if(Application.loadedLevelName.Contains("bonus")) //보나스맵이면
					{
						UserData.mCharacterState = UserData.CHARACTER_STATE._BONUS;
						UserData.mBONUS_STATE = UserData.BONUS_STATE._LAND;
						
						ResourcesCon.g_Player.transform.position += new Vector3(0,10,0);
						GameObject.Find("MapInfo").SetActive(false);
						ResourcesCon.mCharMove.CharBounsStart();
					}
					else
					{
						UserData.mCharacterState = UserData.CHARACTER_STATE._SLIDING;
						GameObject.Find("MapInfo").animation.Play("MapInfoAni");
					}
					Mission_RewardNum.gameObject.SetActive(false);
					MissionInGame.animation.Play("Mission_Start");
				}
			}
		}
		
		if(b_endScene)
		{
			endTime += Time.deltaTime;
			if(endTime > 0.5f && !b_SceneEF)
			{
				b_SceneEF = true;
			}
			
			// Two seconds after the tap, this object is destroyed and the current balloon's two
			// image bundles are unloaded. Unity defers Destroy to the end of the frame, so the
			// unload calls still run.
			if(endTime > 2)
			{
				Destroy(gameObject);
				
				AssetBundleLoad.unLoadBundle(txtDataLoad.mballonData[UserData.nowBallon].imageBundle0);
				AssetBundleLoad.unLoadBundle(txtDataLoad.mballonData[UserData.nowBallon].imageBundle1);
			}
		}
	}

	
	/// <summary>
	/// Wraps each newline-separated line on its own and rejoins them. A '\n' is appended after
	/// every line, including the last.
	/// </summary>
	public void FitToWidth(TextMesh textMesh, float wantedWidth)
	{
		string textCopy = textMesh.text;
		
		textMesh.text = string.Empty;
		
		string[] words = textCopy.Split('\n');
		foreach (string word in words)
		{
			textMesh.text += wrapLine(textMesh, word, wantedWidth);
			textMesh.text += '\n';
		}
	}

	
	/// <summary>
	/// Character width cache shared by every wrapLine call, keyed only by the character, whichever
	/// TextMesh measured it.
	/// </summary>
	Dictionary<char, float> dict = new Dictionary<char, float>();
	/// <summary>
	/// Measures a character by rendering it alone in textMesh and reading the renderer width. The
	/// text is restored before returning.
	/// </summary>
	string wrapLine(TextMesh textMesh, string s, float w)
	{
		// A zero width or an empty line is returned unchanged.
		if (w == 0.0f || s.Length <= 0)
			return s;
		
		char[] charArray = s.ToCharArray();
		char c;
		float charW = 0;
		float penW = 0;
		float lineW = 0;
		string penText = string.Empty;
		string returnText = string.Empty;
		
		string textTemp = textMesh.text;
		
		
		for (int i = 0; i < charArray.Length; i++)
		{
			c = charArray[i];
			
			//Cache a copy of each unique char size in a dictionary
			if (dict.ContainsKey(c))
				charW = dict[c];
			else
			{
				textMesh.text = string.Empty + c;

				charW = textMesh.renderer.bounds.size.x;
				dict.Add(c, charW);
			}
			
			// penText holds the current word with its leading space and is committed at each space
			// or at the last character. If the word does not fit, its space becomes a newline and
			// the line width restarts at the word's width. With unit-width characters and w = 10,
			// "aaaa bbbbbb" commits "aaaa" (width 4); " bbbbbb" (width 7) gives 11, which is not
			// below 10, so the result is "aaaa\nbbbbbb".
			if (c == ' ' || i == (charArray.Length - 1))
			{
				if (c != ' ')
				{
					penText += c.ToString();
					penW += charW;
				}
				
				if(lineW + penW < w)
				{
					lineW += penW;
					returnText += penText;               
				}
				else
				{
					lineW = penW;
					returnText += penText.Replace(" ", "\n");
				}
				penText = string.Empty;
				penW = 0;                                         
			}
			
			penText += c.ToString();
			penW += charW;
		}
		
		textMesh.text = textTemp;
		return returnText;
	}
}
