/*
 * Wraps the WGPlatform login calls in static helpers and turns login and wakeup result JSON into
 * game login or a retry prompt. OnLoginNotify and OnWakeupNotify parse results. On success they
 * pass platform and open_id to Login, which hands a prefixed id to SNSLinkMain. On failure they
 * call LoginFail, which reopens the prompt. The callbacks write the shared loginState, message and
 * diffAcount fields, and the ShowDiffAcount buttons clear diffAcount again.
 */
using UnityEngine;

using Msdk;
/// <summary>
/// MSDK 登录模块推荐作为demo的入口界面
/// </summary>
public class MSDKPlugins : MonoBehaviour {

	void Start () {
		// Integer division sets the button size once, at Start, so a later screen resize does not
		// change it; a 1920x1080 screen gives 640x90.
		btnWidth = Screen.width/3;
		btnHeight = Screen.height/12;
	
	}
	string loginState;
	string message;
	bool diffAcount;
	int btnWidth;
	int btnHeight;


	/// <summary>
	/// 退出当前登录状态
	/// </summary>
	public static void Logout()
	{
		WGPlatform.Instance.WGLogout();
	}

    public static void LoginPrompt()
    {
        // The prefab loads only when no LoginPrompt_MSDKCode exists and the current level name
        // contains "tuto", so repeated failures don't stack prompts. It is then moved 20 units
        // toward the camera on z.
        LoginPrompt_MSDKCode weixin = FindObjectOfType(typeof(LoginPrompt_MSDKCode)) as LoginPrompt_MSDKCode;

        if (weixin == null && Application.loadedLevelName.Contains("tuto"))
        {
            GameObject loginPrefab = Util.MenuLoad("Prefab/MainMenu/Login/LoginPrompt_MSDK");
            loginPrefab.transform.localPosition += new Vector3(0, 0, -20);
        }
    }
	/// <summary>
	/// 手Q、微信启用自动登录
	/// </summary>
	public static void AutoLogin()
	{
		WGPlatform.Instance.WGLoginWithLocalInfo();
	}

	/// <summary>
	/// 手Q登录
	/// </summary>
	public static void Login_QQ()
	{
		WGPlatform.Instance.WGLoginQQ();
	}

	/// <summary>
	/// 微信登录
	/// </summary>
	public static void Login_WeiXin()
	{
		WGPlatform.Instance.WGLoginWX();
	}

	void Login(int type ,string openId)
    {
        // Only 2 maps to QQ; 1 and any other value get the "weixin_" prefix, so type 2 with openId
        // "abc" sends "qq_abc".
        if (type == 2)
        {
            SNSLinkMain.Instance.LoginSuccess("qq_" + openId);
        }
        else
        {
            SNSLinkMain.Instance.LoginSuccess("weixin_" + openId);
        }
	}
	void LoginFail()
    {
        LoginPrompt();
	}

	void OnGUI(){
	}


	private	void showQQ(){
		if(GUILayout.Button("登录QQ", GUILayout.Width(btnWidth), GUILayout.Height(btnHeight))){
			Debug.Log("点击登录QQ");
			WGPlatform.Instance.WGLoginQQ();

		}
	}
	private	void showWX(){
		if(GUILayout.Button("登录微信", GUILayout.Width(btnWidth), GUILayout.Height(btnHeight)))
        {
			Debug.Log("点击登录微信");
			WGPlatform.Instance.WGLoginWX();
			
		}
	}

	/// <summary>
	/// 对应Android的OnActivityResult回调“登录事件”，
	/// 处理主动登录业务逻辑
	/// </summary>
	/// <param name="jsonRet">登陆结果json语句</param>
	private	void OnLoginNotify(string jsonRet){
		Debug.Log("OnLoginNotify="+jsonRet);
		
		LoginRet ret = LoginRet.ParseJson(jsonRet);
		// A JSON string that cannot be parsed is handled as an ordinary login failure.
		if (ret == null)
		{
			loginState = "登陆失败";
			message = " " ;
			LoginFail();
			return;
		}
		switch (ret.flag)
		{
		case 0:
		{
			int  platform = ret.platform;
			// Platform 4 only sets the state text and never calls Login, so no game login follows.
			if (platform == 1)
			{
				loginState = "微信登陆成功"; 
				//进入游戏
				Login(platform,ret.open_id);
			}
			else if (platform == 2)
			{
				loginState = "QQ登陆成功";
				Login(platform,ret.open_id);
			}
			else if (platform == 4)
			{
				loginState = "大厅登陆成功";
			}
			message = ret.ToString();
		}break;
		
		// Flag -2 differs from the default case only in its state text; both show the prompt
		// again.
		case -2:
		{
			loginState = "自动登陆失败";
			message = ret.desc;
			LoginFail();
		}break;
		
		default :
		{
			loginState = "登陆失败";
			message = ret.desc;
			LoginFail();
		}break;
		}
	}	
	
