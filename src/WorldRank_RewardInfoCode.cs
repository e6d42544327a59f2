/*
 * Reward table pop-up: it fills rank and percent rows from the loaded reward lists, grows in with
 * a backdrop, and on close gives the buttons back to the world rank window.
 */
using UnityEngine;

public class WorldRank_RewardInfoCode : MenuMonoBehaviour {

	public tk2dUIItem u_Btn_Close1;
	public tk2dUIItem u_Btn_Close2;
	
	public TextMesh[] t_Rank;
	public TextMesh[] t_Reward;
	
	public TextMesh[] t_pRank;
	public TextMesh[] t_pReward;
	
	// Use this for initialization
	void Start () {
		transform.localScale = Vector3.zero;
		Invoke("ani",0.1f);
		
		// Row i reads list entry i, so each reward list must hold at least as many entries as its
		// text array.
		for(int i = 0; i < t_Rank.Length; i++){
			// Equal bounds show a single rank such as "3位"; otherwise a range such as "4~10位".
			if(txtDataLoad.TopRankRewardList[i].rankMin == txtDataLoad.TopRankRewardList[i].rankMax){
				t_Rank[i].text = txtDataLoad.TopRankRewardList[i].rankMin + "位";	
			}else{
				t_Rank[i].text = txtDataLoad.TopRankRewardList[i].rankMin + "~" + txtDataLoad.TopRankRewardList[i].rankMax + "位";	
			}
			
			t_Reward[i].text = Util.rewardName2((rewardType)txtDataLoad.TopRankRewardList[i].rewardType,
			txtDataLoad.TopRankRewardList[i].rewardParam1,0);
			
			print(txtDataLoad.TopRankRewardList[i].rankMin);
		}
		
		for(int i = 0; i < t_pRank.Length; i++){
			t_pRank[i].text = "前 " +txtDataLoad.PctRankRewardList[i].rankMax+"%";	
			t_pReward[i].text = Util.rewardName2((rewardType)txtDataLoad.PctRankRewardList[i].rewardType,
			txtDataLoad.PctRankRewardList[i].rewardParam1,0);
		}
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	void ani(){
		animation.Play("GalnoZa_PopupBirth");
		blackScene(true);
	}
	
	void OnEnable()
	{
		u_Btn_Close1.OnClick += f_Btn_Close;
		u_Btn_Close2.OnClick += f_Btn_Close;
	}

	void OnDisable()
	{
		u_Btn_Close1.OnClick -= f_Btn_Close;
		u_Btn_Close2.OnClick -= f_Btn_Close;
	}
	
	/// <summary>
	/// Deletion waits for the closing animation, while the backdrop goes at once.
	/// </summary>
	void f_Btn_Close(){
		animation.Play("GalnoZa_PopupDie");
		StartCoroutine(Util.DelAfterAni(gameObject));
		Util.ButtonOnOff(StaticMenuData.mWorldRankWinCode.gameObject, true);
		blackScene(false);
	}
}
