/*
 * Shows collection milestone progress. Start counts collection entries with rank 0 or higher,
 * marks each event of action type 1 whose target that count meets as complete, and takes the next
 * event as the current quest. Update blinks that quest's marker. Closing is handed to the
 * collection window.
 */
using System.Collections.Generic;
using UnityEngine;

public class Popup_CollectionEventCode : MonoBehaviour {
	public tk2dUIItem u_close;
	public GameObject g_back;
	public GameObject[] g_complete;
	public GameObject[] g_nowQuest;
	int nowQuestIndex;
	float nowQuestTime;
	float nowQuestOnTime = 0.2f;
	float nowQuestTurnTime = 0.3f;

	// Use this for initialization
	void Start () {
		transform.localScale = Vector3.zero;
		GetComponent<TransEff>().Apply(0f);
		int Total = 0;
		int Now = 0; // 현재 재료수
		foreach(KeyValuePair<int, Dictionary<int, CollectionData>> a in txtDataLoad.mCollectionDataList){
			foreach(KeyValuePair<int, CollectionData> b in a.Value){
				if(b.Value.rank >= 0){
					Now ++;
				}
				Total ++;
			}
		}

		// nowQuestIndex ends one past the last completed event, e.g. 2 when events 0 and 1 are
		// complete, or 0 when none are.
		nowQuestIndex = -1;
		for(int i = 0; i < UserData.mEventDataList.Count; i ++){
			if(UserData.mEventDataList[i].actionType == 1 && UserData.mEventDataList[i].actionValue <= Now){
				g_complete[i].SetActive(true);
				nowQuestIndex = i;
			}
		}
		nowQuestIndex ++;

		this.Invoke("ani", 0.1f);

	}

	void Update(){
		if(nowQuestIndex < 4){
			nowQuestTime += Time.deltaTime;

			// Blinks only for indices below 4. In each 0.3 second cycle the marker is on for the
			// first 0.2 seconds and off for the rest.
			if(nowQuestTime % nowQuestTurnTime > nowQuestOnTime){
				g_nowQuest[nowQuestIndex].SetActive(false);
			}else{
				g_nowQuest[nowQuestIndex].SetActive(true);
			}
		}
	}

	void ani(){
		GetComponent<TransEff>().Apply(0f);
		animation.Play("Popup_CollectionEvent_Open");

	}

	void OnEnable(){
		u_close.OnClick += f_close;
	}
	
	void OnDisable(){
		u_close.OnClick -= f_close;
	}
	
	void f_close(){
		// the storage window that opened it closes it
		((CollectionWinCode)Util.FindObjectOfType(typeof(CollectionWinCode))).PopUpEventDie();
	}
}
