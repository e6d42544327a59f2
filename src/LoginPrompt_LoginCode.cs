/*
 * Shows up to two saved accounts, read from slots 1 and 2 through SNSLoginInfo. Each sits on its
 * own line with a delete button and a check mark that selects it. A line with an empty ID is
 * hidden, and deleting the last visible line swaps this prompt for the account login prompt. Login
 * uses the checked account: for type 0 it sends the stored ID and password, otherwise it starts
 * Fetion login.
 */
using UnityEngine;

public class LoginPrompt_LoginCode : MonoBehaviour {

	public GameObject g_Line1;
	public GameObject g_Line2;

	public TextMesh t_Text1;
	public TextMesh t_Text2;

	public tk2dUIItem u_Btn_Del1;
	public tk2dUIItem u_Btn_Del2;
	public tk2dUIItem u_Btn_Check1;
	public tk2dUIItem u_Btn_Check2;
	public GameObject g_Check1;
	public GameObject g_Check2;

	public tk2dSprite s_icon1;
	public tk2dSprite s_icon2;

	public tk2dUIItem u_Btn_Login;
	public tk2dUIItem u_Btn_SignUp;

	SNSLoginInfo mSNSLoginInfo1;
	SNSLoginInfo mSNSLoginInfo2;

	// Use this for initialization
	void Start () {
		Init ();
	}

	void Init(){

		mSNSLoginInfo1 = new SNSLoginInfo (1);
		mSNSLoginInfo2 = new SNSLoginInfo (2);

		print ("mSNSLoginInfo.ID " + mSNSLoginInfo1.ID);
		print ("mSNSLoginInfo.ID " + mSNSLoginInfo2.ID);
		if(mSNSLoginInfo1.ID != string.Empty){
			t_Text1.text = mSNSLoginInfo1.ID;
			if(mSNSLoginInfo1.Type == 0)
			{
				s_icon1.SetSprite(18);
			}
			else
			{
				s_icon1.SetSprite(19);
			}
		}else{
			g_Line1.SetActive (false);
		}
		if(mSNSLoginInfo2.ID != string.Empty){
			t_Text2.text = mSNSLoginInfo2.ID;
			if(mSNSLoginInfo2.Type == 0)
			{
				s_icon2.SetSprite(18);
			}
			else
			{
				s_icon2.SetSprite(19);
			}
		}else{
			g_Line2.SetActive (false);
		}

		if (g_Line1.activeSelf == false) 
		{
			g_Check1.SetActive(false);
			g_Check2.SetActive(true);
		}
		else
		{
			g_Check1.SetActive(true);
			g_Check2.SetActive(false);
		}
	}

	void OnEnable()
	{
		u_Btn_Del1.OnClick += f_Btn_Del1;
		u_Btn_Del2.OnClick += f_Btn_Del2;
		u_Btn_Check1.OnClick += f_Btn_Check1;
		u_Btn_Check2.OnClick += f_Btn_Check2;
		u_Btn_Login.OnClick += f_Btn_Login;
		u_Btn_SignUp.OnClick += f_Btn_SignUp;
	}
	
	void OnDisable()
	{
		u_Btn_Del1.OnClick -= f_Btn_Del1;
		u_Btn_Del2.OnClick -= f_Btn_Del2;
		u_Btn_Check1.OnClick -= f_Btn_Check1;
		u_Btn_Check2.OnClick -= f_Btn_Check2;
		u_Btn_Login.OnClick -= f_Btn_Login;
		u_Btn_SignUp.OnClick -= f_Btn_SignUp;
	}
	// Update is called once per frame
	void Update () {
	
	}

	void f_Btn_Del1 () {
		g_Line1.SetActive (false);
		g_Check2.SetActive (true);
		// Clearing the ID and saving slot 1 keeps the line hidden the next time Init reads the
		// slots.
		mSNSLoginInfo1.ID = string.Empty;
		mSNSLoginInfo1.save (1);
		if(g_Line2.activeSelf == false){
			Destroy(gameObject);
			
			GameObject v_LoginPrompt_AccountLogin = Util.MenuLoad("Prefab/MainMenu/Login/LoginPrompt_AccountLogin");
			v_LoginPrompt_AccountLogin.transform.localPosition += new Vector3(0,0,-20);
		}
	}
	void f_Btn_Del2 () {
		g_Line2.SetActive (false);
		g_Check1.SetActive (true);
		mSNSLoginInfo2.ID = string.Empty;
		mSNSLoginInfo2.save (2);
		if(g_Line1.activeSelf == false){
			Destroy(gameObject);
			
			GameObject v_LoginPrompt_AccountLogin = Util.MenuLoad("Prefab/MainMenu/Login/LoginPrompt_AccountLogin");
			v_LoginPrompt_AccountLogin.transform.localPosition += new Vector3(0,0,-20);
		}
	}
	void f_Btn_Check1 () {
		g_Check1.SetActive (true);
		g_Check2.SetActive (false);
	}
	void f_Btn_Check2 () {
		g_Check1.SetActive (false);
		g_Check2.SetActive (true);
	}

	void f_Btn_Login () {
		// With both lines hidden there is no account to log in with.
		if (g_Line1.activeSelf == false && g_Line2.activeSelf == false)
			return;

		// Slot 1 is used only when it is both checked and shown; every other case falls to slot 2.
		// Either slot is read afresh rather than taken from the fields loaded in Init.
		if (g_Check1.activeSelf && g_Line1.activeSelf) {
			SNSLoginInfo Li1 = new SNSLoginInfo (1);
			if(Li1.Type == 0)
			{
				print (Li1.ID);
				UserData.mNetMain.SendLoginCS (Li1.ID, Li1.Pass);
			}
			else
			{
				SNSLinkMain.Instance.FetionLogin ();
			}
		}else{
			SNSLoginInfo Li2 = new SNSLoginInfo (2);
			if(Li2.Type == 0)
			{
				print (Li2.ID);
				UserData.mNetMain.SendLoginCS (Li2.ID, Li2.Pass);
			}
			else
			{
				SNSLinkMain.Instance.FetionLogin ();
			}
			// saveInfo2 is read before slot 2 is overwritten. Slot 1's data from Init then goes to
			// slot 2 and the old slot 2 goes to slot 1, so the account just used sits in slot 1
			// next time.
			SNSLoginInfo saveInfo2 = new SNSLoginInfo (2);
			mSNSLoginInfo1.save (2);
			saveInfo2.save(1);
		}
	}
	void f_Btn_SignUp () {
		Destroy (gameObject);
		GameObject v_LoginPrompt_SignUp = Util.MenuLoad("Prefab/MainMenu/Login/LoginPrompt_SignUp");
		v_LoginPrompt_SignUp.transform.localPosition +=new Vector3(0, 0, -20);
	}
	void f_Btn_Fetion () {
		SNSLinkMain.Instance.FetionLogin ();
	}
}
