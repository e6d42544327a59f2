/*
 * Handles the sign-up form, which has an ID field and two password fields. Each input button opens
 * the keyboard and starts TouchScreenKeyboardLoop, which finds its field by comparing the keyboard
 * with the three stored keyboards. The real passwords are kept in s_Password1 and s_Password2,
 * while the fields show Util.PWDView of them. Sign Up checks the form and sends the ID and first
 * password to the server; Cancel goes back to the account login prompt.
 */
using UnityEngine;
using System.Collections;

public class LoginPrompt_SignUpCode : MonoBehaviour {

	public tk2dUIItem u_Btn_SignUp;
	public tk2dUIItem u_Btn_Cancel;

	public tk2dUIItem u_Btn_InputID;
	public tk2dUIItem u_Btn_InputPassword1;
	public tk2dUIItem u_Btn_InputPassword2;

	public TextMesh t_ID;
	public TextMesh t_Password1;
	public TextMesh t_Password2;

	TouchScreenKeyboard keyboardID;
	TouchScreenKeyboard keyboardPassword1;
	TouchScreenKeyboard keyboardPassword2;

	string s_Password1 = string.Empty;
	string s_Password2 = string.Empty;

	int TextLength = 20;
	// Use this for initialization
	void Start () {
		tk2dSprite sp = u_Btn_SignUp.GetComponent<tk2dSprite> ();
		sp.SetSprite (13);
		Init ();
	}

	void Init(){
	}

	void OnEnable()
	{
		u_Btn_SignUp.OnClick += f_Btn_SignUp;
		u_Btn_Cancel.OnClick += f_Btn_Cancel;
		u_Btn_InputID.OnClick += f_Btn_InputID;
		u_Btn_InputPassword1.OnClick += f_Btn_InputPassword1;
		u_Btn_InputPassword2.OnClick += f_Btn_InputPassword2;
	}

	void OnDisable()
	{
		u_Btn_SignUp.OnClick -= f_Btn_SignUp;
		u_Btn_Cancel.OnClick -= f_Btn_Cancel;
		u_Btn_InputID.OnClick -= f_Btn_InputID;
		u_Btn_InputPassword1.OnClick -= f_Btn_InputPassword1;
		u_Btn_InputPassword2.OnClick -= f_Btn_InputPassword2;
	}
	// Update is called once per frame
	void Update () {
	
	}

	void f_Btn_InputID(){
		if (t_ID.text.Length > TextLength) {
			t_ID.text = t_ID.text.Substring (0, TextLength);
		}
		
		// The ID is cut to TextLength (20) first, so the keyboard never opens above the limit the
		// loop enforces.
		keyboardID = TouchScreenKeyboard.Open(t_ID.text, TouchScreenKeyboardType.Default, false, false, false, false);
		StartCoroutine(TouchScreenKeyboardLoop(keyboardID));
	}

	void f_Btn_InputPassword1()
	{
		if(s_Password1.Length>20) 
		{
			s_Password1 = s_Password1.Substring(0,20);
		}
		// Both password keyboards open in secure mode, since their fifth argument is true.
		keyboardPassword1 = TouchScreenKeyboard.Open(s_Password1, TouchScreenKeyboardType.Default, false, false, true, false);
		StartCoroutine(TouchScreenKeyboardLoop(keyboardPassword1));
	}

	void f_Btn_InputPassword2()
	{
		if(s_Password2.Length>20) 
		{
			s_Password2 = s_Password2.Substring(0,20);
		}
		keyboardPassword2 = TouchScreenKeyboard.Open(s_Password2, TouchScreenKeyboardType.Default, false, false, true, false);
		StartCoroutine(TouchScreenKeyboardLoop(keyboardPassword2));
	}

