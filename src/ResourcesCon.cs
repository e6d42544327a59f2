/*
 * Keeps the running game's shared objects in static fields: the player, its controllers and
 * camera, effect instances, level prefabs, animation assets and sounds. GameInit needs g_Player to
 * be set already; it then sets the start state and finds the camera and CharMove. GameEffLoad
 * creates effect instances through obejctLoad, attaches several of them under the player or the
 * camera, and hides them until use. It reads mItemFuc, mInGameUi, BGSound, c_CharCamera and the
 * selected character and balloon data, so those must be set first. LandMakeLoad loads level
 * prefabs and animations once per load cycle, and UnLoad destroys or clears them, then frees
 * unused assets.
 */
using UnityEngine;
using System.Collections.Generic;
using LitJson;
using System;

/// <summary>
/// Static fields live for the whole process, so values survive scene loads until UnLoad destroys or
/// nulls them.
/// </summary>
public static class ResourcesCon{

	/// <summary>
	/// Root player object: GameInit reads CharMove from it, GameEffLoad parents effects under it,
	/// and LandMakeLoad finds it by the name "Char" when it is still null.
	/// </summary>
	public static GameObject g_Player;
	public static tk2dSprite s_Player;
	public static CharMove mCharMove;
	public static CameraMove mCameraMove;
	public static LandMake mLandMake;
	/// <summary>
	/// GameEffLoad reads b_barrier and abilityCheck here to decide whether to build the barrier
	/// effect and what color to give it.
	/// </summary>
	public static ItemFuc mItemFuc;
	public static GameUI mGameUI;
	/// <summary>
	/// GameEffLoad uses the parent of s_getItemEff as the parent of Rama_effect.
	/// </summary>
	public static InGameUi mInGameUi;
	public static CharAni mCharAni;
	/// <summary>
	/// Set by GameInit from the object named "CharCamera"; GameEffLoad parents siren_Red under it,
	/// so GameInit must run first.
	/// </summary>
	public static Camera c_CharCamera;

	/// <summary>
	/// Effect instances are filled by obejctLoad, which only instantiates when the field is still
	/// null, so a second GameEffLoad keeps the existing instances.
	/// </summary>
	public static GameObject jumpEff;
	public static GameObject rundust;
	public static GameObject slidingdust;
	public static GameObject ropedust;
	public static GameObject ropedust1;
	/// <summary>
	/// Attached under the player with a small local z offset and hidden until the show-time effect
	/// is needed.
	/// </summary>
	public static GameObject c_i_show_time_001;
	public static GameObject coinEff0;
	public static GameObject coinEff1;
	public static GameObject moneyEff;
	public static GameObject trapChangeEff;
	public static GameObject InvisibleEff;
	public static GameObject magnetEff;
	public static GameObject timeEff;
	public static GameObject foxTimeGetEff;
	public static GameObject timeEffText;
	public static GameObject speed_dash_01;
	public static GameObject character_trail_01;
	public static GameObject speed_effect_01;
	/// <summary>
	/// Built only when the player has a barrier level or the fox barrier ability; otherwise this
	/// and c_i_barrier_broken_001 stay null.
	/// </summary>
	public static GameObject c_i_barrier_001;
	public static GameObject c_i_spice_001;
	public static GameObject money5Eff;
	public static GameObject c_i_barrier_broken_001;
	public static GameObject c_i_bohal_001;
	public static GameObject c_i_item_boom;

	public static GameObject c_i_rope_shine;
	public static GameObject bigMoneyEff0_gold_bar;
	public static GameObject c_i_poco_item_fly_clock_001;
	public static GameObject c_i_poco_item_fly_fruit_001;
	public static GameObject c_i_poco_it_fruit;
	public static GameObject indoor_steal_CoinEff;
	public static GameObject c_i_dr_hell_fly_mark_001;
	public static GameObject c_i_dr_hell_fly_mark_003;
	public static GameObject c_i_dr_hell_fire_001;
	public static GameObject c_i_pet_abilityEff;
	public static GameObject p_i_xmasEff;
	public static GameObject c_i_Heart_abilityEff;
	public static GameObject Heart_01;
	public static GameObject Rama_effect;
	public static GameObject Kura_effect;
	public static GameObject Rope_effect;




	/// <summary>
	/// Both cherry blossom effects are loaded only when the current balloon value equals 4014.
	/// </summary>
	public static GameObject c_i_CherryBlossom_boom;
	public static GameObject c_i_CherryBlossom;


	public static GameObject trapEff;

	public static GameObject glassEff;
	/// <summary>
	/// Particle system on glassEff; UnLoad destroys the glass effect through this component's
	/// gameObject.
	/// </summary>
	public static ParticleSystem PS_glassEff;

	public static GameObject wallEff;

	/// <summary>
	/// Keys are "Star" plus an index from 0 to 29, present only for indices whose prefab exists.
	/// </summary>
	public static Dictionary<string,GameObject> StarBirth;
	/// <summary>
	/// Keys use "MoveStar" plus the index, while the resource paths use "Movestar".
	/// </summary>
	public static Dictionary<string,GameObject> MovestarBirth;
	/// <summary>
	/// Fifteen coin sprite instances created by LandMakeLoad; its second block rebuilds them when
	/// entry 0 no longer exists.
	/// </summary>
	public static GameObject[] DallarEff;

