/*
 * Builds reward rows from XML attributes, runs a one-time font, animation or sprite load for a
 * tk2d object, and scrolls and cross-fades layered backgrounds. ScoreTable and AssetTable parse
 * every numeric attribute with int.Parse, so a non-numeric value throws while the row is being
 * built. tk2dSpriteSave.Load picks one source and sets loaded either at once or when
 * AssetBundleLoad calls back. BGControl measures each layer in Start, then each frame shifts
 * layers by the camera's x motion, wraps them, and starts a day/night cross-fade as the player
 * passes entries of MakePreFab.ChangeBgList. The shared changing flag keeps the two fade
 * coroutines from running over each other, and BgChange carries the settings for one fade.
 */
using UnityEngine;
using System.Xml;
using System.Collections;

/// <summary>
/// One score table row read from a single XML node; every field except name goes through int.Parse,
/// so an empty or non-numeric attribute throws and no row is produced.
/// </summary>
public class ScoreTable {
    public int    ID;
    public int    ratio;         //스코어에 곱해지는 값
    public int    rewardType;
    public int    rewardParam1;
    public int    rewardParam2;
    public int    rewardMax;
    public string name;          //표시되는 타이틀 문구
    public ScoreTable( XmlNode mXmlNode ) {
        ID		  = int.Parse(Util.NodeAttribute( mXmlNode, "ID" ));
        ratio	  = int.Parse(Util.NodeAttribute( mXmlNode, "ratio" ));
        rewardType      = int.Parse(Util.NodeAttribute( mXmlNode, "rewardType" ));
        rewardParam1    = int.Parse(Util.NodeAttribute( mXmlNode, "rewardParam1" ));
        rewardParam2    = int.Parse(Util.NodeAttribute( mXmlNode, "rewardParam2" ));
        rewardMax   = int.Parse(Util.NodeAttribute( mXmlNode, "rewardMax" ));
        name        = Util.NodeAttribute( mXmlNode, "name" );
    }
}
/// <summary>
/// Same parsing rule as ScoreTable, with asset instead of ratio and no rewardMax or name.
/// </summary>
public class AssetTable {
    public int ID;
    public int asset;         //자산
    public int rewardType;
    public int rewardParam1;
    public int rewardParam2;
    public AssetTable( XmlNode mXmlNode ) {
        ID = int.Parse( Util.NodeAttribute( mXmlNode, "ID" ) );
        asset = int.Parse( Util.NodeAttribute( mXmlNode, "asset" ) ); 
        rewardType = int.Parse( Util.NodeAttribute( mXmlNode, "rewardType" ) );
        rewardParam1 = int.Parse( Util.NodeAttribute( mXmlNode, "rewardParam1" ) );
        rewardParam2 = int.Parse( Util.NodeAttribute( mXmlNode, "rewardParam2" ) );
    }
}

//tk2d 애니메이션 가져오기
public class tk2dSpriteSave : MonoBehaviour {
    /// <summary>
    /// Set on the first Load call and never cleared here, so every later call to Load does nothing.
    /// </summary>
    public bool loading = false;
    /// <summary>
    /// Callers can poll this; it turns true at once on the font and nothing-to-load paths, and only
    /// through LoadComplete on the asset bundle paths.
    /// </summary>
    public bool loaded = false;
    tk2dBaseSprite s = null;

    public int bundleID = 0;
    public string CollectionName;
    public int spriteID;
    /// <summary>
    /// Passed together with aniSpriteID to spriteAniLoad for the animator's default clip.
    /// </summary>
    public string[] aniCollectionName;
    public int[] aniSpriteID;

    public string fontName;
    public string text;
	// Use this for initialization
	void Awake () {
	}
	
