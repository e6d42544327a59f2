using System;
using System.Collections;
using UnityEngine;

/// <summary>
/// Joins the social sign-in (MSDK: QQ, WeChat) to the game server. The object also holds the
/// MSDKPlugins component that receives the sign-in notices; a successful sign-in authenticates with
/// the social id. Fetion has no service here: its sign-in is the social one, its messages do
/// nothing.
/// </summary>
public class SNSLinkMain : MonoBehaviour {

	private static SNSLinkMain _instance = null;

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
	/// Signs in again with the last account; without one, MSDKPlugins opens the sign-in prompt.
	/// </summary>
	public void Login()
	{
		MSDKPlugins.AutoLogin();
	}

	public void FetionLogin()
	{
		Login();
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
