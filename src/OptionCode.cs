/*
 * Runs the options window. birth swaps it in for the ranking window and sets each toggle's sprite
 * from UserData, and f_close reverses those animations. Each button either flips a setting and
 * saves it or opens a popup or another window. Confirmation popups call back into the private
 * methods that do the work, such as logout, account withdrawal, tutorial replay and rival
 * toggling.
 */
#region

using UnityEngine;

#endregion

public class OptionCode : MonoBehaviour
{
    private GameObject g_RankWin;
    public tk2dUIItem u_AlramBtn;
    public tk2dUIItem u_BGMBtn;
    public tk2dUIItem u_Btn_Close;
    public tk2dUIItem u_CouponBtn;
    public tk2dUIItem u_EffSoundBtn;
    public tk2dUIItem u_GameOutBtn;
    public tk2dUIItem u_LogOutBtn;
    public tk2dUIItem u_OpenCommunityBtn;
    public tk2dUIItem u_LowEffBtn;
    public tk2dUIItem u_QABtn;
    public tk2dUIItem u_TutoBtn;
    public tk2dUIItem u_CompetitorBtn;
    public tk2dUIItem u_NickChangeBtn;
    public GameObject g_back;
    public TextMesh t_userId;
    public TextMesh t_Ver;

    /// <summary>
    /// Hides the logout and community buttons, shows the user id and app version, and re-enables
    /// the Ready button on the right-hand UI.
    /// </summary>
    private void Start()
    {
        u_LogOutBtn.gameObject.SetActive(false);
        u_OpenCommunityBtn.gameObject.SetActive(false);
        t_userId.text = UserData.myUserData.user_id.ToString();
        t_Ver.text = NativeUtils.getAppVersionName();

        Util.ButtonOnOff(StaticMenuData.mRightUiCode.u_Ready.gameObject, true);
    }

    private void Update()
    {
    }

    /// <summary>
    /// Handlers are added here and removed in OnDisable, so each button keeps one subscription
    /// while enabled.
    /// </summary>
    private void OnEnable()
    {
        u_Btn_Close.OnClick += f_close;
        u_AlramBtn.OnClick += f_Alram;
        u_BGMBtn.OnClick += f_BGM;
        u_CouponBtn.OnClick += f_CouponBtn;
        u_EffSoundBtn.OnClick += f_EffSoundBtn;
        u_GameOutBtn.OnClick += f_GameOutBtn;
        u_LogOutBtn.OnClick += f_LogOutBtn;
        u_OpenCommunityBtn.OnClick += f_OpenCommunityBtn;
        u_LowEffBtn.OnClick += f_LowEffBtn;
        u_QABtn.OnClick += f_QABtn;
        u_TutoBtn.OnClick += f_TutoBtn;
        u_CompetitorBtn.OnClick += f_CompetitorBtn;
        u_NickChangeBtn.OnClick += f_NickChangeBtn;
    }

    private void OnDisable()
    {
        u_Btn_Close.OnClick -= f_close;
        u_AlramBtn.OnClick -= f_Alram;
        u_BGMBtn.OnClick -= f_BGM;
        u_CouponBtn.OnClick -= f_CouponBtn;
        u_EffSoundBtn.OnClick -= f_EffSoundBtn;
        u_GameOutBtn.OnClick -= f_GameOutBtn;
        u_LogOutBtn.OnClick -= f_LogOutBtn;
        u_OpenCommunityBtn.OnClick -= f_OpenCommunityBtn;
        u_LowEffBtn.OnClick -= f_LowEffBtn;
        u_QABtn.OnClick -= f_QABtn;
        u_TutoBtn.OnClick -= f_TutoBtn;
        u_CompetitorBtn.OnClick -= f_CompetitorBtn;
        u_NickChangeBtn.OnClick -= f_NickChangeBtn;
    }

    /// <summary>
    /// Call after loading: stores the ranking window that ani hides and f_close brings back, reads
    /// the push setting from the plugin before drawing the toggles, and starts collapsed at the
    /// origin with the animation 0.1 s later.
    /// </summary>
    public void birth(GameObject g_RankWin)
    {
        this.g_RankWin = g_RankWin;
        UserData.Alram = Plugins.Instance.GetPushOnoff();
        ApplyBtn(u_AlramBtn, UserData.Alram);
        ApplyBtn(u_BGMBtn, UserData.BGMSound);
        ApplyBtn(u_EffSoundBtn, UserData.EffSound);
        ApplyBtn(u_LowEffBtn, UserData.LowEff);
        ApplyBtn(u_CompetitorBtn, UserData.b_RivalView);

        g_back.transform.localScale = Vector3.zero;
        transform.position = Vector3.zero;
        Invoke("ani", 0.1f);
    }

