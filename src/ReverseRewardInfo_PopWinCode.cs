/*
 * Shows a reward info popup: Init hides it at zero scale, sets the NPC sprite, name, reward sprite
 * and count, and plays popUpBirth 0.1 seconds later. Closing turns StaticMenuData.mCam's buttons
 * back on.
 */
using UnityEngine;

public class ReverseRewardInfo_PopWinCode : MonoBehaviour {
	#region 物件
	public tk2dUIItem u_Close; //關閉按鍵 tk2dButtonObject

	public TextMesh t_Name; //說明文 TextMesh
	public tk2dSprite s_NpcImg; //圖片 tk2dBaseSprite
	public tk2dSprite s_RewardItem; //反轉獎勵圖片 tk2dBaseSprite
	public tk2dTextMesh tt_RewardNum; //數量 tk2dTextMesh

	#endregion

	void Start ()
	{

	}
	
	void Update ()
	{
	
	}

	/// <summary>
	/// 初始化設定
	/// </summary>
	public void Init(int spriteID, string name,rewardType mrewardType ,int num)
	{
		gameObject.transform.localScale = Vector3.zero;
		s_NpcImg.SetSprite (spriteID);
		t_Name.text = name;

		Util.rewardSprite(ref s_RewardItem, mrewardType ,num , false);

		// Pets and characters always show a count of 1, although rewardSprite above received the
		// original num.
		if(mrewardType == rewardType.REWARD_PET || mrewardType == rewardType.REWARD_CHAR)
		{
			num = 1;
		}

		tt_RewardNum.text = Util.NumComPrint(num);
		tt_RewardNum.Commit();

		Invoke ("ani", 0.1f);
	}

	/// <summary>
	/// 執行動作
	/// </summary>
	void ani()
	{
		animation.Play ("popUpBirth");
	}
	
	#region OnEable OnDisable
	void OnEnable() 
	{
		// This is paired with the removal in OnDisable to avoid duplicate handlers.
		u_Close.OnClick += f_Close;
	}
	
	void OnDisable() 
	{
		u_Close.OnClick -= f_Close;
	}
	#endregion

	/// <summary>
	/// 關閉窗景
	/// </summary>
	void f_Close()
	{
		// Unlike the other popups, closing here leaves b_popUp untouched.
		animation.Play ("popUpDie");
		StartCoroutine (Util.DelAfterAni (gameObject));
		Util.ButtonOnOff (StaticMenuData.mCam,true);
	}
}
