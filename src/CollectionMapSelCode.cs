/*
 * A map picker popup with one button per map slot. Each button shows collected versus total
 * entries and a new badge. A click hands the slot back to the CollectionWinCode that opened the
 * popup. The opener calls NewMake right after loading and before Start runs, so the owner is known
 * before any button can be pressed.
 */
using UnityEngine;

public class CollectionMapSelCode : MonoBehaviour {
    public tk2dUIItem u_close;
    public tk2dUIItem[] u_MapSelectBtn;
    public tk2dTextMesh[] tt_MapCollectNum;
    private CollectionWinCode mCollectionWinCode;
	void Start () {
        for (int i = 0; i < 6; i++) {
            // A negative MapViewIndex hides that slot's button.
            if (staticData.MapViewIndex[i] >= 0) {
                u_MapSelectBtn[i].gameObject.SetActive(true);
                u_MapSelectBtn[i].sendMessageTarget = gameObject;
                u_MapSelectBtn[i].SendMessageOnClickMethodName = "f_MapSelectBtn";
                int CollectNum = 0;
                if (txtDataLoad.mCollectionDataList.ContainsKey(staticData.MapViewIndex[i])) {
                    // The label is rewritten after every entry and ends as collected/total. For
                    // example, 3 of 8 entries with rank 0 or higher give 3/8. A map with no
                    // entries keeps its old label.
                    foreach (int key in txtDataLoad.mCollectionDataList[staticData.MapViewIndex[i]].Keys) {
                        if (txtDataLoad.mCollectionDataList[staticData.MapViewIndex[i]][key].rank >= 0) {

                            CollectNum++;
                        }
                        tt_MapCollectNum[i].text = CollectNum + "/" + txtDataLoad.mCollectionDataList[staticData.MapViewIndex[i]].Count;
                        tt_MapCollectNum[i].Commit();
                    }
                }
            }
            else {
                u_MapSelectBtn[i].gameObject.SetActive(false);
            }
        }
        // Starts at zero scale; ani plays the opening animation after 0.1 seconds.
        transform.localScale = Vector3.zero;
        Invoke("ani", 0.1f);
	}

    void ani() {
        animation.Play("popUpBirth");
    }

    void Update() {
    
    }

    void OnEnable() {
        u_close.OnClick += f_close;
    }

    void OnDisable() {
        u_close.OnClick -= f_close;
    }

    void f_close() {
        animation.Play("popUpDie");
        Util.ButtonOnOff(StaticMenuData.mCam, true);
        StartCoroutine(Util.DelAfterAni(gameObject));
    }

    public void NewMake(CollectionWinCode mCollectionWinCode) {
        this.mCollectionWinCode = mCollectionWinCode;
        for (int i = 0; i < u_MapSelectBtn.Length; i++) {
            u_MapSelectBtn[i].gameObject.transform.FindChild("Icon_New").gameObject.SetActive(false);
            if (staticData.MapViewIndex[i] >= 0) {
                foreach (int key in txtDataLoad.mCollectionDataList[staticData.MapViewIndex[i]].Keys) {
                    // One entry flagged b_new is enough to show the badge, so the scan stops
                    // there.
                    if (txtDataLoad.mCollectionDataList[staticData.MapViewIndex[i]][key].b_new == true) {
                        u_MapSelectBtn[i].gameObject.transform.FindChild("Icon_New").gameObject.SetActive(true);
                        break;
                    }
                }
            }
        }
    }
    void f_MapSelectBtn(tk2dUIItem item) {
        for (int i = 0; i < u_MapSelectBtn.Length; i++) {
            if (item == u_MapSelectBtn[i]) {
                // The button's index is the slot passed to Collect_MapChange; the popup removal is
                // started and the camera's buttons are turned back on first.
                StartCoroutine(Util.DelAfterAni(gameObject));

                GameObject mCam = GameObject.Find("tk2dCamera");
                Util.ButtonOnOff(mCam, true);
                mCollectionWinCode.Collect_MapChange(i);
                break;
            }
        }
    }
}
