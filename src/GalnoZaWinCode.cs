/*
 * Runs a window where a paid open reveals five code slots one by one, then animates the box
 * opening, counts up gold, shows item popups and closes back to idle. f_open spends points and
 * either builds a random result locally or sends a request, and msgSocialGachaSC delivers the
 * reply. Both paths fill codeSuc and the reward tables through popUpData. Update drives the
 * sequence through STATE in order _START, _ROLL, _OPEN, _COUNT (only on SUCCESS_OPEN), _POPUP,
 * _CLOSE and back to _NONE. Timing comes from the shared playTime, which the transitions reset.
 * Slots won earlier are kept in UserData.giftCode between opens and cleared once a full open
 * completes.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

public class GalnoZaWinCode : MonoBehaviour {
    public tk2dUIItem u_close;
    public tk2dUIItem u_open;

	/// <summary>
	/// mState starts at the enum default _NONE, the only state in which f_open and f_close do
	/// anything.
	/// </summary>
	public enum STATE{
		_NONE, // 윈도우 열림 이벤트
		_START, // 버튼 좋드 온 이벤트
		_ROLL, // 롤 준비
		_OPEN, // 룰마크 열림
		_COUNT,
		_POPUP, // 팝업 뜸.
		_CLOSE, // 윈도우 제거
	}
	STATE mState;

    public tk2dTextMesh t_GalnoZaNum;
    public tk2dTextMesh t_GalnoZa_Count;

	//code 상자
	public GameObject[] RollMark;
    /// <summary>
    /// Filled in Start from child 0 (RollMarkGold) and child 1 (RollMarkGold2) of each RollMark.
    /// Start indexes slots 0 to 4, so RollMark and RollMarkArrow need at least five entries.
    /// </summary>
    GameObject[] RollMarkGold = new GameObject[5];
	public float RollStartTerm = 0.3f;
	/// <summary>
	/// Set once per slot in _ROLL when its animation stops, so each slot adds to rollGoNum only
	/// once. f_open and f_close clear it.
	/// </summary>
	bool[] b_RollMarkEnd = new bool[5];
	//코드 상자 찾기 ui
	public GameObject[] RollMarkArrow;
    GameObject[] RollMarkGold2 = new GameObject[5];

	public GameObject GalnoZa_Code_EF;
	GameObject[] Code_EF = new GameObject[5];

	//code 창 base
	public GameObject GalnoZa_CodeBaseEF;
	public float GalnoZa_CodeBaseEFTime = 1.0f;
	/// <summary>
	/// In _START this is the index of the next slot to reveal. In _ROLL it counts finished slots.
	/// It is set back to 0 between the two uses.
	/// </summary>
	int rollGoNum;
	bool b_GalnoZa_CodeBaseEF;
	

	//base 흔들림
	public GameObject g_GalnoZa_GuideBase;
	public float GalnoZa_GuideBaseShakeTime = 2.0f;
	bool b_GalnoZa_GuideBaseShake;

	//base Door 이펙트
	public float GalnoZa_BaseDoorEFTime = 0.5f;
	bool b_GalnoZa_BaseDoorEF;

	// 박스 열림 이펙트
	public GameObject[] g_GalnoZa_OpenBaseEF01;
	public GameObject[] g_GalnoZa_OpenBaseEF02;
	public GameObject[] g_GalnoZa_OpenBaseEF04;
	public GameObject g_GalnoZa_OpenBaseEF05;
	public float GalnoZa_OpenBaseEFTime = 2.0f;
	bool b_GalnoZa_OpenBaseEF;

	// 박스 열림 가이드 base UP
	public float GalnoZa_GuideBaseOpenTime = 4.0f;
	bool b_GalnoZa_GuideBaseOpen;

	// 획득 재화 떨어짐
	public float GalnoZa_GoldFallTime = 0.5f;
	bool b_GalnoZa_GoldFall;
	public GameObject[] g_GalnoZa_OpenBaseEF06;
	public float GalnoZa_GoldFallEndTime = 11.0f;
	public float GalnoZa_GoldFallSpeed = 5.0f;
	public float GalnoZa_GoldFallWidth = 60.0f;
	public int popItemNun = 7;
	/// <summary>
	/// Starting heights of the first three falling gold objects, captured in Start. A piece that
	/// drops below -450 is put back at its own height. Start reads g_GalnoZa_OpenBaseEF06[0..2], so
	/// that array needs at least three entries.
	/// </summary>
	float[] GalnoZa_GoldY = new float[3];

	//재화 텍스트
	public tk2dTextMesh GoldCount;
	/// <summary>
	/// Replaced in popUpData by the merged gold reward of an open result. _COUNT counts up to half
	/// of it: 10000 gives getBasicGold 5000.
	/// </summary>
	int getGold = 10000;
	int getBasicGold;

	int viewGold;
	int viewGetGold;

	//박스 열림 아이템 텍스트
	public GameObject[] g_GalnoZa_OpenBaseEF07;
	public float popTime = 2.0f;
	public float popStartTime = 1.0f;
	float PopingTime = 2.0f;
	int popItem;
	/// <summary>
	/// Each row holds a reward type, param1 and param2, and -1 in column 0 marks an empty row.
	/// getItemIndex keeps every reward in arrival order for the falling display. getItemPop merges
	/// repeated types, and its first -1 row ends the popup list.
	/// </summary>
	int[,] getItemIndex = new int[7,3]; // gacha정보
	int[,] getItemPop = new int[7,3]; // gacha정보 카운트 된거
	public GameObject g_getIcon;
	public GameObject g_getIconText;
	public tk2dSprite g_loadingPointIcon;

	public GameObject GalnoZa_PopupBase;
	int popUpWinNum = 0;
	public tk2dUIItem u_GalnoZa_PopupClose;
	/// <summary>
	/// In _POPUP this is true while a popup is showing. f_GalnoZa_PopupClose sets it back to false
	/// so the next one can open.
	/// </summary>
	bool b_GalnoZa_GuideBase;
	public tk2dSprite s_popIcon;
	public TextMesh t_popName;

	public float GalnoZa_CloseStartTime = 0.1f;
	public float GalnoZa_CloseEndTime = 1.0f;
	bool b_GalnoZa_Close;

	float playTime = 0;

	//사운드
	AudioSource GalnoZa_CodeRun;
	AudioSource GalnoZa_CodeComplate;
	AudioSource GalnoZa_DoorMove;
	AudioSource GalnoZa_DoorOpen;
	AudioSource GalnoZa_GoldCoin;
	AudioSource GalnoZa_ItemGet;
	AudioSource GalnoZa_ItemPopup;
	AudioSource GalnoZa_CardSpin;
	/// <summary>
	/// A pool of 20 sources cycled by playCodeRun, so quick ticks can overlap instead of restarting
	/// a single source.
	/// </summary>
	AudioSource[] a_CodeRun = new AudioSource[20];
	int playCodeRun;
	float[] CodeRunY = new float[5];
	public float CodeRunSoundHeight = 30.0f;

	/// <summary>
	/// One success flag per slot. It is copied into each slot's GalnoZa_CodeCal.Suc and decides in
	/// _ROLL whether the slot is marked in UserData.giftCode.
	/// </summary>
	bool[] codeSuc = new bool[5];
	bool netLoading;
	/// <summary>
	/// Null while a reply is pending. _START reveals nothing until it is set.
	/// </summary>
	msg.SocialGacha_SC data;
	void Start() {
		for(int i=0; i<g_GalnoZa_OpenBaseEF01.Length; i++) {
			g_GalnoZa_OpenBaseEF01[i].SetActive(false);
		}
		for(int i=0; i<g_GalnoZa_OpenBaseEF02.Length; i++) {
			g_GalnoZa_OpenBaseEF02[i].SetActive(false);
		}
		for(int i=0; i<g_GalnoZa_OpenBaseEF04.Length; i++) {
			g_GalnoZa_OpenBaseEF04[i].SetActive(false);
		}
		for(int i=0; i<g_GalnoZa_OpenBaseEF06.Length; i++) {
			g_GalnoZa_OpenBaseEF06[i].SetActive(false);
		}

        for (int i = 0; i < 5; i++)
        {
            // Each RollMark needs at least two children, in this order.
            RollMarkGold[i] = RollMark[i].transform.GetChild(0).gameObject;
            RollMarkGold2[i] = RollMark[i].transform.GetChild(1).gameObject;
            RollMark[i].SetActive(false);
            RollMarkArrow[i].SetActive(false);
        }
        g_loadingPointIcon = RollMarkGold[0].GetComponent<tk2dSprite>();



		GalnoZa_Code_EF.SetActive(false);

		GalnoZa_CodeBaseEF.SetActive(false);

		GalnoZa_PopupBase.SetActive(false);

		for(int i=0; i<GalnoZa_GoldY.Length; i++) {
			GalnoZa_GoldY[i] = g_GalnoZa_OpenBaseEF06[i].transform.localPosition.y;
		}

		//음성
		AudioSource[] s = GetComponents<AudioSource>();
		GalnoZa_CodeComplate = s[0];
		GalnoZa_CodeRun = s[1];
		GalnoZa_DoorMove = s[2];
		GalnoZa_DoorOpen = s[3];
		GalnoZa_GoldCoin = s[4];
		GalnoZa_ItemGet = s[5];
		GalnoZa_ItemPopup = s[6];
		GalnoZa_CardSpin = s[7];

		// Pool entries copy the clip and volume of s[1] and never start on their own.
		for(int i=0; i<20; i++) {
			a_CodeRun[i] = gameObject.AddComponent<AudioSource>() as AudioSource;
			a_CodeRun[i].playOnAwake = false;
			a_CodeRun[i].clip = GalnoZa_CodeRun.clip;
			a_CodeRun[i].volume = GalnoZa_CodeRun.volume;
		}

		// Codes won in an earlier open stay visible, showing the second child instead of the
		// first.
		for(int i=0; i<5; i++) {
			if(UserData.giftCode[i] == true) {
				RollMark[i].SetActive(true);
                RollMarkGold[i].SetActive(false);
                RollMarkGold2[i].SetActive(true);
			}
		}

		applyPoint();
        // The window is kept at scale zero for 0.1 s, then ani restores the scale and plays the
        // opening animation.
        transform.localScale = Vector3.zero;
        Invoke("ani", 0.1f);
		StaticMenuData.ScrollCam.viewportRegion = new Vector4(56, 108, 1100, 380);
	}

    void ani() {
        transform.localScale = Vector3.one;
        animation.Play("GalnoZaWinUp");
    }

	void Update () {

        if ( Input.GetKeyDown(KeyCode.O) ) {
            UserData.mNetMain.SendSocialGachaCS();
        }

		// playTime grows in every state. Resetting it at transitions makes each phase's thresholds
		// relative to that phase's start.
		playTime += Time.deltaTime;
        if (mState == STATE._START)
        {
			// Once data exists, one slot is handled every RollStartTerm seconds. With 0.3 all five
			// take about 1.5 s. A slot already held is skipped but still uses up a step, because
			// rollGoNum and playTime change either way.
			if(playTime > RollStartTerm && data != null) {
				netLoading = false;

				if(UserData.giftCode[rollGoNum] == false) {
					playCodeRun++;
					if(playCodeRun > 19)
						playCodeRun = 0;
					if(UserData.EffSound)
						a_CodeRun[playCodeRun].Play();

					RollMark[rollGoNum].SetActive(true);
					RollMark[rollGoNum].GetComponent<GalnoZa_CodeCal>().Suc = codeSuc[rollGoNum];
					RollMarkGold[rollGoNum].SetActive(false);
					// The clip name comes from the index, so slot 2 plays GalnoZa_Code02.
					RollMark[rollGoNum].animation.Play(string.Format("GalnoZa_Code0{0}", rollGoNum));
                    RollMarkArrow[rollGoNum].SetActive(true);
                    RollMarkGold2[rollGoNum].SetActive(false);
				}
				rollGoNum++;

				// 한바퀴 다 돌았을 때
				playTime = 0;
                if (rollGoNum == 5) {
                    if (UserData.mNetMain == null) {
                        mState = STATE._ROLL;
                        rollGoNum = 0;
                    }
                    else if (data != null)
                    {
                        mState = STATE._ROLL;
                        rollGoNum = 0;
                    }
				}
			}
            else
            {

                // While waiting, a net state other than _FirstOk or _Sending spawns the loading
                // prefab. UserData.NetBreaking keeps it to one spawn, and the flag is cleared when
                // the state comes back.
                if (data == null)
                {
                    if (UserData.mNetMain.netState != NET_STATE._FirstOk
                    && UserData.mNetMain.netState != NET_STATE._Sending)
                    {
                        if (!UserData.NetBreaking)
                        {
                            UserData.NetBreaking = true;
                            GameObject mGo = Instantiate(Resources.Load("Prefab/MainMenu/Win/ShotTimeLoading")) as GameObject;
                        }
                    }
                    else
                    {
                        if (UserData.NetBreaking)
                        {
                            UserData.NetBreaking = false;
                        }
                    }
                }
            }

		} else if(mState == STATE._ROLL) {
			// A slot whose animation has stopped is finished once. Skipped, already held slots
			// have no playing animation, so they count on the first frame. A slot still moving
			// plays ticks as it rises.
			for(int i=0; i<5; i++) {
				if(RollMark[i].animation.isPlaying == false) {
					if(b_RollMarkEnd[i] == false) {
						rollGoNum++;
						b_RollMarkEnd[i] = true;
						if(UserData.giftCode[i]) {
						} else {
							// A success marks the code as held and places an effect copy at x =
							// -79.3 + 53*i, so slot 2 lands at 26.7. A failure hides both the mark
							// and the arrow.
							if(codeSuc[i]) {
								UserData.giftCode[i] = true;
								RollMarkGold[i].SetActive(true);
								RollMarkArrow[i].SetActive(false);
								// 이펙트 (성공)
								Code_EF[i] = (GameObject)Instantiate(GalnoZa_Code_EF);
								Code_EF[i].transform.parent = GalnoZa_Code_EF.transform.parent;
								Code_EF[i].SetActive(true);
								Code_EF[i].transform.localPosition = new Vector3(-79.3f+i*53,-89.64f,-1);
								Code_EF[i].animation.Play("GalnoZa_Code_EF");
							} else {
								RollMarkGold[i].SetActive(false);
								RollMarkArrow[i].SetActive(false);
							}
						}
                        // When the fifth slot finishes, the held codes are saved and the open
                        // phase starts from playTime 0.
                        if (rollGoNum == 5)
                        {
							mState = STATE._OPEN;
							playTime = 0;
							UserData.save();
					}
					}
				} else {
					// With CodeRunSoundHeight 30, a slot rising from y 0 to 31 plays a tick and
					// moves its baseline to 31. The next check makes the baseline follow the slot
					// downward, so only upward travel of 30 makes a tick.
					if((RollMark[i].transform.position.y-CodeRunY[i]) > CodeRunSoundHeight) {
						playCodeRun++;
						if(playCodeRun > 19)
							playCodeRun = 0;
						if(UserData.EffSound)
							a_CodeRun[playCodeRun].Play();
						CodeRunY[i] = RollMark[i].transform.position.y;
					}
					if((RollMark[i].transform.position.y-CodeRunY[i]) < 0) {
						CodeRunY[i] = RollMark[i].transform.position.y;
					}
				}
            }
        }
        else if (mState == STATE._OPEN)
        {
			// Each step below fires once, guarded by its flag, once playTime passes its threshold.
			// With the defaults the code-base effect comes at 1 s, the shake and open effects at 2
			// s, and the door decision at 4 s. The base effect animates only on SUCCESS_OPEN, but
			// its sound always plays.
			if(b_GalnoZa_CodeBaseEF == false && playTime > GalnoZa_CodeBaseEFTime) {
				if(data.Result == msg.SocialGachaResult.SUCCESS_OPEN) {
					GalnoZa_CodeBaseEF.SetActive(true);
					GalnoZa_CodeBaseEF.animation.Play("GalnoZa_CodeBaseEF");
				}
				b_GalnoZa_CodeBaseEF = true;
				if(UserData.EffSound)
					GalnoZa_CodeComplate.Play();
			}
			if(b_GalnoZa_GuideBaseShake == false && playTime > GalnoZa_GuideBaseShakeTime) {
				g_GalnoZa_GuideBase.SetActive(true);
				g_GalnoZa_GuideBase.animation.Play("GalnoZa_GuideBase");
				if(UserData.EffSound)
					GalnoZa_DoorMove.Play();
				b_GalnoZa_GuideBaseShake = true;
			}
			if(b_GalnoZa_BaseDoorEF == false && playTime > GalnoZa_BaseDoorEFTime) {
				b_GalnoZa_BaseDoorEF = true;
			}
			if(b_GalnoZa_OpenBaseEF == false && playTime > GalnoZa_OpenBaseEFTime) {
				for(int i=0; i<g_GalnoZa_OpenBaseEF01.Length; i++) {
					g_GalnoZa_OpenBaseEF01[i].SetActive(true);
					g_GalnoZa_OpenBaseEF01[i].animation.Play("GalnoZa_OpenBaseEF01");
				}
				for(int i=0; i<g_GalnoZa_OpenBaseEF02.Length; i++) {
					g_GalnoZa_OpenBaseEF02[i].SetActive(true);
					g_GalnoZa_OpenBaseEF02[i].animation.Play("GalnoZa_OpenBaseEF02");
				}
				for(int i=0; i<g_GalnoZa_OpenBaseEF04.Length; i++) {
					g_GalnoZa_OpenBaseEF04[i].SetActive(true);
					g_GalnoZa_OpenBaseEF04[i].animation.Play("GalnoZa_OpenBaseEF04");
				}
				b_GalnoZa_OpenBaseEF = true;
			}
			// Here the flow splits: SUCCESS_OPEN goes to _COUNT for the gold and item display, and
			// any other result goes straight to _POPUP.
			if(b_GalnoZa_GuideBaseOpen == false && playTime > GalnoZa_GuideBaseOpenTime) {
				for(int i=0; i<g_GalnoZa_OpenBaseEF01.Length; i++) {
					g_GalnoZa_OpenBaseEF01[i].SetActive(false);
				}
				for(int i=0; i<g_GalnoZa_OpenBaseEF02.Length; i++) {
					g_GalnoZa_OpenBaseEF02[i].SetActive(false);
				}
				for(int i=0; i<g_GalnoZa_OpenBaseEF04.Length; i++) {
					g_GalnoZa_OpenBaseEF04[i].SetActive(false);
				}
				if(data.Result == msg.SocialGachaResult.SUCCESS_OPEN) {
					if(UserData.EffSound)
						GalnoZa_DoorOpen.Play();
					g_GalnoZa_OpenBaseEF05.SetActive(true);
					g_GalnoZa_OpenBaseEF05.animation.Play("GalnoZa_OpenBaseEF05");

					// f_close later sets these layers back to UI.
					g_GalnoZa_GuideBase.layer = LayerMask.NameToLayer("MoveUI");
					u_open.gameObject.layer = LayerMask.NameToLayer("MoveUI");
					g_GalnoZa_GuideBase.animation.Play("GalnoZa_GuideBaseDown");
					b_GalnoZa_GuideBaseOpen = true;

					mState = STATE._COUNT;
					PopingTime = 0;
					popItem = 0;
					playTime = 0;

					viewGetGold = 0;
					getBasicGold = getGold/2;

					for(int i=0; i<g_GalnoZa_OpenBaseEF07.Length; i++) {
						g_GalnoZa_OpenBaseEF07[i].SetActive(true);
						g_GalnoZa_OpenBaseEF07[i].animation.Play(string.Format("GalnoZa_OpenBaseEF07_{0}", i));
					}
					g_getIcon.SetActive(false);
					g_getIconText.SetActive(false);
				} else {
					mState = STATE._POPUP;
					b_GalnoZa_GuideBase = false;
					for(int i=0; i<3; i++) {
						g_GalnoZa_OpenBaseEF06[i].SetActive(false);
					}
				}
			}
		} else if(mState == STATE._COUNT) {
			// 월드 획득 증가량
			viewGold = (int)(getBasicGold*playTime/GalnoZa_GoldFallEndTime);
			if(viewGold>getBasicGold) 
				viewGold = getBasicGold;
			GoldCount.text = Util.NumComPrint(viewGold+viewGetGold); GoldCount.Commit();

			// 떨어지는 골드 바디
			if(b_GalnoZa_GoldFall == false) {
				if(playTime > GalnoZa_GoldFallTime) {
					for(int i=0; i<3; i++) {
						g_GalnoZa_OpenBaseEF06[i].SetActive(true);
						// The integer overload excludes the maximum, so the first spawn x falls in
						// -60..59. Heights are stacked 100 apart: -195.3, -295.3, -395.3.
						float pos = UnityEngine.Random.Range(-60, 60);
						g_GalnoZa_OpenBaseEF06[i].transform.localPosition = new Vector3(pos, -195.3f-100*i, -10);
					}
					b_GalnoZa_GoldFall = true;
					if(UserData.EffSound) {
						GalnoZa_GoldCoin.Play();
						GalnoZa_CardSpin.Play();
					}
				}
			} else {
				for(int i=0; i<3; i++) {
					if(g_GalnoZa_OpenBaseEF06[i].activeSelf) {
						// Pieces fall GalnoZa_GoldFallSpeed units per second. Respawns use the
						// float range of ±GalnoZa_GoldFallWidth.
						g_GalnoZa_OpenBaseEF06[i].transform.localPosition += new Vector3(0, -GalnoZa_GoldFallSpeed*Time.deltaTime, 0);
						if(g_GalnoZa_OpenBaseEF06[i].transform.localPosition.y < -450) {
							float pos = UnityEngine.Random.Range(-GalnoZa_GoldFallWidth, GalnoZa_GoldFallWidth);
							g_GalnoZa_OpenBaseEF06[i].transform.localPosition = new Vector3(pos, GalnoZa_GoldY[i], -10);
						}
					}
				}
			}

			PopingTime += Time.deltaTime;

			// 아이템 띄워줌
			if(playTime > popStartTime && PopingTime > popTime && popItem < 7 ) {
				g_getIcon.SetActive(false);
				g_getIconText.SetActive(false);
				PopingTime = 0;

				do {
					if(getItemIndex[popItem, 0] == -1) {
						popItem++;
					}
					if(popItem >= 7)
						return;
				} while(getItemIndex[popItem, 0] == -1);

				// Type 2 rows add half of param1 to the counter: param1 3000 shows +1500. Other
				// types show their sprite icon instead.
				if(getItemIndex[popItem, 0] == 2) {// 금
					tk2dTextMesh g_text = g_getIconText.GetComponent<tk2dTextMesh>();
					g_text.text = string.Format("+{0}", Util.NumComPrint((int)getItemIndex[popItem, 1]/2));
					g_text.Commit();
					g_getIconText.SetActive(true);
					g_getIconText.animation.Play("GalnoZa_OpenBaseGetItem");

					viewGetGold += (int)getItemIndex[popItem, 1]/2;
					GoldCount.gameObject.animation.Play("GalnoZa_GoldCount");
				} else {
					g_getIcon.SetActive(true);
					tk2dSprite g_icon = g_getIcon.GetComponent<tk2dSprite>();
					// 스프라이트 입력
					Util.rewardSprite(ref g_icon, (rewardType)getItemIndex[popItem, 0], getItemIndex[popItem, 1]); 
					g_getIcon.animation.Play("GalnoZa_OpenBaseGetItem");
				}
				if(UserData.EffSound)
					GalnoZa_ItemGet.Play();

				popItem++;
			}

			// At the end time the looping sounds stop, the display is hidden, and popups begin.
			if(playTime > GalnoZa_GoldFallEndTime) {
				GalnoZa_GoldCoin.Stop();
				GalnoZa_CardSpin.Stop();
				g_getIcon.SetActive(false);
				g_getIconText.SetActive(false);
				mState = STATE._POPUP;
				b_GalnoZa_GuideBase = false;
				for(int i=0; i<3; i++) {
					g_GalnoZa_OpenBaseEF06[i].SetActive(false);
				}
				for(int i=0; i<7; i++) {
					print(i + " " + getItemPop[i, 0] + " " + getItemPop[i, 1]);
				}
			}
		} else if(mState == STATE._POPUP) {
			// One popup is open at a time; f_GalnoZa_PopupClose clears b_GalnoZa_GuideBase
			// and advances popUpWinNum to show the next.
			if(!b_GalnoZa_GuideBase) {
				print(string.Format("popUpWinNum {0} getItemPop[popUpWinNum, 0] {1}",popUpWinNum, getItemPop[popUpWinNum, 0]));
				// At the -1 terminator the point display and rank UI are refreshed and the window
				// moves to _CLOSE. On SUCCESS_OPEN all five held codes are also cleared, so the
				// next open starts empty, and the close timer restarts.
				if(getItemPop[popUpWinNum, 0] == -1) {
					applyPoint();
					((RankUICode)Util.FindObjectOfType(typeof(RankUICode))).Apply_GalnoZa(UserData.giftPoint);

					mState = STATE._CLOSE;
					b_GalnoZa_GuideBase = true;

					if(data.Result == msg.SocialGachaResult.SUCCESS_OPEN) {
						if(UserData.EffSound)
							GalnoZa_DoorOpen.Play();
						g_GalnoZa_GuideBase.animation.Play("GalnoZa_GuideBaseUp");
						for(int i=0; i<5; i++) {
							UserData.giftCode[i] = false;
						}
						b_GalnoZa_Close = false;
						playTime = 0;
					}
					UserData.save();
				} else {
					b_GalnoZa_GuideBase = true;
					// makePopUpData also applies the reward to user data, so each reward row is
					// applied when its popup opens.
					makePopUpData(popUpWinNum);
					if(UserData.EffSound)
						GalnoZa_ItemPopup.Play();
					GalnoZa_PopupBase.SetActive(true);
					GalnoZa_PopupBase.animation.Play("GalnoZa_PopupBirth");
					b_GalnoZa_GuideBase = true;

				}
			}
		} else if(mState == STATE._CLOSE) {
			// After GalnoZa_CloseStartTime the open effects replay. After GalnoZa_CloseEndTime
			// they are hidden and the window returns to _NONE, which lets the buttons work again.
			if(!b_GalnoZa_Close) {
				// 팝업창이 닫히고 아이템 획득 UI가 날라가고 border uI 내려가기 시작
				if(playTime > GalnoZa_CloseStartTime) {
					for(int i=0; i<g_GalnoZa_OpenBaseEF01.Length; i++) {
						g_GalnoZa_OpenBaseEF01[i].SetActive(true);
						g_GalnoZa_OpenBaseEF01[i].animation.Play("GalnoZa_OpenBaseEF01");
					}
					for(int i=0; i<g_GalnoZa_OpenBaseEF04.Length; i++) {
						g_GalnoZa_OpenBaseEF04[i].SetActive(true);
						g_GalnoZa_OpenBaseEF04[i].animation.Play("GalnoZa_OpenBaseEF04");
					}

					b_GalnoZa_Close = true;
				}
			} else {
				// 모든 과정이 끝나는 시점
				if(playTime > GalnoZa_CloseEndTime) {
					for(int i=0; i<g_GalnoZa_OpenBaseEF01.Length; i++) {
						g_GalnoZa_OpenBaseEF01[i].SetActive(false);
					}
					for(int i=0; i<g_GalnoZa_OpenBaseEF02.Length; i++) {
						g_GalnoZa_OpenBaseEF02[i].SetActive(false);
					}
					for(int i=0; i<g_GalnoZa_OpenBaseEF04.Length; i++) {
						g_GalnoZa_OpenBaseEF04[i].SetActive(false);
					}

					mState = STATE._NONE;
				}
			}
		}
	}
	/// <summary>
	/// Handlers are added on enable and removed on disable, so enabling again does not add them
	/// twice.
	/// </summary>
	void OnEnable() {
		u_close.OnClick += f_close;
		u_open.OnClick += f_open;
		u_GalnoZa_PopupClose.OnClick += f_GalnoZa_PopupClose;
	}
	void OnDisable() {
		u_close.OnClick -= f_close;
		u_open.OnClick -= f_open;
		u_GalnoZa_PopupClose.OnClick -= f_GalnoZa_PopupClose;
	}
	/// <summary>
	/// Does nothing unless idle. It restores the scroll camera region and buttons, starts the down
	/// animation, and hands the object to Util.DelAfterAni. Slot visuals and layers are reset.
	/// </summary>
	void f_close() {
		if(mState != STATE._NONE) return;
        StaticMenuData.ScrollCam.viewportRegion = StaticMenuData.rankCamSize;
		Util.ButtonOnOff(StaticMenuData.mCam, true);

        animation.Play("GalnoZaWinDown");
        StartCoroutine(Util.DelAfterAni(this.gameObject, null));
		for(int i=0; i<5; i++) {
			RollMark[i].SetActive(false);
            RollMarkArrow[i].SetActive(false);
			b_RollMarkEnd[i] = false;
		}
		g_GalnoZa_GuideBase.layer = LayerMask.NameToLayer("UI");
		u_open.gameObject.layer = LayerMask.NameToLayer("UI");

		mState = STATE._NONE;
	}

	void f_open() {
		if(mState != STATE._NONE) return;

		// The cost is taken before any result exists: giftPoint 25 with giftUsePoint 10 leaves 15.
		// A server reply later replaces giftPoint with its own value.
		if(UserData.giftPoint < UserData.giftUsePoint) {
			new PopUp(PopUp.POPUP_TYPE._Ok, gameObject, txtDataLoad.TextData("notEnough_GiftPoint"), null, null);
			return;
		}

		UserData.giftPoint -= UserData.giftUsePoint;
		applyPoint();
		((RankUICode)Util.FindObjectOfType(typeof(RankUICode))).Apply_GalnoZa(UserData.giftPoint);

		mState = STATE._START;
		playTime = 0;
		rollGoNum = 0;
		for(int i=0; i<5; i++) {
			if(UserData.giftCode[i] == false) {
				RollMark[i].SetActive(false);
			}
            RollMarkArrow[i].SetActive(false);
			b_RollMarkEnd[i] = false;
		}
		b_GalnoZa_CodeBaseEF = false;
		b_GalnoZa_GuideBaseShake = false;
		b_GalnoZa_BaseDoorEF = false;
		b_GalnoZa_OpenBaseEF = false;
		b_GalnoZa_GuideBaseOpen = false;
		b_GalnoZa_GoldFall = false;
		data = null;


		// With no network main the result is built here. Every slot is set to 4, so all succeed
		// and Result stays SUCCESS_OPEN, and the open and bonus reward ids are random. Otherwise
		// data stays null until msgSocialGachaSC.
		if(UserData.mNetMain == null) {
			data = new msg.SocialGacha_SC();
			data.Slots = new msg.SocialSlotInfo();
			data.Slots.Slot1 = 4;
			data.Slots.Slot2 = 4;
			data.Slots.Slot3 = 4;
			data.Slots.Slot4 = 4;
			data.Slots.Slot5 = 4;
			data.OpenRewardId = UnityEngine.Random.Range(0,5);
			data.ExtraRewardId = 0;
			data.BonusRewardId1 = UnityEngine.Random.Range(0, 17);
			data.BonusRewardId2 = UnityEngine.Random.Range(0, 17);
			data.BonusRewardId3 = UnityEngine.Random.Range(0, 17);
			codeSuc[0] = data.Slots.Slot1 == 4 ? true:false;
			codeSuc[1] = data.Slots.Slot2 == 4 ? true:false;
			codeSuc[2] = data.Slots.Slot3 == 4 ? true:false;
			codeSuc[3] = data.Slots.Slot4 == 4 ? true:false;
			codeSuc[4] = data.Slots.Slot5 == 4 ? true:false;
			data.Result = msg.SocialGachaResult.SUCCESS_OPEN;
			for(int i=0; i<5; i++) {
				if(codeSuc[i] == false) {
					data.Result = msg.SocialGachaResult.SUCCESS;
					print(i+" "+codeSuc[i]);
					break;
				}
			}

			applyPoint();
			popUpWinNum = 0;
			popUpData();
		} else {
			applyPoint();
			UserData.mNetMain.SendSocialGachaCS();
            data = null;
		}
		popUpWinNum = 0;
	}

	/// <summary>
	/// Shows the number of affordable opens by integer division: 25 / 10 gives 2. At 0 the
	/// counter's parent is hidden. giftUsePoint must be non-zero, since integer division by zero
	/// throws.
	/// </summary>
	void applyPoint() {
		t_GalnoZaNum.text = UserData.giftPoint.ToString();
		t_GalnoZaNum.Commit();

		if(UserData.giftPoint / UserData.giftUsePoint > 0) {
            t_GalnoZa_Count.transform.parent.gameObject.SetActive(true);
			t_GalnoZa_Count.text = (UserData.giftPoint / UserData.giftUsePoint).ToString();
			t_GalnoZa_Count.Commit();
		} else {
            t_GalnoZa_Count.transform.parent.gameObject.SetActive(false);
		}
	}

	void f_GalnoZa_PopupClose() {
		// PlayQueued lets the closing clip start after the current popup clip. Advancing the index
		// and clearing the flag lets Update show the next row.
		GalnoZa_PopupBase.animation.PlayQueued("GalnoZa_PopupDie");
		popUpWinNum++;
		b_GalnoZa_GuideBase = false;
	}

	/// <summary>
	/// After setting the icon and name, the reward is applied by type. Type 3 adds to cash, type 2
	/// adds to gold, type 6 only refreshes the point display, and types 7 and 9 go through
	/// Util.rewardApply. Any other type is posted with Util.makePost only when there is no network
	/// main.
	/// </summary>
	void makePopUpData(int popUpWinNum) {
		tk2dSprite g_popIcon = s_popIcon.GetComponent<tk2dSprite>();
		Util.rewardSprite(ref g_popIcon, (rewardType)getItemPop[popUpWinNum, 0], getItemPop[popUpWinNum, 1]);
        t_popName.text = txtDataLoad.TextData("RewardUnit2") + " " + Util.rewardName((rewardType)getItemPop[popUpWinNum, 0], getItemPop[popUpWinNum, 1], getItemPop[popUpWinNum, 2]);
		if(getItemPop[popUpWinNum, 0] == 3) {
			UserData.cash += getItemPop[popUpWinNum, 1];
			StaticMenuData.mMainUpUICode.Apply_Cash(UserData.cash);
		} else if(getItemPop[popUpWinNum, 0] == 2) {
			UserData.gold += getItemPop[popUpWinNum, 1];
			StaticMenuData.mMainUpUICode.Apply_Gold(UserData.gold);
		} else if(getItemPop[popUpWinNum, 0] == 6) {
			applyPoint();
		} else if(getItemPop[popUpWinNum, 0] == 7 || getItemPop[popUpWinNum, 0] == 9) {
			Util.rewardApply((rewardType)getItemPop[popUpWinNum, 0],(int)getItemPop[popUpWinNum, 1],(int)getItemPop[popUpWinNum, 2]);
		} else {
            if ( UserData.mNetMain == null ) { 
			    Util.makePost(msg.PostType.SOCIAL_GACHA, (rewardType)getItemPop[popUpWinNum, 0],(short)getItemPop[popUpWinNum, 1], (short)getItemPop[popUpWinNum, 2]);
            }
		}
	}

	int getItemIndexNum;

	/// <summary>
	/// Both tables are reset, then filled. SUCCESS takes only the basic reward, and other results
	/// take the open, extra and three bonus rewards. A row adds at most five entries, so the
	/// terminator at index always fits within seven rows.
	/// </summary>
	void popUpData() {
		int index = 0;
		getItemIndexNum = 0;
		for(int i=0; i<getItemIndex.GetLength(0); i++) {
			getItemIndex[i, 0] = -1;
		}
		for(int i=0; i<getItemPop.GetLength(0); i++) {
			getItemPop[i, 0] = -1;
		}
		if(data.Result == msg.SocialGachaResult.SUCCESS) {
			// 기본보상만
			inputGetItemPop(ref index, data.BasicRewardId, txtDataLoad.mBasicReward);
		} else {
			// 오픈보상 + 익스트라 보상 + 보너스보승*3
			inputGetItemPop(ref index, data.OpenRewardId, txtDataLoad.mOpenReward);
			inputGetItemPop(ref index, data.ExtraRewardId, txtDataLoad.mExtraReward);
			inputGetItemPop(ref index, data.BonusRewardId1, txtDataLoad.mBonusReward);
			inputGetItemPop(ref index, data.BonusRewardId2, txtDataLoad.mBonusReward);
			inputGetItemPop(ref index, data.BonusRewardId3, txtDataLoad.mBonusReward);
			// Gold rows are already merged, so getGold is the total: open gold 2000 plus bonus
			// gold 1000 gives 3000, and _COUNT ramps to 1500.
			for(int i=0; i<getItemPop.GetLength(0); i++) {
				if(getItemPop[i, 0] == 2) {
					getGold = getItemPop[i, 1];
				}
			}
		}
		getItemPop[index, 0] = -1;
	}

	/// <summary>
	/// id must be a key in dic. Reward type 0 is dropped from both tables. Every other reward is
	/// appended to getItemIndex. In getItemPop, CASH, GOLD, LIFE_UP, GALNOZA and COIN add param1 to
	/// an existing row of the same type, and anything else takes a new row at index.
	/// </summary>
	void inputGetItemPop(ref int index, int id, Dictionary<int, SocialRewardsData> dic) {
		if(dic[id].rewardType != 0) {
			getItemIndex[getItemIndexNum, 0] = dic[id].rewardType;
			getItemIndex[getItemIndexNum, 1] = dic[id].rewardParam1;
			getItemIndex[getItemIndexNum, 2] = dic[id].rewardParam2;
			getItemIndexNum++;
			
			for(int i=0; i<getItemPop.GetLength(0); i++) {
				if(getItemPop[i, 0] == (int)rewardType.CASH 
				|| getItemPop[i, 0] == (int)rewardType.GOLD 
				|| getItemPop[i, 0] == (int)rewardType.LIFE_UP 
				|| getItemPop[i, 0] == (int)rewardType.GALNOZA 
				|| getItemPop[i, 0] == (int)rewardType.COIN) {
					if(getItemPop[i, 0] == dic[id].rewardType) {
						getItemPop[i, 1] += dic[id].rewardParam1;
						return;
					}
				}
			}
			getItemPop[index, 0] = dic[id].rewardType;
			getItemPop[index, 1] = dic[id].rewardParam1;
			getItemPop[index, 2] = dic[id].rewardParam2;
			print(getItemPop[index, 0]);
			index++;
		}
	}

    /// <summary>
    /// Storing the reply releases _START, and giftPoint takes the server's value. SUCCESS_OPEN
    /// forces all five slots to succeed. Otherwise a slot succeeds only when its value is 4.
    /// </summary>
    public void msgSocialGachaSC(msg.SocialGacha_SC data) {
        this.data = data;
        UserData.giftPoint = (int)data.GalnoZa;
		if(data.Result == msg.SocialGachaResult.SUCCESS_OPEN) {
			codeSuc[0] = true;
			codeSuc[1] = true;
			codeSuc[2] = true;
			codeSuc[3] = true;
			codeSuc[4] = true;
		} else {
			codeSuc[0] = data.Slots.Slot1 == 4 ? true:false;
			codeSuc[1] = data.Slots.Slot2 == 4 ? true:false;
			codeSuc[2] = data.Slots.Slot3 == 4 ? true:false;
			codeSuc[3] = data.Slots.Slot4 == 4 ? true:false;
			codeSuc[4] = data.Slots.Slot5 == 4 ? true:false;
		}
		popUpData();
    }

}
