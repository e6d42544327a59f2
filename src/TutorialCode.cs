/*
 * Runs a title scene that waits for the logo object to disappear and server info to arrive, then
 * polls loading in Update until the network object reports its first-ok state. It then either
 * starts a dialog script or switches to tap-to-open-menu mode. Two dialog scripts share one step
 * counter, chosen by b_preCacao. Taps in Update and the ok/cancel buttons advance the counter, and
 * makeScene maps each step value to panels, buttons and a text key. The flags b_loading, b_start,
 * b_nickSet and b_touchMenu decide which branch of Update runs. delayTime is reset when a prompt
 * appears and is used to debounce input.
 */
using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;

public class TutorialCode : MonoBehaviour {

	public TextMesh T_Net;

	public GameObject g_black;
	public GameObject g_back;

	public GameObject g_backNight;//밤배경
	
	GameObject logo;

	public GameObject g_TutoBack;
	public tk2dSprite s_Tuto_MapTitle01;
	public GameObject g_TutoNPC_Shadow;
	public GameObject g_dialog;
	public TextMesh t_Text;
	public tk2dSprite s_Char;

	/// <summary>
	/// Current dialog position, read by makeScene. The first script (b_preCacao true) uses 0 to 13
	/// and the second uses 0 to 8.
	/// </summary>
	public int step;
	/// <summary>
	/// Seconds since the last reset. Taps in Update need more than 0.3 and the buttons need more
	/// than 0.1, which stops the tap that opened a prompt from also answering it. It also drives
	/// the loading dots.
	/// </summary>
	float delayTime;

	public GameObject g_next;
	public tk2dUIItem u_btn_ok;
	public tk2dUIItem u_btn_cancel;
	public tk2dUIItem u_btn_end;
	public tk2dUIItem u_Btn_Cacao;
	public tk2dUIItem u_Btn_Skip;
	public GameObject g_NPCExplan;
	public GameObject g_NpcEff;
	public GameObject g_getItemWin;

	public GameObject g_Cacao;
	public GameObject g_Npc01;

	public TextMesh t_LoadText;
	public GameObject g_Title;
	/// <summary>
	/// While true, Update polls network loading and dialog taps are ignored.
	/// </summary>
	bool b_loading;

	//약관 구조를 만들기 위한 구조
	public enum Tuto_State
	{
		_Logo = 1,
		_TutoStartAni,
		_Tuto_0,

		_Agree,
		_Login,
		_Logining,
		_Connenting,

		_Tuto_1
	}

	public GameObject g_AgreementWin;
	public tk2dUIItem u_Btn_AgreementCheck1;
	public tk2dUIItem u_Btn_AgreementCheck2;
	public tk2dUIItem u_Btn_AgreementOk;
	public GameObject g_AgreementCheck1;
	public GameObject g_AgreementCheck2;

	AudioSource playSound;
	AudioSource aniMoveSound;
	AudioSource BGMSound;
	AudioSource TitleBGMSound;
	AudioSource ClickSound;
	AudioSource BGMSound2;

	public GameObject g_Cutton;
	public TextMesh t_ver;
	public GameObject g_Tuto_NickInput;
	public bool b_nickSet;

	Tuto_State mTuto_State;
	
	private void changeState(Tuto_State mState)
	{
		print("pre "+mTuto_State + " now "+ mState);
		mTuto_State = mState;
	}

	GameObject g_PopUp_Notice;
	bool b_Notice;

