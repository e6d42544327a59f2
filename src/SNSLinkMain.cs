using System;
using System.Collections;
using UnityEngine;

/// <summary>
/// The sign-in's joint: opens the sign-in screens (the saved accounts, or the choice of Fetion or an
/// ID account) and joins the social sign-in (MSDK: QQ, WeChat) to the game server. The object also
/// holds the MSDKPlugins component that receives the sign-in notices; a successful sign-in
/// authenticates with the social id. Fetion has no service here: its sign-in is the social one, its
/// messages do nothing.
/// </summary>
public class SNSLinkMain : MonoBehaviour {

	private static SNSLinkMain _instance = null;

	// The sign-in screens.
	public static readonly Type[] Prompts = { typeof(LoginPrompt_AccountLoginCode), typeof(LoginPrompt_LoginCode), typeof(LoginPrompt_SignUpCode), typeof(LoginPrompt_AccountSelectCode), typeof(LoginPrompt_MSDKCode) };

	public static SNSLinkMain Instance
	{
		get
		{
			if (_instance == null)
			{
				GameObject go = new GameObject("SNSLinkMain");
				_instance = go.AddComponent<SNSLinkMain>();
				go.AddComponent<MSDKPlugins>();
				DontDestroyOnLoad(go);
			}
			return _instance;
		}
	}

	/// <summary>
	/// The sign-in of a connection without an account. Unless a sign-in screen is open, the title
	/// opens the saved accounts where one is saved (its Login signs in the checked one), else the
	/// account choice; elsewhere (no screen opens) a saved ID account (the first) signs in again at once.
	/// </summary>
	public void Login()
	{
		if (OpenPrompt() != null)
			return;
		SNSLoginInfo saved = new SNSLoginInfo(1);
		if (Application.loadedLevelName.Contains("tuto"))
		{
			bool any = saved.ID != string.Empty || new SNSLoginInfo(2).ID != string.Empty;
			GameObject prompt = Util.MenuLoad("Prefab/MainMenu/Login/" + (any ? "LoginPrompt_Login" : "LoginPrompt_AccountSelect"));
			prompt.transform.localPosition += new Vector3(0, 0, -20);
		}
		else if (saved.ID != string.Empty && saved.Type == 0)
			UserData.mNetMain.SendLoginCS(saved.ID, saved.Pass);
	}

	/// <summary>
	/// The social sign-in: the last one again; without one, MSDKPlugins opens its prompt.
	/// </summary>
	public void FetionLogin()
	{
		MSDKPlugins.AutoLogin();
	}

	/// <summary>
	/// The sign-in screen open, or null.
	/// </summary>
	public static GameObject OpenPrompt()
	{
		foreach (Type t in Prompts)
		{
			MonoBehaviour prompt = FindObjectOfType(t) as MonoBehaviour;
			if (prompt != null)
				return prompt.gameObject;
		}
		return null;
	}

	/// <summary>
	/// id is the social id with its platform prefix ("qq_", "weixin_").
	/// </summary>
	public void LoginSuccess(string id)
	{
		UserData.mNetMain.SendAuthenticateCS(id);
	}

	public void Logout()
	{
		MSDKPlugins.Logout();
		UserData.b_logined = false;
	}

	public void FetionMessage()
	{
		Debug.Log("Fetion message: no service");
	}

	public void FetionInvite()
	{
		Debug.Log("Fetion invite: no service");
	}

	/// <summary>
	/// Pictures from outside are not fetched: the picture stays a blank placeholder, shown at scale
	/// once the next frame comes, as after a download.
	/// </summary>
	public IEnumerator DownImage(string url, tk2dSpriteFromTexture pic, float scale, Action complete)
	{
		yield return null;
		pic.transform.localScale = Vector3.one * scale;
		pic.gameObject.SetActive(true);
		complete();
	}
}
