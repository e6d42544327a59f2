/*
 * Drives a pause popup with Play and Exit buttons and a 3-2-1 resume countdown. In menu and
 * tutorial scenes it starts hidden at zero scale; in game scenes Start freezes time. Because
 * scaled time is stopped, the countdown is timed with DateTime.Now. When count reaches zero, the
 * popup is destroyed, the paused character state and music are restored, and time resumes. Exit
 * quits from the menu, reports a lost game to the network and keeps resending it, or unloads
 * resources and loads the menu scene.
 */
using UnityEngine;

public class GameOutWinCode : MonoBehaviour {

	public tk2dUIItem u_Btn_Play;
	public tk2dUIItem u_Btn_Exit;
	public tk2dSprite s_count;

	public tk2dUIItem u_BannerImg;

	private bool counting = false;
	private int count = 3;
	private bool b_out = false;

	/// <summary>
	/// Wall-clock start of the current countdown tick; Time-based timing would not advance while
	/// Time.timeScale is 0.
	/// </summary>
	private System.DateTime countStart;

	public AudioSource countingSound;

	// Use this for initialization
	void Start () {
		if(Application.loadedLevelName.Contains("Menu") || Application.loadedLevelName.Contains("tuto"))
		{
			// Zero scale hides the popup without disabling it, so Update still handles Escape; the
			// Escape branch below only acts when the scale is non-zero.
			transform.localScale = Vector3.zero;
		}
		else
		{
			tk2dUIManager tui = GameObject.Find("tk2dUIManager").GetComponent<tk2dUIManager>();
			tui.UICamera = GameObject.Find("UICamera").GetComponent<Camera>();
			Time.timeScale = 0.0f;
		}
	}

	/// <summary>
	/// Seconds until the game-over message is resent. It only counts down while netState is
	/// _FirstOk, and when it reaches zero the message is resent and the delay reset to 1.
	/// </summary>
	private float overCount = 0.0f;

	// Update is called once per frame
	void Update () {
		if(UserData.b_tutoPlay)
			return;

		if(overCount > 0.0f)
		{
			if(UserData.mNetMain != null)
			{
				if(UserData.mNetMain.netState == NET_STATE._FirstOk)
				{
					overCount -= Time.deltaTime;
				}
				
				if(overCount <= 0.0f)
				{
					MissionData pd = txtDataLoad.mMissionData[UserData.nowMapIndex][UserData.nowMissionIndex];
					UserData.mNetMain.SendGameOverCS(pd.index, false, 0.0f, 0, 0, 0, 0, ResourcesCon.mItemFuc.b_revival);
					overCount = 1.0f;
				}
			}
		}

		if(b_out)
		{
			Application.LoadLevel("Menu0403");
			ResourcesCon.UnLoad();
		}

		if(Input.GetKeyDown(KeyCode.Escape))
		{
			if(Application.loadedLevelName.Contains("Menu"))
			{
				Plugins.Instance.QuitGame();
			}
			else
			{
				if(transform.localScale != Vector3.zero)
				{
					BoxCollider btn_playBox = u_Btn_Play.GetComponent<BoxCollider>();
					if(btn_playBox.enabled == true)
					{
						// The countdown shows sprite 4, then 1, then 3 as count goes 3, 2, 1. This
						// path plays no sound for the first number, unlike f_Btn_Play.
						s_count.SetSprite(4);
						s_count.gameObject.SetActive(true);
						counting = true;
						count = 3;
						
						u_Btn_Play.gameObject.SetActive(false);
						u_Btn_Exit.gameObject.SetActive(false);
						
						countStart = System.DateTime.Now;
					}
				}
			}
		}
		else if(counting)
		{
			// One tick per elapsed second: count becomes 2 after just over 1 s, 1 after about 2 s,
			// and 0 after about 3 s, which resumes play.
			if(((System.DateTime.Now - countStart).TotalSeconds) > 1.0)
			{
				countStart = System.DateTime.Now;
				
				count--;
				if(count == 2)
				{
					s_count.SetSprite(1);
					if(UserData.EffSound)
					{
						countingSound.Play();
					}
				}
				else if(count == 1)
				{
					s_count.SetSprite(3);
					if(UserData.EffSound)
					{
						countingSound.Play();
					}
				}
				else if(count == 0)
				{
					Destroy(gameObject);					
					UserData.mCharacterState = UserData.mPauseState;
					
					if(UserData.BGMSound)
					{
						// ShowTimeSound is chosen only when paused in the bonus state with
						// mBONUS_STATE between _BONUS_LEFT and _BONUS_RIGHT inclusive, by integer
						// value; otherwise BGSound is used.
						if(UserData.mPauseState == UserData.CHARACTER_STATE._BONUS && 
						   ((int)UserData.mBONUS_STATE >= (int)UserData.BONUS_STATE._BONUS_LEFT && 
						 (int)UserData.mBONUS_STATE <= (int)UserData.BONUS_STATE._BONUS_RIGHT))
						{
							ResourcesCon.ShowTimeSound.Play();
						}
						else
						{
							ResourcesCon.BGSound.Play();
						}
					}
					
					Time.timeScale = 1.0f;
				}
			}
		}
	}