	public static GameObject handPrefab;

	public static GameObject bigMoneyEff0;
	public static GameObject bigMoneyEffText0;
	public static GameObject bigMoneyEffText1;
	public static GameObject bigMoneyEffText2;
	public static GameObject stealFaileff;

	/// <summary>
	/// Three slots, filled at indices 0 to 2 by GameEffLoad and destroyed by UnLoad.
	/// </summary>
	public static GameObject[] stealBoxSucItemEff = new GameObject[3];

	public static GameObject crushEff;

	public static GameObject siren;
	public static GameObject siren_Red;
	public static tk2dSprite siren_Red_sp;

	public static GameObject exclamMark;
	public static GameObject agentcrushEff;

	public static GameObject mine;	

	public static GameObject ufoEff;

	public static GameObject movestar;
	
	/// <summary>
	/// LandMakeLoad loads "Ani/" plus each name into mLoadAniClip at the same index, so the order
	/// here fixes the clip indices.
	/// </summary>
	public static string[] mLoadAniClipName = {"get_fail","Dallar","starItemMove1","starItemMove2","starItemGetEff1","AgentFlyAni","DoorOpen_Left","DoorOpen_Right","DoorOpen_Lock","springJumpAni"};
	/// <summary>
	/// obejctLoad appends on every call, including when it returns an existing instance or null, so
	/// repeated GameEffLoad calls add the same objects again.
	/// </summary>
	public static List<GameObject> mEff = new List<GameObject>();
	/// <summary>
	/// Both shaders are loaded at the end of GameEffLoad; LandMakeLoad assigns BlendVertexColor to
	/// the DallarEff materials, so it gets whatever value GameEffLoad left here.
	/// </summary>
	public static Shader Addshader;
	public static Shader BlendVertexColor;

	/// <summary>
	/// These hold loaded prefab assets, not scene instances; callers instantiate copies from them.
	/// </summary>
	public static GameObject sTile;
	public static GameObject sSprite;
	public static GameObject sSpritewithBox;
	public static GameObject sItem;
	public static GameObject sSafeBox;
	public static GameObject sBounsSafeBox;
	public static GameObject sCoin;
	public static GameObject sLvCoin;
	public static GameObject sCloud;
	public static GameObject sitemTime;
	public static GameObject sRock;
	public static GameObject sRock1;
	public static GameObject sRock2;
	public static GameObject sRock3;
	public static GameObject camControl;
	public static GameObject ballon;

	public static tk2dSprite[] s_getItemWin;
	public static tk2dSprite[] s_getItem;
	/// <summary>
	/// Index 0 holds the coin animation and index 1 the trap animation, both loaded by
	/// LandMakeLoad.
	/// </summary>
	public static tk2dSpriteAnimation[] mLoadtk2dSAni;
	public static AnimationClip[] mLoadAniClip;

	/// <summary>
	/// GameEffLoad adds pet_4014 as an extra AudioSource on BGSound's game object; UnLoad destroys
	/// the listed sources as components.
	/// </summary>
	public static AudioSource coinSound;
	public static AudioSource handSound;
	public static AudioSource BGSound;
	public static AudioSource BombSound;
	public static AudioSource getItemSound;
	public static AudioSource glassSound;
	public static AudioSource safeBoxSound;
	public static AudioSource safeBoxFailSound;
	public static AudioSource safeBoxOpenSound;
	public static AudioSource jumpSound;
	public static AudioSource ShowTimeSound;
	public static AudioSource getStarSound;
	public static AudioSource hitman0Sound;
	public static AudioSource hitman1Sound;
	public static AudioSource getKeySound;
	public static AudioSource UfoSound;
	public static AudioSource DrHellSkillSound;
	public static AudioSource RamaSkillSound;
	public static AudioSource ShowtimeMove;
	public static AudioSource shield02;
	public static AudioSource Docking;
	public static AudioSource ItemEat;
	public static AudioSource pet_4014;

	/// <summary>
	/// Parallel to effImgName: effImg[i] holds the texture loaded from "effect/Materials/tex/" plus
	/// effImgName[i].
	/// </summary>
	public static Texture[] effImg;