    private void ani()
    {
        g_RankWin.animation.Play("popUpDie");
        g_back.animation.Play("popUpBirth");
    }

    /// <summary>
    /// Re-enables the main camera's buttons, plays the ranking window back in and this window out,
    /// and destroys this window after the animation.
    /// </summary>
    public void f_close()
    {
        Util.ButtonOnOff(StaticMenuData.mCam, true);

        g_RankWin.animation.Play("popUpBirth");
        g_back.animation.Play("popUpDie");
        StartCoroutine(Util.DelAfterAni(g_back, gameObject));
    }

    /// <summary>
    /// Each toggle flips its UserData flag, redraws the button with ApplyBtn and saves; the alarm
    /// also passes the new value to the plugin.
    /// </summary>
    private void f_Alram()
    {
        UserData.Alram = !UserData.Alram;
        ApplyBtn(u_AlramBtn, UserData.Alram);
        UserData.save();
        Plugins.Instance.SetPushOnoff(UserData.Alram);
    }

    /// <summary>
    /// Music plays on the RightUICode object: turning it on loads BG_000 onto it, turning it off
    /// stops its AudioSource.
    /// </summary>
    private void f_BGM()
    {
        var obj = GameObject.Find("RightUICode");

        UserData.BGMSound = !UserData.BGMSound;

        if (UserData.BGMSound)
        {
            AssetBundleLoad.Instance.Loadsound(obj, 15, "BG_000");
        }
        else
        {
            var audio = obj.GetComponent<AudioSource>();
            audio.Stop();
        }
        ApplyBtn(u_BGMBtn, UserData.BGMSound);
        UserData.save();
    }

    private void f_EffSoundBtn()
    {
        UserData.EffSound = !UserData.EffSound;
        ApplyBtn(u_EffSoundBtn, UserData.EffSound);
        UserData.save();
    }

    private void f_LowEffBtn()
    {
        UserData.LowEff = !UserData.LowEff;
        ApplyBtn(u_LowEffBtn, UserData.LowEff);
        UserData.save();
    }

    /// <summary>
    /// Opens the coupon input at z -60.
    /// </summary>
    private void f_CouponBtn()
    {
        var inputCoupon = Util.MenuLoad("Prefab/MainMenu/Win/PopUp_Input");
        inputCoupon.transform.localPosition = new Vector3(0, 0, -60);
    }

    /// <summary>
    /// Withdrawal asks first; on yes GameOutBtn sends the request only when a network object
    /// exists, and blocks the main camera's buttons.
    /// </summary>
    private void f_GameOutBtn()
    {
        var popupType = new PopUp(PopUp.POPUP_TYPE._YesNo, gameObject, txtDataLoad.TextData("Unregister"), true, GameOutBtn);
    }

    private void GameOutBtn()
    {
        if (UserData.mNetMain != null)
        {
            UserData.mNetMain.SendWithDrawCS();
            Util.ButtonOnOff(StaticMenuData.mCam, false);
        }
    }

    /// <summary>
    /// Wipes all PlayerPrefs and quits the application.
    /// </summary>
    public void kakakoUnregister()
    {
        PlayerPrefs.DeleteAll();
        onUnregisterComplete();
    }

    private void onUnregisterComplete()
    {
        Application.Quit();
    }

    private void onUnregisterError(string status, string message)
    {
    }

    /// <summary>
    /// Logout asks first; LogOutBtn logs out of the SNS link and runs onLogoutComplete at once,
    /// without waiting for a result.
    /// </summary>
    private void f_LogOutBtn()
    {
        var popupType = new PopUp(PopUp.POPUP_TYPE._YesNo, gameObject, txtDataLoad.TextData("LogOut"), LogOutBtn);
    }

    private void f_OpenCommunityBtn()
    {
        Application.OpenURL("http://tieba.baidu.com/f?kw=%E4%BC%A0%E8%AF%B4%E7%9A%84%E7%9B%97%E8%B4%BC%E7%8E%8B&ie=utf-8&qq-pf-to=pcqq.c2c");
    }

    private void LogOutBtn()
    {
        SNSLinkMain.Instance.Logout();
        onLogoutComplete();
    }

