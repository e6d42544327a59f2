/*
 * Offers a continue button for three seconds. Pressing it in time revives the run and destroys the
 * button. Otherwise Update removes the UI manager, spawns the result camera and saves game data
 * when no resultWinCode exists, then destroys itself. b_rebirth lets only one of these two paths
 * run.
 */
using UnityEngine;
using LitJson;

public class RevivalItem_Use : MonoBehaviour {
	public tk2dUIItem u_Btn;
	private float birthTime	= 0;
	private float OverTime	= 3.0f;
	private bool b_rebirth	= false;
	
	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
		birthTime += Time.deltaTime;
		
		if(birthTime > OverTime && !b_rebirth){
			b_rebirth = true;
			
			GameObject g = GameObject.Find("tk2dUIManager");
			DestroyImmediate(g);
			
			resultWinCode[] rwc = FindObjectsOfType(typeof(resultWinCode)) as resultWinCode[];
			
			//데이터 저장부
			if(rwc.Length == 0){
				Instantiate(Resources.Load ("Prefab/GameUI/ResultCamera"), Vector3.zero, Quaternion.identity);
				ResourcesCon.mCharMove.gameDataSave();
			}
			
			birthTime = 0;
			Destroy (this.gameObject);
		}
	}
	
	void OnEnable(){
		u_Btn.OnClick += f_continue;
	}
	
	private void f_continue(){
		if(!b_rebirth){
			b_rebirth = true;
			birthTime = 0;
			
			ResourcesCon.mGameUI.delayRebirth();
			Destroy(this.gameObject);
			ResourcesCon.mItemFuc.b_revival = true;
			// revivalNum is decremented only when there is no network object.
			if(UserData.mNetMain == null){
				--UserData.revivalNum;
			}
			UserData.save();
			UmengPluginsManage.UsePop(4, 1, txtDataLoad.mItemData[4].coin, UmengPluginsManage.RECORDTRPE.BuyProp);
		}
	}
}
