/*
 * Drives a grabbing hand that flies from a player to a target object, resolves the grab on
 * arrival, flies back and switches itself off. One of the two birth overloads must run first: it
 * sets the target, the player, the speed and the flags, and puts the hand into _GO. Update then
 * moves through _GO, _RETURN and _END once per frame. When the hand reaches the target, the flags
 * set by birth pick one outcome: a failed grab, a safebox result chosen by itemIndex, or a plain
 * steal that shows money. Each outcome places particles and spawned pickups, and may add coins or
 * score.
 */
using UnityEngine;
using System;
public class Catch : MonoBehaviour {

	/// <summary>
	/// Current phase of the hand. It starts at _NONE until birth sets _GO, and Update only acts on
	/// _GO, _RETURN and _END.
	/// </summary>
	public Catch.HAND_STATE mhandState;
	private GameObject getItem;
	private Vector3 moveDir = Vector3.zero;
	/// <summary>
	/// Movement speed in units per second. birth always overwrites it, so this initializer only
	/// matters if Update runs in _GO or _RETURN without birth having been called.
	/// </summary>
	public float speed = 20000;
	private GameObject player;
	/// <summary>
	/// Whether the grab succeeds. When false, arrival plays the failure effects and the target
	/// stays where it is instead of being carried back.
	/// </summary>
	private bool get_Can = true;
    /// <summary>
    /// Set by the safebox birth overload and cleared by the other one. It selects the safebox
    /// outcomes and stops the hand from carrying the target home.
    /// </summary>
    private bool b_Safebox = false;
	/// <summary>
	/// True only when the safebox overload received itemIndex 0 or 2. In that case the non-bonus
	/// safebox branch spawns a short-lived icon.
	/// </summary>
	private bool s_item = true;
	private int itemIndex;
	private int safeBoxScore = 0;
	private int viewScore = 0;
	private Transform MyTransform;
	/// <summary>
	/// Seconds since the last birth call. It is never reset between legs, so once it passes 0.1
	/// both the outward and the return leg snap straight to their endpoints.
	/// </summary>
	private float returnTime = 0;
	void Start () 
	{
		// Cached so that Update can use MyTransform. birth also sets it, so the order between
		// birth and Start does not matter.
		MyTransform = transform;
	}
	void Update () 
	{
		try {
			// Counted in every state, including _NONE, which is what makes the 0.1 second cap in
			// both legs work.
			returnTime += Time.deltaTime;
			if(this.mhandState == Catch.HAND_STATE._END)
			{
				this.gameObject.SetActive(false);
			}
			else if(this.mhandState == Catch.HAND_STATE._GO)
			{
				
				// Unity's null check is also true for a destroyed object, so if the target
				// vanishes mid-flight the hand removes itself instead of flying nowhere.
				if(getItem==null)
				{
					UnityEngine.Object.Destroy(this.gameObject);
					return;
				}
				
				Vector3 GettingObjPosition = getItem.transform.position;
				
				Vector3 myPosition = this.gameObject.transform.position;
				Vector3 displacement = GettingObjPosition - myPosition;
				Vector3 _pos = displacement;
				moveDir = _pos.normalized;
				
				// Per-frame step. For example, speed 20 at a deltaTime of 0.02 gives a 0.4 unit
				// move along moveDir.
				Vector3 mvDelta = moveDir * (speed) * Time.deltaTime;
				
				// Converts the direction to degrees and offsets it by 30. A hand moving straight
				// up has moveDir (0,1), which gives 90 and so a z rotation of 60.
				float _Angle = Mathf.Atan2(moveDir.y, moveDir.x) * 180 / Mathf.PI;
				MyTransform.localEulerAngles = new Vector3(0,0,_Angle - 30);
				
				float dis = Vector3.Distance(MyTransform.position,GettingObjPosition);
				
				// Arrival is triggered when one more step would leave the hand no closer, which
				// happens when the step is at least twice the remaining distance. With a 0.4 step
				// and 0.1 left, the new distance would be 0.3, which is not less than 0.1, so the
				// hand snaps. The time cap can also force arrival.
				if(dis <= Vector3.Distance(MyTransform.position + mvDelta,GettingObjPosition)||returnTime>0.1f)
				{
					MyTransform.position = GettingObjPosition;
					
					// Failed grab. The target is reset, animated and marked with the steal-fail
					// and crush particles.
					if(!get_Can)
					{
						if(UserData.mCharacterState == UserData.CHARACTER_STATE._BONUS)
						{
							tk2dSprite gsp = getItem.GetComponent("tk2dSprite") as tk2dSprite;
							
							// Only sprites 36 and 37 are swapped, to 33 and 34 respectively. Each
							// swap restores an opaque white color and applies its own position
							// nudge.
							if(gsp.spriteId == 36 || gsp.spriteId == 37)
							{
								gsp.color = new Color(1,1,1,1);
								
								if(gsp.spriteId == 36)
								{
									gsp.SetSprite(33);
									getItem.transform.position+=new Vector3(-0.06343079f,0.1556878f,0);
								}
								if(gsp.spriteId == 37)
								{
									gsp.SetSprite(34);
									getItem.transform.position+=new Vector3(-0.06681824f,0.1557944f,0);
								}
							}
						}
						
						if(!getItem.GetComponent("Animation"))
						{
							// The target may not own an Animation component yet, so one is added
							// before the clip is attached.
							getItem.AddComponent("Animation");
						}
						
						getItem.animation.AddClip(ResourcesCon.mLoadAniClip[0],ResourcesCon.mLoadAniClip[0].name);
						// Plays by name, so the first clip in ResourcesCon.mLoadAniClip has to be
						// registered under the name "get_fail" for this to animate.
						getItem.animation.Play("get_fail");
						
						// These particle objects are shared fields on ResourcesCon and are moved
						// and replayed, not instantiated, so two grabs landing together pull the
						// same effect to the later position.
						GameObject mP = ResourcesCon.stealFaileff;
						mP.transform.position = getItem.transform.position;
						// Only z is changed, to -10, and x and y stay on the target.
						mP.transform.position = new Vector3(mP.transform.position.x,mP.transform.position.y,-10);
						ParticleSystem mPar = mP.GetComponent<ParticleSystem>();
						mPar.Play(true);
						
						GameObject mP2 = ResourcesCon.crushEff;
						mP2.transform.position = getItem.transform.position+new Vector3(0,-0.2f,0);
						mP2.transform.parent = null;
						mPar = mP2.GetComponent<ParticleSystem>();
						mPar.Play(true);
					}
					else 
					{
                        if (b_Safebox)
                        {
							tk2dSprite f = getItem.GetComponent("tk2dSprite") as tk2dSprite;
							// During bonus time, sprites 36 and 37 yield a pickup whose content
							// depends on itemIndex, and sprite 10 yields a copy of the target.
							// Other sprites produce nothing in bonus time.
							if(UserData.mCharacterState == UserData.CHARACTER_STATE._BONUS)
							{	
								if( f.spriteId == 36 ||  f.spriteId == 37)
								{
									f.color = new Color(1,1,1,1);
									
									if(f.spriteId == 36)
									{
										f.SetSprite(33);
										getItem.transform.position+=new Vector3(0.4031982f,-0.2872097f,0);
									}
									if(f.spriteId == 37)
									{
										f.SetSprite(34);
										getItem.transform.position+=new Vector3(0.05661201f,-0.08826447f,0);
									}
								
									if(!UserData.LowEff)
									{
										GameObject mP = ResourcesCon.moneyEff;
										
										mP.transform.position = getItem.transform.position+new Vector3(0.3f,0.8f,-10);
										ParticleSystem mPar = mP.GetComponent<ParticleSystem>();
										mPar.Play(true);
									}
									
									// The spawned pickup gets Class -1 and carries safeBoxScore.
									// It is named safeBoxItem, the same name every branch gives
									// its pickups.
									GameObject s_getObj = (GameObject)Instantiate(ResourcesCon.s_getItem[0].gameObject);
									s_getObj.SetActive(true);
									s_getObj.transform.localScale = new Vector3(0.01f,0.01f,0.01f);
									safeBoxItem s_safeBox = s_getObj.AddComponent("safeBoxItem") as safeBoxItem;
									s_safeBox.safeBoxScore = safeBoxScore;
									s_safeBox.Class = -1;
									s_getObj.name = "safeBoxItem";
									tk2dSprite i_gsp = s_getObj.GetComponent("tk2dSprite") as tk2dSprite;
									// itemIndex 0 shows the score as floating text and adds it as
									// coins. itemIndex 1 instead sets a sprite from the IconImg
									// collection and adds one giftPoint.
									if(itemIndex==0)
									{
										if(safeBoxScore > 10)
								        	i_gsp.SetSprite(0);
										else
											i_gsp.SetSprite(0);
											
										GameObject _scoreText;
										// Scores above 10 use the larger text prefab.
										if(safeBoxScore > 10)
											 _scoreText = (GameObject)Instantiate(ResourcesCon.bigMoneyEffText2);
										else
											 _scoreText = (GameObject)Instantiate(ResourcesCon.bigMoneyEffText1);
										
										// An empty parent at scale 0.01 holds the text, which
										// keeps unit scale locally. Destroying this parent after 2
										// seconds removes the text with it.
										GameObject textP = new GameObject();
										textP.transform.position = new Vector3(getItem.transform.position.x,getItem.transform.position.y,-1);
										textP.transform.localScale = Vector3.one * 0.01f;
										_scoreText.transform.parent = textP.transform;
										_scoreText.transform.localEulerAngles = new Vector3(0,0,0);
										_scoreText.transform.localPosition = new Vector3(0,0,-10);
										_scoreText.transform.localScale = Vector3.one;
										tk2dTextMesh _msg = _scoreText.GetComponent<tk2dTextMesh>();
										_msg.text = Util.NumComPrint(safeBoxScore);
										_msg.Commit();

										UnityEngine.Object.Destroy(textP,2f);
										ResourcesCon.mGameUI.AddCoin(safeBoxScore);
									}
									else if(itemIndex == 1)
									{
										i_gsp.SetSprite(Util.CollectionDataLoad("IconImg"),2);
										UserData.giftPoint+=1;
									}
									
									s_getObj.transform.position = getItem.transform.position+new Vector3(0,0,-0.1f);
								}
								else if( f.spriteId == 10)
								{
									// Advances the safebox's own sprite by one frame before a copy
									// of the target is spawned as the pickup.
									f.SetSprite(f.spriteId+1);
									
									// Copies the whole target, including its current components,
									// then resets the copy's sprite to 0 and detaches it from any
									// parent.
									GameObject s_getObj = (GameObject)Instantiate(getItem);
									s_getObj.GetComponent<tk2dSprite>().SetSprite(0);
									s_getObj.AddComponent("safeBoxItem");
									s_getObj.transform.parent = null;
									s_getObj.transform.position = getItem.transform.position;
									s_getObj.name = "safeBoxItem";

									s_getObj.transform.position = getItem.transform.position+new Vector3(0,0,-0.1f);
									GameObject mP = ResourcesCon.stealBoxSucItemEff[0];
									mP.transform.position = getItem.transform.position;
									ParticleSystem mPar = mP.GetComponent<ParticleSystem>();
									mPar.Play(true);
								}
							}
                            else if (s_item)
                            {
                                // Outside bonus time with itemIndex 0 or 2, the safebox advances
                                // one frame and a temporary icon appears that is destroyed after 4
                                // seconds. Index 2 picks sprite 24 when safeBoxScore is 0 and 25
                                // otherwise.
                                f.SetSprite(f.spriteId + 1);
                                GameObject s_getObj = (GameObject)Instantiate(ResourcesCon.s_getItem[0].gameObject);
                                s_getObj.SetActive(true);
                                s_getObj.transform.localScale = new Vector3(0.015f, 0.015f, 0.015f);
                                safeBoxItem s_safeBox = s_getObj.AddComponent("safeBoxItem") as safeBoxItem;
                                s_safeBox.Class = itemIndex;
                                s_getObj.name = "safeBoxItem";
                                tk2dSprite i_gsp = s_getObj.GetComponent("tk2dSprite") as tk2dSprite;
                                if (itemIndex == 0)
                                {
                                    i_gsp.SetSprite(23);
                                }
								else if(itemIndex == 2)
								{
									if(safeBoxScore == 0)
										i_gsp.SetSprite(24);
									else
                                    	i_gsp.SetSprite(25);
								}
                                s_getObj.transform.position = getItem.transform.position+new Vector3(0,0,-0.1f);
                                Destroy(s_getObj, 4.0f);
                            }
                            else
                            {
								// Covers every other itemIndex. Indexes 1, 3 and 4 spawn a pickup,
								// and any other value only advances the sprite and shows the crush
								// effect.
								f.SetSprite(f.spriteId+1);
								
								if(!UserData.LowEff)
                            	{
									GameObject mP = ResourcesCon.crushEff;
									
									mP.transform.position = getItem.transform.position+new Vector3(-0.3f,0,-10);
									ParticleSystem mPar = mP.GetComponent<ParticleSystem>();
									mPar.Play(true);
								}
								if(itemIndex == 1)
								{
									GameObject s_getObj = (GameObject)Instantiate(ResourcesCon.s_getItem[0].gameObject);
									s_getObj.SetActive(true);
									s_getObj.transform.localScale = new Vector3(0.01f,0.01f,0.01f);
									safeBoxItem s_safeBox = s_getObj.AddComponent("safeBoxItem") as safeBoxItem;
									s_safeBox.Class = itemIndex;
									s_safeBox.safeBoxScore = safeBoxScore;
									s_getObj.name = "safeBoxItem";
									tk2dSprite i_gsp = s_getObj.GetComponent("tk2dSprite") as tk2dSprite;
									
									// Tiers go from highest to lowest, and boundary values fall
									// into the lower tier. For example, 1200 is above 1000 and
									// gives sprite 39, while exactly 500 gives 41.
									if(safeBoxScore > 3500)
										i_gsp.SetSprite(38);
									else if(safeBoxScore > 2500)
										i_gsp.SetSprite(40);
									else if(safeBoxScore > 1000)
										i_gsp.SetSprite(39);
									else if(safeBoxScore > 500)
										i_gsp.SetSprite(37);
									else
										i_gsp.SetSprite(41);
									
									s_getObj.transform.position = getItem.transform.position+new Vector3(0,0,-0.1f);
									
									// Only this branch adds score. Index 3 and 4 pickups add
									// nothing here.
									ResourcesCon.mGameUI.AddScore(safeBoxScore);
								}
								else if(itemIndex == 3)
								{
									// Indexes 3 and 4 reuse the coin prefab with its sprite
									// animator turned off, then set a fixed sprite, layer 0 and
									// the Deco tag.
									GameObject s_getObj = (GameObject)Instantiate(ResourcesCon.sCoin);
									tk2dSprite i_gsp = s_getObj.GetComponent<tk2dSprite>();
									tk2dSpriteAnimator s_animat = s_getObj.GetComponent<tk2dSpriteAnimator>();
									s_animat.enabled = false;
									s_getObj.layer = 0;
									s_getObj.tag = "Deco";
									i_gsp.SetSprite(19);
									s_getObj.SetActive(true);
									s_getObj.transform.localScale = Vector3.one;
									safeBoxItem s_safeBox = s_getObj.AddComponent("safeBoxItem") as safeBoxItem;
									s_safeBox.Class = itemIndex;
									s_getObj.name = "safeBoxItem";
									s_getObj.transform.position = getItem.transform.position+new Vector3(0,0,-0.1f);
								}
								else if(itemIndex == 4)
								{
									GameObject s_getObj = (GameObject)Instantiate(ResourcesCon.sCoin);
									tk2dSprite i_gsp = s_getObj.GetComponent<tk2dSprite>();
									tk2dSpriteAnimator s_animat = s_getObj.GetComponent<tk2dSpriteAnimator>();
									s_animat.enabled = false;
									s_getObj.layer = 0;
									s_getObj.tag = "Deco";
									i_gsp.SetSprite(78);
									s_getObj.SetActive(true);
									s_getObj.transform.localScale = Vector3.one;
									safeBoxItem s_safeBox = s_getObj.AddComponent("safeBoxItem") as safeBoxItem;
									s_safeBox.Class = itemIndex;
									s_getObj.name = "safeBoxItem";
									s_getObj.transform.position = getItem.transform.position+new Vector3(0,0,-0.1f);
								}
							}
                        }
                        else
                        {
							// Plain steal path. It builds a money effect that any score text is
							// attached to, and the effect is destroyed after 3 seconds.
							GameObject moneyEff;
							if(!UserData.LowEff)
                            {
								if(UserData.mCharacterState == UserData.CHARACTER_STATE._BONUS)
								{
									tk2dSprite f = getItem.GetComponent<tk2dSprite>();
									// A gold-bar variant is used only for sprite 24 from the
									// ShowTime collection during bonus time.
									if(f.spriteId==24 && f.Collection.name=="ShowTime")
										moneyEff = (GameObject)Instantiate(ResourcesCon.bigMoneyEff0_gold_bar);
									else							
										moneyEff = (GameObject)Instantiate(ResourcesCon.bigMoneyEff0);
 								}
								else
									moneyEff = (GameObject)Instantiate(ResourcesCon.bigMoneyEff0);
							}
							else{
								// With low effects on, an empty object with the same scale and
								// rotation takes the effect's place, so score text can still be
								// parented to it and cleaned up with it.
								moneyEff = new GameObject();
								moneyEff.transform.localScale = new Vector3(0.01f,0.01f,0.01f);	
								moneyEff.transform.rotation = Quaternion.Euler(new Vector3(-90,0,0));
							}
                            if (UserData.mCharacterState != UserData.CHARACTER_STATE._BONUS)
                            {
                                if (ResourcesCon.mItemFuc.abilityCheck(ABILLTY._GoldStealMake))
                                {
                                    // Random.Range with int arguments excludes 100, so values
                                    // below 10 give a 10 percent chance to spawn abilityValue
                                    // coins instead of one. Each spawned coin adds 1 coin and
                                    // plays the coin sound when effect sounds are on.
                                    int s_ci = UnityEngine.Random.Range(0, 100);
                                    int c_m = 1;
                                    if (s_ci < 10)
                                        c_m = (int)ResourcesCon.mItemFuc.abilityValue(ABILLTY._GoldStealMake);

                                    for (int i = 0; i < c_m; i++)
                                    {
                                        GameObject s_getObj = (GameObject)Instantiate(ResourcesCon.indoor_steal_CoinEff);
                                        s_getObj.SetActive(true);
                                        s_getObj.transform.localScale = new Vector3(1, 1, 1);
                                        safeBoxItem s_safeBox = s_getObj.AddComponent("safeBoxItem") as safeBoxItem;
                                        s_safeBox.safeBoxScore = safeBoxScore;
                                        s_safeBox.Class = -2;
                                        s_getObj.name = "safeBoxItem";
                                        s_getObj.transform.position = getItem.transform.position + new Vector3(0, 0, -0.1f);
                                        ResourcesCon.mGameUI.AddCoin(1);
                                        if (UserData.EffSound)
                                            ResourcesCon.coinSound.Play();
                                    }
                                }
                            }
							
							moneyEff.transform.position = getItem.transform.position+new Vector3(0,0,-10);
							
							int scOre = viewScore;

                            // On map index 100 the text is shown and the amount is added as coins,
                            // even when it is 0. On other maps text appears only for a positive
                            // amount, with a "$" argument, and no coins are added here.
                            if (UserData.nowMapIndex == 100)
                            {
                                GameObject _scoreText;
                                // The prefab is chosen by size: above 10000 uses text 2, above
                                // 5000 uses text 1, and anything else uses text 0. For example,
                                // 7500 picks text 1.
                                if (scOre > 10000)
                                    _scoreText = (GameObject)Instantiate(ResourcesCon.bigMoneyEffText2);
                                else if (scOre > 5000)
                                    _scoreText = (GameObject)Instantiate(ResourcesCon.bigMoneyEffText1);
                                else
                                    _scoreText = (GameObject)Instantiate(ResourcesCon.bigMoneyEffText0);
                                _scoreText.transform.parent = moneyEff.transform;
                                _scoreText.transform.localEulerAngles = new Vector3(90, 0, 0);
                                // Placed in the money effect's local space, which the local
                                // rotation of 90 degrees about x turns to face the effect's
                                // orientation.
                                _scoreText.transform.localPosition = new Vector3(5, 200, 60);
                                _scoreText.transform.localScale = Vector3.one;
                                tk2dTextMesh _msg = _scoreText.GetComponent<tk2dTextMesh>();
                                _msg.text = Util.NumComPrint(scOre);
                                _msg.Commit();

                                ResourcesCon.mGameUI.AddCoin(scOre);
                            }
							else if(scOre>0)
							{
	
								GameObject _scoreText;
								if(scOre > 10000)
									 _scoreText = (GameObject)Instantiate(ResourcesCon.bigMoneyEffText2);
								else if(scOre > 5000)
									 _scoreText = (GameObject)Instantiate(ResourcesCon.bigMoneyEffText1);
								else
									 _scoreText = (GameObject)Instantiate(ResourcesCon.bigMoneyEffText0);
								
								_scoreText.transform.parent = moneyEff.transform;
								_scoreText.transform.localEulerAngles = new Vector3(90,0,0);
								_scoreText.transform.localPosition = new Vector3(5,200,60);
								
								_scoreText.transform.localScale = Vector3.one;
							
								tk2dTextMesh _msg = _scoreText.GetComponent<tk2dTextMesh>();
								_msg.text = Util.NumComPrint(scOre,"$");
								_msg.Commit();
							}
							UnityEngine.Object.Destroy(moneyEff,3f);
							// After a plain steal, the hand's own sprite moves to the next frame.
							tk2dSprite itemf = this.GetComponent("tk2dSprite") as tk2dSprite;
							itemf.SetSprite(itemf.spriteId+1);
						}	
					}
					// Returning right away skips movement for this frame, so the return leg starts
					// on the next Update.
					mhandState = Catch.HAND_STATE._RETURN;
					return;
				}
				else
				{
					MyTransform.position+=mvDelta;
				}
			}
			else if(this.mhandState == Catch.HAND_STATE._RETURN)
			{
				Vector3 PlayerPosition = player.transform.position;
				Vector3 myPosition = MyTransform.position;
				Vector3 displacement = PlayerPosition - myPosition;
				Vector3 _pos = displacement;
				moveDir = _pos.normalized;
				
				Vector3 mvDelta = moveDir * (speed) * Time.deltaTime;
				
				float dis = Vector3.Distance(MyTransform.position,player.transform.position);
				
				// Unlike the outward test, this compares the distance directly with one step. With
				// a 0.4 step, any distance of 0.4 or less snaps onto the player.
				if(dis <= speed * Time.deltaTime || returnTime>0.1f)
				{
					MyTransform.position = player.transform.position;
					mhandState = Catch.HAND_STATE._END;
					this.gameObject.SetActive(false);
					
					// Safebox targets stay in place. Successfully grabbed targets are shifted 100
					// units along negative x, deactivated and unparented once they reach the
					// player.
					if(b_Safebox){}
					else if(get_Can)
					{
						getItem.transform.position-=new Vector3(100f,0,0);
						getItem.SetActive(false);
						getItem.transform.parent = null;
					}
					
					return;
				}
				else
					MyTransform.position+=mvDelta;
				
				// Only a successful, non-safebox grab drags the target along with the hand while
				// it returns.
				if(b_Safebox)
					return;
				if(get_Can)
				{
					if(getItem)
						getItem.transform.position = MyTransform.position;
				}
			}
		}
		catch(Exception e) {
			// Any exception during a frame removes the hand entirely after printing the error.
			UnityEngine.Object.Destroy(this.gameObject);
			print (e);
		}
	}