	// Use this for initialization
	void Start () {
		changeState(Tuto_State._Logo);
		
		// LogoAfterCheck waits until this reference compares null, which is how Unity reports a
		// destroyed object.
		Logo mLogo = Util.FindObjectOfType(typeof(Logo)) as Logo;
		if (mLogo) {
			logo = mLogo.gameObject;
		}
		
		if(UserData.mNetMain != null)
		{
			t_ver.text = UserData.mNetMain.BinVersion;
		}
		else
		{
			t_ver.text = BasicData.Version.ToString();
		}

		g_Cutton.SetActive(false);
		g_TitleAlram.SetActive(false);

		if(UserData.mNetMain == null)
		{
			UserData.load();
		}

		if(UserData.b_tutoPlay)
		{
			UserData.b_firstPlay = true;
		}
		
		// Expects at least six AudioSources on this object, in this order. With fewer, the
		// indexing throws.
		AudioSource[] mSound = GetComponents<AudioSource>();

		playSound = mSound[0];//이펙트효과음
		aniMoveSound = mSound[1];//애니메이션 그림움직일시 나오는 소리	
		BGMSound = mSound[2];
		TitleBGMSound = mSound[3];
		ClickSound = mSound[4];
		BGMSound2 = mSound[5];

		// Leaves the same hidden layout that MakeLoadingTitle builds, but does not start loading.
		// Loading starts later in LogoAfterCheck.
		changeState(Tuto_State._Logining);
		g_TutoBack.SetActive(false);
		s_Tuto_MapTitle01.gameObject.SetActive(false);
		g_TutoNPC_Shadow.SetActive(false);
		g_dialog.SetActive(false);
		u_btn_ok.gameObject.SetActive(false);
		u_btn_cancel.gameObject.SetActive(false);
		u_Btn_Skip.gameObject.SetActive(false);
		u_btn_end.gameObject.SetActive(false);
		g_next.SetActive(false);
		delayTime = 0;
		s_Char.gameObject.SetActive(false);
		s_Char.transform.localPosition = new Vector3(-380,-35,-1);
		
		g_Cacao.SetActive(true);
		u_Btn_Cacao.gameObject.SetActive(false);
		g_Npc01.GetComponent<TransEff>().Apply(0);
		g_Npc01.SetActive(false);
	}

	void OnEnable()
	{
		// The end button shares the ok handler, so it also advances the step. Unsubscribing in
		// OnDisable keeps handlers from doubling when the object is re-enabled.
		u_btn_ok.OnClick += f_btn_ok;
		u_btn_end.OnClick += f_btn_ok;
		u_btn_cancel.OnClick += f_btn_cancel;
		
		u_Btn_Cacao.OnClick += Login;
		u_Btn_Skip.OnClick += f_Btn_Skip;
	}
	
	void OnDisable()
	{
		u_btn_ok.OnClick -= f_btn_ok;
		u_btn_end.OnClick -= f_btn_ok;
		u_btn_cancel.OnClick -= f_btn_cancel;
		
		u_Btn_Cacao.OnClick -= Login;
		u_Btn_Skip.OnClick -= f_Btn_Skip;
	}

	public IEnumerator dialogDie()
	{
		TransEff Trans_dialog = g_dialog.GetComponent<TransEff>();
		Trans_dialog.ApplyOff(0.5f);
		
		tk2dSpriteAnimator tsani = s_Char.gameObject.GetComponent<tk2dSpriteAnimator>();
		tsani.Stop();
		s_Char.SetSprite(28);
		
		float dialogBirthTime = 0.3f;
		// Slides the character off to the left with a sine ease-out. For example, at t = 0.15, nt
		// = sin(0.5·π/2) ≈ 0.707, so x ≈ -388.68 - 0.707·611.32 ≈ -820.9.
		Vector3 fromPos = new Vector3(-388.6833f,-12,-1);
		Vector3 toPos = new Vector3(-1000,-12,-1);
		float t = 0;
		while(t<dialogBirthTime)
		{
			float nt = Mathf.Clamp01(t/dialogBirthTime);
			nt = Mathf.Sin(nt*Mathf.PI*0.5f);
			s_Char.transform.localPosition = Vector3.Lerp(fromPos,toPos,nt);
			yield return 0;
			t += Time.deltaTime;
		}
		// Returns the hidden character to its resting spot so the next appearance starts there.
		s_Char.transform.localPosition = new Vector3(-380,-35,-1);
		
		Trans_dialog.Off = false;
		Trans_dialog.On = false;
		Trans_dialog.Apply(1);
		
		g_dialog.SetActive(false);
		u_btn_end.gameObject.SetActive(false);

		g_TutoBack.SetActive(false);
		s_Char.gameObject.SetActive(false);
		g_next.SetActive(false);
		u_Btn_Skip.gameObject.SetActive(false);
		delayTime = 0;
		g_backNight.SetActive(true);
		g_Cacao.SetActive(true);

		playSound.Stop();
		BGMSound.Stop();
		if(UserData.BGMSound)
		{
			TitleBGMSound.Play();
		}

	}
	
	float loadingTime;
	/// <summary>
	/// True selects the first script ("firstDig" keys). cacaoOk clears it and switches to the
	/// second script ("firstTutoDig" keys).
	/// </summary>
	bool b_preCacao = true;

	/// <summary>
	/// Blocks dialog taps until startAniEnd or the first-ok branch in Update clears it.
	/// </summary>
	bool b_start = true;
	

