/*
 * Popup that offers the other maps for a paid change. Start sends each selection button's click to
 * f_sel by message, hides the button for the current map and starts the pop-in animation after 0.1
 * s. Picking a map asks for yes or no confirmation. On yes, SelectChange opens the shot-time popup
 * for that map, notifies the server, takes MapChangeSelect from cash, redraws the top bar and
 * removes the window after its closing animation.
 */
using UnityEngine;

public class MapChangePopWinCode : MonoBehaviour {
	public tk2dUIItem u_Btn_Close;
	public tk2dUIItem[] u_Btn_Sel;
	
	/// <summary>
	/// Index in u_Btn_Sel of the last pressed button, kept for SelectChange because the
	/// confirmation callback takes no arguments.
	/// </summary>
	private int SelectChangeIndex;
	
	void Start () {
		for( int i = 0; i < u_Btn_Sel.Length; ++i ) {
			u_Btn_Sel[i].sendMessageTarget = this.gameObject;
			u_Btn_Sel[i].SendMessageOnClickMethodName = "f_sel";
			if( UserData.nowMapIndex == staticData.MapViewIndex[i] ) {
				u_Btn_Sel[i].GetComponent<BoxCollider>().enabled = false;
				u_Btn_Sel[i].gameObject.SetActive( false );
			}
		}
		transform.localScale = Vector3.zero;
		Invoke( "ani", 0.1f);
	}
	
	void ani() {
		animation.Play( "popUpBirth" );
		// Narrows the scroll camera's viewport while the popup is open; f_close and SelectChange
		// both restore it to 0, 0, 1, 1.
		StaticMenuData.ScrollCam.viewportRegion = new Vector4( 106.0f , 44.0f , 1067.0f , 570.0f );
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
		GameObject selsPop = GameObject.Find ("MapSelPopWin(Clone)");
		Util.ButtonOnOff( selsPop, true );
		animation.Play( "popUpDie");
		StartCoroutine( Util.DelAfterAni( this.gameObject ) );
		StaticMenuData.ScrollCam.viewportRegion = new Vector4( 0.0f, 0.0f, 1.0f , 1.0f );
	}
	
	void f_sel( tk2dUIItem item ) {
		for( int i = 0; i < u_Btn_Sel.Length; ++i ) {
			if( item.transform.gameObject == u_Btn_Sel[i].gameObject ){
				SelectChangeIndex = i;
				new PopUp(PopUp.POPUP_TYPE._YesNo, gameObject, txtDataLoad.TextData("changeMapCash0"), SelectChange);
			}
		}
	}
	
	void SelectChange() {
		animation.Play( "popUpDie");
		GameObject obj = Util.MenuLoad( "Prefab/MainMenu/Win/MapSelectShotTimePopWin" );
		MapSelectShotTimePopWinCode com = obj.GetComponent<MapSelectShotTimePopWinCode>();
		com.Init( staticData.MapViewIndex[SelectChangeIndex] );
		StaticMenuData.ScrollCam.viewportRegion = new Vector4( 0.0f, 0.0f, 1.0f , 1.0f );
		animation.Play( "popUpDie");
		StartCoroutine( Util.DelAfterAni( this.gameObject ) );
		
		//맵선택(5등급) 즉시 전송을 위해 추가함
		if(UserData.mNetMain != null)
		{
			UserData.mNetMain.SendSelectMapCS();
		}
		
		UserData.cash -= BasicData.MapChangeSelect;
		StaticMenuData.mMainUpUICode.Apply_Cash( UserData.cash );
		UmengPluginsManage.BuyRecords(2, 1, BasicData.MapChangeRandom, UmengPluginsManage.RECORDTRPE.ChangeMap);

		
	}
}
