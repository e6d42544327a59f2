/*
 * Player profile pop-up filled by one of four init overloads, one for each source record type.
 * Each overload sets the balloon, the character image, the nickname, the best score and the level,
 * and plays the opening animation on the first child. The close button gives the buttons back to
 * whichever window the profile belongs to.
 */
using UnityEngine;

public class WorldRank_UserInfoWinCode : MenuMonoBehaviour {

	public tk2dUIItem u_Btn_Close;
	
	public GameObject g_Ballon;
	
	public tk2dSprite s_CharImg;
	
	public TextMesh t_Nickname;
	
	public tk2dTextMesh tt_BestScore;
	
	public tk2dTextMesh tt_textLv;
	
	/// <summary>
	/// Only the three friend overloads set this; the ladder-rank overload leaves it false, so
	/// closing re-enables the world rank window instead of the invite-friend window.
	/// </summary>
	private bool b_friendView;
	
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	/// <summary>
	/// Call once after the object is created; it also makes the backdrop that closing removes.
	/// </summary>
	public void init(msg.FriendReq data){
		b_friendView = true;
		blackScene(true);
		
   		Util.Change_ballon(g_Ballon,data.LastPlayPetId);
		
		// LastPlayCharId must be a valid index into mCharData.
		s_CharImg.SetSprite(txtDataLoad.mCharData[data.LastPlayCharId].charImgSpriteID);
		
		t_Nickname.text = data.Nick;
		
		tt_BestScore.text = Util.NumComPrint(data.BestScore, "$ ");
		tt_BestScore.Commit();
		
		// Zero scale hides the panel until the opening animation grows it.
		transform.GetChild(0).transform.localScale = Vector3.zero;
		transform.GetChild(0).animation.Play("popUpBirth");
		
		tt_textLv.text = data.Level.ToString();
		tt_textLv.Commit();
	}
	
	public void init(msg.FriendDisplayInfo data){
		b_friendView = true;
		blackScene(true);
		
   		Util.Change_ballon(g_Ballon,data.LastPlayPetId);
		
		s_CharImg.SetSprite(txtDataLoad.mCharData[data.LastPlayCharId].charImgSpriteID);
		
		t_Nickname.text = data.FriendNick;
		
		tt_BestScore.text = Util.NumComPrint(data.BestScore, "$ ");
		tt_BestScore.Commit();
		
		transform.GetChild(0).transform.localScale = Vector3.zero;
		transform.GetChild(0).animation.Play("popUpBirth");
		
		tt_textLv.text = data.Level.ToString();
		tt_textLv.Commit();
	}
	
	public void init(FriendData data){
		b_friendView = true;
		blackScene(true);
		
   		Util.Change_ballon(g_Ballon,data.LastPlayPetId);
		
		s_CharImg.SetSprite(txtDataLoad.mCharData[data.LastPlayCharId].charImgSpriteID);
		
		t_Nickname.text = data.nickName;
		
		tt_BestScore.text = Util.NumComPrint(data.BestScore, "$ ");
		tt_BestScore.Commit();
		
		transform.GetChild(0).transform.localScale = Vector3.zero;
		transform.GetChild(0).animation.Play("popUpBirth");
		
		tt_textLv.text = data.Level.ToString();
		tt_textLv.Commit();
	}
	
	public void init(msg.LadderRankInfo data){
		blackScene(true);

		Util.Change_ballon(g_Ballon,data.PetId);
		s_CharImg.SetSprite(txtDataLoad.mCharData[data.CharId].charImgSpriteID);
		
		t_Nickname.text = data.Name;
		
		tt_BestScore.text = Util.NumComPrint(data.Score, "$ ");
		tt_BestScore.Commit();
		
		transform.GetChild(0).transform.localScale = Vector3.zero;
		transform.GetChild(0).animation.Play("popUpBirth");
		
		tt_textLv.text = data.Level.ToString();
		tt_textLv.Commit();
	}
	
	void OnEnable()
	{
		u_Btn_Close.OnClick += f_Btn_Close;
	}

	void OnDisable()
	{
		u_Btn_Close.OnClick -= f_Btn_Close;
	}
	
	void f_Btn_Close(){
		blackScene(false);
		if(b_friendView){
			InviteFriendWinCode inviteFriend = FindObjectOfType(typeof(InviteFriendWinCode)) as InviteFriendWinCode;
			if(inviteFriend != null){
				Util.ButtonOnOff(inviteFriend.gameObject, true);
			}
		}else{
			Util.ButtonOnOff(StaticMenuData.mWorldRankWinCode.gameObject, true);
		}
		transform.GetChild(0).animation.Play("popUpDie");
		// Deletion waits for the child's closing animation; the call takes the child first and
		// then the whole object.
		StartCoroutine(Util.DelAfterAni(transform.GetChild(0).gameObject, gameObject));
	}
}