	// Update is called once per frame
	void Update () {
		if (T_Net && UserData.mNetMain) {
			T_Net.text = UserData.mNetMain.mSEND_STATUS.ToString();
			T_Net.gameObject.SetActive(false);
		}

		LogoAfterCheck();

		// Menu mode waits for any notice popup to close. The prompt blinks, hidden when the time
		// mod 0.3 is above 0.2 (for example 0.25) and shown otherwise, so it is visible two thirds
		// of each cycle. The return skips the rest of Update.
		if(b_touchMenu && g_PopUp_Notice == null)
		{
			g_TitleAlramTime += Time.deltaTime;
			if(g_TitleAlramTime % 0.3f >0.2f)
			{
				g_TitleAlram.SetActive(false);
			}
			else
			{
				g_TitleAlram.SetActive(true);
			}
			if(Input.GetMouseButtonDown(0))
			{
				GoMenuLoad();
			}
			return;
		}
		if(b_loading)
		{
			loadingTime += Time.deltaTime;
			// After one second, or as soon as loading succeeds, the title is swapped for the load
			// text and the notice is made at most once.
			if(loadingTime >1 || (UserData.mNetMain != null && UserData.mNetMain.netState == NET_STATE._FirstOk))
			{
				g_Title.SetActive(false);
				t_LoadText.gameObject.SetActive(true);
				if(!b_Notice)
				{
					b_Notice = true;
					MakeNotice();
				}
			}

			if(UserData.mNetMain != null)
			{
				// Completion also waits for the notice popup to be gone, so the result is not
				// acted on behind it.
				if(UserData.mNetMain.netState == NET_STATE._FirstOk && g_PopUp_Notice == null)
				{
					if(UserData.nowMapIndex == 0)
					{
						UserData.b_firstPlay = true;
						UserData.b_tutoPlay = true;
					}
					else
					{
						UserData.b_firstPlay = true;
						UserData.b_tutoPlay = true;
					}

					
					// Map index 0 leads through loadingEnd to cacaoOk and the second script. Any
					// other index clears both flags, so loadingEnd goes to menuLoad.
					if(UserData.b_firstPlay)
					{
						if(UserData.nowMapIndex == 0)
						{
							UserData.b_firstPlay = true;
							UserData.b_tutoPlay = true;
							UserData.save();
							loadingEnd();
							
							// cacaoOk sets b_loading back to true, so clearing b_start here and
							// b_loading below is what lets dialog taps through.
							b_start = false;
							b_preCacao = false;
							changeState(Tuto_State._Tuto_1);
						}
						else
						{
							UserData.b_firstPlay = false;
							UserData.b_tutoPlay = false;
							UserData.save();
							loadingEnd();
						}
					}
					else
					{
						UserData.b_firstPlay = false;
						UserData.b_tutoPlay = false;
						loadingEnd();
					}

					b_loading = false;
				}
				else if(UserData.mNetMain.loadingIndex == -2)// DataUpgrade
	            {
	                    t_LoadText.text = txtDataLoad.TextData("DataUpgrade",null) + "(" + UserData.mNetMain.LoadfileNum + "/" + UserData.mNetMain.LoadfileMaxNum +")";
	            }
				else if(UserData.mNetMain.loadingIndex == -1)
				{
					t_LoadText.text = txtDataLoad.TextData("NET_CHECKING",null);
					if(!b_Notice)
					{
						b_Notice = true;
						MakeNotice();
					}
				}
				else
				{
					// Index 0 uses the base key, 1 to 12 append the index (for example
					// "TitleLoading5"), and larger values reuse "TitleLoading4".
					if(UserData.mNetMain.loadingIndex ==0)
					{
						t_LoadText.text = txtDataLoad.TextData("TitleLoading",null);
					}
					else if(UserData.mNetMain.loadingIndex <= 12)
					{
						t_LoadText.text = txtDataLoad.TextData("TitleLoading"+UserData.mNetMain.loadingIndex,null);
					}
					else
					{
						t_LoadText.text = txtDataLoad.TextData("TitleLoading4",null);
					}

					// Gives 0 to 3 dots cycling each second. For example, delayTime 5.7 gives 5 %
					// 4 = 1 dot.
					int floadLen = Mathf.Min((int)delayTime%4,4);

					for(int i=0;i<floadLen;) // ... 출력
					{
						t_LoadText.text += ".";
						++i;
					}
				}
			}
		}

		
		delayTime += Time.deltaTime;

		if(!b_loading && !b_start && !b_nickSet)
		{
	
			//--------------------------튜토리얼 화면에서 클릭 
			if(b_preCacao)
			{
				// In the first script a tap advances only when no ok or end button is showing, so
				// those prompts must be answered with the buttons.
				if(!u_btn_end.gameObject.activeSelf && !u_btn_ok.gameObject.activeSelf 
				   && g_dialog.activeSelf && Input.GetMouseButtonUp(0) && delayTime >0.3f)
				{
	
					++step;
					makeScene();
	
					if(UserData.EffSound)
					{
						ClickSound.Play();
					}
				}
				
				// Spins the effect at 90 degrees per second of game time.
				g_NpcEff.transform.rotation = Quaternion.Euler(new Vector3(0,0,90*Time.time));
			}
			else
			{
				if(g_dialog.activeSelf && Input.GetMouseButtonUp(0) && delayTime >0.3f)
				{
	
					++step;
					makeScene();
	
					if(UserData.EffSound)
					{
						ClickSound.Play();
					}
				}
			}
		}
	}
	void goTutoMap()
	{
		UserData.b_firstPlay = false;
		UserData.b_tutoPlay = true;
		UserData.save();
		Application.LoadLevel("tutoMap");
		// Keeps the current map index in NextMapIndex and zeroes nowMapIndex for the tutorial map.
		UserData.NextMapIndex = UserData.nowMapIndex;
		UserData.nowMapIndex = 0;
	}
	/// <summary>
	/// Showing the yes/no buttons hides the next arrow and resets delayTime, so the 0.1 s button
	/// guard applies.
	/// </summary>
	void yesnoBirth(bool b)
	{
		if(b)
		{
			delayTime = 0;
			g_next.SetActive(false);
			u_btn_ok.gameObject.SetActive(true);
			u_btn_cancel.gameObject.SetActive(true);
		}
		else
		{
			g_next.SetActive(true);
			u_btn_ok.gameObject.SetActive(false);
			u_btn_cancel.gameObject.SetActive(false);
		}
	}
	