	// Update is called once per frame
	void Update () {
	
	}
    /// <summary>
    /// Only one source is used, in this priority: a non-empty fontName, then a non-empty
    /// aniCollectionName, then a non-empty CollectionName.
    /// </summary>
    public void Load() {
        if (loading == false) {
            loading = true;
                string path = "file:///" + Application.dataPath + "/AssetBundles/C_" + CollectionName + ".unity3d";
            if (fontName != null && fontName.Length > 0) {
                // Expects a TextMesh on the same GameObject; the font comes from the Resources
                // folder under "font/".
                TextMesh fm = base.gameObject.GetComponent<TextMesh>();
                fm.font = (Font)Resources.Load("font/"+fontName);
                fm.text = text;
                // Resources.Load returns synchronously, so this branch can mark itself loaded
                // immediately.
                loaded = true;
            } else {
                if (aniCollectionName != null && aniCollectionName.Length > 0) {
                    tk2dSpriteAnimator ani = base.gameObject.GetComponent<tk2dSpriteAnimator>();

                    // The animator's DefaultClip is handed to the loader; loaded stays false until
                    // the loader invokes LoadComplete.
                    tk2dSpriteAnimationClip anis = ani.DefaultClip;
                    AssetBundleLoad.Instance.spriteAniLoad(anis, path, aniCollectionName, aniSpriteID, LoadComplete);
                } else {
                    // An empty CollectionName means there is nothing to fetch, so the object
                    // counts as loaded straight away.
                    if (CollectionName.Length > 0) {
                        s = base.gameObject.GetComponent<tk2dBaseSprite>();
                        // Reuses any existing tk2dBaseSprite subclass and adds a plain tk2dSprite
                        // only when none exists.
                        if (s == null) {
                            s = base.gameObject.AddComponent<tk2dSprite>() as tk2dSprite;
                        }
                        if (s != null) {
                            AssetBundleLoad.Instance.spriteLoad(s, path, CollectionName, spriteID, LoadComplete);
                        } else {
                            loaded = true;
                        }
                    } else {
                        loaded = true;
                    }
                }
            }
        }
    }
    /// <summary>
    /// Callback given to AssetBundleLoad; it is the only way the bundle paths set loaded.
    /// </summary>
    void LoadComplete() {
        loaded = true;
    }
}

//배경, 구름이 움직이는 것 처리.
public class BGControl : MonoBehaviour {
    /// <summary>
    /// Layer groups; the fade coroutines treat index 0 of MoveBG0..2 as the day layer and index 1
    /// as the night layer.
    /// </summary>
    public GameObject[] MoveBG0;
    public GameObject[] MoveBG1;
    public GameObject[] MoveBG2;
    public GameObject[] MoveBG3;

    public float MoveBG0Speed;
	public float MoveBG1Speed;
	public float MoveBG2Speed;
	public float MoveBG3Speed;

	/// <summary>
	/// Per-object wrap distance filled in Start and read by Update's wrap tests; index i matches
	/// MoveBGn[i].
	/// </summary>
	float[] back0X;
	float[] back1X;
	float[] back2X;
	float[] back3X;

    /// <summary>
    /// Chooses between the two wrap rules in Update and the two width formulas in Start.
    /// </summary>
    public bool longScene = false;

    tk2dSprite s_ballon1, s_ballon2;

	GameObject cam;

    /// <summary>
    /// Objects destroyed in Start when the low-effects setting is on.
    /// </summary>
    public GameObject[] LowEff;