	/// <summary>
	/// Setup for an ordinary grab. can decides success, and score is kept in viewScore for the
	/// money text.
	/// </summary>
	public void birth(GameObject pObj,GameObject itemObj,float handSpeed,bool can , int score)
	{
		returnTime = 0;
		MyTransform = transform;
        b_Safebox = false;
		mhandState = Catch.HAND_STATE._GO;
		getItem = itemObj;
		player = pObj;
		// While a start dash is active, the speed is fixed at 60 and handSpeed is ignored.
		if(ResourcesCon.mItemFuc.b_startDash)
			speed = 60;
		else
			speed = handSpeed;
		get_Can = can;
		// The hand starts on the player, so the first _GO frame aims from there toward the target.
		MyTransform.position = player.transform.position;
		if(!b_Safebox)
			viewScore = score;
		
		tk2dSprite hf = this.GetComponent("tk2dSprite") as tk2dSprite;
		if(hf!=null)
			hf.SetSprite(ResourcesCon.mCharAni.HandSId[0]);
	}

    /// <summary>
    /// Setup for a safebox grab. The grab always succeeds, and s_itemIndex together with score
    /// drive the arrival branches.
    /// </summary>
    public void birth(GameObject pObj, GameObject itemObj, float handSpeed,int s_itemIndex, int score)
    {
		returnTime = 0;
		MyTransform = transform;
        b_Safebox = true;
        mhandState = Catch.HAND_STATE._GO;
        getItem = itemObj;
        player = pObj;
		
		if(ResourcesCon.mItemFuc.b_startDash)
			speed = 60;
		else
        	speed = handSpeed;
		
		if(ResourcesCon.mItemFuc.abilityCheck(ABILLTY._StealSpeedUp))
		{
			// The ability bonus is added after the dash override, so during a dash the speed
			// becomes 60 plus the bonus.
			speed+=ResourcesCon.mItemFuc.abilityValue(ABILLTY._StealSpeedUp);
		}
		
		if(ResourcesCon.mItemFuc.abilityCheck(ABILLTY._StealSpeedUp))
		{
			// Every call of this overload with the ability active also raises stealHandNum on the
			// shared character mover by the same value.
			ResourcesCon.mCharMove.stealHandNum+=(int)ResourcesCon.mItemFuc.abilityValue(ABILLTY._StealSpeedUp);
		}
		
        get_Can = true;
		MyTransform.position = player.transform.position;
		
        itemIndex = s_itemIndex;
        if (s_itemIndex == 0||s_itemIndex == 2)
            s_item = true;
        else
            s_item = false;
        safeBoxScore = score;
		
		tk2dSprite hf = this.GetComponent("tk2dSprite") as tk2dSprite;
		if(hf!=null)
			hf.SetSprite(ResourcesCon.mCharAni.HandSId[0]);
    }
	/// <summary>
	/// _NONE is the default before birth. _GO flies to the target, _RETURN flies back to the
	/// player, and _END deactivates the hand.
	/// </summary>
	public enum HAND_STATE
	{
		_NONE,
		_GO,
		_RETURN,
		_END
	}
}