	public static string[] effImgName = {"ANI_crush_crush_03_128","ANI_drift_star01","ANI_landing_fail_demage01","anu_TR_gold_bar_3x2_02","anu_TR_rotation",
		"anu_TR_rotation_2x2_128","anu_TR_rotation_2x2_128_02","banana_pt3","bat_a01","bm_2","bt_block_door1_smoke_02","buddha_shine_03","cp-star6",
		"c_i_barrier_001","c_i_barrier_002","c_i_dr_hell_fly_mark_fire_3_3_001","c_i_dr_hell_mark_3_3_001","c_i_item_cat","c_i_magnet_circle","c_i_magnet_dot",
		"c_i_magnet_electric_02","c_i_poko_glassbottle","c_i_time_up","c_i_time_up_line","c_i_time_up_star_circle","dash_01","dust_3","dust_s1","eat_star",
		"explod-1","get_faild_1","ghost knight_shield_circle_01","glass_01","glass_03","Gold01","GoldBar_Eff","gold_coin_2_2_001","hide_03","Icon_Pow",
		"jump-light","jump-light2","jump_dust1","jump_dust4","jump_sprite_01","jump_sprit_02","level uo _01","level up_wing01","line_hold_02","magnet_1",
		"magnet_2","mini_light_01_2","miss_00","money_1","money_n2","m_100","n_30","n_40","n_50","object_hit_02","object_hit_03","plus_01",
		"popup_shine_001","pp_human_hit_02_02","rocket_fire_01","safebox_bn02","siren_01","siren_02_1","siren_03","siren_red","slide_dust_01","socks_pt2","socks_pt3",
		"star-light","stgShowtime041debris01","TimeIcon_001","TimeIcon_002","toy_boss1_starring_06","trail_09","warp-star2","wing_02"};
	/// <summary>
	/// g_Player must be non-null here, or the GetComponent call throws a NullReferenceException.
	/// </summary>
	public static void GameInit(){
		UserData.mCharacterState = UserData.CHARACTER_STATE._START;
		c_CharCamera =GameObject.Find("CharCamera").camera;
		mCharMove = g_Player.GetComponent<CharMove> ();
	}

	public static void GameLoad(){

	}

	/// <summary>
	/// Returns g unchanged when it already exists; otherwise it instantiates the resource at path.
	/// For example, the first call with jumpEff null creates the instance, and a later call returns
	/// that same object.
	/// </summary>
	public static GameObject obejctLoad(GameObject  g,string path){
		if(g == null){
			g = MonoBehaviour.Instantiate (Resources.Load (path)) as GameObject;
		}
		// The result can still be null if the loaded asset is not a GameObject; the path is
		// logged, and the null is still added and returned, so callers that touch its transform
		// would then throw.
		if (g == null) {
						Debug.Log (path);
				}
		mEff.Add (g);
		return g;
	}