	// Use this for initialization
	void Start () {
        if (UserData.LowEff) {
            for(int i=0; i<LowEff.Length; i++){
                Destroy(LowEff[i]);
            }
        }
        // Restarts the walk through MakePreFab.ChangeBgList from its first entry for this scene.
        MakePreFab.ChangeBgIndex = 0;
		// Update reads this camera's x every frame, so an object named CharCamera has to exist
		// when Start runs.
		cam = GameObject.Find("CharCamera");

		back0X = new float[MoveBG0.Length];
		for(int i=0; i<MoveBG0.Length; i++) {
			if(MoveBG0[i] != null) {
				tk2dSprite s = MoveBG0[i].GetComponent("tk2dSprite") as tk2dSprite;
				if(s != null) {
					// A plain sprite wraps on its half-width: a sprite 800 units wide gives 400.
					back0X[i] = s.GetBounds().extents.x;
				} else {
					tk2dTiledSprite ts = MoveBG0[i].GetComponent("tk2dTiledSprite") as tk2dTiledSprite;
					// A tiled sprite of dimensions.x 3000 at scale 1 gives 1000 here, or 1500 in a
					// long scene.
					back0X[i] = ts.dimensions.x * ts.scale.x - 2000;		// - 2000 destine image aspect ratio issue
					if( longScene == true ) {
						back0X[i] = ts.dimensions.x * ts.scale.x / 2;
					}
				}
			}
		}

		back1X = new float[MoveBG1.Length];
		for(int i=0; i<MoveBG1.Length; i++) {
			if(MoveBG1[i] != null) {
				tk2dSprite s = MoveBG1[i].GetComponent("tk2dSprite") as tk2dSprite;
				if(s != null) {
					back1X[i] = s.GetBounds().extents.x;
				} else {
					tk2dTiledSprite ts = MoveBG1[i].GetComponent("tk2dTiledSprite") as tk2dTiledSprite;
					back1X[i] = ts.dimensions.x * ts.scale.x - 2000;		// - 2000 destine image aspect ratio issue
					if( longScene == true ) {
						back1X[i] = ts.dimensions.x * ts.scale.x / 2;
					}
				}
			}
		}

		back2X = new float[MoveBG2.Length];
		for(int i=0; i<MoveBG2.Length; i++) {
			if(MoveBG2[i] != null) {
				tk2dSprite s = MoveBG2[i].GetComponent("tk2dSprite") as tk2dSprite;
				if(s != null) {
					back2X[i] = s.GetBounds().extents.x;
				} else {
					tk2dTiledSprite ts = MoveBG2[i].GetComponent("tk2dTiledSprite") as tk2dTiledSprite;
					// Same result as the two layers above, with the branches written in the other
					// order.
					if( longScene == true ) {
						back2X[i] = ts.dimensions.x * ts.scale.x / 2;
					} else {
						back2X[i] = ts.dimensions.x * ts.scale.x - 2000;	// - 2000 destine image aspect ratio issue
					}
				}
			}
		}

        // For a background whose name contains "London", the day slots are hidden so the night
        // layers show, and the balloon and its first child are tinted to 0.4 grey.
        if (gameObject.name.Contains("London")) {
            if (MoveBG0[0] != null) MoveBG0[0].SetActive(false);
            if (MoveBG1[0] != null) MoveBG1[0].SetActive(false);
            if (MoveBG2[0] != null) MoveBG2[0].SetActive(false);
            GameObject bl = GameObject.Find("Balloon");
            if (bl != null) {
                GameObject child = bl.transform.GetChild(0).gameObject;
                s_ballon1 = bl.GetComponent<tk2dSprite>();
                s_ballon2 = child.GetComponent<tk2dSprite>();
                // Only the parent sprite is checked before both sprites are tinted, so the child
                // is expected to carry a tk2dSprite as well.
                if (s_ballon1) {
                    s_ballon1.color = new Color(.4f, .4f, .4f, 1);
                    s_ballon2.color = new Color(.4f, .4f, .4f, 1);
                }
            }
            // Destroying the day slots fits the fade code, because both fade paths are skipped
            // while UserData.LowEff is on.
            if (UserData.LowEff) {
                Destroy(MoveBG0[0]);
                Destroy(MoveBG1[0]);
                Destroy(MoveBG2[0]);
            }
        }
	}
	