	/// <summary>
	/// Applies the step just set by the caller. In the first script, steps 1, 3 and 5 ask yes/no, 8
	/// and 9 toggle the explanation panel, 11 shows the end button, 12 starts loading without text,
	/// and 13 or more stops the sound. In the second script, step 1 opens nickname input and sets
	/// b_nickSet, which blocks taps. Steps 3 and 4 toggle the item window, step 7 closes the
	/// curtain and loads the tutorial map 0.7 s later, and step 8 stops.
	/// </summary>
	public void makeScene()
	{
		if(b_preCacao)
		{
			if(step<13)
			{
				if(step == 1 || step == 3 || step == 5)
				{
					yesnoBirth(true);
				}
				else
				{
					yesnoBirth(false);
				}
			}

			if(step == 8)
			{
				g_NPCExplan.SetActive(true);
				s_Char.color = Color.white;
			}
			else if(step == 9)
			{
				g_NPCExplan.SetActive(false);
			}
			else if(step == 11)
			{
				g_black.SetActive(false);
				g_next.SetActive(false);
				u_btn_end.gameObject.SetActive(true);
				
				tk2dSpriteAnimator tsani = s_Char.gameObject.GetComponent<tk2dSpriteAnimator>();
				tsani.Play("MissionHands");
			}
			else if(step == 12)
			{
				MakeLoadingTitle();
				return;
			}
			else if(step >= 13)
			{
				playSound.Stop();
				BGMSound.Stop();
				
				return;
			}
			g_dialog.SetActive(true);
			// The text key is the prefix plus the step, for example "firstDig4".
			t_Text.text = txtDataLoad.TextData("firstDig" + step,null);
			
		}
		else
		{
			if(step == 1)
			{
				b_nickSet = true;
				g_Tuto_NickInput.SetActive(true);
			}
			else if(step == 3)
			{
				g_getItemWin.SetActive(true);
			}
			else if(step == 4)
			{
				g_getItemWin.SetActive(false);
			}
			else if(step == 7)
			{
				g_Cutton.SetActive(true);
				g_Cutton.animation.Play("cuttonClose");
				Util.cuttonSound(g_Cutton);
				
				Invoke("goTutoMap", 0.7f);
			}
			else if(step == 8)// 끝
			{
				return;
			}
			g_dialog.SetActive(true);
			t_Text.text = txtDataLoad.TextData("firstTutoDig" + step,null);
			
			// If a nickname of two or more characters exists, step 0 still shows its text, but the
			// counter moves to 1. The next tap then gives step 2, skipping nickname input.
			if(step == 0)
			{
				if(UserData.myUserData.nickName.Length > 1)
				{
					++step;
					print("nickName "+UserData.myUserData.nickName + " "+UserData.myUserData.nickName.Length);
				}
			}
		}
	}
	

	
	
