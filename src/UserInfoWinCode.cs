/*
 * Shows a ranked player's profile popup in front of the rank window, which it hides and brings
 * back again. Init(FriendData) copies the local player's level, character and pet into
 * UserData.myUserData and fills the picture, character, pet and stats from the given data.
 * Init(GameObject) only sets the rank window and opens the popup. Both turn off the camera's
 * buttons, shrink to zero scale and call ani after 0.1 seconds. ani plays popUpBirth here and
 * popUpDie on the rank window. f_close reverses this and starts Util.DelAfterAni with both
 * objects.
 */
using UnityEngine;

public class UserInfoWinCode : MonoBehaviour {

	public tk2dUIItem   u_close;

	private GameObject g_RankWin;
	public tk2dSpriteFromTexture st_Pic;
	public GameObject g_Ballon;
	public tk2dSprite s_CharImg;
	
	public tk2dTextMesh tt_Score;
	public TextMesh t_name;
	public tk2dTextMesh t_Lv;
	
	public tk2dTextMesh tt_1Count;
	public tk2dTextMesh tt_2Count;
	public tk2dTextMesh tt_3Count;
	public tk2dTextMesh tt_BestScore;
	public tk2dTextMesh tt_CollectionScore;
	// Use this for initialization
	void Start () {
		// Default rank window, looked up by name; Init(GameObject) sets it to the given object
		// instead.
		g_RankWin = GameObject.Find("RankWin");
	}
	
	void Update () {

	}
	void OnEnable()
	{
		u_close.OnClick += f_close;
	}
	void OnDisable()
	{
		u_close.OnClick -= f_close;
	}
	
	public void Init(FriendData data)
	{ 
		UserData.myUserData.Level = UserData.level; 
		UserData.myUserData.LastPlayCharId 		= UserData.selCharIndex;
		UserData.myUserData.LastPlayPetId 		= UserData.nowBallon ;
		
		Util.ButtonOnOff(StaticMenuData.mCam,false);
		Util.ButtonOnOff(gameObject, true);
		
		

		// The character id is mapped through staticData.charIDIndex to a sprite in the "WorldRank"
		// collection.
		st_Pic.GetComponent<tk2dSprite>().SetSprite(Util.CollectionDataLoad("WorldRank"), staticData.charIDIndex[data.LastPlayCharId]);
		s_CharImg.SetSprite(txtDataLoad.mCharData[data.LastPlayCharId].charImgSpriteID);
		Util.Change_ballon(g_Ballon, data.LastPlayPetId);
		
		// Weekly best score, best score and asset are shown with a "$ " prefix through
		// Util.NumComPrint.
		tt_Score.text = "$ " + Util.NumComPrint( data.WeeklyBestScore,null,null);
		tt_Score.Commit();
		t_name.text = Util.cutString( t_name,data.nickName,150);
		t_Lv.text = data.Level.ToString();
		t_Lv.Commit();
		
		tt_1Count.text = data.goldCount.ToString();
		tt_1Count.Commit();		
		tt_2Count.text = data.silverCount.ToString();
		tt_2Count.Commit();		
		tt_3Count.text = data.bronzeCount.ToString();
		tt_3Count.Commit();
		tt_BestScore.text = "$ " + Util.NumComPrint( data.BestScore,null,null);
		tt_BestScore.Commit();
		
		print("data.Asset " + data.Asset);
		tt_CollectionScore.text = "$ " + Util.NumComPrint( data.Asset,null,null);
		tt_CollectionScore.Commit();
		
		
		transform.position = new Vector3(0,0,-10);	
		transform.localScale = Vector3.zero;
		Invoke("ani",0.1f);
	}
	
	void ani()
	{
		animation.Play("popUpBirth");
		g_RankWin.animation.Play("popUpDie");
	}
	
	
	public void Init(GameObject g)
	{
		g_RankWin = g;
		
		Util.ButtonOnOff(StaticMenuData.mCam,false);
		Util.ButtonOnOff(gameObject, true);
		
		transform.position = new Vector3(0,0,-10);	
		transform.localScale = Vector3.zero;
		Invoke("ani",0.1f);
	}
	
	void f_close()
	{
		Util.ButtonOnOff(StaticMenuData.mCam,true);
		// The closing animation plays on the first child, not on this object.
		transform.GetChild(0).animation.Play("popUpDie");
		g_RankWin.animation.Play("popUpBirth");
		StartCoroutine(Util.DelAfterAni(g_RankWin,gameObject));
	}
}