	/// <summary>
	/// Camera x from the previous frame; Update moves the layers by the difference.
	/// </summary>
	float Prex;
	void Update () {
        // Nothing moves until a change list has been assigned.
        if (MakePreFab.ChangeBgList != null) {
            float d = cam.transform.position.x - Prex;
            // A camera jump of more than 10 units only resynchronises Prex and skips that frame's
            // movement, so layers do not leap by the jump size.
            if (Mathf.Abs(d) > 10)
            {
                Prex = cam.transform.position.x;
                return;
            }
            // During the tutorial, layers drift by a fixed 0.3 per frame whatever the camera does.
            if( UserData.b_tutoPlay ) {
                d = .3f;
            }
		    //배경 움직이기
		    for(int i=0; i<MoveBG0.Length; i++) {
				if(MoveBG0[i] != null) {
					// Layers move opposite to the camera, scaled per group: d = 4 with speed 0.5
					// moves the layer 2 units left.
					MoveBG0[i].transform.localPosition -= new Vector3(d*MoveBG0Speed, 0, 0);
					// Long scene: with back0X 1500, a layer reaching x -1501 is moved right by
					// 3000 to 1499.
					if(longScene == true) {
						if(MoveBG0[i].transform.localPosition.x < -back0X[i]) {
							MoveBG0[i].transform.localPosition += new Vector3(back0X[i]*2, 0, 0);
						}
					} else {
						// Normal scene: with back0X 400, a layer past -1400 is moved right by
						// 2400, so -1401 becomes 999.
						if(MoveBG0[i].transform.localPosition.x < -1000 - back0X[i]) {
							MoveBG0[i].transform.localPosition += new Vector3(2000 + back0X[i], 0, 0);
						}
					}
				}
		    }

		    for(int i=0; i<MoveBG1.Length; i++) {
				if(MoveBG1[i] != null) {
					MoveBG1[i].transform.localPosition -= new Vector3(d*MoveBG1Speed, 0, 0);
					if(longScene == true) {
						if(MoveBG1[i].transform.localPosition.x < -back1X[i]) {
							MoveBG1[i].transform.localPosition += new Vector3(back1X[i]*2, 0, 0);
						}
					} else {
						if(MoveBG1[i].transform.localPosition.x < -1000 - back1X[i]) {
							MoveBG1[i].transform.localPosition += new Vector3(2000 + back1X[i], 0, 0);
						}
					}
				}
		    }

		    for(int i=0; i<MoveBG2.Length; i++) {
				if(MoveBG2[i] != null) {
					MoveBG2[i].transform.localPosition -= new Vector3(d*MoveBG2Speed, 0, 0);
					if(longScene == true) {
						if(MoveBG2[i].transform.localPosition.x < -back2X[i]) {
						    MoveBG2[i].transform.localPosition += new Vector3(back2X[i]*2, 0, 0);
						}
					} else {
						if(MoveBG2[i].transform.localPosition.x < -1000 - back2X[i]) {
						    MoveBG2[i].transform.localPosition += new Vector3(2000 + back2X[i], 0, 0);
						}
					}
				}
		    }

		    // Stored only after moving, so the next frame's d is measured from this frame's camera
		    // x.
		    Prex = cam.transform.position.x;
            // With a list entry of 500 and MapX 100, the trigger fires once the player's x passes
            // 400; the index advances by at most one entry per frame.
            if (UserData.LowEff == false && MakePreFab.ChangeBgIndex < MakePreFab.ChangeBgList.Count)
            { 
                if (MakePreFab.ChangeBgList[MakePreFab.ChangeBgIndex] - MakePreFab.MapX < ResourcesCon.g_Player.transform.position.x)
                {
                    MakePreFab.ChangeBgIndex++;
                    // If a fade is already running, the entry is still consumed but no new fade
                    // starts.
                    if (changing == false)
                    {
                        StartCoroutine(changeBG(1f));
                    }
                }
            }
        }
	}

