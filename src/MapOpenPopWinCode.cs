/*
 * Popup that shows a map's flag, image, name and required opening level. Init fills it from
 * mMapXmlData at mapIndex, places it in front at z -10, shows the black backdrop and starts the
 * pop-in 0.1 s later. Closing re-enables the menu camera's buttons, hides the backdrop, clears the
 * right UI's popup flag and deletes the window after the closing animation.
 */
using UnityEngine;

public class MapOpenPopWinCode : MonoBehaviour {
	public tk2dUIItem u_Btn_Close;
	
	public tk2dSprite s_Flag;
	public tk2dSprite s_MapImg;
	
	public TextMesh t_name;
	public TextMesh t_Info;
	
	public GameObject g_Base;
	public GameObject g_black;
	
	public void Init( int mapIndex ) {
		s_Flag.SetSprite( txtDataLoad.mMapXmlData[mapIndex].flagSpirteId );
		s_MapImg.SetSprite( txtDataLoad.mMapXmlData[mapIndex].OpenMapSpirteId );
		g_black.SetActive( true );
		t_name.text = txtDataLoad.mMapXmlData[mapIndex].longName;
		t_Info.text = txtDataLoad.TextData ("openMap1") + txtDataLoad.mMapXmlData[mapIndex].openLevel + txtDataLoad.TextData ("openMap2");
		transform.localPosition = new Vector3( 0.0f , 0.0f, -10.0f );
		g_Base.transform.localScale = Vector3.zero;
		Invoke( "ani", 0.1f);	
	}
	
	void ani() {
		g_Base.animation.Play( "popUpBirth" );
	}
	
	void Start () {
	
	}
	
	void Update () {
	
	}
	
	void OnEnable() {
		u_Btn_Close.OnClick += f_close;
	}
	
	void OnDisable() {
		u_Btn_Close.OnClick -= f_close;
	}
	
	void f_close() {
		Util.ButtonOnOff( StaticMenuData.mCam, true );
		g_Base.animation.Play("popUpDie");
		StartCoroutine( Util.DelAfterAni( g_Base, this.gameObject ) );
		g_black.SetActive( false );
		StaticMenuData.mRightUiCode.b_popUp = false;
	}
}
