/*
 * Converts a scene of tagged map pieces into serializable lists and writes them to a file. It also
 * reads such files back into MapData and makes a loaded map current for play. The make* methods
 * each clear and refill one static list. makeChageObj must run before makeMapObj, because map
 * pieces copy each ChangeObj.index as their selInfoIndex. Save writes SelList, mMapObjList,
 * CamPosList, SpeedLineList and ChangeBgList in that order, and Load and Load2 read them back in
 * the same order. changeMap then moves a MapData's lists into the static fields and shifts its
 * camera nodes by MapX, so successive maps line up along x through the running startX.
 */
using UnityEngine;
using System.Collections.Generic;

using System.Collections;
using System.IO;
using System.Linq;

using System;



	public static class MakePreFab {

	/// <summary>
	/// Within this class it is only reset to null, in MapUnLoad.
	/// </summary>
	public static MapData nowMapData;
	/// <summary>
	/// Running x position where the next map is placed. changeMap advances it by each map's length
	/// (endX - startX).
	/// </summary>
	public static float startX;



	/// <summary>
	/// Holds one SelInfo per ChangeObj in the scene. Exported pieces refer to these entries through
	/// selInfoIndex and selInfoPart.
	/// </summary>
	public static List<MapData.SelInfo> SelList= new List<MapData.SelInfo>();

	/// <summary>
	/// Exported pieces. After makeMapObj the list is sorted by x, and each parentID is an index
	/// into this sorted order.
	/// </summary>
	public static List<MapObj> mMapObjList=new List<MapObj>();
	public static List<camLinePos> CamPosList=new List<camLinePos>();
	public static List<MyVector> SpeedLineList=new List<MyVector>();
	public static List<float> ChangeBgList=new List<float>();

	/// <summary>
	/// Cache of sprite collections, shared across Load and Load2 calls so each collection is loaded
	/// once. It is created lazily and dropped by UnLoadCollectionData.
	/// </summary>
	public static List<tk2dSpriteCollectionData> CollectionDataList;
	public static int ChangeBgIndex=0;

	public static bool MapLoadingStartCan=false;

	public static bool MapAllLoad=true;
	public static bool MapLoading=true;

	/// <summary>
	/// Offset between a loaded map's own coordinates and where it is placed, set by changeMap as
	/// mMapData.startX - startX.
	/// </summary>
	public static float MapX=0;


	/// <summary>
	/// Drops the references to the shared lists and the current map data. Nothing in this method
	/// creates new lists.
	/// </summary>
	public static void MapUnLoad(){

		SelList = null;
		mMapObjList=null;
		CamPosList=null;
		SpeedLineList=null;
		ChangeBgList=null;
		nowMapData = null;


	}
	/// <summary>
	/// Rebuilds SelList from every ChangeObj in the scene. Each ChangeObj gets back the position of
	/// its SelInfo in its index field, which makeMapObj later copies onto the pieces under it.
	/// </summary>
	public static void makeChageObj(){
	
		ChangeObj[] mChangeObjs=UnityEngine.Object.FindObjectsOfType(typeof(ChangeObj)) as ChangeObj[];
		SelList.Clear();

		foreach(ChangeObj mChangeObj in mChangeObjs){
			MapData.SelInfo mInfo = new MapData.SelInfo(mChangeObj.inGos,mChangeObj.chance);
			SelList.Add(mInfo);
			mChangeObj.index = SelList.IndexOf(mInfo);
		}
	}

	/// <summary>
	/// Orders GameObjects by their number of direct children, fewest first.
	/// </summary>
	public static int SortParent(GameObject o1,GameObject o2){
		return o1.transform.childCount.CompareTo(o2.transform.childCount);
	}
	/// <summary>
	/// Flattens the nodes of every CamLine into one list, pairing each node with its CamLine's
	/// position. The list is sorted by x so the camera path reads left to right regardless of scene
	/// order.
	/// </summary>
	public static void makeCamLine(){
		CamLine[] mChangeObjs=UnityEngine.Object.FindObjectsOfType(typeof(CamLine)) as CamLine[];
		CamPosList.Clear();
		foreach(CamLine mChangeObj in mChangeObjs){
			var testlist = mChangeObj.nodes.ToArray();
			foreach(Vector4 node in testlist){
				CamPosList.Add(new camLinePos(node,mChangeObj.transform.position));
			}
		}
		CamPosList.Sort(CamPosListSortX);
	}
	public static int CamPosListSortX(camLinePos o1,camLinePos o2){
		return o1.x.CompareTo(o2.x);
	}

	public static void makeSpeedLine(){
		speedLine[] SpeedLines=UnityEngine.Object.FindObjectsOfType(typeof(speedLine)) as speedLine[];
		SpeedLineList.Clear();
		foreach(speedLine mSpeedLine in SpeedLines){
			foreach(Vector3 node in mSpeedLine.nodes.ToArray()){
				// Adds the owner's x and y to each node. The z value comes from the node alone.
				SpeedLineList.Add(node + new Vector3(mSpeedLine.transform.position.x,mSpeedLine.transform.position.y,0));
			}
		}
		SpeedLineList.Sort(LandMake.SortX);
	}


	/// <summary>
	/// Collects the x of every active object tagged ChangeBg and sorts the values ascending, so
	/// they can be stepped through in order using ChangeBgIndex.
	/// </summary>
	public static void makeChangeBG(){
		GameObject[] mChaneBgs = GameObject.FindGameObjectsWithTag("ChangeBg");
		ChangeBgList.Clear();
		foreach(GameObject mog in mChaneBgs){
					ChangeBgList.Add(mog.transform.position.x);
		}
		ChangeBgList.Sort(ChangeBGSortX);
	}

	public static int ChangeBGSortX(float o1,float o2){
		return o1.CompareTo(o2);
	}

	/// <summary>
	/// Same sequence as make(true): the exported scene objects are destroyed.
	/// </summary>
	public static void make(){
		makeChageObj();
		makeMapObj(true);
		makeCamLine();
		makeSpeedLine();
		makeChangeBG();

	}
	public static void make(bool del){
		makeChageObj();
		makeMapObj(del);
		makeCamLine();
		makeSpeedLine();
		makeChangeBG();
	}
	/// <summary>
	/// Exports without destroying scene objects, then writes the result to path.
	/// </summary>
	public static void makeFile(string path){
		makeChageObj();
		makeMapObj(false);
		makeCamLine();
		makeSpeedLine();
		makeChangeBG();	
		Save(path);
	}



	public static int SortMapObjPosX(MapObj o1,MapObj o2){
		return o1.position.x.CompareTo(o2.position.x);
	}


	/// <summary>
	/// Works in two passes over the tags. In the first pass, each tiled sprite (except Rope) is
	/// split into tile-width chunks; each chunk becomes a MapObj with no GObj and a precomputed
	/// collider. In the second pass, every other object, and every Rope, becomes one MapObj that
	/// keeps its GObj and gets its scripts flattened into MyComponent records. Afterwards the list
	/// is sorted by x and parent links are resolved; when del is true, the sources are destroyed.
	/// </summary>
	public static void makeMapObj(bool del){
		// Only objects carrying one of these tags are exported. FindGameObjectsWithTag returns
		// active objects only.
		string[] Tags={"Ground","Ground2","Coin","Deco","Trap","Building","Glass", "Rope","Item","CamControl"};
			// Helper object created on first need. It is used to rotate chunk positions around the
			// source sprite, and is destroyed after the first pass.
			GameObject fixG = null;
		mMapObjList.Clear();
		foreach(string mTag in Tags){

			GameObject[] mTagObjs = GameObject.FindGameObjectsWithTag(mTag);
			foreach(GameObject mGameObj in mTagObjs){
				tk2dTiledSprite mSprite=null;
				if(mGameObj!=null){
					mSprite = mGameObj.GetComponent("tk2dTiledSprite") as tk2dTiledSprite;
				}
				if(mSprite!=null && mGameObj.tag!="Rope"){
					float Width=0,Height=0,Offsety=0;
					Vector3 mPos = mGameObj.transform.position;
					// Moves the position to the top edge. Dimensions are in pixels, and dividing
					// by 100 gives world units. For example, dimensions.y=200 with scale.y=1 and
					// MiddleLeft raises the position by 1.0 and sets Offsety to 0.5; Upper anchors
					// are left unchanged.
					if( mSprite.anchor == tk2dBaseSprite.Anchor.MiddleCenter 
					   || mSprite.anchor == tk2dBaseSprite.Anchor.MiddleLeft 
					   || mSprite.anchor == tk2dBaseSprite.Anchor.MiddleRight){
						mPos = mPos +  new Vector3(0,mSprite.dimensions.y/200.0f * mGameObj.transform.localScale.y,0);
						Offsety = 0.5f;
					}else if(mSprite.anchor == tk2dBaseSprite.Anchor.LowerCenter 
					         || mSprite.anchor == tk2dBaseSprite.Anchor.LowerLeft 
					         || mSprite.anchor == tk2dBaseSprite.Anchor.LowerRight){
						mPos =mPos +  new Vector3(0,mSprite.dimensions.y/100.0f * mGameObj.transform.localScale.y,0);
						Offsety = 1.0f;
					}
					
					// Moves the position to the left edge: center anchors move left by half the
					// width and right anchors by the full width. For example, dimensions.x=300,
					// scale 1 and LowerCenter give -1.5.
					if( mSprite.anchor == tk2dBaseSprite.Anchor.LowerCenter 
					   || mSprite.anchor == tk2dBaseSprite.Anchor.MiddleCenter 
					   || mSprite.anchor == tk2dBaseSprite.Anchor.UpperCenter){
						mPos =mPos -  new Vector3(mSprite.dimensions.x/200.0f * mGameObj.transform.localScale.x,0,0);
					}else if(mSprite.anchor == tk2dBaseSprite.Anchor.LowerRight 
					         || mSprite.anchor == tk2dBaseSprite.Anchor.MiddleRight 
					         || mSprite.anchor == tk2dBaseSprite.Anchor.UpperRight){
						mPos =mPos -  new Vector3(mSprite.dimensions.x/100.0f * mGameObj.transform.localScale.x,0,0);
					}
					
					for(float I=0 ; I<mSprite.dimensions.x/100.0f ; ){

						MapObj mObj = new MapObj();
						
						// Width and Height come from the sprite bounds on the first chunk and are
						// reused for the rest.
						if(Width==0){
							Bounds g_size= mSprite.GetBounds();
							Width = g_size.extents.x*2.0f;
							Height = g_size.extents.y*2.0f;
						}
						
						Vector3 offpos = new Vector3(I+(mGameObj.transform.localScale.x-1)*Width/100,0,0);
						// Only a chunk that overhangs the sprite's end gets tileScaleX, set to the
						// remaining pixels. For example, 350 px at I=3 gives 50. Full chunks keep
						// the MapObj default.
						if(I+Width > mSprite.dimensions.x/100.0f){
							mObj.tileScaleX = mSprite.dimensions.x - I *100;
							mObj.tileScaleY = (float)(Height *100);
						}
						if(fixG==null)
							fixG= new GameObject();
						// Rotates the chunk's offset about the source's pivot by the source's z
						// rotation, so chunks follow rotated sprites. Only the resulting position
						// is read; rotation is copied separately below.
						fixG.transform.position = mPos + offpos;
						fixG.transform.RotateAround(mGameObj.transform.position,Vector3.forward,mGameObj.transform.rotation.eulerAngles.z);
						mObj.position = fixG.transform.position;
						mObj.rotation = mGameObj.transform.rotation;
						mObj.localScale = mGameObj.transform.localScale;
						mObj.name = mGameObj.name;
						mObj.tag =  mGameObj.tag;
						mObj.selInfoIndex=-1;
						mObj.tag =  mGameObj.tag;
						mObj.layer =  mGameObj.layer;
						mObj.mtk2dSpriteCollection = mSprite.Collection;
						mObj.mtk2dSpriteCollectionName = mSprite.Collection.name;
						mObj.SpriteId = mSprite.spriteId;
						
						// A piece belongs to a selection group when its grandparent has a
						// ChangeObj. The loop does not break, so the last inGos entry that
						// contains the piece sets selInfoPart.
						if(mGameObj.transform.parent!=null && mGameObj.transform.parent.parent!=null){
							ChangeObj mChangeObj = mGameObj.transform.parent.parent.GetComponent("ChangeObj") as ChangeObj;
							if(mChangeObj!=null){
								mObj.selInfoIndex = mChangeObj.index;
								for(int p=0  ; p < mChangeObj.inGos.Length ; p++){
									if(mGameObj.transform.IsChildOf(mChangeObj.inGos[p].transform)){
										mObj.selInfoPart = p;
									}
								}

							}
						}
						// The chunk collider is as wide as the chunk (the remainder for the last
						// chunk), with its center at half that width. Its y center is lowered by
						// Height*Offsety to undo the anchor shift. A missing or disabled box
						// collider gives zero size and center.
						BoxCollider mBoxCollider = mGameObj.GetComponent("BoxCollider") as BoxCollider;
						if(mBoxCollider!=null && mBoxCollider.enabled==true){
							if(I+Width > mSprite.dimensions.x/100.0f){
								mObj.colliderSize = new Vector3( mSprite.dimensions.x /100.0f - I,mBoxCollider.size.y,mBoxCollider.size.z);
								mObj.colliderCenter = new Vector3((mSprite.dimensions.x/100.0f - I)/2,mBoxCollider.center.y - (Height*Offsety),mBoxCollider.center.z);
							}else{
								mObj.colliderSize = new Vector3( Width ,mBoxCollider.size.y,mBoxCollider.size.z);
								mObj.colliderCenter = new Vector3(Width/2,mBoxCollider.center.y - (Height*Offsety),mBoxCollider.center.z);
							}
							
							mObj.trigger = mBoxCollider.isTrigger;
						}else{
							mObj.colliderSize = Vector3.zero;
							mObj.colliderCenter = Vector3.zero;
						}
						mMapObjList.Add(mObj);
						I += Width*mGameObj.transform.localScale.x;
					}
					// With del, each tiled source is removed right after being split.
					if(del){
						GameObject.DestroyImmediate(mGameObj);
					}
				}//if End
			}
		}
		
		GameObject.DestroyImmediate(fixG);
		foreach(string mTag in Tags){
			GameObject[] mTagObjs = GameObject.FindGameObjectsWithTag(mTag);
			foreach(GameObject mGameObj in mTagObjs){
				tk2dTiledSprite mSprite=null;
				if(mGameObj!=null){
					mSprite = mGameObj.GetComponent("tk2dTiledSprite") as tk2dTiledSprite;
				}
				// Handles everything the first pass skipped: objects without a tiled sprite, and
				// Rope even when it is tiled.
				if(mSprite==null || mGameObj.tag == "Rope"){
					MapObj mObj = new MapObj();
					
					// The scene object is kept so parentID can be resolved and the object
					// optionally destroyed after sorting.
					mObj.GObj = mGameObj;
					mObj.position = mGameObj.transform.position;
					mObj.rotation = mGameObj.transform.rotation;
					mObj.localScale = mGameObj.transform.localScale;
					mObj.name = mGameObj.name;
					mObj.tag =  mGameObj.tag;
					mObj.layer =  mGameObj.layer;
					mObj.selInfoIndex=-1;
					if(mGameObj.name=="Star1"){
						Debug.Log(mGameObj.name);
					}

					if(mGameObj.transform.parent!=null){
						if(mGameObj.name=="Star1"){
							Debug.Log(mGameObj.name+" "+mGameObj.transform.parent.name);
						}
						if(mGameObj.transform.parent.parent!=null){
							if(mGameObj.name=="Star1"){
								Debug.Log(mGameObj.name);
							}
							ChangeObj mChangeObj = mGameObj.transform.parent.parent.GetComponent("ChangeObj") as ChangeObj;
							if(mChangeObj!=null){
								mObj.selInfoIndex = mChangeObj.index;
								for(int p=0  ; p < mChangeObj.inGos.Length ; p++){
									if(mGameObj.transform.IsChildOf(mChangeObj.inGos[p].transform)){
										mObj.selInfoPart = p;
									}
								}
							}
						}
					}

					// Stores the collection and sprite id. Tiled sprites (only Rope reaches here)
					// keep their full pixel dimensions; others get tileScaleX 0, which Load and
					// Load2 use to measure the last object as a plain sprite.
					tk2dBaseSprite mBaseSprite  = mGameObj.GetComponent("tk2dBaseSprite") as tk2dBaseSprite;
					if(mBaseSprite !=null){
						mObj.mtk2dSpriteCollection = mBaseSprite.Collection;
						if(mBaseSprite.Collection == null )Debug.Log(mGameObj);
						mObj.mtk2dSpriteCollectionName = mBaseSprite.Collection.name;
						mObj.SpriteId = mBaseSprite.spriteId;
						if(mSprite !=null){
							mObj.tileScaleX = mSprite.dimensions.x;
							mObj.tileScaleY = mSprite.dimensions.y;
						}else{
							mObj.tileScaleX = 0;
						}

					}

					BoxCollider mBoxCollider = mGameObj.GetComponent("BoxCollider") as BoxCollider;	

					// Collider encoding: an enabled box gives its size, center and trigger flag.
					// Without one, a MeshCollider is marked by size (-1,-1,-1), and no collider
					// gives zero.
					if(mBoxCollider==null  || mBoxCollider.enabled==false){
						MeshCollider mMeshCollider = mGameObj.GetComponent("MeshCollider") as MeshCollider;
						if(mMeshCollider!=null){
							mObj.colliderSize = new Vector3(-1.0f,-1.0f,-1.0f);
							mObj.colliderCenter = Vector3.zero;
						}else{
							mObj.colliderSize = Vector3.zero;
							mObj.colliderCenter = Vector3.zero;
						}
					}else{
							mObj.colliderSize = mBoxCollider.size;
							mObj.colliderCenter = mBoxCollider.center;
							mObj.trigger = mBoxCollider.isTrigger;
					}
					// Each supported script becomes a named MyComponent with its settings
					// flattened into floats in a fixed slot order; the list is created on first
					// use. Rope stores its speed and forces trigger.
					Rope mRope= mGameObj.GetComponent("Rope") as Rope;
					if(mRope!=null){
						MyComponent mMyComponent = new MyComponent();
						mMyComponent.name = "Rope";
						mMyComponent.data = new float[1];
						mMyComponent.data[0] = mRope.ropeSpeed;
						if(mObj.mMyComponentList==null){
							mObj.mMyComponentList = new List<MyComponent>();
						}
						mObj.mMyComponentList.Add(mMyComponent);
						mObj.trigger = true;
					}
					// Stores speed then zoom, forces a trigger with center (1,0,0), and moves x
					// left by localScale.x. For example, x 10 with scale 2 is saved as 8.
					CamControl mCamControl= mGameObj.GetComponent("CamControl") as CamControl;
					if(mCamControl!=null){
						MyComponent mMyComponent = new MyComponent();
						mMyComponent.name = "CamControl";
						mMyComponent.data = new float[2];
						mMyComponent.data[0] = mCamControl.CamControlSpeed;
						mMyComponent.data[1] = mCamControl.CamControlZoom;
						if(mObj.mMyComponentList==null){
							mObj.mMyComponentList = new List<MyComponent>();
						}
						mObj.mMyComponentList.Add(mMyComponent);
						mObj.trigger = true;
						mObj.colliderCenter = new MyVector(1,0,0);
						mObj.position = new MyVector(mObj.position.x  - mObj.localScale.x,mObj.position.y,mObj.position.z);

					}

					
					// Slots: direction enum as int, move distance, speed, start distance.
					MoveObj mMoveObj =mGameObj.GetComponent("MoveObj") as MoveObj;
					if(mMoveObj!=null){
						MyComponent mMyComponent = new MyComponent();
						mMyComponent.name = "MoveObj";
						mMyComponent.data = new float[4];
						mMyComponent.data[0] = (int)mMoveObj.mDIR_STATE;
						mMyComponent.data[1] = mMoveObj.moveDis;
						mMyComponent.data[2] = mMoveObj.moveSpeed;
						mMyComponent.data[3] = mMoveObj.moveStartDis;
						if(mObj.mMyComponentList==null){
							mObj.mMyComponentList = new List<MyComponent>();
						}
						mObj.mMyComponentList.Add(mMyComponent);
						mObj.trigger = true;
					}

					// Slots: RGBA, then 0 when b_color is true and 1 when it is false, then change
					// time.
					BgChange mBgChange = mGameObj.GetComponent<BgChange>();
					if(mBgChange != null){
						MyComponent mMyComponent = new MyComponent();
						mMyComponent.name = "BgChange";
						mMyComponent.data = new float[6];
						mMyComponent.data[0] = mBgChange.changeColor.r ;
						mMyComponent.data[1] = mBgChange.changeColor.g ;
						mMyComponent.data[2] = mBgChange.changeColor.b;
						mMyComponent.data[3] = mBgChange.changeColor.a;
						mMyComponent.data[4] = mBgChange.b_color==true?0:1;
						mMyComponent.data[5] = mBgChange.changeTime;
						if(mObj.mMyComponentList==null){
							mObj.mMyComponentList = new List<MyComponent>();
						}
						mObj.mMyComponentList.Add(mMyComponent);

					}

					ChangeColor mChangeColor = mGameObj.GetComponent<ChangeColor>();
					if(mChangeColor !=null){
						MyComponent mMyComponent = new MyComponent();
						mMyComponent.name = "ChangeColor";
						mMyComponent.data = new float[5];
						mMyComponent.data[0] = mChangeColor.changeColor.r;
						mMyComponent.data[1] = mChangeColor.changeColor.g;
						mMyComponent.data[2] = mChangeColor.changeColor.b;
						mMyComponent.data[3] = mChangeColor.changeColor.a;
						mMyComponent.data[4] = mChangeColor.changeTime;
						if(mObj.mMyComponentList==null){
							mObj.mMyComponentList = new List<MyComponent>();
						}
						mObj.mMyComponentList.Add(mMyComponent);
					}


					// data[0] is 0 for CoinAni, 1 for TrapAni, and stays at the array default 0
					// for any other library. data[1] is the default clip id and data[2] the
					// autoplay flag.
					tk2dSpriteAnimator spriteAnimator = mGameObj.GetComponent<tk2dSpriteAnimator>();
					if(spriteAnimator != null){
						MyComponent mMyComponent = new MyComponent();
						mMyComponent.name = "tk2dSpriteAnimator";
						mMyComponent.data = new float[3];
						if(spriteAnimator.Library.name == "CoinAni"){
							mMyComponent.data[0] = 0;
						}else if(spriteAnimator.Library.name == "TrapAni"){
							mMyComponent.data[0] = 1;
						}
						mMyComponent.data[1] = spriteAnimator.DefaultClipId;
						if(spriteAnimator.playAutomatically){
							mMyComponent.data[2] = 1;
						}else{
							mMyComponent.data[2] = 0;
						}
						if(mObj.mMyComponentList==null){
							mObj.mMyComponentList = new List<MyComponent>();
						}
						mObj.mMyComponentList.Add(mMyComponent);
					}

					// Legacy animation record. Slots from 1 up hold the position in
					// ResourcesCon.mLoadAniClipName of each clip found there; unmatched clips are
					// skipped, and their trailing slots stay 0. data[0] is the slot of the
					// auto-played clip, or -1, and is never set for Items. For example, clips Walk
					// (table 4) then Idle (table 2), with Idle auto-playing, give [2,4,2].
					if(mGameObj.animation != null && mGameObj.animation.clip !=null ){
						MyComponent mMyComponent = new MyComponent();
						mMyComponent.name = "animation";
						mMyComponent.data = new float[mGameObj.animation.GetClipCount() + 1];
						int useI=1;
						mMyComponent.data[0] = -1;
						
						foreach (AnimationState mAniState in mGameObj.animation){
							bool bIn = false;
							for(int h=0;h<ResourcesCon.mLoadAniClipName.Length;h++){
								if(mAniState.name == ResourcesCon.mLoadAniClipName[h]){
									mMyComponent.data[useI] = h;
									bIn = true;
								}
								
							}

							if(bIn==true){
									if(mGameObj.animation.playAutomatically == true && mGameObj.animation.clip.name == mAniState.name && mGameObj.tag != "Item"){
										mMyComponent.data[0] = useI;
									}
									useI++;
							}
						}
						if(mObj.mMyComponentList==null){
							mObj.mMyComponentList = new List<MyComponent>();
						}
						mObj.mMyComponentList.Add(mMyComponent);
					}
					

					// Fills start distance and jump time in the first two of four slots, and
					// forces a trigger.
					Chaser mChaserLeft= mGameObj.GetComponent("Chaser") as Chaser;
					if(mChaserLeft!=null){
						MyComponent mMyComponent = new MyComponent();
						mMyComponent.name = "Chaser";
						mMyComponent.data = new float[4];
						mMyComponent.data[0] = mChaserLeft.moveStartDis;
						mMyComponent.data[1] = mChaserLeft.jumpTime;
						if(mObj.mMyComponentList==null){
							mObj.mMyComponentList = new List<MyComponent>();
						}
						mObj.mMyComponentList.Add(mMyComponent);
						mObj.trigger = true;
						
					}

					// Slots: start distance, speed, mine count, mine distance.
					Miner mMiner = mGameObj.GetComponent("Miner") as Miner;
					if(mMiner !=null){
						MyComponent mMyComponent = new MyComponent();
						mMyComponent.name = "Miner";
						mMyComponent.data = new float[4];
						mMyComponent.data[0] = mMiner.moveStartDis;
						mMyComponent.data[1] = mMiner.moveSpeed;
						mMyComponent.data[2] = mMiner.mineNum;
						mMyComponent.data[3] = mMiner.mineDis;

						if(mObj.mMyComponentList==null){
							mObj.mMyComponentList = new List<MyComponent>();
						}
						mObj.mMyComponentList.Add(mMyComponent);

					}



					// Slot 0 is the agent class enum; the eight tuning values follow in a fixed
					// order.
					Agent mAget = mGameObj.GetComponent("Agent") as Agent;
					if(mAget != null){
						MyComponent mMyComponent = new MyComponent();
						mMyComponent.name = "Agent";
						mMyComponent.data = new float[9];
						mMyComponent.data[0] = (int)mAget.mAgentClass;
						mMyComponent.data[1] = mAget.moveStartDis;
						mMyComponent.data[2] = mAget.moveSpeed;
						mMyComponent.data[3] = mAget.moveDis;
						mMyComponent.data[4] = mAget.jumpTime;
						mMyComponent.data[5] = mAget.mineDis;
						mMyComponent.data[6] = mAget.mineNum;
						mMyComponent.data[7] = mAget.attackDis;
						mMyComponent.data[8] = mAget.markBirthDis;
						if(mObj.mMyComponentList==null){
							mObj.mMyComponentList = new List<MyComponent>();
						}
						mObj.mMyComponentList.Add(mMyComponent);
					}

					// LocalMoveAni and getStar2 are recorded by name only; their data stays null.
					LocalMoveAni mLocalMoveAni = mGameObj.GetComponent("LocalMoveAni") as LocalMoveAni;
					if(mLocalMoveAni !=null){
						MyComponent mMyComponent = new MyComponent();
						mMyComponent.name = "LocalMoveAni";
						if(mObj.mMyComponentList==null){
							mObj.mMyComponentList = new List<MyComponent>();
						}
						mObj.mMyComponentList.Add(mMyComponent);
					}


					getStar2 mStar2 = mGameObj.GetComponent("getStar2") as getStar2;
					if(mStar2 !=null){
						MyComponent mMyComponent = new MyComponent();
						mMyComponent.name = "getStar2";
						if(mObj.mMyComponentList==null){
							mObj.mMyComponentList = new List<MyComponent>();
						}
						mObj.mMyComponentList.Add(mMyComponent);
					}

					JumpStand mJumpStand = mGameObj.GetComponent<JumpStand>();
					if(mJumpStand !=null){
						MyComponent mMyComponent = new MyComponent();
						mMyComponent.name = "JumpStand";
						mMyComponent.data = new float[1];
						mMyComponent.data[0] = mJumpStand.jumpHeight;

						if(mObj.mMyComponentList==null){
							mObj.mMyComponentList = new List<MyComponent>();
						}
						mObj.mMyComponentList.Add(mMyComponent);
					}



					mMapObjList.Add(mObj);
				}
			}
		}
		// parentID must be resolved after the sort, since it indexes the sorted list. It is found
		// by a linear search for the entry whose GObj is the parent, and stays -1 when the parent
		// was not exported or the piece is a chunk.
		mMapObjList.Sort(SortMapObjPosX);
		for(int i=0 ;i< mMapObjList.Count;i++){
			mMapObjList[i].parentID = -1;
			if(mMapObjList[i].GObj!=null && mMapObjList[i].GObj.transform.parent!=null){
				
				for(int j=0 ;j <mMapObjList.Count ;j++){
					if(mMapObjList[i].GObj.transform.parent.gameObject ==mMapObjList[j].GObj){
						mMapObjList[i].parentID= j;
					}
				}
			}
		}
		// Sources from the second pass are destroyed only after parent links are computed.
		if(del){
			foreach(MapObj OorginalObj in mMapObjList){
				GameObject.DestroyImmediate(OorginalObj.GObj);
			}

		}
	}

	/// <summary>
	/// Save the specified path.
	/// </summary>
	/// <param name="path">Path.</param>
	public static void Save(string path){
		// FileMode.Create overwrites any existing file. Each list is pushed in the order that Load
		// and Load2 pull them.
		FileStream winStream = new FileStream(path, FileMode.Create);
		Debug.Log("SelList");
		txtDataLoad.pushtData(winStream,SelList);
		Debug.Log("mMapObjList");

		txtDataLoad.pushtData(winStream,mMapObjList);
		Debug.Log("CamPosList");
		txtDataLoad.pushtData(winStream,CamPosList);
		Debug.Log("SpeedLineList");
		txtDataLoad.pushtData(winStream,SpeedLineList);
		Debug.Log("ChangeBgList");
		txtDataLoad.pushtData(winStream,ChangeBgList);
		winStream.Close();
	}

	/// <summary>
	/// Load the specified path and mMapData.
	/// </summary>
	/// <param name="path">Path.</param>
	/// <param name="mMapData">M map data.</param>
	public static IEnumerator Load (string path,MapData mMapData){
		
		// Coroutine. MapLoading stays true until it finishes or bails out. It makes sure the asset
		// bundle listed at bundleId is in AssetBundleLoad.AssetBundleDic, then reads the TextAsset
		// named path from it into mMapData.
		MapLoading=true;
		mMapData.fileName = path;
		
		yield return 0;
		int bundleId = 13;
		string bundleName = UserData.mServerInfoData.ResouceData[bundleId].Url;
		if(!AssetBundleLoad.AssetBundleDic.ContainsKey(bundleName))
		{	
			// Reads from the cache, or downloads, for the listed version. The key is checked again
			// after the yield because another loader may have added it meanwhile; the bundle is
			// added only when there is no error and the bundle is present.
			WWW www = WWW.LoadFromCacheOrDownload (bundleName,UserData.mServerInfoData.ResouceData[bundleId].version);
			yield return www;
			if (www.isDone)
			{
				if(!AssetBundleLoad.AssetBundleDic.ContainsKey(bundleName) && string.IsNullOrEmpty(www.error) && www.assetBundle != null)
				{
					AssetBundleLoad.AssetBundleDic.Add(bundleName,www.assetBundle);
				}
				
				AssetBundleLoad.AssetBundleLoadIng.Remove(bundleName);
			}
			
		}
		
		// If the bundle is still unavailable, mMapData gets only fileName, and loading ends.
		if(!AssetBundleLoad.AssetBundleDic.ContainsKey(bundleName))
		{
			MapLoading=false;
			yield break;
		}
		TextAsset objAssets = AssetBundleLoad.AssetBundleDic[bundleName].Load(path) as TextAsset;
		yield return 0;
		if(objAssets!=null){
			float endX=0;
			
			MemoryStream mFile;
			mFile=new MemoryStream(objAssets.bytes);
			
			// Read order must match Save.
			mMapData.SelList  = (List<MapData.SelInfo>)txtDataLoad.getData(mFile);
			mMapData.MapObjList =(List<MapObj>)txtDataLoad.getData(mFile);
			mMapData.CamPosList =(List<camLinePos>)txtDataLoad.getData(mFile);
			mMapData.SpeedLineList =(List<MyVector>)txtDataLoad.getData(mFile);
			mMapData.ChangeBgList =(List<float>)txtDataLoad.getData(mFile);
			if(CollectionDataList==null){
				CollectionDataList = new List<tk2dSpriteCollectionData>();
			}
			
			foreach(MapObj gmObj in mMapData.MapObjList){
				
				// In low-effect mode, each matching check prepends Low to the name as it stands at
				// that point, so the lookup below loads the Low collection.
				if(UserData.LowEff == true && gmObj.mtk2dSpriteCollectionName!=null){
					   if(gmObj.mtk2dSpriteCollectionName.Contains("London")){
							gmObj.mtk2dSpriteCollectionName = "Low"+gmObj.mtk2dSpriteCollectionName;
					   }
					if(gmObj.mtk2dSpriteCollectionName.Contains("StealItemSC")){
						gmObj.mtk2dSpriteCollectionName = "Low"+gmObj.mtk2dSpriteCollectionName;
					}
					if(gmObj.mtk2dSpriteCollectionName.Contains("Light")){
						gmObj.mtk2dSpriteCollectionName = "Low"+gmObj.mtk2dSpriteCollectionName;
					}
					if(gmObj.mtk2dSpriteCollectionName.Contains("safebox")){
						gmObj.mtk2dSpriteCollectionName = "Low"+gmObj.mtk2dSpriteCollectionName;
					}
					if(gmObj.mtk2dSpriteCollectionName.Contains("China")){
						gmObj.mtk2dSpriteCollectionName = "Low"+gmObj.mtk2dSpriteCollectionName;
					}
					if(gmObj.mtk2dSpriteCollectionName.Contains("Jpn")){
						gmObj.mtk2dSpriteCollectionName = "Low"+gmObj.mtk2dSpriteCollectionName;
					}
					
					if(gmObj.mtk2dSpriteCollectionName.Contains("LowTreasure")){
						gmObj.mtk2dSpriteCollectionName = "Low"+gmObj.mtk2dSpriteCollectionName;
					}
				}
				// A collection is reused when its spriteCollectionName equals the name or Low plus
				// the name. Otherwise it is loaded; only a non-null result is cached, though null
				// is still assigned. Loading yields a frame after each new collection.
				bool Same = false;
				foreach(tk2dSpriteCollectionData CollectionDataObj in CollectionDataList){
					if(CollectionDataObj.spriteCollectionName == gmObj.mtk2dSpriteCollectionName
					   || CollectionDataObj.spriteCollectionName == "Low"+gmObj.mtk2dSpriteCollectionName){
						Same = true;
						gmObj.mtk2dSpriteCollection = CollectionDataObj;
						break;
					}
				}
				if(Same == false && gmObj.mtk2dSpriteCollectionName!=null){
							
							tk2dSpriteCollectionData CD = Util.CollectionDataLoad(gmObj.mtk2dSpriteCollectionName);
							if(CD != null)
								CollectionDataList.Add(CD);
							gmObj.mtk2dSpriteCollection = CD;
					yield return 0;
					
				}
			}
			
			// The list was sorted by x at export, so the first and last entries give the map's
			// start and end.
			MapObj mEndG = mMapData.MapObjList[mMapData.MapObjList.Count-1];
			// Plain sprite: width comes from its definition's bounds times scale.x times
			// (1+move.x). Unrotated, move.x is 1; for example, extents.x 0.5 at scale 1 gives endX
			// = x + 2. Tiled: pixels times scale divided by 100, so 50 px at scale 1 adds 0.5.
			if(mEndG.tileScaleX == 0 ){
				
				Vector3 move = mEndG.rotation * new Vector3(1,0,0);

				endX = mEndG.position.x 
					+ mEndG.mtk2dSpriteCollection.spriteDefinitions[mEndG.SpriteId].GetBounds().extents.x*2 * mEndG.localScale.x *(1+move.x) ;
			}else{
				endX = mEndG.position.x + mEndG.tileScaleX*mEndG.localScale.x /100;
			}
			mMapData.startX = mMapData.MapObjList[0].position.x;
			mMapData.endX = endX;
		}
		
		MapLoading=false;
		
		yield return 0;
	}

	/// <summary>
	/// Resamples with bilinear lookups at pixel centres. A target width of 4 samples u = 0.125,
	/// 0.375, 0.625 and 0.875. The result keeps the source format and has mipmaps; the source must
	/// be readable for GetPixelBilinear.
	/// </summary>
	public static Texture2D ResizeTexture(Texture2D source, int targetWidth, int targetHeight)
	{
		Texture2D result = new Texture2D(targetWidth, 
		                                 targetHeight,
				source.format, 
				true);

		float widthRatio = 1.0f/targetWidth;
		float heightRatio = 1.0f/targetHeight;
		Color[] sourcePixels= new Color[targetWidth*targetHeight];
		for(int y=0;y<targetHeight;y++){
			for(int x=0;x<targetWidth;x++){
				sourcePixels[y*targetWidth+x] = source.GetPixelBilinear((x+0.5f)*widthRatio,(y+0.5f)*heightRatio);
			}
		}
		Debug.Log(sourcePixels.Length);
		result.SetPixels(sourcePixels,0);
		// Uploads the pixels written to mip level 0 to the GPU.
		result.Apply();
		return result;
	}

	/// <summary>
	/// Synchronous variant that reads from Resources under MapData/. It does no low-effect
	/// renaming, matches cached collections by asset name rather than spriteCollectionName, and
	/// logs collections that fail to load.
	/// </summary>
	public static void  Load2(string path ,MapData mMapData){

		MapLoading=true;
		mMapData.fileName = path;

		TextAsset objAssets = (TextAsset)Resources.Load("MapData/"+path);
		if(objAssets!=null){
		float endX=0;

		MemoryStream mFile;
		mFile=new MemoryStream(objAssets.bytes);

		mMapData.SelList  = (List<MapData.SelInfo>)txtDataLoad.getData(mFile);
		mMapData.MapObjList =(List<MapObj>)txtDataLoad.getData(mFile);
		mMapData.CamPosList =(List<camLinePos>)txtDataLoad.getData(mFile);
		mMapData.SpeedLineList =(List<MyVector>)txtDataLoad.getData(mFile);
		mMapData.ChangeBgList =(List<float>)txtDataLoad.getData(mFile);
		if(CollectionDataList==null){
			CollectionDataList = new List<tk2dSpriteCollectionData>();
		}

		foreach(MapObj gmObj in mMapData.MapObjList){
				bool Same = false;
				foreach(tk2dSpriteCollectionData CollectionDataObj in CollectionDataList){
						if(CollectionDataObj.name == gmObj.mtk2dSpriteCollectionName){
								Same = true;
								gmObj.mtk2dSpriteCollection = CollectionDataObj;
								break;
						}
				}
				if(Same == false && gmObj.mtk2dSpriteCollectionName!=null){
						
						tk2dSpriteCollectionData CD = Util.CollectionDataLoad(gmObj.mtk2dSpriteCollectionName);
						if(CD == null){
							Debug.Log(gmObj.mtk2dSpriteCollectionName+" is null");
						}else{
							CollectionDataList.Add(CD);
						}
						gmObj.mtk2dSpriteCollection = CD;
				}
		}

		MapObj mEndG = mMapData.MapObjList[mMapData.MapObjList.Count-1];
		if(mEndG.tileScaleX == 0 ){
				
				Vector3 move = mEndG.rotation * new Vector3(1,0,0);
				endX = mEndG.position.x 
					+ mEndG.mtk2dSpriteCollection.spriteDefinitions[mEndG.SpriteId].GetBounds().extents.x*2 * mEndG.localScale.x *(1+move.x) ;
		}else{
				endX = mEndG.position.x + mEndG.tileScaleX*mEndG.localScale.x /100;
		}
		mMapData.startX = mMapData.MapObjList[0].position.x;
		mMapData.endX = endX;

		}
		MapLoading=false;
	}



	/// <summary>
	/// Clears the cache entries of every collection whose name lacks MainUnified, then drops the
	/// cache and all shared lists.
	/// </summary>
	public static void UnLoadCollectionData(){
		if(CollectionDataList!=null){
						for(int i=0 ;i < CollectionDataList.Count ;i++){
								if(CollectionDataList[i].name.Contains("MainUnified")==false){
										CollectionDataList[i]=null;
								}
						}

		}
		mMapObjList=null;
		SelList = null;
		CamPosList=null;
		SpeedLineList=null;
		ChangeBgList=null;
		CollectionDataList=null;
	}
	/// <summary>
	/// Makes a loaded MapData current and places it after the previous one. For example, with
	/// startX 0, a map spanning 5 to 25 gets MapX 5 and startX becomes 20; a next map spanning 3 to
	/// 13 then gets MapX -17, and startX becomes 30.
	/// </summary>
	public static void changeMap(MapData mMapData){
		SelList = mMapData.SelList;

		// Clears old scene references before the list is replaced; mMapObjList must not be null
		// here.
		foreach(MapObj o in mMapObjList){
			o.GObj = null;
		}
		mMapObjList = mMapData.MapObjList;
		CamPosList=mMapData.CamPosList;
		SpeedLineList = mMapData.SpeedLineList;
		ChangeBgList = mMapData.ChangeBgList;
		ChangeBgIndex = 0;

		if(UserData.mCharacterState == UserData.CHARACTER_STATE._BONUS){
			startX -= 2.2072F - 0.50076F;
		}
		MapX = mMapData.startX - startX;
		startX += (mMapData.endX - mMapData.startX);

		CamLine[] mChangeObjs=UnityEngine.Object.FindObjectsOfType(typeof(CamLine)) as CamLine[];
	
		// Overwrites the nodes of the first CamLine found, so the scene must contain one. The
		// map's camera nodes are moved into placed coordinates by subtracting MapX.
		mChangeObjs[0].nodeCount = CamPosList.Count;

		mChangeObjs[0].nodes.Clear();
		for(int i=0 ; i < CamPosList.Count ; i++ ){
			camLinePos targetPos = new camLinePos(CamPosList[i].v4());
			targetPos.x -= MapX;
			mChangeObjs[0].nodes.Add(targetPos.v4());
		}
		// Resets the character's speed-line progress for the new map.
		if(ResourcesCon.mCharMove!=null){
			ResourcesCon.mCharMove.speedLineX=0;
		}
	}


}
