using UnityEngine;

/// <summary>
/// Each button only starts the matching MSDKPlugins login; nothing here waits for the result.
/// </summary>
public class LoginPrompt_MSDKCode : MonoBehaviour {
	
	public tk2dUIItem u_Btn_QQ;
	public tk2dUIItem u_Btn_WeiXin;


	void OnEnable()
	{
		u_Btn_QQ.OnClick += f_Btn_QQ;
		u_Btn_WeiXin.OnClick += f_Btn_WeiXin;
	}
	void OnDisable()
	{
		u_Btn_QQ.OnClick -= f_Btn_QQ;
		u_Btn_WeiXin.OnClick -= f_Btn_WeiXin;
	}

	// Use this for initialization
	void Start () {
	
	}

	void f_Btn_QQ(){
		MSDKPlugins.Login_QQ ();
	}
	void f_Btn_WeiXin(){
		MSDKPlugins.Login_WeiXin ();
	}
	// Update is called once per frame
	void Update () {
	
	}
}