	public static void GameEffLoad(){
		// The array is reallocated on each call; an entry is null when no texture exists at that
		// path.
		effImg = new Texture[effImgName.Length];
		for(int i = 0; i < effImgName.Length ; i ++){
			effImg[i] = Resources.Load("effect/Materials/tex/" + effImgName[i]) as Texture;
		}
		jumpEff = obejctLoad (jumpEff, "effect/jumpEff");
		rundust = obejctLoad (rundust, "effect/rundust");
		slidingdust = obejctLoad (slidingdust, "effect/slidingdust");
		ropedust = obejctLoad (ropedust, "effect/ropedust");
		ropedust1 = obejctLoad (ropedust1, "effect/ropedust1");
		c_i_show_time_001 = obejctLoad(c_i_show_time_001,"effect/c_i_show_time_001");
		// Parenting, then zeroing the position and scale, makes the effect follow the player, with
		// a z offset of +0.01 in the player's local space.
		c_i_show_time_001.transform.parent = g_Player.transform;
		c_i_show_time_001.transform.localPosition = Vector3.zero;
		c_i_show_time_001.transform.localPosition += new Vector3(0,0,0.01f);
		c_i_show_time_001.transform.localScale = Vector3.one;
		c_i_show_time_001.SetActive(false);

		coinEff0 = obejctLoad (coinEff0, "effect/coinEff0");
		moneyEff = obejctLoad (moneyEff, "effect/moneyEff");
		trapChangeEff = obejctLoad(trapChangeEff,"effect/trapChangeEff");
		magnetEff = obejctLoad(magnetEff,"effect/magnetEff");
		magnetEff.SetActive(false);
		InvisibleEff = obejctLoad(InvisibleEff,"effect/InvisibleEff");
		timeEff = obejctLoad(timeEff,"effect/timeEff");
		foxTimeGetEff = obejctLoad(foxTimeGetEff,"effect/foxTimeGet");
		timeEffText = obejctLoad(timeEffText,"effect/timeEffText");
		speed_dash_01 = obejctLoad(speed_dash_01,"effect/speed_dash_01");
		speed_effect_01 = obejctLoad(speed_effect_01,"effect/speed_effect_01");
		character_trail_01 = obejctLoad(character_trail_01,"effect/character_trail_01");
		// Hides the trail's second child, so the prefab must have at least two children.
		character_trail_01.transform.GetChild (1).gameObject.SetActive (false);
		// The barrier is built for barrier level 1 or higher, or for the fox barrier ability
		// alone; with level 0 it is created but hidden.
		if(mItemFuc.b_barrier >= 1 || mItemFuc.abilityCheck(ABILLTY._FoxBarrier)){
			c_i_barrier_001 = obejctLoad(c_i_barrier_001,"effect/c_i_barrier_001");
			c_i_barrier_001.transform.parent = g_Player.transform;
			c_i_barrier_001.transform.localPosition = Vector3.zero;
			// The barrier sits at local z −0.01, the opposite side from the +0.01 used for the
			// show-time and spice effects.
			c_i_barrier_001.transform.localPosition -= new Vector3(0,0,0.01f);
			c_i_barrier_001.transform.localScale = Vector3.one;
			if(mItemFuc.b_barrier == 0)
				c_i_barrier_001.SetActive(false);
			c_i_barrier_broken_001 = obejctLoad(c_i_barrier_broken_001,"effect/c_i_barrier_broken_001");
			// Particle start colors follow the barrier level: 3 gives red, 2 gives yellow and 1
			// gives light blue (0.33, 0.64, 1). Level 0 or any other value keeps the prefab's
			// colors.
			ParticleSystem[] t = c_i_barrier_001.GetComponentsInChildren<ParticleSystem>();
			for(int i = 0 ; i < t.Length ; i ++)
			{
				Debug.Log(t[i].name);
				if(mItemFuc.b_barrier == 3)
				{
					t[i].startColor = Color.red;
				}
				else if(mItemFuc.b_barrier == 2)
				{
					t[i].startColor = Color.yellow;
				}
				else if(mItemFuc.b_barrier == 1)
				{
					t[i].startColor = new Color(0.33f,0.64f,1);
				}
			}

		}

		c_i_spice_001 = obejctLoad(c_i_spice_001,"effect/c_i_spice_001");
		c_i_spice_001.transform.parent = g_Player.transform;
		c_i_spice_001.transform.localPosition = Vector3.zero + new Vector3(0,0,0.01f);
		c_i_spice_001.transform.localScale = Vector3.one;
		c_i_spice_001.SetActive(false);


		money5Eff = obejctLoad(money5Eff,"effect/money5Eff");
		c_i_item_boom = obejctLoad(c_i_item_boom,"effect/c_i_item_boom");
	
		bigMoneyEff0_gold_bar = obejctLoad(bigMoneyEff0_gold_bar,"effect/bigMoneyEff0_gold_bar");

		c_i_poco_it_fruit = obejctLoad(c_i_poco_it_fruit,"effect/c_i_poco_it_fruit");

		// BGSound must already be assigned, because an extra AudioSource for this balloon is added
		// to its game object.
		if (UserData.nowBallon == 4014) {
			c_i_CherryBlossom_boom = 
				obejctLoad (c_i_CherryBlossom_boom, "effect/c_i_CherryBlossom_boom");
			c_i_CherryBlossom = 
				obejctLoad (c_i_CherryBlossom, "effect/c_i_CherryBlossom");


			pet_4014 = BGSound.gameObject.AddComponent<AudioSource>();
			pet_4014.clip =  Resources.Load("sound/pet_4041") as AudioClip;


			
		}
		
		//포코일경우
		if (txtDataLoad.mCharData [UserData.selCharIndex].ID == 5) {
			// Each character ID branch below loads only that character's effects, so fields for
			// the other characters stay null.
			c_i_poco_item_fly_clock_001 = obejctLoad (c_i_poco_item_fly_clock_001, "effect/c_i_poco_item_fly_clock_001");
		}
		
		//블레즈일경우
		if (txtDataLoad.mCharData [UserData.selCharIndex].ID == 9) {
			c_i_Heart_abilityEff = obejctLoad (c_i_Heart_abilityEff, "effect/c_i_Heart_abilityEff");
			Heart_01 = obejctLoad (Heart_01, "effect/Heart_01");
			// Created directly instead of through obejctLoad, so no field holds it, it is not
			// added to mEff, and each call creates another copy under the player at offset (−116,
			// −8, 0.01) with scale (100, 1, 100).
			GameObject go = (GameObject)MonoBehaviour.Instantiate (Resources.Load("effect/Heart_EF2"));
			go.transform.parent = g_Player.transform;
			go.transform.localPosition = Vector3.zero + new Vector3 (-116f, -8f, 0.01f);
			go.transform.localScale = new Vector3 (100, 1, 100);
		}

		if (txtDataLoad.mCharData [UserData.selCharIndex].ID == 6) {
			// Instantiated on every call without a null check, so a repeat call replaces the field
			// with a new instance. mInGameUi.s_getItemEff must exist to supply the parent.
			Rama_effect = (GameObject)MonoBehaviour.Instantiate (Resources.Load ("effect/Rama_effect"));
			Rama_effect.transform.parent = mInGameUi.s_getItemEff.transform.parent;
			Rama_effect.transform.localPosition = Vector3.zero;
			Rama_effect.transform.localScale = new Vector3 (1, 1, 1);
			Rama_effect.SetActive(false);
		}

		if (txtDataLoad.mCharData [UserData.selCharIndex].ID == 2) {
			// Like Rama_effect, this is instantiated on every call and parented to the player at
			// the local origin, hidden.
			Kura_effect = (GameObject)MonoBehaviour.Instantiate (Resources.Load ("effect/Kura_effect"));
			Kura_effect.transform.parent = g_Player.transform;
			Kura_effect.transform.localPosition = Vector3.zero;
			Kura_effect.SetActive(false);
		}

		if (txtDataLoad.mCharData [UserData.selCharIndex].ID == 7) {
			

			c_i_rope_shine = obejctLoad (c_i_rope_shine, "effect/c_i_rope_shine");
			Rope_effect = obejctLoad (Rope_effect, "effect/Rope_effect");
			Rope_effect.transform.parent = g_Player.transform;
			Rope_effect.transform.localPosition = Vector3.zero;
			Rope_effect.SetActive(false);
		}

		if (txtDataLoad.mCharData [UserData.selCharIndex].ID == 1) {
			c_i_poco_item_fly_fruit_001 = obejctLoad (c_i_poco_item_fly_fruit_001, "effect/c_i_poco_item_fly_fruit_001");
		}

		//ROB
		if (txtDataLoad.mCharData [UserData.selCharIndex].ID == 4) {
			indoor_steal_CoinEff = obejctLoad (indoor_steal_CoinEff, "effect/indoor_steal_CoinEff");
		}

		//닥터헬
		if (txtDataLoad.mCharData [UserData.selCharIndex].ID == 3) {
			// For character ID 3, the field named fly_mark_001 holds an instance of the "_002"
			// prefab, and the fire effect is attached to the player at local z 1. For every other
			// ID, the same field holds a separate instance of the pet ability prefab.
			c_i_dr_hell_fly_mark_001 = obejctLoad (c_i_dr_hell_fly_mark_001, "effect/c_i_dr_hell_fly_mark_002");
			c_i_dr_hell_fire_001 = obejctLoad (c_i_dr_hell_fire_001, "effect/c_i_dr_hell_fire_001");
			if(c_i_dr_hell_fire_001 != null)
			{
				c_i_dr_hell_fire_001.transform.parent = g_Player.transform;
				c_i_dr_hell_fire_001.transform.localPosition = Vector3.zero + new Vector3(0,0,1);
				c_i_dr_hell_fire_001.transform.localScale = Vector3.one;
				c_i_dr_hell_fire_001.SetActive(false);
			}
			c_i_dr_hell_fly_mark_003 = obejctLoad (c_i_dr_hell_fly_mark_003, "effect/c_i_dr_hell_fly_mark_003");
		} else {
			c_i_dr_hell_fly_mark_001 = obejctLoad (c_i_dr_hell_fly_mark_001, "effect/c_i_pet_abilityEff");
		}
		c_i_pet_abilityEff = obejctLoad (c_i_pet_abilityEff, "effect/c_i_pet_abilityEff");

		// nowBallon is used as an index into mballonData here, and that entry's ID is tested, so
		// nowBallon must be a valid index for that table.
		if (txtDataLoad.mballonData [UserData.nowBallon].ID == 4011) {
			p_i_xmasEff = obejctLoad (p_i_xmasEff, "effect/p_i_xmasEff");
		}

		glassEff = obejctLoad (glassEff, "effect/glassEff");
		PS_glassEff = glassEff.GetComponent<ParticleSystem> ();
		wallEff = obejctLoad (wallEff, "effect/WallEff");
		// The hand is created only once; its sprite is set from the selected character's sprite
		// collection at sprite index 14.
		if (handPrefab == null) {
			handPrefab = (GameObject)MonoBehaviour.Instantiate (Resources.Load ("prefab/hand"));
			tk2dSprite hand = handPrefab.GetComponent<tk2dSprite> ();
			AssetBundleLoad.Instance.spriteLoad (hand, 14, txtDataLoad.mCharData [UserData.selCharIndex].spirteCollectionName);
		}

		bigMoneyEff0 = obejctLoad (bigMoneyEff0, "effect/bigMoneyEff0");
		bigMoneyEffText0 = obejctLoad (bigMoneyEffText0, "effect/getMoneyText/get_moneyText0");
		bigMoneyEffText1 = obejctLoad (bigMoneyEffText1, "effect/getMoneyText/get_moneyText1");
		bigMoneyEffText2 = obejctLoad (bigMoneyEffText2, "effect/getMoneyText/get_moneyText2");
		stealFaileff = obejctLoad (stealFaileff, "effect/stealFaileff");
		stealBoxSucItemEff[0] = obejctLoad (stealBoxSucItemEff[0], "effect/stealBoxSucItemEff0");
		stealBoxSucItemEff[1] = obejctLoad (stealBoxSucItemEff[1], "effect/stealBoxSucItemEff1");
		stealBoxSucItemEff[2] = obejctLoad (stealBoxSucItemEff[2], "effect/stealBoxSucItemEff2");
		crushEff = obejctLoad (crushEff, "effect/crushEff");
		// Parented under the character camera at local z 1 so it stays in view, and hidden until
		// needed.
		siren_Red = obejctLoad (siren_Red, "effect/p_siren_red 1");
		siren_Red.transform.parent = c_CharCamera.transform;
		siren_Red.transform.localPosition = new Vector3 (0, 0, 1);
		siren_Red_sp = siren_Red.GetComponent<tk2dSprite> ();
		if (siren_Red_sp == null) {
			Debug.Log (1234);
		}
		siren_Red.SetActive(false);
		exclamMark = obejctLoad(exclamMark,"Tk/ChaserMark");
		agentcrushEff = obejctLoad (agentcrushEff, "effect2/agentCrushEff");

		mine = obejctLoad (mine, "Tk/mine");
		ufoEff = obejctLoad (ufoEff, "Tk/ufoEff");

		movestar = obejctLoad (movestar, "Prefab/GetItem/MoveStar1");
		//Star 관련
		StarBirth = new Dictionary<string, GameObject>();
		for (int i = 0; i < 30; i++) {
			UnityEngine.Object t = Resources.Load("tk/Star" + i + "Birth");	//프리펩 로드
			if(t != null){
				StarBirth.Add("Star" + i,(GameObject)MonoBehaviour.Instantiate(t));//인스턴스를 만들어 딕셔너리에 인재
				StarBirth["Star" + i].transform.position += new Vector3(0,10000,0);
				StarBirth["Star" + i].SetActive(false);
			}
		} 
		MovestarBirth = new Dictionary<string, GameObject>();
		for (int i = 0; i < 30; i++) {
			UnityEngine.Object t = Resources.Load("tk/Movestar" + i + "Birth");	//프리펩 로드
			if(t != null){
				MovestarBirth.Add("MoveStar" + i,(GameObject)MonoBehaviour.Instantiate(t));//인스턴스를 만들어 딕셔너리에 인재
				MovestarBirth["MoveStar" + i].transform.position += new Vector3(0,10000,0);
				MovestarBirth["MoveStar" + i].SetActive(false);
			}
		} 		
		// The balloon is looked up by name; Util.Change_ballon runs only when an object named
		// "Balloon" exists.
		ballon = GameObject.Find("Balloon");

		if(ballon != null){
			Util.Change_ballon(ballon,-1);
		}

		Addshader = Resources.Load("Materials/AddColor") as Shader;
		BlendVertexColor = Resources.Load("Materials/BlendVertexColor") as Shader;
	}