    /// <summary>
    /// Resets to first-run state: wipes PlayerPrefs, flags the tutorial and first play, clears the
    /// login flags and saves, closes and destroys the network object, saves newly constructed login
    /// info for both login types, and loads the Logo scene. LoadLevel switches scenes at the end of
    /// the frame, so the mCharData reset after it still runs.
    /// </summary>
    private void onLogoutComplete()
    {
        var loginInfo = new SNSLoginInfo(SNSLoginInfo.TYPE.Kakao);

        var loginInfoNative = new SNSLoginInfo(SNSLoginInfo.TYPE.Native);

		PlayerPrefs.DeleteAll();

		UserData.b_tutoPlay = true;
        UserData.b_firstPlay = true;

        UserData.b_loginScreen = false;
        UserData.b_logined = false;
        UserData.save();

        UserData.mNetMain.Close();

        Destroy(UserData.mNetMain.gameObject);


        loginInfo.save(SNSLoginInfo.TYPE.Kakao);
        loginInfoNative.save(SNSLoginInfo.TYPE.Native);
        Application.LoadLevel("Logo");

        txtDataLoad.mCharData = null;
    }

    /// <summary>
    /// Shows a fixed "logout fail" popup.
    /// </summary>
    private void onLogoutError(string status, string message)
    {
        var popupType = new PopUp(gameObject, "logout fail", 1);
    }

    private void f_QABtn()
    {
        Application.OpenURL(txtDataLoad.TextData("QAUrl"));
    }

    private void f_TutoBtn()
    {
        var popupType = new PopUp(PopUp.POPUP_TYPE._YesNo, gameObject, txtDataLoad.TextData("Tutorial"), TutoBtn);
    }

    /// <summary>
    /// Replays the tutorial: keeps the current map in NextMapIndex, switches to map 0, sets the
    /// tutorial flags, clears gameBreak when a network object exists, and starts through the
    /// right-hand UI.
    /// </summary>
    private void TutoBtn()
    {
        UserData.NextMapIndex = UserData.nowMapIndex;
        UserData.nowMapIndex = 0;
        UserData.b_firstPlay = false;
        UserData.b_tutoPlay = true;
        UserData.b_tutoRePlay = true;
        if(UserData.mNetMain != null)
        UserData.mNetMain.gameBreak = false;

        StaticMenuData.mRightUiCode.start();
    }

    /// <summary>
    /// Draws a toggle as on or off by switching the button's sprite between two fixed ids in its
    /// collection.
    /// </summary>
    private void ApplyBtn(tk2dUIItem u, bool b)
    {
        var spr = u.GetComponent<tk2dSprite>();
        if (b)
        {
            spr.SetSprite(6);
        }
        else
        {
            spr.SetSprite(5);
        }
    }

    /// <summary>
    /// The prompt depends on whether the rival is shown. The yes callback asks RankUICode to remove
    /// or restore the rival, then redraws the button from UserData.b_RivalView and saves.
    /// </summary>
    private void f_CompetitorBtn()
    {
        if (UserData.b_RivalView)
        {
            var popupType = new PopUp(PopUp.POPUP_TYPE._YesNo, gameObject, txtDataLoad.TextData("RivalDel"), RivalDel);
        }
        else
        {
            var popupType = new PopUp(PopUp.POPUP_TYPE._YesNo, gameObject, txtDataLoad.TextData("RivalBirth"), RivalReBirth);
        }
    }

    private void RivalDel()
    {
        var rankUICode = FindObjectOfType(typeof (RankUICode)) as RankUICode;
        rankUICode.RivalDel();
        ApplyBtn(u_CompetitorBtn, UserData.b_RivalView);
        UserData.save();
    }

    private void RivalReBirth()
    {
        var rankUICode = FindObjectOfType(typeof (RankUICode)) as RankUICode;
        rankUICode.RivalReBirth();
        ApplyBtn(u_CompetitorBtn, UserData.b_RivalView);
        UserData.save();
    }

    /// <summary>
    /// Opens the nickname input at z -60 and blocks the Ready button and this window's buttons
    /// while it is open.
    /// </summary>
    private void f_NickChangeBtn()
    {
        var inputNick = Util.MenuLoad("Prefab/MainMenu/Win/Option_NickInput");
        inputNick.transform.localPosition = new Vector3(0, 0, -60);
        Util.ButtonOnOff(StaticMenuData.mRightUiCode.u_Ready.gameObject, false);
        Util.ButtonOnOff(gameObject, false);
    }
}
