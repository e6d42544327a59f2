using UnityEngine;
using System.Collections;
using System.Xml;

public class WorldRank_NickInputCode : MenuMonoBehaviour {

	public tk2dUIItem u_Btn_Close1;
	public tk2dUIItem u_Btn_Close2;
	public tk2dUIItem u_Btn_OK;
	public tk2dUIItem u_Btn_Input;
	public tk2dUIItem u_Btn_Check;

	public GameObject g_CheckBox;

	public TextMesh t_text;
	
	private TouchScreenKeyboard keyboard;

	public static System.Collections.Generic.List<string> banWord0;
	public static System.Collections.Generic.List<string> banWord1;
	
	public tk2dTextMesh tt_changeCash;

	private bool b_firstSet;

	// Use this for initialization
	void Start () {
		transform.localScale = Vector3.zero;
		Invoke("ani",0.1f);

		XmlElement text = xmlLoad("banword");
		
		XmlNodeList list = text.GetElementsByTagName("banword");
		banWord0 = new System.Collections.Generic.List<string>();
		banWord1 = new System.Collections.Generic.List<string>();
		
		for(int i = 0; i < list.Count; i++){
			if((int)int.Parse(list[i].Attributes["type"].Value) == 0){
				banWord0.Add(list[i].Attributes["word"].Value);
			}
			else{
				banWord1.Add(list[i].Attributes["word"].Value);
			}
		}
		
		TutorialCode tuto = FindObjectOfType(typeof(TutorialCode)) as TutorialCode;
		if(tuto != null){
			b_firstSet = true;
		}else{
			b_firstSet = false;
		}
		
		if(b_firstSet){
			t_text.text = txtDataLoad.TextData("LadderDefaultName");
		}else{
			t_text.text = UserData.myUserData.nickName;
		}
		
		if(tt_changeCash != null){
			tt_changeCash.text = BasicData.NickChangeCash.ToString();
			tt_changeCash.Commit();
		}
	}
	
    public static XmlElement xmlLoad(string fileName)
    {
		fileName = "baseXML/banword";
        TextAsset textAsset = Resources.Load(fileName) as TextAsset;
        string stringData = string.Empty;
        if (textAsset != null)
        {
            stringData = textAsset.text;
            XmlDocument xml = new XmlDocument();
            xml.LoadXml(stringData);
            XmlElement xmlElement = xml.DocumentElement;

            return xmlElement;
        }

        return null;
    }

	// Update is called once per frame
	void Update () {
	
	}

	void ani(){
		animation.Play("GalnoZa_PopupBirth");
		
		if(!b_firstSet){
			blackScene(true);
		}
	}
	
	void OnEnable()
	{
		u_Btn_OK.OnClick += f_Btn_OK;
		u_Btn_Input.OnClick += f_Btn_Input;
		if(u_Btn_Close1){
			u_Btn_Check.OnClick += f_Btn_Check;
			u_Btn_Close1.OnClick += f_Btn_Close;
		}
		if(u_Btn_Close2){
			u_Btn_Close2.OnClick += f_Btn_Close;
		}
	}

	void OnDisable()
	{
		u_Btn_OK.OnClick -= f_Btn_OK;
		u_Btn_Input.OnClick -= f_Btn_Input;
		if(u_Btn_Close1){
			u_Btn_Check.OnClick -= f_Btn_Check;
			u_Btn_Close1.OnClick -= f_Btn_Close;
		}
		if(u_Btn_Close2){
			u_Btn_Close2.OnClick -= f_Btn_Close;
		}
	}
	
	void f_Btn_OK(){
		if(!b_firstSet){
			if(UserData.cash >= BasicData.NickChangeCash){
				new PopUp(PopUp.POPUP_TYPE._YesNo,gameObject,txtDataLoad.TextData("nickChangeCheck", "닉네임 변경 시 10다이아가 소모됩니다.&#10;정말 변경 하시겠습니까?"),ok,null);
			}else{
				new PopUp(PopUp.POPUP_TYPE._YesNo,gameObject,txtDataLoad.TextData("notEnough_GOCash"),popBuyCash,null);
			}
		}else{
			ok();
		}
	}
	
	void popBuyCash(){
		StaticMenuData.popBuyCash(gameObject);
	}
	
	void ok(){
		bool b_ban = false;
		
		for(int i = 0; i < banWord0.Count; i++){
			if(t_text.text == banWord0[i]){
				b_ban = true;
				break;
			}
		}
		
		for(int i = 0; i < banWord1.Count; i++){
			if(t_text.text.Contains(banWord1[i])){
				b_ban = true;
				break;
			}
		}
		
		if(b_ban){
			new PopUp(gameObject,txtDataLoad.TextData("LadderBanWord"), 1);
			return;			
		}
		
		PlayerPrefs.Save();
		
		if(b_firstSet){
			UserData.mNetMain.SendReqNickSetupCS(t_text.text);
		}else{
			UserData.mNetMain.SendNickChangeCS(t_text.text);
		}
		
		if(StaticMenuData.mWorldRankWinCode != null)
			StaticMenuData.mWorldRankWinCode.viewMap();
	}
	
	void f_Btn_Input(){
		if(t_text.text.Length > 7){
			t_text.text = t_text.text.Substring(0, 7);
		}
		keyboard = TouchScreenKeyboard.Open(t_text.text, TouchScreenKeyboardType.Default, false, false, false, false);
		StartCoroutine(TouchScreenKeyboardLoop());
	}
	
	IEnumerator TouchScreenKeyboardLoop()
    {
        while (keyboard != null && !keyboard.done && keyboard.active)
        {
#if UNITY_EDITOR
            string input = Input.inputString;
            if (input.Contains(System.Environment.NewLine))
            {
                keyboard.text = keyboard.text + Input.inputString.Replace(System.Environment.NewLine, string.Empty);
                keyboard.active = false;
                break;
            }
#endif
			int len = keyboard.text.Length;

			if(len > 7){
				keyboard.text = keyboard.text.Substring(0, 7);
				t_text.text = keyboard.text;
				keyboard.active = false;
				new PopUp(gameObject,txtDataLoad.TextData("LadderWordLen"), 1);
				break;
			}else{
				t_text.text = keyboard.text;
			}

			yield return null;
        }
		
		if(keyboard != null)
			t_text.text = keyboard.text;
    }
	
	void f_Btn_Check(){
		if(g_CheckBox.activeSelf){
			g_CheckBox.SetActive(false);
		}else{
			g_CheckBox.SetActive(true);
		}
	}
	public void f_Btn_Close(){
		animation.Play("GalnoZa_PopupDie");
		blackScene(false);
		StartCoroutine(Util.DelAfterAni(gameObject));
		if(StaticMenuData.mWorldRankWinCode != null){
			Util.ButtonOnOff(StaticMenuData.mWorldRankWinCode.gameObject, true);
		}
		
		if(StaticMenuData.mRankUiCode != null){
			StaticMenuData.mRankUiCode.rankReset();
		}
	
		OptionCode option = FindObjectOfType(typeof(OptionCode)) as OptionCode;
		if(option != null){
			Util.ButtonOnOff(option.gameObject, true);
			Util.ButtonOnOff(StaticMenuData.mRightUiCode.u_Ready.gameObject, true);
		}else if(StaticMenuData.mWorldRankWinCode == null && StaticMenuData.mRightUiCode != null){
			// the menu's own nickname step: its pop-ups go on, and the last gives the buttons back
			StaticMenuData.mRightUiCode.b_popUp = false;
		}
	}
}