	/// <summary>
	/// The whole first block runs only while sTile is null, so after the first load it is skipped
	/// until UnLoad clears sTile.
	/// </summary>
	public static void LandMakeLoad(){
		if (sTile == null) {
			sTile = Resources.Load ("Tk/tileSprite") as GameObject;
			sSprite = Resources.Load ("Tk/sprite") as GameObject;
			sSpritewithBox = Resources.Load("Tk/sprite2") as GameObject;
			sItem = Resources.Load ("Tk/Item") as GameObject;
			sSafeBox = Resources.Load ("Tk/safeBox") as GameObject;
			sCoin = Resources.Load ("Tk/Coin") as GameObject;
			sLvCoin = Resources.Load("Tk/LVCoin") as GameObject;
			sitemTime = Resources.Load ("Tk/Heal") as GameObject;
			sCloud = Resources.Load ("Tk/CloudBox") as GameObject;
			camControl = Resources.Load ("Tk/CamControl") as GameObject;
			mLoadtk2dSAni = new tk2dSpriteAnimation[2];
			// GetComponent by type name returns null if the prefab lacks that component; the
			// as-cast then stores null.
			mLoadtk2dSAni [0] = (Resources.Load ("Ani/CoinAni") as GameObject).GetComponent ("tk2dSpriteAnimation") as tk2dSpriteAnimation;
			mLoadtk2dSAni [1] = (Resources.Load ("Ani/TrapAni") as GameObject).GetComponent ("tk2dSpriteAnimation") as tk2dSpriteAnimation;
			mLoadAniClip = new AnimationClip[mLoadAniClipName.Length];
			for (int i = 0; i < mLoadAniClipName.Length; i++) {
				// A direct cast is used here, so an asset of another type at that path throws
				// InvalidCastException, while a missing asset stores null.
				mLoadAniClip [i] = (AnimationClip)Resources.Load ("Ani/" + mLoadAniClipName [i]);
			}
			DallarEff = new GameObject[15];
			for (int i = 0; i < 15; i++) {
					
					// Each copy of sSprite gets the BlendVertexColor shader and frame 52 of the
					// "CoinSC" collection.
					DallarEff [i] = MonoBehaviour.Instantiate (sSprite) as GameObject;
					DallarEff [i].renderer.material.shader = BlendVertexColor;
					DallarEff [i].transform.localScale = new Vector3 (1, 1, 1);
			
				tk2dSprite _coin = DallarEff [i].GetComponent ("tk2dSprite") as tk2dSprite;
				_coin.SetSprite (Util.CollectionDataLoad ("CoinSC"), 52);
			}

			// Falls back to the object named "Char" when the player is not set yet, then spawns
			// one coin instance at the player's position.
			if(g_Player == null)
				g_Player = GameObject.Find("Char");
			(MonoBehaviour.Instantiate (sCoin) as GameObject).transform.position = g_Player.transform.position;
		}
		// Rebuilds the fifteen coin sprites when entry 0 has been destroyed (a destroyed Unity
		// object compares equal to null) while sTile still holds its prefab; only entry 0 is
		// checked.
		if(DallarEff[0] == null){
			for (int i = 0; i < 15; i++) {
					DallarEff [i] = MonoBehaviour.Instantiate (sSprite) as GameObject;
					DallarEff [i].renderer.material.shader = BlendVertexColor;
					DallarEff [i].transform.localScale = new Vector3 (1, 1, 1);
			tk2dSprite _coin = DallarEff [i].GetComponent ("tk2dSprite") as tk2dSprite;
			_coin.SetSprite (Util.CollectionDataLoad ("CoinSC"), 52);
			}
		}

	}


