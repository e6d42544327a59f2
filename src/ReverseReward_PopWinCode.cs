/*
 * Shows a reversal reward popup: Init reports coin, cash and ticket rewards to analytics and sets
 * the reward sprite, count and info text. It then grows the popup 0.5 seconds later while Update
 * spins the background. Closing turns the camera's buttons back on and clears b_popUp.
 */
using UnityEngine;

public class ReverseReward_PopWinCode : MonoBehaviour {
	#region 物件
	public tk2dUIItem u_Close; //關閉按鍵 tk2dButtonObject

	public tk2dSprite s_RewardItem; //反轉獎勵圖片 tk2dBaseSprite
	public tk2dTextMesh tt_RewardNum; //數量 tk2dTextMesh
	public TextMesh t_Info; //說明文 TextMesh

	public GameObject g_Reward_PopupEF; //背景Effect

	#endregion

	void Start ()
	{

	}
	
	void Update ()
	{
		//窗景轉動
		g_Reward_PopupEF.transform.localEulerAngles += new Vector3(0, 0, 90) * Time.deltaTime;
	}

	/// <summary>
	/// 初始化設定
	/// </summary>
	public void Init(rewardType mrewardType, int num ,string name)
	{
		Debug.Log ("rewardType:"+mrewardType+";num:"+num+";name:"+name);
		#region

		// Only these three types are reported, each with its own bonus source, and other types
		// skip reporting.
		if(mrewardType == rewardType.REWARD_COIN)
			UmengPluginsManage.GameReward(num,UmengPluginsManage.BonusSource.ImagEnemyReward_coin);
		else if(mrewardType == rewardType.REWARD_CASH)
			UmengPluginsManage.GameReward(num,UmengPluginsManage.BonusSource.ImagEnemyReward_Diamonds);
		else if(mrewardType == rewardType.REWARD_TICKET)
			UmengPluginsManage.GameReward(num,UmengPluginsManage.BonusSource.ImagEnemyReward_Ticket);

		// The sprite is chosen with a count of 0 here, not num.
		Util.rewardSprite(ref s_RewardItem, mrewardType ,0 , false);
		if(mrewardType == rewardType.REWARD_CHAR || mrewardType == rewardType.REWARD_PET)
		{
		tt_RewardNum.text = "1";
		}else
		{
		tt_RewardNum.text = Util.NumComPrint(num);
		}
		tt_RewardNum.Commit();
		// The name is wrapped in brackets before the localized text, so "Slime" gives "[Slime]"
		// followed by the ReverseReward_Info string.
		t_Info.text = "[" + name + "]" + txtDataLoad.TextData("ReverseReward_Info");

		transform.localScale = Vector3.zero;
		Invoke ("ani", 0.5f);
		#endregion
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
		animation.Play ("popUpDie");
		StartCoroutine (Util.DelAfterAni (gameObject));
		Util.ButtonOnOff (StaticMenuData.mCam,true);

		// This clears the flag that Init in RankUpWinCode also clears when it shows nothing.
		StaticMenuData.mRightUiCode.b_popUp = false;
	}
}