	/// <summary>
	/// 对应Android的OnActivityResult回调“换账户事件”，
	/// 进行“换账户”的业务逻辑处理
	/// </summary>
	/// <param name="jsonRet">换账户处理结果json语句</param>
	private	void OnWakeupNotify(string jsonRet){
		Debug.Log("OnWakeupNotify="+jsonRet);
		
		//解析json
		WakeupRet ret = WakeupRet.ParseJson(jsonRet);
		if (ret == null)
		{
			message =  "解析json失败，具体请看log日志"; 
			return;
		}
		
		//唤起成功 
		if (ret.flag == 0 ||
		    ret.flag == 3002 ||
		    ret.flag == 3004)
		{
			Debug.Log("login success flag:" + ret.flag);
			
			int platform = ret.platform;
			if (platform == 1)
			{
				loginState = "微信登陆成功"; 
				//进入游戏
				Login(platform,ret.open_id);
			}
			else if (platform == 2)
			{
				loginState = "QQ登陆成功";
				Login(platform,ret.open_id);
			}
			else if (platform == 4)
			{
				loginState = "大厅登陆成功";
			}			
		}
		else if (ret.flag == 3003) //唤起的账号与当前登陆的账号不一致，需要询问用户使用哪个账户(换账户）
		{
			Debug.Log("diff account");
			// The current account is logged out before the prompt, so the player starts unlogged
			// while diffAcount stays set.
			diffAcount = true;
			message = "异账号！";
            //退出账号，让玩家回到未登录状态
            WGPlatform.Instance.WGLogout();
			LoginFail();
		}
		else if (ret.flag == 3001)  //需要重新走登录流程
		{
            Debug.Log("need login");
			loginState = "登录失败";
			message = "请重新登录";
			LoginFail();
		}
		else{
			Debug.Log("need login");
			loginState = "登录失败";
			message = "请重新登录";

			LoginFail();
		}
		
		// This runs after every non-null branch, so ret.ToString() replaces whatever message the
		// branch set.
		Debug.Log(ret.ToString());
		message = ret.ToString();
	}
	



	// 显示“异账号”选择界面
	private	void ShowDiffAcount()
	{
		//调整按钮位置
		int DiffbtnWidth = Screen.width/2;
		// Each button is half the screen width, so the two buttons fill one row.
		int DiffbtnHeight = Screen.height/12;
		
		GUILayout.BeginVertical("BOX", GUILayout.Width(Screen.width));{
			GUILayout.BeginHorizontal();{
				if(GUILayout.Button("本地账号", GUILayout.Width(DiffbtnWidth), GUILayout.Height(DiffbtnHeight))){
					Debug.Log("本地账户");				
					// If the switch to the local account fails, the player is logged out.
					// diffAcount is cleared whether or not it succeeds.
					if(!WGPlatform.Instance.WGSwitchUser(false)){ //换登录账户接口 （自动判断有效情况下一键登录，或者引导到登录界面）
						//退出账号，让玩家回到未登录状态
						WGPlatform.Instance.WGLogout();
						loginState = "未登录";
					}
					message = " ";
					diffAcount = false;
				}
				if(GUILayout.Button("拉起账号", GUILayout.Width(DiffbtnWidth), GUILayout.Height(DiffbtnHeight))){
					Debug.Log("拉起账户");
					// Passing true switches to the account that woke the app, with the same
					// fallback to logout when it fails.
					if (!WGPlatform.Instance.WGSwitchUser(true)){	//换登录账户接口 （自动判断有效情况下一键登录，或者引导到登录界面）
						//退出账号，让玩家回到未登录状态
						WGPlatform.Instance.WGLogout();
						loginState = "未登录";
					}
					message = " ";
					diffAcount = false;
				}
			}GUILayout.EndHorizontal();
		}GUILayout.EndVertical();		
		
	}
}
