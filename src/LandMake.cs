/*
 * Streams a side-scrolling level around the player's transform and pools the objects it leaves
 * behind. Update calls make2 each frame: it pools or destroys objects that dropped out of view on
 * the left, builds layout entries from MakePreFab.mMapObjList near the player through
 * SpriteLoading, and at the end of a layout loads the next segment from mapListArr or the next
 * bonus map. SpriteLoading reuses recycleDic pools or instantiates prefabs, configures them, then
 * lets enabled abilities convert coins or enemies, driven by timers that Update advances.
 * endBounsMap restores the lists and offsets that changeBounsMap saved, so the two are called as a
 * pair.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using LitJson;
using System;

public class LandMake : MonoBehaviour
{		
	/// <summary>
	/// Components on the same GameObject, fetched in Start; resetMap and the segment loading in
	/// make2 call into mGameUI and mCameraMove, so those components must be present.
	/// </summary>
	private GameUI mGameUI;	
	private ItemFuc mItemFuc;
	private CameraMove mCameraMove;
	public string[] mapDataName;
	/// <summary>
	/// When true, Start does not build the layout with MakePreFab.make and sets
	/// MakePreFab.MapAllLoad instead, which makes Update return before streaming; resetMap also
	/// takes its segment-restart path.
	/// </summary>
	public bool MapLoad;
	/// <summary>
	/// Next position in mapListArr that make2 loads; resetMap loads entry 0 itself and leaves this
	/// at 1.
	/// </summary>
	private int mapIndex;
	/// <summary>
	/// Indices into mMapData giving the order of map segments; make2 loads one each time a layout
	/// ends and keeps repeating the last entry once mapIndex reaches the end.
	/// </summary>
	public int[] mapListArr;
	/// <summary>
	/// How many times the last segment has repeated; shown as a "+N" suffix on the position label.
	/// </summary>
	private int localNameIndex;
	/// <summary>
	/// Bonus layouts, one per txtData.BounsMapFileName entry, loaded on the first changeBounsMap
	/// call and kept for later bonus runs.
	/// </summary>
	public MapData[] mBounsMapData;
	/// <summary>
	/// Holds the normal run's lists while a bonus run plays, so endBounsMap can hand them back to
	/// changeMap.
	/// </summary>
	private MapData mBounsPreMapData;
	/// <summary>
	/// MapX and startX at the moment the bonus run began; endBounsMap writes them back.
	/// </summary>
	private float preBounsMapX;
	private float preBounsStartX;
	/// <summary>
	/// Sequence of bonus codes for the current bonus run; changeBounsCheck turns the code at
	/// BounsMapIndex into an index into mBounsMapData.
	/// </summary>
	private int[] mBounsMapList;
	private int BounsMapIndex;
	/// <summary>
	/// Next entry of MakePreFab.mMapObjList that make2 has not yet built or skipped; reset to 0
	/// whenever another layout is loaded.
	/// </summary>
	private int index;
	/// <summary>
	/// Set when index passes the end of the layout; make2 clears it only when it can load another
	/// layout, so with no next map it stays set and the check repeats each frame.
	/// </summary>
	private bool groundEnd;
	private int makeCount;
	/// <summary>
	/// A value of zero or more replaces UserData.nowMapIndex in Start; a negative value leaves it
	/// unchanged.
	/// </summary>
	public int textMapIndex;
	/// <summary>
	/// These timers grow in Update only while the character is jumping, sliding, on a rope or
	/// stealing; SpriteLoading compares each against its ability value and resets it after a
	/// conversion.
	/// </summary>
	private float _StarMakeAbilityTime;
	private float _BounsDirMakeAbilityTime;
	private float _MoneyBagMakeAbilityTime;
	private float _CloudMakeAbilityTime;
	private float _CoinAMakeAbilityTime;
	private float _CoinBMakeAbilityTime;
	private float _UFOAbilityTime;
	private float _HeartAbilityTime;
	private float _GiftBoxAbilityTime;
	private float _TteokgukAbilityTime;
	private float _ChocolateAbilityTime;
	private float _CherryBlossomAbilityTime;
	/// <summary>
	/// Burst counters: some conversions fire several times in a row before the full cooldown
	/// restarts, and these count the shots in the current burst.
	/// </summary>
	private int _MoneyBagMakeAbilityCount;
	private int _CoinAMakeAbilityCount;
	private int _CoinBMakeAbilityCount;
	private int _UFOAbilityCount;
	private float _HeartAbilityCount;
	private int _ChocolateAbilityCount;
	private int _CherryBlossomAbilityCount;
	/// <summary>
	/// Cooldown timers for active skills, advanced by CheckActiveSkill and cleared when ActiveSkill
	/// fires the matching skill.
	/// </summary>
	private float _PowMakeAbilityTime;
	private float _AcHellAbilityTime;
	private float _AcEliAbilityTime;
	private float _AcCatchAbilityTime;
	private float _AcKuraAbilityTime;
	private float _AcKuraAbilityTime2;
	private float _AcRamaAbilityTime;
	private float _AcMihoAbilityTime;
	private float _AcRopeAbilityTime;
	/// <summary>
	/// Pending-effect flags set by ActiveSkill; while one stays set, SpriteLoading applies its
	/// effect to newly built objects and clears the flag once the effect is used up.
	/// </summary>
	private bool b_AcPoco;
	private bool b_AcHell;
	private bool b_AcEli;
	private bool b_AcCatch;
	private bool b_AcKura;
	public bool b_AcRama;
	private bool b_AcMiho;
	public bool b_AcRope;
	public int skillJumpCount;
	/// <summary>
	/// While true, SpriteLoading spawns an emerald for each coin it builds under the Emerald
	/// ability; emeraidGageEnd clears it.
	/// </summary>
	public bool b_skillBirth;
	/// <summary>
	/// Emeralds spawned in the current b_skillBirth window.
	/// </summary>
	private int _skillAbilityCount;
	private Transform myTransform;
	/// <summary>
	/// Spawned non-tiled objects in spawn order; make2 only inspects the head, so the list is
	/// trimmed from the front as objects leave the view.
	/// </summary>
	public List<GameObject> mBirthObj = new List<GameObject>();
    /// <summary>
    /// Tiled sprites and any object whose layout entry has a non-zero tileScaleX; make2 removes at
    /// most one from the front per frame.
    /// </summary>
    public List<GameObject> mBirthTileObj = new List<GameObject>();
	public List<MapData> mMapData = new List<MapData>();
	/// <summary>
	/// Object pools of inactive objects ready for reuse; a key is either a name from recycleName or
	/// a sprite key made of the collection name, a double-quote character and the sprite id.
	/// </summary>
	private Dictionary<string, List<GameObject>> recycleDic = new Dictionary<string, List<GameObject>>();
	
	void Start()
	{
		myTransform = transform;
		if(textMapIndex >= 0)
			UserData.nowMapIndex = textMapIndex;
		// Registers this instance globally and gives MakePreFab fresh empty lists before any map
		// is built, so lists left from an earlier scene are not read.
		ResourcesCon.mLandMake = this;
		MakePreFab.SelList = new List<MapData.SelInfo>();
		MakePreFab.mMapObjList = new List<MapObj>();
		MakePreFab.CamPosList = new List<camLinePos>();
		MakePreFab.SpeedLineList = new List<MyVector>();
		MakePreFab.ChangeBgList = new List<float>();
		mGameUI = GetComponent<GameUI>();
		mItemFuc = GetComponent<ItemFuc>();
		mCameraMove = GetComponent<CameraMove>();

		// Without a preloaded map the layout is built now and streaming is switched on by clearing
		// MapAllLoad.
		if(!MapLoad)
		{
			MakePreFab.make();

			ResourcesCon.LandMakeLoad();

            MakePreFab.MapAllLoad = false;
            ResourcesCon.mGameUI.mInGameUi.t_PositionInfo.text = txtDataLoad.mMapXmlData[UserData.nowMapIndex].mapLocalName[0];
		}
		else
		{
            // Both preloaded branches reset the same MakePreFab state; only the non-tutorial
            // branch also moves the streamer to a fixed start position. MapAllLoad true makes
            // Update return before make2, so nothing streams until makeMap clears it.
            if (UserData.b_tutoPlay)
            {
                MakePreFab.CamPosList.Clear();
                MakePreFab.SpeedLineList.Clear();
                MakePreFab.SelList.Clear();
                MakePreFab.ChangeBgList.Clear();
                MakePreFab.ChangeBgIndex = 0;
                MakePreFab.MapLoadingStartCan = false;

                MakePreFab.MapAllLoad = true;
                MakePreFab.startX = -3f;
                MakePreFab.MapX = 0f;
                MakePreFab.MapLoading = false;

                // A new int[5] is all zeros, so every segment slot points at mMapData[0] until the
                // array is filled.
                mapListArr = new int[5];
                mapIndex = 1;
                ResourcesCon.mGameUI.mInGameUi.t_PositionInfo.text = txtDataLoad.mMapXmlData[UserData.nowMapIndex].mapLocalName[0];
            }
            else
            {
                myTransform.position = new Vector3(1f, 2319.755f, 0);

                MakePreFab.CamPosList.Clear();
                MakePreFab.SpeedLineList.Clear();
                MakePreFab.SelList.Clear();
                MakePreFab.ChangeBgList.Clear();
                MakePreFab.ChangeBgIndex = 0;
                MakePreFab.MapLoadingStartCan = false;

                MakePreFab.MapAllLoad = true;
                MakePreFab.startX = -3f;
                MakePreFab.MapX = 0f;
                MakePreFab.MapLoading = false;

                mapListArr = new int[5];
                mapIndex = 1;
                ResourcesCon.mGameUI.mInGameUi.t_PositionInfo.text = txtDataLoad.mMapXmlData[UserData.nowMapIndex].mapLocalName[0];
            }
		}
		
		// Name pools exist from the start, so objects with these names are always pooled by name;
		// sprite-key pools are created by make2 when the first object with that sprite is pooled.
		for (int i = 0; i < recycleName.Length; i++)
		{
			List<GameObject> tmpList = new List<GameObject>();
			recycleDic.Add(recycleName[i], tmpList);
		}
	}

	/// <summary>
	/// Builds the layout and turns streaming on; this is what lifts the MapAllLoad set in Start on
	/// the MapLoad path.
	/// </summary>
	public void makeMap()
	{
		MakePreFab.make();
		MakePreFab.MapAllLoad = false;
        ResourcesCon.mGameUI.mInGameUi.t_PositionInfo.text = txtDataLoad.mMapXmlData[UserData.nowMapIndex].mapLocalName[0];
	}
	
	/// <summary>
	/// Comparison for List.Sort ordering ObjInfo by ascending x; the initial 1 values are always
	/// overwritten before use.
	/// </summary>
	public static int SortPosX(ObjInfo o1, ObjInfo o2)
	{
		ObjInfo a = o1;
		ObjInfo b = o2;
        float aa = 1;
        float bb = 1;

        aa = a.position.x;
        bb = b.position.x;
        return aa.CompareTo(bb);
	}
	
	/// <summary>
	/// Same ascending-x ordering for MapItemInfo.
	/// </summary>
	public static int SortItemPosX(MapItemInfo o1, MapItemInfo o2)
	{			
		return o1.position.x.CompareTo(o2.position.x);
	}
	
	/// <summary>
	/// Same ascending-x ordering for MyVector.
	/// </summary>
	public static int SortX(MyVector v1, MyVector v2)
	{
		return v1.x.CompareTo(v2.x);
	}

	void Update()
	{
        // Ability timers only accumulate in these four states, so time spent in any other state
        // does not count toward cooldowns; CheckActiveSkill runs under the same condition.
        if (UserData.mCharacterState == UserData.CHARACTER_STATE._JUMP
            || UserData.mCharacterState == UserData.CHARACTER_STATE._SLIDING
            || UserData.mCharacterState == UserData.CHARACTER_STATE._ROPE
            || UserData.mCharacterState == UserData.CHARACTER_STATE._STEAL)
        {
            _StarMakeAbilityTime += Time.deltaTime;
            _BounsDirMakeAbilityTime += Time.deltaTime;
            _MoneyBagMakeAbilityTime += Time.deltaTime;
            _CloudMakeAbilityTime += Time.deltaTime;
            _CoinAMakeAbilityTime += Time.deltaTime;
            _CoinBMakeAbilityTime += Time.deltaTime;
            _UFOAbilityTime += Time.deltaTime;

            _HeartAbilityTime += Time.deltaTime;

            _GiftBoxAbilityTime += Time.deltaTime;
            _TteokgukAbilityTime += Time.deltaTime;
            _ChocolateAbilityTime += Time.deltaTime;
            _CherryBlossomAbilityTime += Time.deltaTime;

            CheckActiveSkill();
        }

		// With MapAllLoad set the timers still run but no objects are streamed.
		if(MakePreFab.MapAllLoad) return;

		// During a bonus run streaming pauses while the bonus state is fly, jump, endfly or end.
		if(UserData.mCharacterState == UserData.CHARACTER_STATE._BONUS)
		{
			if(UserData.mBONUS_STATE != UserData.BONUS_STATE._FLY && UserData.mBONUS_STATE != UserData.BONUS_STATE._JUMP
				&& UserData.mBONUS_STATE != UserData.BONUS_STATE._ENDFLY && UserData.mBONUS_STATE != UserData.BONUS_STATE._END)
				make2();				
		}
		else 
		{
			// Outside bonus runs makeCount restarts every frame, so it counts the entries built in
			// this frame's make2.
			makeCount = 0;
			make2();
		}
	}

	public void resetMap()
	{	
		// Without MapLoad the streamer is parked far to the left; with MapLoad it restarts at the
		// first segment: entry 0 of mapListArr is loaded here and mapIndex moves to 1 so make2
		// loads entry 1 next.
		if(!MapLoad)
			myTransform.position = new Vector3(-500f, 2302.62f, 0f);
		else
        {
			myTransform.position = new Vector3(4f, 2319.755f, 0f);
			mapIndex = 0;
            localNameIndex = 0;

            MakePreFab.startX = 0f;
            MakePreFab.MapX = 0f;
            
            MakePreFab.changeMap(mMapData[mapListArr[mapIndex]]);
            mapIndex++;
            UserData.mCharacterState = UserData.CHARACTER_STATE._JUMP;
        }
		
		// Destroys everything spawned from the old layout; index 0 makes make2 start from the
		// first entry of the current layout.
		delMap();
		index = 0;
		mCameraMove.resetCam();
		mCameraMove.checkCamReset();
		mGameUI.reset();
        ResourcesCon.mGameUI.mInGameUi.t_PositionInfo.text = txtDataLoad.mMapXmlData[UserData.nowMapIndex].mapLocalName[0];
	}
	
	public void delMap()
	{
		// Objects already handed back to recycleDic were removed from these lists when pooled, so
		// the pools are not destroyed here.
		foreach(GameObject obj in mBirthObj)
			Destroy(obj);
		mBirthObj.Clear();
		
		foreach(GameObject obj in mBirthTileObj)
			Destroy(obj);
		mBirthTileObj.Clear();
		
		// Clearing GObj matters because SpriteLoading skips any entry whose GObj is set; without
		// it the entries could not be built again.
		foreach(MapObj obj in MakePreFab.mMapObjList)
			obj.GObj = null;
			
		// Forces a full collection right after the mass Destroy.
		System.GC.Collect();
	}
	
	/// <summary>
	/// Maps the current bonus code to an index into mBounsMapData: code 1 gives 3, code 2 gives 4,
	/// any other code a random 0, 1 or 2, since Random.Range with int bounds excludes the upper
	/// one. The code is read from mBounsMapList at BounsMapIndex; the argument is not read.
	/// </summary>
	public int changeBounsCheck(int index)
	{
		if(mBounsMapList[BounsMapIndex] == 1)
			return 3;
		else if(mBounsMapList[BounsMapIndex] == 2)
			return 4;		
		
		return UnityEngine.Random.Range(0, 3);
	}

	public void changeBounsMap()
	{
		// Bonus files are loaded only once, on the first call.
		if(mBounsMapData == null)
		{
			mBounsMapData = new MapData[txtData.BounsMapFileName.Length];
			for (int i = 0; i < mBounsMapData.Length; i++)
			{
				mBounsMapData[i] = new MapData();
				MakePreFab.Load2(txtData.BounsMapFileName[i], mBounsMapData[i]);
			}
		}
		
		// Each row of mbonusMapIndexData holds a weight in slot 0 followed by a bonus-code
		// sequence; the weights pick a row. Example: row {30, 1, 0, 2} has weight 30 and, if
		// chosen, mBounsMapList becomes {1, 0, 2}.
		float[] per = new float[txtDataLoad.mbonusMapIndexData.Count];
		
		for (int i = 0; i < per.Length; i++)
			per[i] = txtDataLoad.mbonusMapIndexData[i][0];
		
		// The result of Util.probability is used directly as a row index, so it must fall within
		// the table.
		int mapindex = Util.probability(per);	
			
		mBounsMapList = new int[txtDataLoad.mbonusMapIndexData[mapindex].Length - 1];
		
		for (int i = 0; i < mBounsMapList.Length; i++)
			mBounsMapList[i] = txtDataLoad.mbonusMapIndexData[mapindex][i + 1];
			
		BounsMapIndex = 0;
		
		// Saves the normal run's offsets and list references before changeMap replaces the active
		// layout; lists are reference types, so these are the same list objects, not copies.
		preBounsMapX = MakePreFab.MapX;
		preBounsStartX = MakePreFab.startX;					
		
		mBounsPreMapData = new MapData();
		
		mBounsPreMapData.MapObjList = MakePreFab.mMapObjList;
		mBounsPreMapData.SpeedLineList = MakePreFab.SpeedLineList;
        mBounsPreMapData.CamPosList = MakePreFab.CamPosList;
        mBounsPreMapData.SelList = MakePreFab.SelList;

        // A bonus run starts at offset 0 and always with mBounsMapData[5], so at least six bonus
        // files must exist.
        MakePreFab.startX = 0f;
        MakePreFab.MapX = 0f;

        MakePreFab.changeMap(mBounsMapData[5]);
        // Restarts building at the first entry of the bonus layout and clears the objects of the
        // normal run.
        index = 0;
		delMap();	
        ResourcesCon.mGameUI.mInGameUi.t_PositionInfo.text = txtDataLoad.bonusMap_name;
	}

	public void endBounsMap()
	{
        // The saved MapX and startX are written after changeMap, so they are the values that
        // remain.
        MakePreFab.changeMap(mBounsPreMapData);
		
		MakePreFab.MapX = preBounsMapX;
		MakePreFab.startX = preBounsStartX;
		// Restarts building at the first entry of the restored layout and removes the bonus
		// objects.
		index = 0;
		delMap();
		mCameraMove.checkCamReset();

        // Rebuilds the position label: with mapIndex 0 the first name; past the end of mapListArr
        // the last segment with "+localNameIndex"; otherwise the segment last loaded,
        // mapListArr[mapIndex - 1]. Example: mapListArr {0, 2, 4} with mapIndex 2 shows the name
        // of segment 2.
        if (mapIndex == 0)
        {
            ResourcesCon.mGameUI.mInGameUi.t_PositionInfo.text = txtDataLoad.mMapXmlData[UserData.nowMapIndex].mapLocalName[0];
        }
        else if (mapIndex - 1 >= mapListArr.Length)
        {
            ResourcesCon.mGameUI.mInGameUi.t_PositionInfo.text = txtDataLoad.mMapXmlData[UserData.nowMapIndex].mapLocalName[mapListArr[mapListArr.Length - 1]] + "+" + localNameIndex;
        }
        else
        {
            if (localNameIndex > 0)
                ResourcesCon.mGameUI.mInGameUi.t_PositionInfo.text = txtDataLoad.mMapXmlData[UserData.nowMapIndex].mapLocalName[mapListArr[mapIndex - 1]] + "+" + localNameIndex;
            else
                ResourcesCon.mGameUI.mInGameUi.t_PositionInfo.text = txtDataLoad.mMapXmlData[UserData.nowMapIndex].mapLocalName[mapListArr[mapIndex - 1]];
        }
	}

	void make2()
	{
		// First step: pools or destroys objects at the head of mBirthObj that have left the view
		// on the left, looping while a head was removed.
		bool b = false;
		do 
		{
			// cleared before the count test, so the loop also ends once the list is used up
			b = false;
			// A destroyed head (Unity's == null is true for destroyed objects) is dropped without
			// setting b, so that pass ends after removing it.
			if(mBirthObj.Count > 0)
			{
				if(mBirthObj[0] == null)
					mBirthObj.RemoveAt(0);
				else
				{
					float tmp = 1f;
					float tmp2 = 1f;

					// Off-view test: with the two 1f terms, the object is out when x + 2 - playerX
					// < -2 * orthographicSize. Example: size 5 puts the limit at x - playerX <
					// -12.
					if(mBirthObj[0].transform.position.x + tmp - myTransform.position.x + tmp2 < -mCameraMove.CharCamera.orthographicSize * 2f)
					{
						// Name pools take precedence; objects whose name contains "Star" are
						// destroyed; any other object with a tk2dSprite is pooled under its sprite
						// key, creating the pool on first use; objects without a sprite are
						// destroyed.
						if(recycleDic.ContainsKey(mBirthObj[0].name))
						{
							mBirthObj[0].SetActive(false);
							recycleDic[mBirthObj[0].name].Add(mBirthObj[0]);
						}
						else if(mBirthObj[0].name.Contains("Star"))
						{
							Destroy(mBirthObj[0]);
						}
						else
						{
							tk2dSprite sprite = mBirthObj[0].GetComponent<tk2dSprite>();
							
							if( sprite != null )
							{	
								// A child without LocalMoveAni is detached from its parent before
								// it is pooled; a child with LocalMoveAni is destroyed.
								if(mBirthObj[0].transform.parent != null)
								{
									if(mBirthObj[0].GetComponent("LocalMoveAni") == null)
										mBirthObj[0].transform.parent = null;
									else
										Destroy(mBirthObj[0]);
								}
								
								if( sprite.Collection == null )
								{
									Destroy(mBirthObj[0]);
								}
								else if(recycleDic.ContainsKey(sprite.Collection.name + "\"" + sprite.spriteId))
								{
									mBirthObj[0].SetActive(false);
									recycleDic[sprite.Collection.name + "\"" + sprite.spriteId].Add(mBirthObj[0]);
    							}
    							else
    							{
    								mBirthObj[0].SetActive(false);
    								List<GameObject> tmpList = new List<GameObject>();
									tmpList.Add(mBirthObj[0]);
									recycleDic.Add(sprite.Collection.name + "\"" + sprite.spriteId, tmpList);
    							}
                            }
                            else
                            {
                                Destroy(mBirthObj[0]);
                            }
                        }
				 		// Only a removed head continues the loop, so objects behind a
				 		// still-visible head wait even if they are already out of view.
				 		mBirthObj.RemoveAt(0);
				 		b = true;
					}	
				}
			}			
		} while(b);
		
		// Second step: only the first tiled object is checked, so at most one tile is removed per
		// frame.
		if(mBirthTileObj.Count > 0)
        {
            if (mBirthTileObj[0] == null)
            {
                mBirthTileObj.RemoveAt(0);
            }
            else
            {
                tk2dTiledSprite ni = mBirthTileObj[0].GetComponent("tk2dTiledSprite") as tk2dTiledSprite;
                // Width estimate for the off-view test: a tk2dTiledSprite's dimensions.x over 100,
                // else twice localScale.x. Example: dimensions.x 2000 gives 20, so the tile goes
                // once x + 20 - playerX + 8 < -2 * orthographicSize.
                float tileDemW = 20f;

                if (ni != null)
                {
                    tileDemW = ni.dimensions.x / 100f;
                }
                else
                {
                    tileDemW = mBirthTileObj[0].transform.localScale.x * 2f;
                }

                if (mBirthTileObj[0].transform.position.x + tileDemW - myTransform.position.x + 8f < -mCameraMove.CharCamera.orthographicSize * 2f)
                {
                    Destroy(mBirthTileObj[0]);
                    mBirthTileObj.RemoveAt(0);
                }
            }
        }
		
		// Third step: builds layout entries near the player, continuing while the next entry lies
		// less than 20 units ahead of the player in layout x minus MapX.
		if(index < MakePreFab.mMapObjList.Count)
		{		
			int count2 = 0;
			do
			{
				count2++;

                float heightUp = 1f;
                // Spawn threshold in world x: layout x minus the MapX offset, minus localScale.x
                // and a 15-unit margin. Example: player at 50 and an entry at 60 with scale 1 and
                // MapX 0 give 44, which is behind the player, so the entry is built now.
                float birthPosX = MakePreFab.mMapObjList[index].position.x - MakePreFab.MapX - heightUp * MakePreFab.mMapObjList[index].localScale.x - 15f;

				if(birthPosX < myTransform.position.x)
				{   
                    // Entries whose threshold is more than about 100 units behind the player are
                    // skipped without building. Example: a threshold of -60 with the player at 50
                    // is skipped, since 50 - 100 = -50 > -59.
                    if (myTransform.position.x - 100f > birthPosX + 1f)
                    {
                        index++;
                    }
                    else
                    {
                        bool a = true;

                        if (a)
                        {
						    SpriteLoading(MakePreFab.mMapObjList[index]);

						    makeCount++;
					    	index++;
                        }
					}
				}
				else break;

				// Stops at the end of the list before the loop condition reads mMapObjList[index].
				if(index >= MakePreFab.mMapObjList.Count) break;
			} while(MakePreFab.mMapObjList[index].position.x - MakePreFab.MapX - 20f < myTransform.position.x && index <= MakePreFab.mMapObjList.Count);
		}
		else				
			groundEnd = true;
		
		// Fourth step: after the last entry, load the next layout.
		if(groundEnd)
		{
            // Bonus run: steps through mBounsMapList and wraps to its start, so the sequence
            // repeats until the bonus ends; groundEnd is cleared before the null check, so with no
            // list nothing is loaded.
            if (UserData.mCharacterState == UserData.CHARACTER_STATE._BONUS)
            {
                groundEnd = false;
                index = 0;
                BounsMapIndex++;
                if (mBounsMapList == null) return;
                if (BounsMapIndex >= mBounsMapList.Length)
                    BounsMapIndex = 0;

                MakePreFab.changeMap(mBounsMapData[changeBounsCheck(mBounsMapList[BounsMapIndex])]);
            }
            else
            {
                // With fewer than two segments groundEnd stays set and this branch runs again
                // every frame.
                if (mapListArr == null || mapListArr.Length < 2 ) return;
                groundEnd = false;
                index = 0;

                // Past the last segment: the final segment repeats, speedPer grows by 0.07 on each
                // repeat and the label counts the repeats; mapIndex is not advanced, so every
                // later layout end takes this branch. Example: after three repeats the label shows
                // the final segment's name followed by "+3".
                if (mapIndex >= mapListArr.Length)
                {
                    ResourcesCon.mCharMove.b_last = true;

                    ResourcesCon.mCharMove.speedPer += 0.07f;
                    ResourcesCon.mInGameUi.g_SpeedUpeff.animation.Play("SpeedUpEff");

                    MakePreFab.changeMap(mMapData[mapListArr[mapListArr.Length - 1]]);
                    localNameIndex++;
                    if (localNameIndex > 0)
                        ResourcesCon.mGameUI.mInGameUi.t_PositionInfo.text = txtDataLoad.mMapXmlData[UserData.nowMapIndex].mapLocalName[mapListArr[mapListArr.Length - 1]] + "+" + localNameIndex;
                    else
                        ResourcesCon.mGameUI.mInGameUi.t_PositionInfo.text = txtDataLoad.mMapXmlData[UserData.nowMapIndex].mapLocalName[mapListArr[mapListArr.Length - 1]];
                }
                else
                {
                    // Next segment: load it, label it and advance mapIndex.
                    if (mMapData.Count == 0) return;

                    MakePreFab.changeMap(mMapData[mapListArr[mapIndex]]);
                    ResourcesCon.mGameUI.mInGameUi.t_PositionInfo.text = txtDataLoad.mMapXmlData[UserData.nowMapIndex].mapLocalName[mapListArr[mapIndex]];
                    mapIndex++;
                }

                // Runs after either segment branch.
                mCameraMove.checkCamReset();
            }
		}
	}
	
	/// <summary>
	/// Counts of objects reused from a sprite-key pool and of fresh builds; they are only
	/// incremented.
	/// </summary>
	int recycleNum = 0;
	int makeNum = 0;
	
	/// <summary>
	/// Objects with these names are pooled by name rather than by sprite key; Start creates an
	/// empty pool for each.
	/// </summary>
	private string[] recycleName = new string[]{
			"Cloud",
			"agent0",
			"agent1",
			"agent2",
			"bonusDash",		
			"Boss",
			"Chaser",
			"Miner",
			"PoisonFrog",
			"ballonItem",
			"Coin",
			"Coin5",
			"Dallar",
			"Fly",
			"Heal",
			"LVCoin",
			"NotFall",
			"PullItem",
			"TrapChange"
			};

    /// <summary>
    /// Builds the scene object for one layout entry: reuses a name-pooled object, else a
    /// sprite-key-pooled one, else instantiates a ResourcesCon prefab, then applies collider and
    /// component settings from mMyComponentList. After that it builds and attaches the parent
    /// entry, records the object in mBirthObj or mBirthTileObj and in info.GObj, and finally lets
    /// the enabled abilities convert it. Several branches return early and skip these later steps.
    /// </summary>
    private void SpriteLoading(MapObj info)
	{
		// An entry of a random group is built only if it belongs to the chosen part, and an entry
		// that already has a GObj is not built twice.
		if(!SelectedObj(info.selInfoIndex, info.selInfoPart)) return;					
		
		if(info.GObj != null) return;

		GameObject go = null;														
		tk2dSprite tk = null;
		
		bool b_recycle = false;
		
		// Same key format make2 uses when it pools by sprite.
		string tk2dSpriteCollectionId = info.mtk2dSpriteCollectionName + "\"" + info.SpriteId;
		
		// Name pool: takes the first live object, discarding destroyed entries, which read as
		// null. If the pool runs out during the search, the recursive call finds a count of zero,
		// skips this branch and builds a fresh object.
		if(recycleDic.ContainsKey(info.name))
		{
			if(recycleDic.ContainsKey(info.name))
 			if(recycleDic[info.name].Count > 0)
			{
				do
				{
					if(recycleDic[info.name].Count > 0)
					{
						go = recycleDic[info.name][0];
						recycleDic[info.name].RemoveAt(0);
					}
					else
					{
						SpriteLoading(info);
						return;
					}
				} while(go == null);					
				
				// World position is the layout position shifted left by MapX, the offset of the
				// current layout.
				go.transform.position = info.position - new Vector3(MakePreFab.MapX, 0, 0);
				go.transform.rotation = info.rotation;
				go.transform.localScale = info.localScale;
				go.tag = info.tag;
				go.name = info.name;
				b_recycle = true;
				
				// Clouds are visible only while mItemFuc.b_Notfall is set.
				if(info.name == "Cloud")
				{
					if(!mItemFuc.b_Notfall)
						go.SetActive(false);
					else				
						go.SetActive(true);
				}
				else
					go.SetActive(true);
                
                
                // A pooled object already carries its components from its first build, so here
                // only their settings are rewritten.
                if (info.mMyComponentList != null) 
                { 
				foreach(MyComponent mc in info.mMyComponentList)
				{																		
					if(mc.name == "Rope")
					{
						Rope rope = go.GetComponent("Rope") as Rope;
						rope.ropeSpeed = mc.data[0];			
					}

					if(mc.name == "CamControl")
					{
						CamControl m_cam = go.GetComponent("CamControl") as CamControl;
						m_cam.CamControlSpeed = mc.data[0];
						m_cam.CamControlZoom = mc.data[1];
						// tileScaleX is derived from scale and collider width, e.g. scale 2 and
						// width 3 give 30; the non-zero value files the object in mBirthTileObj
						// and keeps it out of the sprite-key pool path on later builds.
						info.tileScaleX = info.localScale.x * info.colliderSize.x * 5f;
					}

					if(mc.name == "MoveObj")
					{
						MoveObj moveObj = go.GetComponent("MoveObj") as MoveObj;
						// MoveObj data order: direction state, move distance, speed, start
						// distance.
						moveObj.mDIR_STATE = (MoveObj.DIR_STATE)(int)mc.data[0];
						moveObj.moveDis = mc.data[1];
						moveObj.moveSpeed = mc.data[2];
						moveObj.moveStartDis = mc.data[3];
					}

					if(mc.name == "BgChange")
					{
						BgChange moveObj = go.GetComponent("BgChange") as BgChange;
						moveObj.changeColor = new Color(mc.data[0], mc.data[1], mc.data[2], mc.data[3]);
						// b_color is true when data[4] is 0.
						moveObj.b_color = mc.data[4] == 0f ? true : false;
						moveObj.changeTime = mc.data[5];
						Destroy(tk);
					}

					if(mc.name == "ChangeColor")
					{
						ChangeColor moveObj = go.GetComponent("ChangeColor") as ChangeColor;
						moveObj.changeColor = new Color(mc.data[0], mc.data[1], mc.data[2], mc.data[3]);					
						moveObj.changeTime = mc.data[4];
					}

					// Chaser returns at once, skipping parenting, registration in mBirthObj,
					// info.GObj and the ability checks; the other two component loops do the same.
					if(mc.name == "Chaser")
					{
						Chaser moveObj = go.GetComponent("Chaser") as Chaser;
						moveObj.moveStartDis = mc.data[0];
						moveObj.jumpTime = mc.data[1];
						return;
					}
					
					if(mc.name == "Miner")
					{
						Miner moveObj = go.GetComponent("Miner") as Miner;
						moveObj.moveStartDis = mc.data[0];
						moveObj.moveSpeed = mc.data[1];
						moveObj.mineNum = mc.data[2];
						moveObj.mineDis = mc.data[3];
					}					
					
						
					// An agent that would appear less than 2 units ahead of the player is
					// destroyed instead of being placed.
					if(mc.name == "Agent")
					{
						if(go.transform.position.x < myTransform.position.x + 2)
						{
							Destroy(go);
							return;
						}
					
						Agent moveObj = go.GetComponent("Agent") as Agent;
						// Agent data order: class, start distance, speed, move distance, jump
						// time, mine distance, mine count, attack distance, mark distance; nine
						// values are read.
						moveObj.mAgentClass = (Agent.AgentClass)(int)mc.data[0];
						moveObj.moveStartDis = mc.data[1];
						moveObj.moveSpeed = mc.data[2];
						moveObj.moveDis = mc.data[3];
						moveObj.jumpTime = mc.data[4];
						moveObj.mineDis = mc.data[5];
						moveObj.mineNum = mc.data[6];
						moveObj.attackDis = mc.data[7];
						moveObj.markBirthDis = mc.data[8];
						
						moveObj.reset();
						// A _BOUNSDASH agent returns here, skipping the same later steps as
						// Chaser.
						if(moveObj.mAgentClass == Agent.AgentClass._BOUNSDASH) return;
					}

					if(mc.name == "LocalMoveAni")				
						((LocalMoveAni)go.GetComponent("LocalMoveAni")).reset();

					if(mc.name == "getStar2")				
						go.GetComponent("getStar2");

					if(mc.name == "JumpStand")
					{
						JumpStand moveObj = go.GetComponent("JumpStand") as JumpStand;
						moveObj.jumpHeight = mc.data[0];
					}

					// Only a Dallar restarts its animator, playing the library clip at index
					// data[1].
					if(mc.name == "tk2dSpriteAnimator" && info.name == "Dallar")
					{
						tk2dSpriteAnimator moveObj = go.GetComponent("tk2dSpriteAnimator") as tk2dSpriteAnimator;
						moveObj.Play(moveObj.Library.clips[(int)mc.data[1]]);	
					}
				}
                }
			}
		}
		else if(recycleDic.ContainsKey(tk2dSpriteCollectionId) && info.tileScaleX <= 0 && recycleDic[tk2dSpriteCollectionId].Count > 0)
		{
			// Sprite-key pool: used only when tileScaleX is zero or less and the pool is
			// non-empty; the first entry is taken, and if it was destroyed b_recycle stays false
			// and a fresh object is built.
			recycleNum++;
			go = recycleDic[tk2dSpriteCollectionId][0];
			recycleDic[tk2dSpriteCollectionId].RemoveAt(0);
					
			if( go != null )
			{	
				go.SetActive(true);									
				go.transform.position = info.position - new Vector3(MakePreFab.MapX, 0, 0);
				go.transform.rotation = info.rotation;
				go.transform.localScale = info.localScale;
				go.tag = info.tag;
				go.name = info.name;
				b_recycle = true;
				
				go.SetActive(true);
				
				BoxCollider bc = go.GetComponent("BoxCollider") as BoxCollider;
				
				// Collider rules: a zero colliderSize removes the collider, an x of -1 also
				// removes it, and anything else ensures an enabled BoxCollider with the given
				// size, center and trigger flag. A z below 0.1 is raised to 0.1 and written back
				// into info, e.g. size (2, 1, 0) becomes (2, 1, 0.1).
				if(info.colliderSize != Vector3.zero)
				{
					if(info.colliderSize.x == -1f)
					{
						if(bc != null)
							Destroy(bc);
					}
					else
					{
						if(bc == null)
							bc = go.AddComponent("BoxCollider") as BoxCollider;
					
						if(info.colliderSize.z < 0.1f) info.colliderSize.z = 0.1f;
						bc.enabled = true;
						bc.size = info.colliderSize;
						bc.center = info.colliderCenter;
						bc.isTrigger = info.trigger;
					}
				}								
				else
				{
					if(bc != null)
					{
						bc.enabled = false;
						Destroy(bc);
					}
				}
				
                if (info.mMyComponentList != null) 
                { 
				foreach(MyComponent mc in info.mMyComponentList)
				{											
					if(mc.name == "Rope")
					{
						Rope rope = go.GetComponent("Rope") as Rope;
						rope.ropeSpeed = mc.data[0];			
					}

					if(mc.name == "CamControl")
					{
						CamControl m_cam = go.GetComponent("CamControl") as CamControl;
						m_cam.CamControlSpeed = mc.data[0];
						m_cam.CamControlZoom = mc.data[1];
						info.tileScaleX = info.localScale.x * info.colliderSize.x * 5f;
					}

					// A pooled object without MoveObj gets one added; entries without data are
					// skipped.
					if(mc.name == "MoveObj" && mc.data != null)
					{					
						MoveObj moveObj = go.GetComponent("MoveObj") as MoveObj;
						
						if(moveObj == null)
						moveObj = go.AddComponent("MoveObj") as MoveObj;
						
						if(mc.data != null && moveObj != null)
						{
							moveObj.mDIR_STATE = (MoveObj.DIR_STATE)(int)mc.data[0];
							moveObj.moveDis = mc.data[1];
							moveObj.moveSpeed = mc.data[2];
							moveObj.moveStartDis = mc.data[3];
						}
					}

					if(mc.name == "BgChange")
					{
						BgChange moveObj = go.GetComponent("BgChange") as BgChange;
						moveObj.changeColor = new Color(mc.data[0], mc.data[1], mc.data[2], mc.data[3]);					
						moveObj.b_color = mc.data[4] == 0f ? true : false;
						moveObj.changeTime = mc.data[5];
						
						Destroy(tk);
					}
					
					if(mc.name == "ChangeColor")
					{
						ChangeColor moveObj = go.GetComponent("ChangeColor") as ChangeColor;
						moveObj.changeColor = new Color(mc.data[0], mc.data[1], mc.data[2], mc.data[3]);					
						moveObj.changeTime = mc.data[4];						
					}
					
					if(mc.name == "Chaser")
					{
						Chaser moveObj = go.GetComponent("Chaser") as Chaser;
						moveObj.moveStartDis = mc.data[0];
						moveObj.jumpTime = mc.data[1];
						return;
					}

					// data[0] picks which slot of data names the clip to play; data[1] onward are
					// indices into ResourcesCon.mLoadAniClip, all added to the Animation. Example:
					// {2, 5, 7} adds clips 5 and 7 and plays clip 7. Nothing plays when data[0] is
					// negative, the tag is Item or the layer is 11.
					if(mc.name == "animation")
					{
						if(go.animation == null)
						go.AddComponent("Animation");												
						
						for (int i = 1; i < mc.data.Length; i++) 
						{
						go.animation.AddClip(ResourcesCon.mLoadAniClip[(int)mc.data[i]], ResourcesCon.mLoadAniClip[(int)mc.data[i]].name);
						}				
												
						if(mc.data[0] >= 0f && go.tag != "Item" && go.layer != 11)
						{
							int index2 = (int)mc.data[(int)mc.data[0]];
						go.animation.Play(ResourcesCon.mLoadAniClip[index2].name);	
						}
					}
										
					if(mc.name == "Miner")
					{
						Miner moveObj = go.GetComponent("Miner") as Miner;
						moveObj.moveStartDis = mc.data[0];
						moveObj.moveSpeed = mc.data[1];
						moveObj.mineNum = mc.data[2];
						moveObj.mineDis = mc.data[3];
					}
						
					if(mc.name == "Agent")
					{
						if(go.transform.position.x < myTransform.position.x + 2f)
						{
							Destroy(go);
							return;
						}
					
						Agent moveObj = go.GetComponent("Agent") as Agent;
						moveObj.mAgentClass = (Agent.AgentClass)(int)mc.data[0];
						moveObj.moveStartDis = mc.data[1];
						moveObj.moveSpeed = mc.data[2];
						moveObj.moveDis = mc.data[3];
						moveObj.jumpTime = mc.data[4];
						moveObj.mineDis = mc.data[5];
						moveObj.mineNum = mc.data[6];
						moveObj.attackDis = mc.data[7];
						moveObj.markBirthDis = mc.data[8];
						
						moveObj.reset();
						if(moveObj.mAgentClass == Agent.AgentClass._BOUNSDASH) return;
					}
					
					if(mc.name == "LocalMoveAni")				
						((LocalMoveAni)go.GetComponent("LocalMoveAni")).reset();

					if(mc.name == "getStar2")				
						go.GetComponent("getStar2");

					if(mc.name == "JumpStand")
					{
						JumpStand moveObj = go.GetComponent("JumpStand") as JumpStand;
						moveObj.jumpHeight = mc.data[0];
					}
                    }
                    }
			}
        }
		
		// Fresh build, taken when no pooled object was used.
		if(!b_recycle)
		{		
			makeNum++;
				
            // Clouds come from sCloud on the Ground layer, are registered in mBirthObj and return
            // at once, so they skip parenting, info.GObj and the ability checks; they start
            // inactive unless b_Notfall is set.
            if (info.name == "Cloud")
            {
                go = (GameObject)Instantiate(ResourcesCon.sCloud, info.position - new Vector3(MakePreFab.MapX, 0, 0), info.rotation);

				go.transform.localScale = info.localScale;
				go.name = info.name;
				
				mBirthObj.Add(go);	
					
				go.layer = LayerMask.NameToLayer("Ground");

                if (!mItemFuc.b_Notfall)
                    go.SetActive(false);

                return;
            }
            else if (info.tag == "Item")
            {
                // Items whose collection name contains "safebox" use the sSafeBox prefab and other
                // items sItem; both get their tk2dSprite set from the entry.
                if (info.mtk2dSpriteCollectionName.Contains("safebox"))
                {
                    go = (GameObject)Instantiate(ResourcesCon.sSafeBox, info.position - new Vector3(MakePreFab.MapX, 0, 0), info.rotation);
                    tk = go.GetComponent("tk2dSprite") as tk2dSprite;
                    tk.SetSprite(info.mtk2dSpriteCollection, info.SpriteId);
                }
                else
                {
                    go = (GameObject)Instantiate(ResourcesCon.sItem, info.position - new Vector3(MakePreFab.MapX, 0, 0), info.rotation);
                    tk = go.GetComponent("tk2dSprite") as tk2dSprite;
                    tk.SetSprite(info.mtk2dSpriteCollection, info.SpriteId);
                }
            }
            else if (info.tileScaleX == 0)
            {
                // Entries with tileScaleX 0 become plain sprites; if the sprite prefab is not
                // loaded, nothing is built for this entry.
                if (ResourcesCon.sSprite == null)
                {
                    return;
				}
				
                go = (GameObject)Instantiate(ResourcesCon.sSprite, info.position - new Vector3(MakePreFab.MapX, 0, 0), info.rotation);
                tk = go.GetComponent("tk2dSprite") as tk2dSprite;
                tk.SetSprite(info.mtk2dSpriteCollection, info.SpriteId);
			}
			else
			{
				// Any other tileScaleX builds a tiled sprite of tileScaleX by tileScaleY, anchored
				// at its upper-left corner.
				go = (GameObject)Instantiate(ResourcesCon.sTile, info.position - new Vector3(MakePreFab.MapX, 0, 0), info.rotation);
				tk2dTiledSprite tiled = go.GetComponent("tk2dTiledSprite") as tk2dTiledSprite;
				tiled.SetSprite(info.mtk2dSpriteCollection, info.SpriteId);
				tiled.dimensions = new Vector2(info.tileScaleX,info.tileScaleY);
				tiled.anchor = tk2dBaseSprite.Anchor.UpperLeft;
			}						
 			
			go.transform.localScale = info.localScale;
			go.name = info.name;
			
			// Items keep the prefab's tag, layer and collider; every other object takes them from
			// the entry.
			if(info.tag != "Item")
			{
				go.tag = info.tag;
				go.layer = info.layer;
							
				BoxCollider bc = go.GetComponent("BoxCollider") as BoxCollider;
				
				if(info.colliderSize != Vector3.zero)
				{
				if(info.colliderSize.x == -1f)
				{
					if(bc != null)
						Destroy(bc);
						
					// With collider x of -1 the sprite is rebuilt after the collider is removed;
					// tk is null for tiled sprites, hence the tiled fallback.
					if(tk != null)
						tk.Build();
					else
						(go.GetComponent("tk2dTiledSprite") as tk2dTiledSprite).Build();
				}
				else
				{
					if(bc == null)
						bc = go.AddComponent("BoxCollider") as BoxCollider;
					
					if(info.colliderSize.z < 0.1f) info.colliderSize.z = 0.1f;
					bc.enabled = true;
					bc.size = info.colliderSize;
					bc.center = info.colliderCenter;
					bc.isTrigger = info.trigger;
				}
				}								
				else
				{
					if(bc != null)
					{
						bc.enabled = false;
						Destroy(bc);
					}
				}
			}

            // Items get an Item component scored 10 at level 0, replaced by the first score entry
            // for the current map whose collection text is contained in the entry's collection
            // name and whose sprite id matches. Items skip the component list below.
            if (info.tag == "Item")
            {
                Item item = null;
                item = go.AddComponent("Item") as Item;

                item.score = 10;
                item.getLevel = 0;

                if (txtDataLoad.mSItemScore.ContainsKey(UserData.nowMapIndex) && txtDataLoad.mSItemScore[UserData.nowMapIndex] != null)
                {
                    foreach (Item.SItemScore s in txtDataLoad.mSItemScore[UserData.nowMapIndex])
                    {
                        if (info.mtk2dSpriteCollectionName.Contains(s.spirteCollection) && s.spirteID == info.SpriteId)
                        {
                            item.score = s.score;
                            item.getLevel = s.lv;

                            // The safebox flag needs an exact collection name, while the prefab
                            // choice above only needs "safebox" to be contained in it.
                            if (info.mtk2dSpriteCollectionName == "safebox")
                                item.safebox = true;

                            break;
                        }
                    }
                }
            }
            else if (info.mMyComponentList != null) foreach(MyComponent mc in info.mMyComponentList)
			{					
				// Fresh objects get each listed component added and configured with the same data
				// layout as the pooled paths.
				if(mc.name == "Rope")
				{
					Rope rope = go.AddComponent("Rope") as Rope;
					rope.ropeSpeed = mc.data[0];			
				}
		
				if(mc.name == "CamControl")
				{
					CamControl m_cam = go.AddComponent("CamControl") as CamControl;
					m_cam.CamControlSpeed = mc.data[0];
					m_cam.CamControlZoom = mc.data[1];
					info.tileScaleX = info.localScale.x * info.colliderSize.x * 5f;
				}

				if(mc.name == "MoveObj")
				{
					MoveObj moveObj = go.AddComponent("MoveObj") as MoveObj;
					moveObj.mDIR_STATE = (MoveObj.DIR_STATE)(int)mc.data[0];
					moveObj.moveDis = mc.data[1];
					moveObj.moveSpeed = mc.data[2];
					moveObj.moveStartDis = mc.data[3];
				}

				if(mc.name == "BgChange")
				{
					BgChange moveObj = go.AddComponent("BgChange") as BgChange;
					moveObj.changeColor = new Color(mc.data[0], mc.data[1], mc.data[2], mc.data[3]);					
					moveObj.b_color = mc.data[4] == 0f ? true : false;
					moveObj.changeTime = mc.data[5];
					
					Destroy(tk);
				}
				
				if(mc.name == "ChangeColor")
				{
					ChangeColor moveObj = go.AddComponent("ChangeColor") as ChangeColor;
					moveObj.changeColor = new Color(mc.data[0], mc.data[1], mc.data[2], mc.data[3]);					
					moveObj.changeTime = mc.data[4];						
				}
				
				// tk2dSpriteAnimator data: library index into ResourcesCon.mLoadtk2dSAni, default
				// clip id, and 1 in data[2] to start playing at once.
				if(mc.name == "tk2dSpriteAnimator")
				{
					tk2dSpriteAnimator moveObj = go.AddComponent("tk2dSpriteAnimator") as tk2dSpriteAnimator;
					moveObj.Library = ResourcesCon.mLoadtk2dSAni[(int)mc.data[0]];
					moveObj.DefaultClipId = (int)mc.data[1];	
					
					if(mc.data[2] == 1f)
						moveObj.Play();
				}

				// Same clip layout as in the sprite-key pool path: data[0] selects the slot of
				// data holding the clip to play.
				if(mc.name == "animation")
				{
					if(go.animation == null)
					go.AddComponent("Animation");												
					
					for (int i = 1; i < mc.data.Length; i++) 
					{
					go.animation.AddClip(ResourcesCon.mLoadAniClip[(int)mc.data[i]], ResourcesCon.mLoadAniClip[(int)mc.data[i]].name);
					}				
						
					if(mc.data[0] >= 0f && go.tag != "Item" && go.layer != 11)
					{
						int index2 = (int)mc.data[(int)mc.data[0]];
					go.animation.Play(ResourcesCon.mLoadAniClip[index2].name);	
					}
				}
				
				if(mc.name == "Chaser")
				{
					Chaser moveObj = go.AddComponent("Chaser") as Chaser;
					moveObj.moveStartDis = mc.data[0];
					moveObj.jumpTime = mc.data[1];
					return;
				}
			
				if(mc.name == "Miner")
				{
					Miner moveObj = go.AddComponent("Miner") as Miner;
					moveObj.moveStartDis = mc.data[0];
					moveObj.moveSpeed = mc.data[1];
					moveObj.mineNum = mc.data[2];
					moveObj.mineDis = mc.data[3];
				}
					
				if(mc.name == "Agent")
				{
					if(go.transform.position.x < myTransform.position.x + 2f)
					{
						Destroy(go);
						return;
					}
					
					Agent moveObj = go.AddComponent("Agent") as Agent;
					moveObj.mAgentClass = (Agent.AgentClass)(int)mc.data[0];
					moveObj.moveStartDis = mc.data[1];
					moveObj.moveSpeed = mc.data[2];
					moveObj.moveDis = mc.data[3];
					moveObj.jumpTime = mc.data[4];
					moveObj.mineDis = mc.data[5];
					moveObj.mineNum = mc.data[6];
					moveObj.attackDis = mc.data[7];
					moveObj.markBirthDis = mc.data[8];
				
					if(moveObj.mAgentClass == Agent.AgentClass._BOUNSDASH) return;
				}

				// LocalMoveAni and getStar2 are added with their default settings.
				if(mc.name == "LocalMoveAni")				
					go.AddComponent("LocalMoveAni");
										
				if(mc.name == "getStar2")				
					go.AddComponent("getStar2");

				if(mc.name == "JumpStand")
				{
					JumpStand moveObj = go.AddComponent("JumpStand") as JumpStand;
					moveObj.jumpHeight = mc.data[0];
				}
			}
		}
		
		// A child entry builds its parent first, recursively; if the parent ends up without an
		// object, the child is moved 100 units left and destroyed, otherwise it is attached under
		// the parent.
		if(info.parentID != -1)
		{
			SpriteLoading(MakePreFab.mMapObjList[info.parentID]);	

			if(MakePreFab.mMapObjList[info.parentID].GObj == null)
				{
					go.transform.position += new Vector3(-100f, 0f, 0f);
					Destroy(go);
					return;
				}

			go.transform.parent = MakePreFab.mMapObjList[info.parentID].GObj.transform;
		} 

		// tileScaleX decides which list make2 uses for this object's off-view cleanup.
		if(info.tileScaleX == 0)
			mBirthObj.Add(go);
		else
			mBirthTileObj.Add(go);

		// Marks the entry built, so it is not built again until delMap clears the link.
		info.GObj = go;

		// The ability conversions below are checked in order, and the first that fires returns. A
		// coin conversion copies the built coin, adds a ChangeCoin of the ability's type to the
		// copy, destroys the copy after 8 seconds and renames the layout entry "Change", so that
		// entry no longer counts as a coin and, not being in recycleName, is pooled by sprite key
		// later.
		if(ResourcesCon.mItemFuc.abilityCheck(ABILLTY._StarMake) && _StarMakeAbilityTime > ResourcesCon.mItemFuc.abilityValue(ABILLTY._StarMake))
		{
			if(info.name == "Coin" || info.name == "LVCoin")
			{
				GameObject change = Instantiate(go) as GameObject;
			
				ChangeCoin cc = change.AddComponent("ChangeCoin") as ChangeCoin;
				cc.mChangeCoinType = ChangeCoinType._Star1;
				
				_StarMakeAbilityTime = 0f;
				info.name = "Change";
			
				Destroy(change, 8f);				
				return;
			}
		}
		
		// Skipped when UserData.nowMapIndex is 100.
		if(UserData.nowMapIndex != 100 && ResourcesCon.mItemFuc.abilityCheck(ABILLTY._BounsDirMake) && _BounsDirMakeAbilityTime > ResourcesCon.mItemFuc.abilityValue(ABILLTY._BounsDirMake))
		{
			if(info.name == "Coin" || info.name == "LVCoin")
			{
				GameObject change = Instantiate(go) as GameObject;
			
				ChangeCoin cc = change.AddComponent("ChangeCoin") as ChangeCoin;
				cc.mChangeCoinType = ChangeCoinType._ShowTime;
				
				_BounsDirMakeAbilityTime = 0f;
				info.name = "Change";
			
				Destroy(change, 8f);				
				return;
			}
		}

        if (ResourcesCon.mItemFuc.abilityCheck(ABILLTY._GiftBox) && _GiftBoxAbilityTime > ResourcesCon.mItemFuc.abilityValue(ABILLTY._GiftBox))
        {
            if (info.name == "Coin" || info.name == "LVCoin")
            {
                GameObject change = Instantiate(go) as GameObject;

                ChangeCoin cc = change.AddComponent("ChangeCoin") as ChangeCoin;
                cc.mChangeCoinType = ChangeCoinType._GiftBox;

                _GiftBoxAbilityTime = 0f;
                info.name = "Change";

                Destroy(change, 8f);
                return;
            }
        }
		
		// Bursts: below maxCount the timer is set 0.5 s under the threshold, so after about 0.5 s
		// more of counted time the next coin converts; at maxCount the full cooldown starts.
		// maxCount is 3 at balloon upgrade 3 or above, else 2. Example with 2: two conversions
		// about half a second apart, then a full cooldown.
		if(ResourcesCon.mItemFuc.abilityCheck(ABILLTY._MoneyBagMake) && _MoneyBagMakeAbilityTime > ResourcesCon.mItemFuc.abilityValue(ABILLTY._MoneyBagMake))
		{
			if(info.name == "Coin" || info.name == "LVCoin")
			{
				GameObject change = Instantiate(go) as GameObject;
			
				ChangeCoin cc = change.AddComponent("ChangeCoin") as ChangeCoin;
				cc.mChangeCoinType = ChangeCoinType._MoneyBag;

				int maxCount = 2;

				if(txtDataLoad.mballonData[UserData.nowBallon].upGrade >= 3)
					maxCount = 3;
					
				_MoneyBagMakeAbilityCount++;
				if(_MoneyBagMakeAbilityCount >= maxCount)
				{
					_MoneyBagMakeAbilityTime = 0f;
					_MoneyBagMakeAbilityCount = 0;				
				}
				else
					_MoneyBagMakeAbilityTime = ResourcesCon.mItemFuc.abilityValue(ABILLTY._MoneyBagMake) - 0.5f;

				info.name = "Change";
			
				Destroy(change, 8f);				
				return;
			}
		}
		
		if(ResourcesCon.mItemFuc.abilityCheck(ABILLTY._CloudMake) && _CloudMakeAbilityTime > ResourcesCon.mItemFuc.abilityValue(ABILLTY._CloudMake))
		{		
			if(info.name == "Coin" || info.name == "LVCoin")
			{
				GameObject change = Instantiate(go) as GameObject;
			
				ChangeCoin cc = change.AddComponent("ChangeCoin") as ChangeCoin;
				cc.mChangeCoinType = ChangeCoinType._Cloud;
				
				_CloudMakeAbilityTime = 0f;
				info.name = "Change";
			
				Destroy(change, 8f);				
				return;
			}
		}
		
		// Bursts of three conversions about 0.1 s apart.
		if(ResourcesCon.mItemFuc.abilityCheck(ABILLTY._CoinAMake) && _CoinAMakeAbilityTime > ResourcesCon.mItemFuc.abilityValue(ABILLTY._CoinAMake))
		{		
			if(info.name == "Coin" || info.name == "LVCoin")
			{
				GameObject change = Instantiate(go) as GameObject;
			
				ChangeCoin cc = change.AddComponent("ChangeCoin") as ChangeCoin;
				cc.mChangeCoinType = ChangeCoinType._CoinA;

				_CoinAMakeAbilityCount++;
				if(_CoinAMakeAbilityCount >= 3)
				{
					_CoinAMakeAbilityTime = 0f;
					_CoinAMakeAbilityCount = 0;				
				}
				else
					_CoinAMakeAbilityTime = ResourcesCon.mItemFuc.abilityValue(ABILLTY._CoinAMake) - 0.1f;
				
				info.name = "Change";
			
				Destroy(change, 8f);				
				return;
			}
		}
		
		// Bursts of five conversions about 0.1 s apart.
		if(ResourcesCon.mItemFuc.abilityCheck(ABILLTY._CoinBMake) && _CoinBMakeAbilityTime > ResourcesCon.mItemFuc.abilityValue(ABILLTY._CoinBMake))
		{		
			if(info.name == "Coin" || info.name == "LVCoin")
			{
				GameObject change = Instantiate(go) as GameObject;
			
				ChangeCoin cc = change.AddComponent("ChangeCoin") as ChangeCoin;
				cc.mChangeCoinType = ChangeCoinType._CoinB;
				
				_CoinBMakeAbilityCount++;
				if(_CoinBMakeAbilityCount >= 5)
				{
					_CoinBMakeAbilityTime = 0f;
					_CoinBMakeAbilityCount = 0;				
				}
				else
					_CoinBMakeAbilityTime = ResourcesCon.mItemFuc.abilityValue(ABILLTY._CoinBMake) - 0.1f;
				
				info.name = "Change";
			
				Destroy(change, 8f);				
				return;
			}
		}
		
		// Enemies: an existing Agent on agent, Miner or Chaser objects gets ufoEff, and a
		// PoisonFrog first gets a new Agent of class _NONE; no copy is made, and bursts run to
		// three, about 0.1 s apart.
		if(ResourcesCon.mItemFuc.abilityCheck(ABILLTY._UFOeff) && _UFOAbilityTime > ResourcesCon.mItemFuc.abilityValue(ABILLTY._UFOeff))
		{		
			if(info.name.Contains("agent") || info.name.Contains("Miner") || info.name.Contains("Chaser"))
			{
				Agent agent = go.GetComponent("Agent") as Agent;
				if(agent != null)
				{
					agent.ufoEff();

					_UFOAbilityCount++;
					if(_UFOAbilityCount >= 3)
					{
						_UFOAbilityTime = 0f;
						_UFOAbilityCount = 0;				
					}
					else
						_UFOAbilityTime = ResourcesCon.mItemFuc.abilityValue(ABILLTY._UFOeff) - 0.1f;
						
					info.name = "Change";				
					return;
				}
			}
			else if(info.name.Contains("PoisonFrog"))
			{
				Agent agent = go.AddComponent("Agent") as Agent;
				agent.mAgentClass = Agent.AgentClass._NONE;

				agent.ufoEff();
				
				_UFOAbilityCount++;
				if(_UFOAbilityCount >= 3)
				{
					_UFOAbilityTime = 0f;
					_UFOAbilityCount = 0;				
				}
				else
					_UFOAbilityTime = ResourcesCon.mItemFuc.abilityValue(ABILLTY._UFOeff) - 0.1f;
						
				info.name = "Change";				
				return;
			}
		}

		if(ResourcesCon.mItemFuc.abilityCheck(ABILLTY._BullsMake) && _CoinBMakeAbilityTime > ResourcesCon.mItemFuc.abilityValue(ABILLTY._BullsMake))
		{		
			if(info.name == "Coin" || info.name == "LVCoin")
			{
				GameObject change = Instantiate(go) as GameObject;
			
				ChangeCoin cc = change.AddComponent("ChangeCoin") as ChangeCoin;
				cc.mChangeCoinType = ChangeCoinType._Bulls;
				
				_CoinBMakeAbilityCount++;
				if(_CoinBMakeAbilityCount >= 3)
				{
					_CoinBMakeAbilityTime = 0f;
					_CoinBMakeAbilityCount = 0;				
				}
				else
					_CoinBMakeAbilityTime = ResourcesCon.mItemFuc.abilityValue(ABILLTY._BullsMake) - 0.1f;
				
				info.name = "Change";
			
				Destroy(change, 8f);				
				return;
			}
		}
		
		if(ResourcesCon.mItemFuc.abilityCheck(ABILLTY._FoxBarrier) && _CoinBMakeAbilityTime > ResourcesCon.mItemFuc.abilityValue(ABILLTY._FoxBarrier))
		{		
			if(info.name == "Coin" || info.name == "LVCoin")
			{
				GameObject change = Instantiate(go) as GameObject;
			
				ChangeCoin cc = change.AddComponent("ChangeCoin") as ChangeCoin;
				cc.mChangeCoinType = ChangeCoinType._FoxBarrier;
				
				_CoinBMakeAbilityTime = 0f;
				info.name = "Change";
			
				Destroy(change, 8f);				
				return;
			}
		}
		
		if(ResourcesCon.mItemFuc.abilityCheck(ABILLTY._Tteokguk) && _TteokgukAbilityTime > ResourcesCon.mItemFuc.abilityValue(ABILLTY._Tteokguk))
		{		
			if(info.name == "Coin" || info.name == "LVCoin")
			{
				GameObject change = Instantiate(go) as GameObject;
			
				ChangeCoin cc = change.AddComponent("ChangeCoin") as ChangeCoin;
				cc.mChangeCoinType = ChangeCoinType._Tteokguk;
				
				_TteokgukAbilityTime = 0f;
				info.name = "Change";
			
				Destroy(change, 8f);				
				return;
			}
		}
		
		// The burst limit is Ability[upgrade, 1] of the balloon entry at the current balloon's ID.
		// Below the limit the timer is set 0.1 s above the threshold, so the next matching enemy
		// converts at once; objects whose names contain "mine" also qualify.
		if(ResourcesCon.mItemFuc.abilityCheck(ABILLTY._Chocolate) && _ChocolateAbilityTime > ResourcesCon.mItemFuc.abilityValue(ABILLTY._Chocolate))
		{		
			if(info.name.Contains("agent") || info.name.Contains("Miner") || info.name.Contains("Chaser"))
			{
				Agent agent = go.GetComponent("Agent") as Agent;
				if(agent != null)
				{
					agent.ChocolateEff();
					
					_ChocolateAbilityCount++;
					
					int id = txtDataLoad.mballonData[UserData.nowBallon].ID;
					int upgrade = txtDataLoad.mballonData[UserData.nowBallon].upGrade;	
					if(_ChocolateAbilityCount >= txtDataLoad.mballonData[id].Ability[upgrade, 1])
					{
						_ChocolateAbilityTime = 0f;
						_ChocolateAbilityCount = 0;				
					}
					else
						_ChocolateAbilityTime = ResourcesCon.mItemFuc.abilityValue(ABILLTY._Chocolate) + 0.1f;
					info.name = "Change";				
					return;
				}
			}
			else if(info.name.Contains("PoisonFrog") || info.name.Contains("mine"))
			{
				Agent agent = go.AddComponent("Agent") as Agent;
				agent.mAgentClass = Agent.AgentClass._NONE;

				agent.ChocolateEff();
				
				_ChocolateAbilityCount++;
				
				int id = txtDataLoad.mballonData[UserData.nowBallon].ID;
				int upgrade = txtDataLoad.mballonData[UserData.nowBallon].upGrade;	
				if(_ChocolateAbilityCount >= txtDataLoad.mballonData[id].Ability[upgrade, 1])
				{
					_ChocolateAbilityTime = 0f;
					_ChocolateAbilityCount = 0;				
				}
				else
					_ChocolateAbilityTime = ResourcesCon.mItemFuc.abilityValue(ABILLTY._Chocolate) + 0.1f;
									
				info.name = "Change";					
				return;
			}
		}

		// Fires on any built object, not only coins, while sliding, on a rope or jumping: 5 s of
		// no-fall, trap clearing, and two effects at a random spot 7 to 10 units ahead and 0 to 3
		// up. The count is compared before it grows, so a limit of 2 gives three bursts before the
		// full cooldown.
		if(ResourcesCon.mItemFuc.abilityCheck(ABILLTY._CherryBlossom))
		{				
            if (UserData.mCharacterState == UserData.CHARACTER_STATE._SLIDING 
                || UserData.mCharacterState == UserData.CHARACTER_STATE._ROPE
                || UserData.mCharacterState == UserData.CHARACTER_STATE._JUMP)
            {
			    if(_CherryBlossomAbilityTime > ResourcesCon.mItemFuc.abilityValue(ABILLTY._CherryBlossom))
			    {		
				    int id = txtDataLoad.mballonData[UserData.nowBallon].ID;
				    int upgrade = txtDataLoad.mballonData[UserData.nowBallon].upGrade;	
				
				    if(UserData.EffSound) ResourcesCon.pet_4014.Play();
				    ResourcesCon.mItemFuc.NotfallStart(5f);
				    ResourcesCon.mItemFuc.trapClear();
				    GameObject clone = (GameObject)Instantiate(ResourcesCon.c_i_CherryBlossom_boom);
				    clone.transform.position = transform.position + new Vector3(UnityEngine.Random.Range(7,11), UnityEngine.Random.Range(0,4), -0.5f);
				    Destroy(clone, 1f);
				    GameObject clone2 = (GameObject)Instantiate(ResourcesCon.c_i_CherryBlossom);
				    clone2.transform.position = clone.transform.position;
				    Destroy(clone2, 4f);				
				    if(_CherryBlossomAbilityCount >= txtDataLoad.mballonData[id].Ability[upgrade, 1])
				    {
					    _CherryBlossomAbilityTime = 0f;
					    _CherryBlossomAbilityCount = 0;				
				    }
				    else
				    {
					    _CherryBlossomAbilityCount++;
					    _CherryBlossomAbilityTime = ResourcesCon.mItemFuc.abilityValue(ABILLTY._CherryBlossom) - 0.3f;					
				    }														
				    return;
			    }
            }
		}
		
		// While b_skillBirth is set, each coin, LVCoin or Dallar spawns a DragonCrystal 10 units
		// above it (10.4 for a Dallar), offset -10 on z; the coin itself stays. The first emerald
		// turns the sub gauge's TransEff on, and reaching the balloon's limit schedules
		// emeraidGageEnd after 0.7 s.
		if(ResourcesCon.mItemFuc.abilityCheck(ABILLTY._Emerald))
		{
			int id = txtDataLoad.mballonData[UserData.nowBallon].ID;
			int upgrade = txtDataLoad.mballonData[UserData.nowBallon].upGrade;	
			if(b_skillBirth)
			{print(1);
			if(info.name == "Coin" || info.name == "LVCoin" || info.name == "Dallar")
			{print(2);
				if(_skillAbilityCount < txtDataLoad.mballonData[id].Ability[upgrade, 1])
               {print(3);
					GameObject change = (GameObject)Instantiate(Resources.Load("Prefab/GetItem/DragonCrystal"));
					if(info.name == "Dallar")
						change.transform.position = go.transform.position + new Vector3(0, 10.4f, -10);    	
					else
						change.transform.position = go.transform.position + new Vector3(0, 10f, -10);    	
				
					ChangeCoin cc = change.AddComponent("ChangeCoin") as ChangeCoin;
					cc.mChangeCoinType = ChangeCoinType._Emerald;
					
					change.name = "Emerald";
					
					_skillAbilityCount++;
					
					if(_skillAbilityCount == 1)
					{
						TransEff t = ((Component)ResourcesCon.mInGameUi.cs_SubGage).gameObject.GetComponent<TransEff>();
						t.OnOff = true;
						t.OnOffSpeed = 0.1f;
					}
					if(_skillAbilityCount >= txtDataLoad.mballonData[id].Ability[upgrade, 1])
					{
						Invoke("emeraidGageEnd", 0.7f);
					}			
					
					return;
				}
			}
			}
		}
				
		// Pending Poco: the next LVCoin built after ActiveSkill found none ahead is converted,
		// once.
		if(b_AcPoco && info.name == "LVCoin")
		{
			GameObject change = Instantiate(go) as GameObject;
			
			ChangeCoin cc = change.AddComponent("ChangeCoin") as ChangeCoin;
			cc.mChangeCoinType = ChangeCoinType._POWTHROW;
				
			_PowMakeAbilityTime = 0f;
			info.name = "Change";
			
			Destroy(change, 8f);
			b_AcPoco = false;
			return;
		}
		
		// Pending Eli: the next coin or LVCoin built is converted once in the same way.
		if(b_AcEli)
		{
			if(info.name == "Coin" || info.name == "LVCoin")
			{
				GameObject change = Instantiate(go) as GameObject;
				
				ChangeCoin cc = change.AddComponent("ChangeCoin") as ChangeCoin;
				cc.mChangeCoinType = ChangeCoinType._Time;
				
				info.name = "Change";
			
				Destroy(change, 8f);
				b_AcEli = false;
				return;
			}
		}
	
		// Pending Miho: built agents other than boss, ladder, low-level guide and class 0 get a
		// Heart ChangeCoin on the object itself; after the third the flag clears. This is the last
		// step, so there is no return.
		if(b_AcMiho)
		{		
			Agent agent = go.GetComponent("Agent") as Agent;
			if(agent != null && agent.mAgentClass != Agent.AgentClass._BOSS && agent.mAgentClass != Agent.AgentClass._LADDER 
				&& agent.mAgentClass != Agent.AgentClass._LOWLVGUIDE && agent.mAgentClass != 0)
			{
				ChangeCoin cc = go.AddComponent("ChangeCoin") as ChangeCoin;
				cc.mChangeCoinType = ChangeCoinType._Heart;
				
				_HeartAbilityCount++;
				
				if(_HeartAbilityCount >= 3f)
					b_AcMiho = false;
				else
					_HeartAbilityTime = ResourcesCon.mItemFuc.abilityValue(ABILLTY._HeartMake) - 0.5f;
					
				info.name = "Change";
			}
		}
	}

	/// <summary>
	/// Ends an emerald window: resets the count and b_skillBirth, starts draining the sub gauge and
	/// switches its TransEff off; SpriteLoading schedules it through Invoke by name.
	/// </summary>
	public void emeraidGageEnd()
	{
		_skillAbilityCount = 0;
		b_skillBirth = false;
		StartCoroutine(emeraidGageDown());
		
		TransEff t = ((Component)ResourcesCon.mInGameUi.cs_SubGage).gameObject.GetComponent<TransEff>();
		t.OnOff = false;
		t.Apply(1f);		
	}
	
	/// <summary>
	/// Shrinks the sub gauge's clip width by the frame time each frame until it reaches zero, so a
	/// full width of 1 drains in about one second.
	/// </summary>
	IEnumerator emeraidGageDown()
	{
		float per = 1f;
		do{
			per = ResourcesCon.mInGameUi.cs_SubGage.ClipRect.width - Time.deltaTime;
			if(per < 0f) per = 0f;
			ResourcesCon.mInGameUi.cs_SubGage.ClipRect = new Rect(0f,0f,per,1f); 
			yield return 0;
			} while(per > 0f);
	}

	/// <summary>
	/// Marks every LVCoin ahead of pos in x with a POW ChangeCoin on the object itself, with
	/// dieTime rising with distance: 10 units away gives 2. Renaming the object "Change" keeps it
	/// from being marked again.
	/// </summary>
	public void PowChange(Vector3 pos)
	{		
		for (int i = 0; i < mBirthObj.Count; i++) 
		{
			if(mBirthObj[i] != null)
			{
				if(mBirthObj[i].transform.position.x > pos.x && mBirthObj[i].name == "LVCoin")
				{
					ChangeCoin cc = mBirthObj[i].AddComponent("ChangeCoin") as ChangeCoin;
					cc.mChangeCoinType = ChangeCoinType._POW;
					cc.dieTime = Vector3.Distance(pos, mBirthObj[i].transform.position) / 5f;
					
					mBirthObj[i].name = "Change"; 			
				}
			}
		}
	}

	/// <summary>
	/// Decides whether an entry of a random group is shown; selInfoIndex below 0 means no group and
	/// always shown. A group whose part is still -1 rolls 0 to 100 once and walks its cumulative
	/// objChange weights, storing the first part whose running sum exceeds the roll. Example:
	/// weights {30, 70} and roll 45 pick part 1. If the weights sum below 100 and the roll lands
	/// above them, the part stays -1 and is rolled again on the next query.
	/// </summary>
	bool SelectedObj(int selInfoIndex, int selInfoPart)
	{
		if(selInfoIndex >= 0)
		{
			if(MakePreFab.SelList[selInfoIndex].selPartIndex == -1)
			{
				float per = 0f; 
				float random = UnityEngine.Random.Range(0f, 100f); 
				
				for (int j = 0; j < MakePreFab.SelList[selInfoIndex].objChange.Length; j++)
				{
					per += MakePreFab.SelList[selInfoIndex].objChange[j];
											
					if(random < per)
					{	
						MakePreFab.SelList[selInfoIndex] = new MapData.SelInfo(MakePreFab.SelList[selInfoIndex], j);
						break;
					}
				}		
			}
	
			if(selInfoPart != MakePreFab.SelList[selInfoIndex].selPartIndex) return false;
		}
		
		return true;
	}
	
	/// <summary>
	/// Advances the cooldowns of enabled active skills and draws the cooldown gauge: per is timer
	/// over cooldown, capped at 1, and a later enabled skill overwrites an earlier one's value. At
	/// 1 the skill-ready marker and effects turn on.
	/// </summary>
	private void CheckActiveSkill()
	{
		float per = 0f;
		
		float _tmpTime = Time.deltaTime;
		
		if(Input.GetKeyDown(KeyCode.V)) {_tmpTime += 10;}
		
		if(ResourcesCon.mItemFuc.abilityCheck(ABILLTY._AcPoco))
		{
			_PowMakeAbilityTime += _tmpTime;
			per = _PowMakeAbilityTime / ResourcesCon.mItemFuc.abilityValue(ABILLTY._AcPoco);
			if(_PowMakeAbilityTime > ResourcesCon.mItemFuc.abilityValue(ABILLTY._AcPoco)) per = 1f;
		}			
		
		if(ResourcesCon.mItemFuc.abilityCheck(ABILLTY._AcHell))
		{
			_AcHellAbilityTime += _tmpTime;
			per = _AcHellAbilityTime / ResourcesCon.mItemFuc.abilityValue(ABILLTY._AcHell);
			if(_AcHellAbilityTime > ResourcesCon.mItemFuc.abilityValue(ABILLTY._AcHell)) per = 1f;				
		}			
		
		if(ResourcesCon.mItemFuc.abilityCheck(ABILLTY._AcEli))
		{
			_AcEliAbilityTime += _tmpTime;
			per = _AcEliAbilityTime / ResourcesCon.mItemFuc.abilityValue(ABILLTY._AcEli);
			if(_AcEliAbilityTime > ResourcesCon.mItemFuc.abilityValue(ABILLTY._AcEli)) per = 1f;			
		}			
		
		if(ResourcesCon.mItemFuc.abilityCheck(ABILLTY._AcCatch))
		{
			_AcCatchAbilityTime += _tmpTime;
			per = _AcCatchAbilityTime / ResourcesCon.mItemFuc.abilityValue(ABILLTY._AcCatch);
			if(_AcCatchAbilityTime > ResourcesCon.mItemFuc.abilityValue(ABILLTY._AcCatch)) per = 1f;				
		}			
		
		if(ResourcesCon.mItemFuc.abilityCheck(ABILLTY._AcKura))
		{
			_AcKuraAbilityTime += _tmpTime;
			per = _AcKuraAbilityTime / ResourcesCon.mItemFuc.abilityValue(ABILLTY._AcKura);
			if(_AcKuraAbilityTime > ResourcesCon.mItemFuc.abilityValue(ABILLTY._AcKura)) per = 1f;			
		}			
		
		if(ResourcesCon.mItemFuc.abilityCheck(ABILLTY._AcRama))
		{
			// Rama has no timer: it shows ready only while stealing without b_ThousandHand and not
			// already active; otherwise the gauge empties, the markers turn off and b_AcRama
			// clears.
			if(!ResourcesCon.mCharMove.b_ThousandHand && UserData.mCharacterState == UserData.CHARACTER_STATE._STEAL)
			{
				if(!b_AcRama) per = 1f;			
			}
			else
			{
				per = 0f;
				ActiveSkillOff();
				b_AcRama = false;
			}			
		}			
		
		if(ResourcesCon.mItemFuc.abilityCheck(ABILLTY._AcMiho))
		{
			_AcMihoAbilityTime += _tmpTime;
			per = _AcMihoAbilityTime / ResourcesCon.mItemFuc.abilityValue(ABILLTY._AcMiho);
			if(_AcMihoAbilityTime > ResourcesCon.mItemFuc.abilityValue(ABILLTY._AcMiho)) per = 1f;
		}
		
		// Cooldown and duration come from the selected character's Ability row for its upgrade.
		// The timer restarts at activation, so b_AcRope clears once the duration has passed since
		// then. Example: cool 20 and dur 5 keep the rope active for 5 s and make it ready again 20
		// s after activation.
		if(ResourcesCon.mItemFuc.abilityCheck(ABILLTY._AcRope))
		{
			int upgrade = txtDataLoad.mCharData[UserData.selCharIndex].upGrade;
			float cool = txtDataLoad.mCharData[UserData.selCharIndex].Ability[upgrade, 1];
			float dur = txtDataLoad.mCharData[UserData.selCharIndex].Ability[upgrade, 2];
			
			_AcRopeAbilityTime += _tmpTime;
			per = _AcRopeAbilityTime / cool;
			if(_AcRopeAbilityTime > cool) per = 1f;
			if(b_AcRope && _AcRopeAbilityTime > dur)
			{
				b_AcRope = false;
			}
		}
		
		if(per >= 1f)
		{
			ResourcesCon.mInGameUi.g_SkillActive.SetActive(true);	
			for (int i = 0; i < ResourcesCon.mInGameUi.SkillEff.Length; i++) 
			{
				ResourcesCon.mInGameUi.SkillEff[i].SetActive(true);	
			}
		}
			
		// The gauge width is the last per computed above, from 0 to 1.
		ResourcesCon.mInGameUi.cs_SkillCoolTime.ClipRect = new Rect(0f, 0f, per, 1f);		
	}

	/// <summary>
	/// Hides the skill-ready marker and all of its effects.
	/// </summary>
	void ActiveSkillOff()
	{
		ResourcesCon.mInGameUi.g_SkillActive.SetActive(false);
		
		for (int i = 0; i < ResourcesCon.mInGameUi.SkillEff.Length; i++) 
		{			
			ResourcesCon.mInGameUi.SkillEff[i].SetActive(false);	
		}		
	}
	
	/// <summary>
	/// Fires each enabled active skill whose cooldown is over, resetting its timer and hiding the
	/// ready markers. The Poco, Hell and Eli branches return after their first effect, skipping the
	/// skills checked after them.
	/// </summary>
	private void ActiveSkill()
	{						
		if(ResourcesCon.mItemFuc.abilityCheck(ABILLTY._AcPoco) && _PowMakeAbilityTime > ResourcesCon.mItemFuc.abilityValue(ABILLTY._AcPoco))
		{
			b_AcPoco = true;
			
			_PowMakeAbilityTime = 0f;
			ActiveSkillOff();
			
			// Converts the first LVCoin ahead of the player with a copy; if none is ahead,
			// b_AcPoco stays set and SpriteLoading converts the next LVCoin it builds.
			for (int i = 0; i < mBirthObj.Count; i++) 
			{
				if(mBirthObj[i] != null)
				{
					if(mBirthObj[i].transform.position.x > myTransform.position.x && mBirthObj[i].name == "LVCoin")
					{
						GameObject change = Instantiate(mBirthObj[i]) as GameObject;
			
						ChangeCoin cc = change.AddComponent("ChangeCoin") as ChangeCoin;
						cc.mChangeCoinType = ChangeCoinType._POWTHROW;
				
						_PowMakeAbilityTime = 0f;
						mBirthObj[i].name = "Change";
			
						Destroy(change, 8f);
						b_AcPoco = false;
						return;
					}
				}
			}
		}
		
		if(ResourcesCon.mItemFuc.abilityCheck(ABILLTY._AcHell) && _AcHellAbilityTime > ResourcesCon.mItemFuc.abilityValue(ABILLTY._AcHell))
		{
			b_AcHell = true;
			
			_AcHellAbilityTime = 0f;
			ActiveSkillOff();
			
			RaycastHit hit;					
			Vector3 direction = new Vector3(0, -1, 0);  
			
			if(UserData.EffSound) ResourcesCon.DrHellSkillSound.Play();
			
			// Casts straight down from ten points 10 to 19 units ahead and 10 up, using the given
			// layer mask; the first hit gets a Chill ChangeCoin object, placed 1 below the hit
			// point on layer 10 and 1 above otherwise.
			for (int i = 0; i < 10; i++) 
			{	
				Ray ray = new Ray(myTransform.position + new Vector3(10 + i, 10, 0), direction);
				if(Physics.Raycast(ray, out hit, Mathf.Infinity, 67072))
				{
					GameObject clone = new GameObject();
								
					if(hit.collider.gameObject.layer == 10)
						clone.transform.position = hit.point + new Vector3(0, -1f, 0);
					else
						clone.transform.position = hit.point + new Vector3(0, 1f, 0);
					
					ChangeCoin cc = clone.AddComponent("ChangeCoin") as ChangeCoin;
					cc.mChangeCoinType = ChangeCoinType._Chill;
					
					clone.name = "Change";
			
					Destroy(clone, 8f);
					return;				
				}
			}			
		}
		
		if(ResourcesCon.mItemFuc.abilityCheck(ABILLTY._AcEli) && _AcEliAbilityTime > ResourcesCon.mItemFuc.abilityValue(ABILLTY._AcEli))
		{
			b_AcEli = true;

			_AcEliAbilityTime = 0f;
			ActiveSkillOff();
		
			for (int i = 0; i < mBirthObj.Count; i++) 
			{
				if(mBirthObj[i] != null)
				{
					// Only coins more than 10 units ahead are converted; if none is found, b_AcEli
					// stays set for SpriteLoading.
					if(mBirthObj[i].transform.position.x > myTransform.position.x + 10f)
					{
						if(mBirthObj[i].name == "Coin" || mBirthObj[i].name == "LVCoin")
						{
							GameObject change = Instantiate(mBirthObj[i]) as GameObject;
							
							ChangeCoin cc = change.AddComponent("ChangeCoin") as ChangeCoin;
							cc.mChangeCoinType = ChangeCoinType._Time;
							
							mBirthObj[i].name = "Change";
						
							Destroy(change, 8f);
							b_AcEli = false;
							return;
						}
					}
				}
			}
		}
		
		if(ResourcesCon.mItemFuc.abilityCheck(ABILLTY._AcCatch) && _AcCatchAbilityTime > ResourcesCon.mItemFuc.abilityValue(ABILLTY._AcCatch))
		{
			int upgrade = txtDataLoad.mCharData[UserData.selCharIndex].upGrade;
			float dur = txtDataLoad.mCharData[UserData.selCharIndex].Ability[upgrade, 1];
		
			// The magnet effect is parented to the player so it follows; the pull lasts the
			// character's Ability[upgrade, 1].
			if(ResourcesCon.magnetEff != null)
			{
                ResourcesCon.magnetEff.SetActive(true);
                ResourcesCon.magnetEff.transform.position = myTransform.position + new Vector3(0,0, 0.01f);
                ResourcesCon.magnetEff.transform.parent = myTransform;
                ParticleSystem pa = ResourcesCon.magnetEff.GetComponent<ParticleSystem>();
                pa.Play(true);
            }
						
			ResourcesCon.mItemFuc.pullStart(dur);							
			_AcCatchAbilityTime = 0f;
			ActiveSkillOff();
		}
		
		if(ResourcesCon.mItemFuc.abilityCheck(ABILLTY._AcKura) && _AcKuraAbilityTime > ResourcesCon.mItemFuc.abilityValue(ABILLTY._AcKura))
		{
			_AcKuraAbilityTime = 0f;
			ActiveSkillOff();
		
			int upgrade = txtDataLoad.mCharData[UserData.selCharIndex].upGrade;
			float dur = txtDataLoad.mCharData[UserData.selCharIndex].Ability[upgrade, 1];
			// Invisibility lasts the character's Ability[upgrade, 1]; the effect object is
			// activated and its particles played.
			ResourcesCon.mItemFuc.invisibleStart(dur);

            ResourcesCon.Kura_effect.SetActive(true);
            ParticleSystem pa = ResourcesCon.Kura_effect.GetComponent<ParticleSystem>();
            pa.Play(true);
		}
		
		// Rama fires whenever its conditions hold, with no cooldown timer.
		if(ResourcesCon.mItemFuc.abilityCheck(ABILLTY._AcRama) && !ResourcesCon.mCharMove.b_ThousandHand && UserData.mCharacterState == UserData.CHARACTER_STATE._STEAL)
		{					
			if(UserData.EffSound) ResourcesCon.RamaSkillSound.Play();
			
			b_AcRama = true;

			ActiveSkillOff();

            ResourcesCon.Rama_effect.SetActive(true);
            ParticleSystem pa = ResourcesCon.Rama_effect.GetComponent<ParticleSystem>();
            pa.Play(true);
		}
		
		if(ResourcesCon.mItemFuc.abilityCheck(ABILLTY._AcMiho) && _AcMihoAbilityTime > ResourcesCon.mItemFuc.abilityValue(ABILLTY._AcMiho))
		{
			b_AcMiho = true;
			
			_AcMihoAbilityTime = 0f;
			ActiveSkillOff();
			
			_HeartAbilityCount = 0;
			
			// Up to three agents ahead get a Heart ChangeCoin; with fewer, b_AcMiho stays set so
			// SpriteLoading marks agents built later until three are reached.
			for (int i = 0; i < mBirthObj.Count; i++) 
			{
				if(mBirthObj[i] != null)
				{
					if(mBirthObj[i].transform.position.x > myTransform.position.x)
					{
						Agent agent = mBirthObj[i].GetComponent("Agent") as Agent;
						if(agent != null && agent.mAgentClass != Agent.AgentClass._BOSS && agent.mAgentClass != Agent.AgentClass._LADDER 
							&& agent.mAgentClass != Agent.AgentClass._LOWLVGUIDE && agent.mAgentClass != 0)
						{
							ChangeCoin cc = mBirthObj[i].AddComponent("ChangeCoin") as ChangeCoin;
							cc.mChangeCoinType = ChangeCoinType._Heart;
				
							_HeartAbilityCount++;
							
							if(_HeartAbilityCount >= 3f)
								b_AcMiho = false;
							else
								_HeartAbilityTime = ResourcesCon.mItemFuc.abilityValue(ABILLTY._HeartMake) - 0.5f;
								
							mBirthObj[i].name = "Change";
							if(!b_AcMiho) break;
						}
					}
				}
			}
		}
		
		if(ResourcesCon.mItemFuc.abilityCheck(ABILLTY._AcRope))
		{
			int upgrade = txtDataLoad.mCharData[UserData.selCharIndex].upGrade;
			float cool= txtDataLoad.mCharData[UserData.selCharIndex].Ability[upgrade, 1];
			float dur = txtDataLoad.mCharData[UserData.selCharIndex].Ability[upgrade, 2];
			
			// Same cooldown and duration source as CheckActiveSkill; RopeStart is given the
			// duration and the timer restarts, which starts the duration count there.
			if(_AcRopeAbilityTime > cool)
			{
				b_AcRope = true;
			
				ResourcesCon.mItemFuc.RopeStart(dur);
				_AcRopeAbilityTime = 0f;
				ActiveSkillOff();
			}
		}
	}
}