    /// <summary>
    /// Shared by both changeBG coroutines; set for the length of a fade so a second fade waits or
    /// is skipped.
    /// </summary>
    bool changing = false;
    /// <summary>
    /// Fades day and night layers over time seconds; the direction depends on whether the day slot
    /// is currently shown.
    /// </summary>
    IEnumerator changeBG(float time)
    {
        changing = true;
        bool toNight = false;
        // A visible day layer means the fade goes to night; otherwise it goes back to day.
        if (MoveBG0[0].activeSelf) toNight = true;
        MoveBG0[0].SetActive(true);
        MoveBG1[0].SetActive(true);
        MoveBG2[0].SetActive(true);
        MoveBG0[1].SetActive(true);
        MoveBG1[1].SetActive(true);
        MoveBG2[1].SetActive(true);
        tk2dBaseSprite day0 = MoveBG0[0].GetComponent<tk2dBaseSprite>();
        tk2dBaseSprite day1 = MoveBG1[0].GetComponent<tk2dBaseSprite>();
        tk2dBaseSprite day2 = MoveBG2[0].GetComponent<tk2dBaseSprite>();
        tk2dBaseSprite night0 = MoveBG0[1].GetComponent<tk2dBaseSprite>();
        tk2dBaseSprite night1 = MoveBG1[1].GetComponent<tk2dBaseSprite>();
        tk2dBaseSprite night2 = MoveBG2[1].GetComponent<tk2dBaseSprite>();
        float alpha = 0;

        // Puts each day layer at its night layer's position so the two overlap exactly while
        // crossing.
        MoveBG0[0].transform.position = MoveBG0[1].transform.position;
        MoveBG1[0].transform.position = MoveBG1[1].transform.position;
        MoveBG2[0].transform.position = MoveBG2[1].transform.position;
        if (toNight)
        {
            // The layer that fades in (night here, day in the other branch) gets z lowered by 0.1
            // and the other raised by 0.1, giving a 0.2 gap between them.
            MoveBG0[0].transform.position += new Vector3(0, 0, 0.1f);
            MoveBG1[0].transform.position += new Vector3(0, 0, 0.1f);
            MoveBG2[0].transform.position += new Vector3(0, 0, 0.1f);
            MoveBG0[1].transform.position -= new Vector3(0, 0, 0.1f);
            MoveBG1[1].transform.position -= new Vector3(0, 0, 0.1f);
            MoveBG2[1].transform.position -= new Vector3(0, 0, 0.1f);
            // The incoming layers start fully transparent so the fade begins from the current
            // look.
            night0.color = new Color(night0.color.r, night0.color.g, night0.color.b, 0);
            night1.color = new Color(night1.color.r, night1.color.g, night1.color.b, 0);
            night2.color = new Color(night2.color.r, night2.color.g, night2.color.b, 0);
            float t = 0;
            while (t < time)
            {
                // Ease-out curve: at half of time, nt = sin(PI/4), about 0.71, so most of the
                // change happens early.
                float nt = Mathf.Clamp01(t / time);
                nt = Mathf.Sin(nt * Mathf.PI * .5f);
                alpha = Mathf.Lerp(0, 1, nt);
                // Very small alphas are skipped, so the first frame keeps the zero alpha set
                // above.
                if(alpha>.01f){
                    night0.color = new Color(night0.color.r, night0.color.g, night0.color.b, alpha);
                    night1.color = new Color(night1.color.r, night1.color.g, night1.color.b, alpha);
                    night2.color = new Color(night2.color.r, night2.color.g, night2.color.b, alpha);
                    // Balloon grey goes from 0.6 toward 0.4 as alpha goes to 1 (0.6 - 1/5).
                    s_ballon1.color = new Color(.6f-alpha/5, .6f-alpha/5, .6f-alpha/5, 1);
                    s_ballon2.color = new Color(.6f-alpha/5, .6f-alpha/5, .6f-alpha/5, 1);
                }
                yield return 0;
                // The loop ends before nt reaches 1, so the final balloon tint is set explicitly
                // after it.
                t += tk2dUITime.deltaTime;
            }
            s_ballon1.color = new Color(.4f, .4f, .4f, 1);
            s_ballon2.color = new Color(.4f, .4f, .4f, 1);
            // Only the night layers stay active once the fade ends.
            MoveBG0[0].SetActive(false);
            MoveBG1[0].SetActive(false);
            MoveBG2[0].SetActive(false);
        }
        else
        {
            MoveBG0[0].transform.position -= new Vector3(0, 0, 0.1f);
            MoveBG1[0].transform.position -= new Vector3(0, 0, 0.1f);
            MoveBG2[0].transform.position -= new Vector3(0, 0, 0.1f);
            MoveBG0[1].transform.position += new Vector3(0, 0, 0.1f);
            MoveBG1[1].transform.position += new Vector3(0, 0, 0.1f);
            MoveBG2[1].transform.position += new Vector3(0, 0, 0.1f);
            day0.color = new Color(day0.color.r, day0.color.g, day0.color.b, 0);
            day1.color = new Color(day1.color.r, day1.color.g, day1.color.b, 0);
            day2.color = new Color(day2.color.r, day2.color.g, day2.color.b, 0);
            float t = 0;
            while (t < time)
            {
                float nt = Mathf.Clamp01(t / time);
                nt = Mathf.Sin(nt * Mathf.PI * .5f);
                // alpha runs from 1 to 0, so the day layers' 1 - alpha rises from 0 to 1.
                alpha = Mathf.Lerp(1, 0, nt);
                if(alpha>.01f){
                    day0.color = new Color(day0.color.r, day0.color.g, day0.color.b, 1-alpha);
                    day1.color = new Color(day1.color.r, day1.color.g, day1.color.b, 1-alpha);
                    day2.color = new Color(day2.color.r, day2.color.g, day2.color.b, 1-alpha);
                    float a = (1 - alpha) / 5;
                    // Balloon grey rises from 0.6 toward 0.8 as the day layers appear.
                    s_ballon1.color = new Color(.6f + a, .6f + a, .6f + a, 1);
                    s_ballon2.color = new Color(.6f + a, .6f + a, .6f + a, 1);
                }
                yield return 0;
                t += tk2dUITime.deltaTime;
            }
            s_ballon1.color = new Color(.8f, .8f, .8f, 1);
            s_ballon2.color = new Color(.8f, .8f, .8f, 1);
            // Only the day layers stay active once the fade ends.
            MoveBG0[1].SetActive(false);
            MoveBG1[1].SetActive(false);
            MoveBG2[1].SetActive(false);
        }
        changing = false;
    }