	void OnEnable() {
		u_Btn_Play.OnClick += f_Btn_Play;
		u_Btn_Exit.OnClick += f_Btn_Exit;

		if(u_BannerImg != null)
			u_BannerImg.OnClick += f_BannerImg;
		// Clears any countdown left running when the popup was disabled.
		counting = false;
	}
	
	void OnDisable() {
		u_Btn_Play.OnClick -= f_Btn_Play;
		u_Btn_Exit.OnClick -= f_Btn_Exit;

		if(u_BannerImg != null)
			u_BannerImg.OnClick -= f_BannerImg;
	}

	void f_Btn_Play() {
		if(Application.loadedLevelName.Contains("Menu"))
		{
			transform.localScale = Vector3.zero;
		}
		else
		{
			s_count.SetSprite(4);
			s_count.gameObject.SetActive(true);
			
			counting = true;
			count = 3;
			
			u_Btn_Play.gameObject.SetActive(false);
			u_Btn_Exit.gameObject.SetActive(false);
			
			countStart = System.DateTime.Now;

			if(UserData.EffSound)
			{
				countingSound.Play();
			}
		}
	}
	
	void f_Btn_Exit() {
		Util.ButtonOnOff(gameObject, false);
		// Time is restored first because Invoke and Time.deltaTime follow scaled time; otherwise
		// Quit, OutF and the overCount resend would never run.
		Time.timeScale = 1.0f;
		
		if(Application.loadedLevelName.Contains("Menu"))
		{
			Invoke("Quit", 0.1f);
		}
		else if(UserData.mNetMain != null)
		{
			// Score, gold and social count are zeroed before the loss is reported. Setting
			// overCount then arms the resend loop in Update.
			MissionData pd = txtDataLoad.mMissionData[UserData.nowMapIndex][UserData.nowMissionIndex];
			UserData.nowScore = 0;
			ResourcesCon.mGameUI.scoreA = Util.ValueChange(UserData.nowScore);
			UserData.nowGold = 0;
			ResourcesCon.mGameUI.goldA = Util.ValueChange(UserData.nowGold);
			UserData.getedSocialNum =0;
			UserData.mNetMain.SendGameOverCS(pd.index, false, 0.0f, 0, 0, 0, 0, ResourcesCon.mItemFuc.b_revival);
			UserData.randomBoxType = 2;
			overCount = 1.0f;
		}
		else
		{
			ResourcesCon.UnLoad();
			Invoke("OutF", 0.2f);
		}
	}
	
	public void OutF()
	{
		Application.LoadLevel("Menu0403");
	}

	void Quit()
	{
		Plugins.Instance.IgawCommon_endSession();
		Plugins.Instance.ExitGame();
		
		Application.Quit();
	}

	public void menuGo()
	{
		b_out = true;
	}

	public void f_BannerImg()
	{
		Application.OpenURL("http://tieba.baidu.com/f?kw=%E4%BC%A0%E8%AF%B4%E7%9A%84%E7%9B%97%E8%B4%BC%E7%8E%8B&ie=utf-8&qq-pf-to=pcqq.c2c");
	}
}