	private IEnumerator TouchScreenKeyboardLoop(TouchScreenKeyboard keyboard)
	{
		while (keyboard != null && !keyboard.done && keyboard.active)
		{
			int len = keyboard.text.Length;
			// Past 20 characters, cut the text to the first 20, close the keyboard, show a 1 s popup
			// and break. The final sync below still runs.
			if(len > 20)
			{
				keyboard.text = keyboard.text.Substring(0, 20);
				if( keyboard == keyboardID )
				{
					t_ID.text = keyboard.text;
				}
				else if( keyboard == keyboardPassword1 )
				{
					s_Password1 = keyboard.text;
				}
				else if( keyboard == keyboardPassword2 )
				{
					s_Password2 = keyboard.text;
				}
				keyboard.active = false; 
				new LoginPopUp(gameObject,txtDataLoad.TextData("LadderWordLen2"),1f);
				break;
			}
			if( keyboard == keyboardID )
			{
				// Unlike the password branches, the ID turns black every frame, changed or not.
				t_ID.text = keyboard.text;
				t_ID.color = Color.black;
			}
			else if( keyboard == keyboardPassword1 )
			{
				if(s_Password1 != keyboard.text){
					t_Password1.color = Color.black;
				}
				s_Password1 = keyboard.text;
				t_Password1.text = Util.PWDView(keyboard.text);
			}
			else if( keyboard == keyboardPassword2 )
			{
				if(s_Password2 != keyboard.text){
					t_Password2.color = Color.black;
				}
				s_Password2 = keyboard.text;
				t_Password2.text = Util.PWDView(keyboard.text);
			}
			yield return null;
		}

		// After the keyboard closes, the fields are synced once more so edits from the last frame
		// are kept.
		if (keyboard != null)
		{
			if( keyboard == keyboardID )
			{
				if(t_ID.text != keyboard.text){
					t_ID.color = Color.black;
				}
				t_ID.text = keyboard.text;
			}
			else if( keyboard == keyboardPassword1 )
			{
				if(s_Password1 != keyboard.text){
					t_Password1.color = Color.black;
				}
				s_Password1 = keyboard.text;
				t_Password1.text = Util.PWDView(keyboard.text);
			}
			else if( keyboard == keyboardPassword2 )
			{
				if(s_Password2 != keyboard.text){
					t_Password2.color = Color.black;
				}
				s_Password2 = keyboard.text;
				t_Password2.text = Util.PWDView(keyboard.text);
			}
		}
	}

	void f_Btn_SignUp()
	{
		// isEnChar ends true if any ID character is outside ASCII letters, digits and underscore;
		// for example, "abc-12" fails on '-'.
		bool isEnChar = false;
		foreach(char ch in t_ID.text)
		{
			if((ch>='A'&&ch<='Z') || (ch>='a'&&ch<='z'))
			{
				continue;
			}
			else if(ch>='0'&&ch<='9')
			{
				continue;
			}
			else if(ch=='_')
			{
				continue;
			}
			
			isEnChar = true;
			print ("영어숫자 아님");
		}
		
		// Checks run in order and only the first failure is shown, in a 2 s popup: characters,
		// matching passwords, ID length 6–20, then password length 6–20. An empty ID passes the
		// character check and is caught by the length check; "ab_12" fails there with 5
		// characters.
		if(isEnChar == true)
		{
			new LoginPopUp( gameObject, txtDataLoad.TextData ("wrongChar" , "영어와 숫자만 가능합니다."),2 );
		}
		else if (s_Password1 != s_Password2)
		{			
			new LoginPopUp( gameObject, txtDataLoad.TextData ("wrongPass" , "비번을 확인하세요." ),2 );
		}
		else if (t_ID.text.Length > TextLength || t_ID.text.Length < 6)
		{
			new LoginPopUp( gameObject, txtDataLoad.TextData ("idTooLong" , "아이디를 6 ~ 20 자를 입력하세요"),2 );
		}
		else if (s_Password1.Length > 20 || s_Password1.Length < 6)
		{
			new LoginPopUp( gameObject, txtDataLoad.TextData ("passTooLong","비번을 6 ~ 20 자를 입력하세요"),2 );
		}
		else
		{
			// Only a form that passes every check reaches the server.
			UserData.mNetMain.SendRegisterCS (t_ID.text, s_Password1);
		}
	}
	void f_Btn_Cancel()
	{
		// The deferred Destroy lets the account login prompt load in this same call, moved by -20
		// on z.
		Destroy (gameObject);
		
		GameObject v_LoginPrompt_AccountSelect = Util.MenuLoad("Prefab/MainMenu/Login/LoginPrompt_AccountLogin");
		v_LoginPrompt_AccountSelect.transform.localPosition += new Vector3(0,0,-20);
	}
}
