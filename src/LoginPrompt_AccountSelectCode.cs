/*
 * Shows the account choice prompt; its only wired button replaces it with the account login
 * prompt.
 */
using UnityEngine;

public class LoginPrompt_AccountSelectCode : MonoBehaviour {

	public tk2dUIItem u_Btn_Other;

	// Use this for initialization
	void Start () {
		Init ();
	}

	void Init(){
	}

	void OnEnable()
	{
		u_Btn_Other.OnClick += f_Btn_Other;
	}
	
	void OnDisable()
	{
		u_Btn_Other.OnClick -= f_Btn_Other;
	}
	// Update is called once per frame
	void Update () {
	
	}
	void f_Btn_Fetion(){
		SNSLinkMain.Instance.FetionLogin ();
	}
	void f_Btn_Other()
	{
		// Destroy is deferred to the end of the frame, so the rest of this method still runs on
		// this object.
		Destroy (gameObject);
		
		GameObject v_LoginPrompt_AccountSelect = Util.MenuLoad("Prefab/MainMenu/Login/LoginPrompt_AccountLogin");
		v_LoginPrompt_AccountSelect.transform.localPosition += new Vector3(0,0,-20);

		Util.ButtonOnOff (gameObject, false);
	}
}
