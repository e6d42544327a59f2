/*
 * Shows a timed message popup. Init sets the text, plays the open clip and moves button input from
 * the parent to this popup. Update then closes it through f_Btn_OK once endTime seconds pass, or
 * on a click after 0.5 s.
 */
using UnityEngine;

public class LoginPopUpWin : MenuMonoBehaviour {

	public TextMesh t_text;
	GameObject parent;
	System.Action okFuc;

	public float birthTime;
	public float endTime;
	bool dieWin=false;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		if (dieWin) {
			if(endTime>0){
				birthTime+=Time.deltaTime;
				// birthTime is not reset in Init, so the count starts from its inspector value;
				// clearing endTime stops a second close.
				if(endTime<=birthTime || ((Input.GetMouseButtonDown(0)) && birthTime >= 0.5f)){			
					f_Btn_OK();
					endTime=0f;
				}
			}
		}	
	}
	void f_Btn_OK(){
		print ("f_Btn_OKf_Btn_OKf_Btn_OKf_Btn_OKf_Btn_OKf_Btn_OK");
		Animation a = animation;
		if (a == null) {
			a=gameObject.GetComponentInChildren<Animation>();
		}
		Util.ButtonOnOff (gameObject, false);
		Util.ButtonOnOff (parent, true);
		if(okFuc != null) okFuc();
		Destroy (gameObject,1);
	}

	public void Init(GameObject p, string t, float dieTime, System.Action mOkFuc = null)
	{
		t_text.text = t;
		parent = p;
		
		animation.Play ("LoginPrompt_Open");

		Util.ButtonOnOff (parent, false);
		Util.ButtonOnOff (gameObject, true);
		okFuc = mOkFuc;
		endTime=dieTime;
		dieWin=true;
	}
}