	/// <summary>
	/// Runs once, guarded by b_LogoAfter. Without a network object, menu mode starts after 3
	/// seconds. Otherwise title music plays and the network init starts.
	/// </summary>
	private void LogoAfterCheck()
	{

		if(!b_LogoAfter)
		{
			if(UserData.mServerInfoData != null && logo == null)
			{
				b_LogoAfter = true;
				
				g_Npc01.SetActive(true);
				b_loading = true;
				if(UserData.mNetMain == null){
					Invoke("menuLoad", 3);
				}
				else{
					if(UserData.BGMSound)
					{
						TitleBGMSound.Play();
					}
					UserData.mNetMain.netInit();
				}


			}
		}
	}

	bool b_LogoAfter;
	
	void startAniEnd()
	{
		g_dialog.SetActive(true);
		s_Char.gameObject.SetActive(true);
		g_next.SetActive(true);
		t_Text.gameObject.SetActive(true);
		u_Btn_Skip.gameObject.SetActive(true);
		
		step = 0;
		makeScene();
		
		g_TutoNPC_Shadow.SetActive(false);
		
		b_start = false;
		changeState(Tuto_State._Tuto_0);
		
	}
	
	
	bool b_touchMenu;
	
	public GameObject g_TitleAlram;
	float g_TitleAlramTime;
	
	bool b_end;
	
	/// <summary>
	/// Builds the popup only when the notice text is non-empty, the view flag is 1 and no popup
	/// exists yet.
	/// </summary>
	void MakeNotice()
	{
		if(UserData.mServerInfoData.NoticeText != null && UserData.mServerInfoData.NoticeText.Length >= 1)
		{
			if(UserData.mServerInfoData.view_textNotice == 1 && g_PopUp_Notice == null) // view_textNotice 값이 1이면 노출 시킨다.
			{
				g_PopUp_Notice = Instantiate(Resources.Load( "Prefab/MainMenu/Win/PopUp_Notice" )) as GameObject;
				g_PopUp_Notice.transform.localScale = Vector3.zero;
				g_PopUp_Notice.GetComponent<PopUp_NoticeCode>().Init(UserData.mServerInfoData.NoticeText);
			}
		}
	}

	/// <summary>
	/// Either flag set goes straight to the second dialog script. With no network object, the menu
	/// is reached only through menuLoad. With one, it waits for the first-ok state.
	/// </summary>
	void loadingEnd()
	{
		if(UserData.b_firstPlay || UserData.b_tutoPlay)
		{
			cacaoOk();
		}
		else
		{
		
			if(UserData.mNetMain == null){
				if(UserData.b_tutoPlay)
				{
					Application.LoadLevel("tutoMap");
				}
				else
				{
					menuLoad();
				}
			}else{
				if(UserData.mNetMain.netState == NET_STATE._FirstOk)
				{
					menuLoad();
				}
			}
		}
	}

	
	void menuLoad()
	{
		b_touchMenu = true;
		t_LoadText.gameObject.SetActive(false);
		g_TitleAlram.SetActive(true);
	}
	
	/// <summary>
	/// b_end ignores repeated taps. The curtain survives the scene load so the closing animation is
	/// not cut off.
	/// </summary>
	void GoMenuLoad()
	{
		if(!b_end)
		{
			b_end = true;
			DontDestroyOnLoad(g_Cutton);
			g_Cutton.SetActive(true);
			g_Cutton.animation.Play("cuttonClose");
			Util.cuttonSound(g_Cutton);
			Invoke("goMenu", 0.7f);
		}
	}
	
	void goMenu()
	{
		Application.LoadLevel("Menu0403");
	}

	void f_btn_ok()
	{
		//ok
		if(delayTime > 0.1f)
		{
			++step;
			makeScene();
		}
	}
	
