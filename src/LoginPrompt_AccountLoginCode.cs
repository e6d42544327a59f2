/*
 * Handles the account login form. Each input button opens the on-screen keyboard and starts
 * TouchScreenKeyboardLoop, which tells the fields apart by comparing the keyboard with keyboardID.
 * The real password lives in s_Password, while t_Password only shows Util.PWDView of it. Login
 * sends the ID and s_Password to the server; Sign Up swaps this prompt for the sign-up prompt.
 */
using UnityEngine;
using System.Collections;

public class LoginPrompt_AccountLoginCode : MonoBehaviour {

	public tk2dUIItem u_Btn_SignUp;
	public tk2dUIItem u_Btn_Login;

	public tk2dUIItem u_Btn_InputID;
	public tk2dUIItem u_Btn_InputPassword;

	public TextMesh t_ID;
	public TextMesh t_Password;

	TouchScreenKeyboard keyboardID;
	TouchScreenKeyboard keyboardPassword;

	string s_Password = string.Empty;

	int TextLength = 20;
	// Use this for initialization
	void Start () {
		tk2dSprite sp = u_Btn_Login.GetComponent<tk2dSprite> ();
		sp.SetSprite (5);
		Init ();
	}

	void Init(){
	}

	void OnEnable()
	{
		u_Btn_SignUp.OnClick += f_Btn_SignUp;
		u_Btn_Login.OnClick += f_Btn_Login;
		u_Btn_InputID.OnClick += f_Btn_InputID;
		u_Btn_InputPassword.OnClick += f_Btn_InputPassword;
	}

	void OnDisable()
	{
		u_Btn_SignUp.OnClick -= f_Btn_SignUp;
		u_Btn_Login.OnClick -= f_Btn_Login;
		u_Btn_InputID.OnClick -= f_Btn_InputID;
		u_Btn_InputPassword.OnClick -= f_Btn_InputPassword;
	}
	// Update is called once per frame
	void Update () {
	
	}

	void f_Btn_InputID(){
		// Both fields are cut to 20 characters before the keyboard reopens, so it never starts
		// above the loop's limit.
		if (t_ID.text.Length > TextLength) {
			t_ID.text = t_ID.text.Substring (0, TextLength);
		}
		
		keyboardID = TouchScreenKeyboard.Open(t_ID.text, TouchScreenKeyboardType.Default, false, false, false, false);
		StartCoroutine(TouchScreenKeyboardLoop(keyboardID));
	}
	
	void f_Btn_InputPassword()
	{
		if(s_Password.Length>20) 
		{
			s_Password = s_Password.Substring(0,20);
		}
		// The fifth argument true opens the keyboard in secure mode, so typed characters are
		// masked.
		keyboardPassword = TouchScreenKeyboard.Open(s_Password, TouchScreenKeyboardType.Default, false, false, true, false);
		StartCoroutine(TouchScreenKeyboardLoop(keyboardPassword));
	}
	private IEnumerator TouchScreenKeyboardLoop(TouchScreenKeyboard keyboard)
	{
		while (keyboard != null && !keyboard.done && keyboard.active)
		{
			int len = keyboard.text.Length;
			// Past 20 characters, cut the keyboard's text and the field to the first 20,
			// close the keyboard, show a 1 s popup and leave the loop. The sync below still runs
			// on the trimmed text.
			if(len > 20)
			{
				keyboard.text = keyboard.text.Substring(0, 20);
				if( keyboard == keyboardID )
				{
					t_ID.text = keyboard.text;
				}
				else 
				{
					s_Password = keyboard.text;
				}
				keyboard.active = false; 
				new LoginPopUp(gameObject,txtDataLoad.TextData("LadderWordLen2"),1f);
				break;
			}
			if( keyboard == keyboardID )
			{
				// The text turns black only once the keyboard changes it.
				if(t_ID.text != keyboard.text){
					t_ID.color = Color.black;
				}
				t_ID.text = keyboard.text;
			}
			else 
			{ 
				if(t_Password.text != keyboard.text){
					t_Password.color = Color.black;
				}
				s_Password = keyboard.text;
				t_Password.text = Util.PWDView(keyboard.text);
			}
			yield return null;
		}
		
		if (keyboard != null)
		{
			if( keyboard == keyboardID )
			{
				t_ID.text = keyboard.text;
			}
			else
			{
				s_Password = keyboard.text;
				t_Password.text = Util.PWDView(keyboard.text);
			}
		}
	}

	void f_Btn_SignUp()
	{
		// Destroy takes effect at the end of the frame, so the sign-up prompt still loads here,
		// moved by -20 on z.
		Destroy (gameObject);
		
		GameObject v_LoginPrompt_AccountSelect = Util.MenuLoad("Prefab/MainMenu/Login/LoginPrompt_SignUp");
		v_LoginPrompt_AccountSelect.transform.localPosition += new Vector3(0,0,-20);
	}
	void f_Btn_Login()
	{

		// Buttons go off before the request goes out, so this form cannot send it twice.
		Util.ButtonOnOff (gameObject, false);
		UserData.mNetMain.SendLoginCS (t_ID.text, s_Password);
	}
}