	/// <summary>
	/// Runs in stages: it unloads textures and destroys instances with asset destruction allowed,
	/// clears prefab references, unloads map data, destroys sounds, and finally frees unused
	/// assets.
	/// </summary>
	public static void UnLoad(){
		// The loop bound uses effImgName.Length, which matches effImg because GameEffLoad sizes
		// the array from it.
		if(effImg != null)
		{
			for(int i = 0; i < effImgName.Length ; i ++){
				Resources.UnloadAsset(effImg[i]);
				effImg[i] = null;
			}
		}



		// mLoadtk2dSAni is read without a null check, so LandMakeLoad must have run before UnLoad;
		// the same holds for mLoadAniClip below.
		for(int i = 0 ; i < mLoadtk2dSAni.Length ; i++){
			mLoadtk2dSAni[i] = null;
		}
		GameObject.DestroyImmediate (g_Player, true);
		// Passing a component destroys only that component, not its game object.
		GameObject.DestroyImmediate (s_Player, true);
		GameObject.DestroyImmediate (mCharMove, true);
		GameObject.DestroyImmediate (mCameraMove, true);
		GameObject.DestroyImmediate (mLandMake,true);
		GameObject.DestroyImmediate (mItemFuc, true);
		GameObject.DestroyImmediate (mGameUI, true);
		if(c_CharCamera != null)
			GameObject.DestroyImmediate (c_CharCamera.gameObject, true);
		
		GameObject.DestroyImmediate (jumpEff, true);
		GameObject.DestroyImmediate (rundust, true);
		GameObject.DestroyImmediate (slidingdust, true);
		GameObject.DestroyImmediate (ropedust, true);
		GameObject.DestroyImmediate (ropedust1, true);

		GameObject.DestroyImmediate (coinEff0, true);
		GameObject.DestroyImmediate (coinEff1, true);
		GameObject.DestroyImmediate (moneyEff, true);
		GameObject.DestroyImmediate (trapChangeEff,true);
		GameObject.DestroyImmediate (magnetEff, true);
		GameObject.DestroyImmediate(InvisibleEff,true);
		GameObject.DestroyImmediate (timeEff, true);
		GameObject.DestroyImmediate (timeEffText, true);

		GameObject.DestroyImmediate (speed_dash_01, true);
		GameObject.DestroyImmediate (speed_effect_01, true);
		GameObject.DestroyImmediate (character_trail_01, true);
		
		GameObject.DestroyImmediate (trapEff, true);
		// The glass effect is destroyed through its particle system's game object, and only when
		// that component reference is set.
		if (PS_glassEff != null)
			GameObject.DestroyImmediate (PS_glassEff.gameObject, true);
		GameObject.DestroyImmediate (handPrefab, true);
		GameObject.DestroyImmediate (bigMoneyEff0, true);
		GameObject.DestroyImmediate (bigMoneyEffText0, true);
		GameObject.DestroyImmediate (bigMoneyEffText1,true);
		GameObject.DestroyImmediate (bigMoneyEffText2,true);
		
		GameObject.DestroyImmediate (stealFaileff, true);
		GameObject.DestroyImmediate (stealBoxSucItemEff[0], true);
		GameObject.DestroyImmediate (stealBoxSucItemEff[1], true);
		GameObject.DestroyImmediate (stealBoxSucItemEff[2], true);
		
		GameObject.DestroyImmediate (crushEff, true);
		GameObject.DestroyImmediate (siren_Red, true);
		GameObject.DestroyImmediate (exclamMark, true);
		GameObject.DestroyImmediate (agentcrushEff, true);
		GameObject.DestroyImmediate (mine,true);
		GameObject.DestroyImmediate (ballon,true);
		// Only Addshader is cleared; BlendVertexColor keeps its reference.
		Addshader = null;

		GameObject.DestroyImmediate (bigMoneyEff0, true);
		GameObject.DestroyImmediate (bigMoneyEffText0, true);
		GameObject.DestroyImmediate (bigMoneyEffText1,true);
		GameObject.DestroyImmediate (bigMoneyEffText2,true);
		GameObject.DestroyImmediate (coinEff0, true);
		GameObject.DestroyImmediate (coinEff1, true);
		GameObject.DestroyImmediate (jumpEff, true);
		GameObject.DestroyImmediate (handPrefab, true);
		GameObject.DestroyImmediate (trapEff, true);
		GameObject.DestroyImmediate (moneyEff, true);
		GameObject.DestroyImmediate (magnetEff, true);
		GameObject.DestroyImmediate(InvisibleEff,true);
		GameObject.DestroyImmediate (trapChangeEff, true);
		GameObject.DestroyImmediate (timeEff, true);
		GameObject.DestroyImmediate (siren_Red_sp, true);
		GameObject.DestroyImmediate (siren_Red, true);
		GameObject.DestroyImmediate (stealFaileff, true);
		GameObject.DestroyImmediate (stealBoxSucItemEff[0], true);
		GameObject.DestroyImmediate (stealBoxSucItemEff[1], true);
		GameObject.DestroyImmediate (stealBoxSucItemEff[2], true);
		GameObject.DestroyImmediate (rundust, true);
		GameObject.DestroyImmediate (slidingdust, true);
		GameObject.DestroyImmediate (ropedust, true);
		GameObject.DestroyImmediate (ropedust1, true);
		GameObject.DestroyImmediate(c_i_barrier_001,true);
		GameObject.DestroyImmediate(c_i_spice_001,true);
		GameObject.DestroyImmediate(money5Eff,true);

		GameObject.DestroyImmediate(c_i_barrier_broken_001,true);
		GameObject.DestroyImmediate(c_i_bohal_001,true);
		GameObject.DestroyImmediate(c_i_item_boom,true);
	

		GameObject.DestroyImmediate(c_i_rope_shine,true);
		GameObject.DestroyImmediate(bigMoneyEff0_gold_bar,true);
		GameObject.DestroyImmediate(c_i_poco_item_fly_clock_001,true);
		GameObject.DestroyImmediate(c_i_poco_item_fly_fruit_001,true);
		GameObject.DestroyImmediate(c_i_poco_it_fruit,true);
		GameObject.DestroyImmediate(indoor_steal_CoinEff,true);
		GameObject.DestroyImmediate(c_i_dr_hell_fly_mark_001,true);
		GameObject.DestroyImmediate(c_i_dr_hell_fly_mark_003,true);
		
		sTile = null;
		sSprite = null;
		sSpritewithBox = null;
		sItem = null;
		sSafeBox = null;
		sCoin = null;
		sLvCoin = null;
		sitemTime = null;
		sCloud = null;
		sRock = null;
		sRock1 = null;
		sRock2 = null;
		sRock3 = null;
		camControl = null;
		// camControl is reloaded right after being cleared, so it still refers to the prefab after
		// UnLoad.
		camControl = Resources.Load ("Tk/CamControl") as GameObject;
		for(int i = 0 ; i < mLoadtk2dSAni.Length ; i++){
			mLoadtk2dSAni[i] = null;
		}
		for (int i = 0; i < mLoadAniClipName.Length; i++) {
			mLoadAniClip[i] = null;
		}

		// Map and collection data owned by MakePreFab are released here, after the prefab
		// references above are cleared.
		MakePreFab.UnLoadCollectionData ();
		MakePreFab.MapUnLoad ();
		
		// Clearing these static references stops them from holding the destroyed components, so
		// the later asset unload can free what they used.
		s_Player = null;
		mCharMove = null;
		mCameraMove = null;
		mLandMake = null;
		mItemFuc = null;
		mGameUI = null;
		GameObject.DestroyImmediate (g_Player, true);
		// Collects after the player and effect objects are destroyed and before the sound
		// components are handled.
		GC.Collect ();
		
		GameObject.DestroyImmediate (coinSound, true);
		GameObject.DestroyImmediate (handSound, true);
		GameObject.DestroyImmediate (BGSound, true);
		GameObject.DestroyImmediate (ItemEat, true);
		GameObject.DestroyImmediate (BombSound, true);
		GameObject.DestroyImmediate (getItemSound, true);
		GameObject.DestroyImmediate (glassSound, true);
		GameObject.DestroyImmediate (safeBoxSound, true);
		GameObject.DestroyImmediate (safeBoxFailSound, true);
		GameObject.DestroyImmediate (safeBoxOpenSound, true);
		GameObject.DestroyImmediate (jumpSound, true);
		GameObject.DestroyImmediate (ShowTimeSound, true);
		GameObject.DestroyImmediate (getStarSound, true);
		GameObject.DestroyImmediate (hitman0Sound, true);
		GameObject.DestroyImmediate (hitman1Sound, true);
		GameObject.DestroyImmediate (getKeySound, true);
		GameObject.DestroyImmediate (BGSound, true);
		GameObject.DestroyImmediate (ShowtimeMove, true);
		GameObject.DestroyImmediate (shield02, true);
		GameObject.DestroyImmediate (Docking, true);
		GameObject.DestroyImmediate (ItemEat, true);
		GameObject.DestroyImmediate (DrHellSkillSound, true);


		// The sources are nulled after being destroyed so their clips lose these references before
		// Resources.UnloadUnusedAssets runs below.
		coinSound = null;
		handSound = null;
		BGSound = null;
		BombSound = null;
		getItemSound = null;
		glassSound = null;
		safeBoxSound = null;
		safeBoxFailSound = null;
		safeBoxOpenSound = null;
		jumpSound = null;
		ShowTimeSound = null;
		getStarSound = null;
		hitman0Sound = null;
		hitman1Sound = null;
		getKeySound = null;
		BGSound = null;
		ShowtimeMove = null;
		shield02 = null;
		Docking = null;
		ItemEat = null;
		GC.Collect();
		// Frees loaded assets that nothing references anymore, which depends on every static
		// reference above having been cleared first.
		Resources.UnloadUnusedAssets ();
		GC.Collect ();
	}

}
