/*
 * Builds a scrollable grid of every balloon in txtDataLoad.mballonData. It clones the g_BaseBallon
 * template for each entry after the first and fills each item's child labels and sprites through
 * apply. Closing plays the exit animation, deletes the list after it, and re-enables the balloon
 * window, the currency boxes and the scroll camera's viewport.
 */
using UnityEngine;

public class BallonListPopWinCode : MonoBehaviour {
	public GameObject g_BalloonList_Base;
	public GameObject g_blackScreen;
	public tk2dUIItem u_Btn_Close;
	
	public GameObject g_BallonPopWinCode;
	
	
	public GameObject g_BaseBallon;
	
	GameObject[] g_item;
	
	public tk2dUIScrollableArea mtk2dUIScrollableArea;
	
	
	// Use this for initialization
	void Start () {
		// Requires at least one entry in mballonData, since slot 0 reuses the template itself
		// rather than a clone.
		g_item = new GameObject[txtDataLoad.mballonData.Count];
		g_item[0] = g_BaseBallon;
		
		// Looked up once so f_close can re-enable that window's buttons.
		g_BallonPopWinCode = ((BallonPopWinCode)Util.FindObjectOfType(typeof(BallonPopWinCode))).gameObject;
		
		int index = 0;
		foreach( var v in txtDataLoad.mballonData )
		{
			if( index > 0 )
			{
				g_item[index] = (GameObject)Instantiate(g_BaseBallon);
			}
			g_item[index].transform.parent = g_BaseBallon.transform.parent;
			// Items sit in three columns 250 apart, with rows 280 down; the fifth entry (index 4)
			// lands at column 1, row 1, offset (250, -280).
			g_item[index].transform.localPosition = g_BaseBallon.transform.localPosition + new Vector3(250*(index%3), -280*(index/3), 0);
			apply(g_item[index], v.Value.ID);
			index++;
		}
		
		// index now equals the entry count; e.g. 7 entries give (6/3+1) = 3 rows, so the length is
		// 3*280+100 = 940.
		mtk2dUIScrollableArea.ContentLength = 280*((index-1)/3+1) + 100;
		
		g_blackScreen.transform.localScale = Vector3.one;
		g_BalloonList_Base.transform.localScale = Vector3.zero;
		
			Invoke("ani", 0.1f);
	}
	
	void ani()
	{
		g_BalloonList_Base.animation.Play("popUpBirth");
	}
	
	
	// Update is called once per frame
	void Update () {
	
	}
	
	private void apply(GameObject go, int index)
	{
		GameObject g_balloonImg = go.transform.FindChild("Balloon1_2").gameObject;
		GameObject g_Info1		= go.transform.FindChild("Info_Base").FindChild("Info01").gameObject;
		TextMesh tt_Info1		= g_Info1.GetComponent<TextMesh>();
		GameObject g_Info2		= go.transform.FindChild("Info_Base").FindChild("Info02").gameObject;
		TextMesh tt_Info2		= g_Info2.GetComponent<TextMesh>();
		GameObject g_name		= go.transform.FindChild("Name").gameObject;
		TextMesh tt_name		= g_name.GetComponent<TextMesh>();
		GameObject g_rank		= go.transform.FindChild("Rank").gameObject;
		tk2dSprite s_rank		= g_rank.GetComponent<tk2dSprite>();
		GameObject g_SubInfo	= go.transform.FindChild("Sub_Info").gameObject;
		TextMesh tt_SubInfo		= g_SubInfo.GetComponent<TextMesh>();
	
		ballonData BallonData = txtDataLoad.mballonData[index];
		
		
		Util.Change_ballon(g_balloonImg, index);
		
		
		// A negative upGrade draws the balloon and its first child in black; zero or more draws
		// them white.
		if( BallonData.upGrade >= 0 )
		{
			g_balloonImg.GetComponent<tk2dSprite>().color = Color.white;
			g_balloonImg.transform.GetChild(0).gameObject.GetComponent<tk2dSprite>().color = Color.white;
		}
		else
		{
			g_balloonImg.GetComponent<tk2dSprite>().color = Color.black;
			g_balloonImg.transform.GetChild(0).gameObject.GetComponent<tk2dSprite>().color = Color.black;
		}
		
		tt_Info1.text = txtDataLoad.TextData("ballonLoad", null) + BallonData.load[0];
		tt_Info2.text = txtDataLoad.TextData("ballonTime", null) + BallonData.time[0] + txtDataLoad.TextData("ballonTime1", null);
		
		tt_name.text = BallonData.name;
		// rank is 1-based, hence rank-1 into RankSpirteId.
		s_rank.SetSprite(staticData.RankSpirteId[BallonData.rank-1]);
		
		
		tt_SubInfo.text = BallonData.AbilityName;
	}
	
	void OnEnable(){
		u_Btn_Close.OnClick += f_close;
	}
	
	void OnDisable(){
		u_Btn_Close.OnClick -= f_close;
	}
	
	void f_close()
	{
		g_BalloonList_Base.animation.Play("popUpDie");
		StartCoroutine(Util.DelAfterAni(g_BalloonList_Base, this.gameObject));
		Util.ButtonOnOff(g_BallonPopWinCode, true);
		StaticMenuData.box_Cash.enabled = true;
		StaticMenuData.box_Gold.enabled = true;
		StaticMenuData.box_ticketBox.enabled = false;
		StaticMenuData.ScrollCam.viewportRegion = new Vector4(488f, 67f, 700f, 357f);
	}
}
