/*
 * Blinks the title notice on a 0.3 s cycle and starts SNS login when its button is tapped.
 */
using UnityEngine;

public class Login_gameCode : MonoBehaviour {

	public tk2dUIItem u_Btn;
	public GameObject g_TitleAlram;
	private float g_TitleAlramTime;

	// Use this for initialization
	void Start () {
		g_TitleAlram.SetActive (false);
	}
	
	// Update is called once per frame
	void Update () {
		g_TitleAlramTime+=Time.deltaTime;		
		// The notice shows for 0.2 s of each 0.3 s; at 0.25 s the remainder is over 0.2, so it
		// hides.
		if(g_TitleAlramTime%0.3f>0.2f){
			g_TitleAlram.SetActive (false);
		}
		else{
			g_TitleAlram.SetActive (true);
		}
	}

	void OnEnable()
	{
		u_Btn.OnClick += f_Btn;
	}
	
	void OnDisable()
	{
		u_Btn.OnClick -= f_Btn;
	}


	void f_Btn () {
		g_TitleAlram.SetActive (true);
		SNSLinkMain.Instance.Login ();
	}
}