    /// <summary>
    /// Public fade driven by a BgChange: it waits for any running fade, then either tints the back
    /// layer toward changeColor or runs the same day/night swap as changeBG(float), using
    /// changeTime.
    /// </summary>
    public IEnumerator changeBG(BgChange mBgChange)
    {
        if (UserData.LowEff == false && MoveBG2 != null && MoveBG1 != null)
        {
            while (changing)
            {
                yield return 0;
            }
            if (changing == false)
            {
                if (mBgChange.b_color)
                {
                    changing = true;
                    tk2dBaseSprite sp;
                    // The tint goes to MoveBG2's day slot when day is showing, otherwise to its
                    // night slot.
                    if (MoveBG0[0].activeSelf)
                    {
                        sp = MoveBG2[0].GetComponent<tk2dBaseSprite>();
                    }
                    else
                    {
                        sp = MoveBG2[1].GetComponent<tk2dBaseSprite>();
                    }
                    // Starting colour for the lerp; at t = changeTime/2 the colour is about 71% of
                    // the way to changeColor.
                    Color c1 = sp.color;
                    float t = 0;
                    while (t < mBgChange.changeTime)
                    {
                        float nt = Mathf.Clamp01(t / mBgChange.changeTime);
                        nt = Mathf.Sin(nt * Mathf.PI * .5f);
                        sp.color = Color.Lerp(c1, mBgChange.changeColor, nt);
                        yield return 0;
                        t += tk2dUITime.deltaTime;
                    }
                    // The loop stops before nt reaches 1, so the target colour is applied exactly
                    // here.
                    sp.color = mBgChange.changeColor;
                    changing = false;
                }
                else
                {
                    // The swap reads slots 0 and 1 of every group, so it only runs when each group
                    // has at least two entries.
                    if (MoveBG0.Length >= 2 && MoveBG1.Length >= 2 && MoveBG2.Length >= 2)
                    {
                        changing = true;
                        bool toNight = false;
                        if (MoveBG0[0].activeSelf) toNight = true;
                        MoveBG0[0].SetActive(true);
                        MoveBG1[0].SetActive(true);
                        MoveBG2[0].SetActive(true);
                        MoveBG0[1].SetActive(true);
                        MoveBG1[1].SetActive(true);
                        MoveBG2[1].SetActive(true);
                        tk2dBaseSprite day0 = MoveBG0[0].GetComponent<tk2dBaseSprite>();
                        tk2dBaseSprite day1 = MoveBG1[0].GetComponent<tk2dBaseSprite>();
                        tk2dBaseSprite day2 = MoveBG2[0].GetComponent<tk2dBaseSprite>();
                        tk2dBaseSprite night0 = MoveBG0[1].GetComponent<tk2dBaseSprite>();
                        tk2dBaseSprite night1 = MoveBG1[1].GetComponent<tk2dBaseSprite>();
                        tk2dBaseSprite night2 = MoveBG2[1].GetComponent<tk2dBaseSprite>();
                        float alpha = 0;

                        MoveBG0[0].transform.position = MoveBG0[1].transform.position;
                        MoveBG1[0].transform.position = MoveBG1[1].transform.position;
                        MoveBG2[0].transform.position = MoveBG2[1].transform.position;
                        if (toNight)
                        {
                            MoveBG0[0].transform.position += new Vector3(0, 0, 0.1f);
                            MoveBG1[0].transform.position += new Vector3(0, 0, 0.1f);
                            MoveBG2[0].transform.position += new Vector3(0, 0, 0.1f);
                            MoveBG0[1].transform.position -= new Vector3(0, 0, 0.1f);
                            MoveBG1[1].transform.position -= new Vector3(0, 0, 0.1f);
                            MoveBG2[1].transform.position -= new Vector3(0, 0, 0.1f);
                            night0.color = new Color(night0.color.r, night0.color.g, night0.color.b, 0);
                            night1.color = new Color(night1.color.r, night1.color.g, night1.color.b, 0);
                            night2.color = new Color(night2.color.r, night2.color.g, night2.color.b, 0);
                            float t = 0;
                            while (t < mBgChange.changeTime)
                            {
                                float nt = Mathf.Clamp01(t / mBgChange.changeTime);
                                nt = Mathf.Sin(nt * Mathf.PI * .5f);
                                alpha = Mathf.Lerp(0, 1, nt);
                                if (alpha > .01f)
                                {
                                    night0.color = new Color(night0.color.r, night0.color.g, night0.color.b, alpha);
                                    night1.color = new Color(night1.color.r, night1.color.g, night1.color.b, alpha);
                                    night2.color = new Color(night2.color.r, night2.color.g, night2.color.b, alpha);
                                    s_ballon1.color = new Color(.6f - alpha / 5, .6f - alpha / 5, .6f - alpha / 5, 1);
                                    s_ballon2.color = new Color(.6f - alpha / 5, .6f - alpha / 5, .6f - alpha / 5, 1);
                                }
                                yield return 0;
                                t += tk2dUITime.deltaTime;
                            }
                            s_ballon1.color = new Color(.4f, .4f, .4f, 1);
                            s_ballon2.color = new Color(.4f, .4f, .4f, 1);
                            MoveBG0[0].SetActive(false);
                            MoveBG1[0].SetActive(false);
                            MoveBG2[0].SetActive(false);
                        }
                        else
                        {
                            MoveBG0[0].transform.position -= new Vector3(0, 0, 0.1f);
                            MoveBG1[0].transform.position -= new Vector3(0, 0, 0.1f);
                            MoveBG2[0].transform.position -= new Vector3(0, 0, 0.1f);
                            MoveBG0[1].transform.position += new Vector3(0, 0, 0.1f);
                            MoveBG1[1].transform.position += new Vector3(0, 0, 0.1f);
                            MoveBG2[1].transform.position += new Vector3(0, 0, 0.1f);
                            day0.color = new Color(day0.color.r, day0.color.g, day0.color.b, 0);
                            day1.color = new Color(day1.color.r, day1.color.g, day1.color.b, 0);
                            day2.color = new Color(day2.color.r, day2.color.g, day2.color.b, 0);
                            float t = 0;
                            while (t < mBgChange.changeTime)
                            {
                                float nt = Mathf.Clamp01(t / mBgChange.changeTime);
                                nt = Mathf.Sin(nt * Mathf.PI * .5f);
                                alpha = Mathf.Lerp(1, 0, nt);
                                if (alpha > .01f)
                                {
                                    day0.color = new Color(day0.color.r, day0.color.g, day0.color.b, 1 - alpha);
                                    day1.color = new Color(day1.color.r, day1.color.g, day1.color.b, 1 - alpha);
                                    day2.color = new Color(day2.color.r, day2.color.g, day2.color.b, 1 - alpha);
                                    float a = (1 - alpha) / 5;
                                    s_ballon1.color = new Color(.6f + a, .6f + a, .6f + a, 1);
                                    s_ballon2.color = new Color(.6f + a, .6f + a, .6f + a, 1);
                                }
                                yield return 0;
                                t += tk2dUITime.deltaTime;
                            }
                            s_ballon1.color = new Color(.8f, .8f, .8f, 1);
                            s_ballon2.color = new Color(.8f, .8f, .8f, 1);
                            MoveBG0[1].SetActive(false);
                            MoveBG1[1].SetActive(false);
                            MoveBG2[1].SetActive(false);
                        }
                        changing = false;
                    }
                }
            }
        }
    }
}

/// <summary>
/// Carries the settings for one call to BGControl.changeBG: a tint colour when b_color is set,
/// otherwise a day/night swap, lasting changeTime.
/// </summary>
public class BgChange : MonoBehaviour {
    public Color changeColor;
    public bool b_color = false;
    /// <summary>
    /// Counted in the same units that tk2dUITime.deltaTime adds up in the fade loops.
    /// </summary>
    public float changeTime = 1;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
    void OnDrawGizmos()
    {
        // Draws a thin, tall box at the marker's position so it can be found and placed in the
        // scene view.
        Gizmos.DrawCube(transform.position, new Vector3(1, 10, 100));
    }
}