	/// <summary>
	/// Jumps straight to step 7 in either script. In the second script that closes the curtain and
	/// enters the tutorial map.
	/// </summary>
	void f_btn_cancel()
	{
		if(delayTime > 0.1f)
		{
			step = 7;
			makeScene();
		}
	}

	/// <summary>
	/// Stops the loading poll so the login button can be used.
	/// </summary>
	public void OnBtn_Cacao()
	{
		print("OnBtn_Cacao");
		
		u_Btn_Cacao.gameObject.SetActive(true);
		
		b_loading = false;
		
		changeState(Tuto_State._Login);
	}

	public void OffBtn_Cacao()
	{
		u_Btn_Cacao.gameObject.SetActive(false);
		b_loading = true;
	}

	/// <summary>
	/// With a network object, loading resumes and Update handles the result. Without one, the
	/// second dialog script starts at once.
	/// </summary>
	void Login()
	{
		if(delayTime > 0.1f)
		{
			changeState(Tuto_State._Connenting);
			
			u_Btn_Cacao.gameObject.SetActive(false);
			
			if(UserData.mNetMain!= null)
			{
				UserData.mNetMain.netInit();
				
				b_loading = true;
			}
			else{
				cacaoOk();
				b_loading = false;
			}
		}
	}
	
	/// <summary>
	/// Starts the second dialog script at step 0 and swaps title music for tutorial music.
	/// </summary>
	void cacaoOk()
	{
		g_Cacao.SetActive(false);
		b_loading = true;
		
		s_Char.gameObject.SetActive(true);
		tk2dSpriteAnimator tsani = s_Char.gameObject.GetComponent<tk2dSpriteAnimator>();
		tsani.Play("Normal");
		g_next.SetActive(true);
		
		step = 0;
		b_preCacao = false;
		makeScene();
		
		g_TutoBack.SetActive(true);
		
		t_Text.gameObject.SetActive(true);
		
		TitleBGMSound.Stop();
		if(UserData.BGMSound)
		{
			BGMSound.Play();
		}

		//튜토리얼 화면 전체에서 클릭할수있도록
		GameObject go = GameObject.Find("tk2dCamera0");
		// Widens the camera viewport to the full screen so taps register anywhere.
		go.GetComponent<tk2dCamera>().viewportRegion = new Vector4(0,0f,1,1f);
	}
	
	void f_Btn_Skip()// 게임 시작 Skip 버튼
	{
		// Setting step to 13 after loading starts means any later makeScene in the first script
		// only stops the sound.
		if(b_preCacao)
		{
			MakeLoadingTitle();
			step = 13;
		}
		else
		{
			
			
		}
	}
	
	/// <summary>
	/// Resets to the bare title layout and restarts loading. Without a network object, menu mode
	/// follows after 3 seconds.
	/// </summary>
	void MakeLoadingTitle()
	{
		changeState(Tuto_State._Logining);
		g_TutoBack.SetActive(false);
		s_Tuto_MapTitle01.gameObject.SetActive(false);
		g_TutoNPC_Shadow.SetActive(false);
		g_dialog.SetActive(false);
		u_btn_ok.gameObject.SetActive(false);
		u_btn_cancel.gameObject.SetActive(false);
		u_Btn_Skip.gameObject.SetActive(false);
		u_btn_end.gameObject.SetActive(false);
		g_next.SetActive(false);
		delayTime = 0;
		s_Char.gameObject.SetActive(false);
		s_Char.transform.localPosition = new Vector3(-380,-35,-1);
		
		g_Cacao.SetActive(true);
		u_Btn_Cacao.gameObject.SetActive(false);
		g_Npc01.GetComponent<TransEff>().Apply(0);
		g_Npc01.SetActive(false);

		b_loading = true;
		if(UserData.mNetMain == null){
			Invoke("menuLoad", 3);
		}
		else{
			UserData.mNetMain.netInit();
		}
	}
	
	void mapTile0()
	{
		s_Tuto_MapTitle01.SetSprite(34);
		s_Tuto_MapTitle01.scale = Vector3.one;
	}
	void mapTile1()
	{
		// Shows the title sprite at double scale with a different frame. mapTile0 restores normal
		// scale.
		s_Tuto_MapTitle01.scale = Vector3.one * 2;
		s_Tuto_MapTitle01.SetSprite(35);
	}
	/// <summary>
	/// Plays the movement sound only when effect sounds are enabled.
	/// </summary>
	void soundAni()
	{
		if(UserData.EffSound)
		{
			aniMoveSound.Play();
		}
	}
	

}
