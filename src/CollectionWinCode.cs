/*
 * Runs the collection window. It shows the entries of one map slot as a grid of tiles, totals the
 * collected value and the bonus of the shown map, and handles taps. The rank UI must call init
 * before Start, since init supplies the buttons that Start and OnDisable use. Start tallies every
 * entry and picks a first slot. Collect_MapChange rebuilds the grid through makeCollect, sorts the
 * spawned items so item i matches nowList[i], and wires each one with CollectionItemMake and click
 * messages. A tap opens a detail popup, or, in the combine panel's add mode, fills one of its
 * slots.
 */
using UnityEngine;
using System.Collections.Generic;

public class CollectionWinCode : MenuMonoBehaviour {
    GameObject g_TreasureStorage_Btn_New;
    tk2dUIItem u_TreasureStorage_CloseBtn;
    tk2dUIItem u_TreasureStorage_Btn;
    AudioSource TreasureStorage_Btn_Sound;
    GameObject g_Rank;
    public tk2dUIItem u_Btn_MapChange;
    public int Collect_MapIndex;
    public tk2dSprite Collection_Base;
    /// <summary>
    /// Background sprite ids, one for each map slot from 0 to 5.
    /// </summary>
    int[] Collection_BaseIndex = { 12, 10, 20, 32, 45,33 };

    public GameObject[] g_CollectionContent;
    public GameObject[] g_Btn_CollectItem;
    /// <summary>
    /// Entries of the shown map in dictionary order; index i lines up with g_Btn_CollectItem[i].
    /// </summary>
    public List<CollectionData> nowList = new List<CollectionData>();
    public tk2dTextMesh t_TotalMoney;
    int totalMoney;
    public tk2dTextMesh t_TotalBonus;
    public tk2dUIScrollableArea mtk2dUIScrollableArea;
    bool b_Birth;
    public tk2dTextMesh t_cNum;  // 컬렉격률 
    GameObject g_Popup_CollectionEvent;

    public tk2dUIItem u_Btn_TreasureShop;
    TreasureCombineWinCode mTreasureCombineWinCode;
    /// <summary>
    /// Pointer position at press, recorded by f_Btn_Move and compared on click to tell a tap from a
    /// drag.
    /// </summary>
    Vector3 downPos;

    /// <summary>
    /// Subscribes to buttons owned by the rank UI; OnDisable removes these same handlers.
    /// </summary>
    public void init(RankUICode mRankUICode) {
        g_Rank = mRankUICode.gameObject;
        u_TreasureStorage_CloseBtn = mRankUICode.u_TreasureStorage_CloseBtn;
        u_TreasureStorage_Btn = mRankUICode.u_TreasureStorage_Btn;
        g_TreasureStorage_Btn_New = u_TreasureStorage_Btn.gameObject.transform.GetChild(1).gameObject;
        u_TreasureStorage_CloseBtn.OnClick += f_TreasureStorage_CloseBtn;
        u_Btn_MapChange.OnClick += f_Btn_MapChange;

    }

     void Start() {
        // With no network session, map 1 entries 100 to 104 get rank 3 and entries 106 to 109 get
        // rank 2.
        if (UserData.mNetMain == null) {
             for (int i  = 0 ; i < 5 ; i++) {
                txtDataLoad.mCollectionDataList[1][100 + i].rank = 3;
             }
             for (int i  = 6 ; i < 10 ; i++) {
                 txtDataLoad.mCollectionDataList[1][100 + i].rank = 2;
             }
        }

        for (int i = 0; i < g_CollectionContent.Length; i++) {
            g_CollectionContent[i].SetActive(false);
        }
        int allCount = 0;
        int collectCount = 0;
        Collect_MapIndex = -1;
        int selMappingIndex = 0;
        // Each collected entry adds its rankScore at its rank to the total. The first slot shown
        // is the map of the last new collected entry met in enumeration order.
        foreach (int key in txtDataLoad.mCollectionDataList.Keys) {
            foreach (int mKey in txtDataLoad.mCollectionDataList[key].Keys) {
                CollectionData data = txtDataLoad.mCollectionDataList[key][mKey];
                if (data.rank >= 0) {
                    totalMoney += data.rankScore[data.rank];
                    if (data.b_new) {
                        selMappingIndex = data.mapIndex;
                    }
                    collectCount++;
                }
                allCount++;
            }
        }

        // The mapIndex is turned into a slot: 1 to 4 give slots 0 to 3, 100 gives slot 5, and
        // anything else gives slot 0.
        if (selMappingIndex == 1) {
            Collect_MapChange(0);
        }
        else if (selMappingIndex == 2) {
            Collect_MapChange(1);
        }
        else if (selMappingIndex == 3) {
            Collect_MapChange(2);
        }
        else if (selMappingIndex == 4) {
            Collect_MapChange(3);
        }
        else if (selMappingIndex == 100) {
            Collect_MapChange(5);
        }
        else {
            Collect_MapChange(0);
        }
        t_TotalMoney.text = "$ " + Util.NumComPrint(totalMoney);
        t_TotalMoney.Commit();

        t_cNum.text = collectCount + "/" + allCount;
        t_cNum.Commit();

        g_TreasureStorage_Btn_New.SetActive(false);

    }

    void TreasureBonusCount() {
        // The bonus covers only the shown map's collected entries. Slot 5 sums the rare bonuses of
        // mapIndex 100 entries, and any other slot sums the normal bonuses of entries whose
        // mapIndex is the slot plus 1.
        UserData.TreasureBonus = 0;
        foreach (int key in txtDataLoad.mCollectionDataList.Keys) {
            foreach (int mKey in txtDataLoad.mCollectionDataList[key].Keys) {
                CollectionData data = txtDataLoad.mCollectionDataList[key][mKey];
                if (data.rank >= 0) {
                    if (Collect_MapIndex == 5) {
                        if (data.mapIndex == 100) {
                            UserData.TreasureBonus += txtDataLoad.Treasure_bonusRare[data.rank];
                        }
                    }
                    else if (data.mapIndex == (Collect_MapIndex + 1)) {
                        UserData.TreasureBonus += txtDataLoad.Treasure_bonusNormal[data.rank];
                    }
                }
            }
        }
        // Adding 0.05 before truncating to tenths rounds to one decimal. For example, 2.46 becomes
        // 2.51, then 25, then 2.5.
        UserData.TreasureBonus += 0.05f;
        int temp = (int)((UserData.TreasureBonus) * 10);
        UserData.TreasureBonus = (float)(temp) / 10.0f;
        t_TotalBonus.text = "+" + UserData.TreasureBonus + "%";
        t_TotalBonus.Commit();
    }

    void Update() {
        BasicUpdate();
        // Runs once, on the first frame with no button action in progress. If the tutorial flag is
        // still set, it opens the in-menu tutorial and saves the cleared flag.
        if (!b_Birth && !staticData.ButtonOn) {
            b_Birth = true;
            if (UserData.b_tutoinMenu) {
                UserData.b_tutoinMenu = false;
                Util.MenuLoad("Prefab/MainMenu/Win/TutoInMenu");
                UserData.save();
            }         
        }
    }

    void OnEnable() {  
    }

    void OnDisable() {
        u_TreasureStorage_CloseBtn.OnClick -= f_TreasureStorage_CloseBtn;
        u_Btn_MapChange.OnClick -= f_Btn_MapChange;
    }

    void f_TreasureStorage_CloseBtn() {
        if (!CheckKeyLock())
            return;
        // ButtonOn blocks a second close while the panel slides out. The storage button returns,
        // the scroll camera gets the moving size, and the rank window slides right. outWin then
        // destroys this window 0.5 seconds later.
        if (!staticData.ButtonOn) {
            staticData.ButtonOn = true;
            u_TreasureStorage_Btn.gameObject.SetActive(true);
            Transform g_New = u_TreasureStorage_Btn.gameObject.transform.FindChild("Icon_New");
            if (g_New != null) {
                g_New.gameObject.SetActive(false);
            }
            u_TreasureStorage_CloseBtn.gameObject.SetActive(false);

            StaticMenuData.ScrollCam.viewportRegion = StaticMenuData.rankMoveCamSize;
            g_Rank.animation.PlayQueued("RankWinRight");
            Invoke("outWin", 0.5f);
            
            // New badges are removed from every tile before the save.
            for (int i = 0; i < g_Btn_CollectItem.Length; i++) {
                if (g_Btn_CollectItem[i] != null) {
                    Transform g_ = g_Btn_CollectItem[i].transform.FindChild("Icon_New");
                    if (g_ != null) {
                        Destroy(g_.gameObject);
                    }
                }
            }
            UserData.save();
            PopUpEventDie();
        }
    }


    void outWin() {
        gameObject.SetActive(false);
        Destroy(gameObject);
        // The camera region is restored only if nothing replaced the moving size in the meantime.
        if (StaticMenuData.ScrollCam.viewportRegion == StaticMenuData.rankMoveCamSize) {
            StaticMenuData.ScrollCam.viewportRegion = StaticMenuData.rankCamSize;
        }
    }

    void f_Btn_MapChange() {
        if (!CheckKeyLock())
            return;
        // Main camera buttons stay off while the map picker is open; the picker turns them back on
        // when it closes or a map is picked.
        Util.ButtonOnOff(StaticMenuData.mCam, false);
        GameObject g_Pop = Util.MenuLoad("Prefab/MainMenu/Win/CollectionMapSelPopWin");
        g_Pop.SetActive(true);
        CollectionMapSelCode mCollectionMapSelCode = g_Pop.GetComponent<CollectionMapSelCode>();
        // NewMake runs before the picker's Start, so the picker knows this window before any of
        // its buttons can fire.
        mCollectionMapSelCode.NewMake(this);
        g_Pop.transform.localPosition = Vector3.zero;
        Util.ButtonOnOff(g_Pop, true);
        
    }

    // 각 컬렉션 설명 창 
    void f_Btn_Explan(tk2dUIItem item) {
        if (!CheckKeyLock())
            return;
        // A click counts as a tap only if the pointer moved less than 50 pixels per 480 of screen
        // height since the press. For example, the limit is 100 pixels on a 960-pixel-tall screen.
        // Longer moves count as drags of the scroll area.
        float devScale = Screen.height / 480f;

        if (Vector3.Distance(downPos, Input.mousePosition) < 50 * devScale) {
            for (int i = 0; i < g_Btn_CollectItem.Length; i++) {
                if (item.gameObject == g_Btn_CollectItem[i]) {
                    // In add mode, the tap selects a treasure for the combine panel instead of
                    // opening a popup.
                    if (StaticMenuData.b_TreasureAddMode) {
                        // the combine panel registers itself in StaticMenuData
                        mTreasureCombineWinCode = StaticMenuData.mTreasureCombineWinCode;
                        // An entry already placed in any of the three slots is ignored, matched by
                        // ID.
                        for (int j = 0; j < 3; j++) {
                            if (mTreasureCombineWinCode.treasureData[j] != null) {
                                if (mTreasureCombineWinCode.treasureData[j].ID == nowList[i].ID) {
                                    return;
                                }
                            }
                        }
                        // Slots 0 and 1 take only rank 3, and slot 2 takes rank 2 or 3. A wrong
                        // rank shows a message, and any other selSlot value does nothing.
                        if (mTreasureCombineWinCode.selSlot == 0 || mTreasureCombineWinCode.selSlot == 1) {
                            if (nowList[i].rank == 3) {
                                tk2dSprite g_sprite = item.gameObject.GetComponent<tk2dSprite>();
                                mTreasureCombineWinCode.selSlotView(nowList[i], g_sprite);
                            }
                            else {
                                new PopUp(StaticMenuData.mCam, txtDataLoad.TextData("TreasureCombineRankCheck", "보물을 등급을 확인하세요.")); 
                            }
                        }
                        else if (mTreasureCombineWinCode.selSlot == 2) {
                            if (nowList[i].rank == 2 || nowList[i].rank == 3) {
                                tk2dSprite g_sprite = item.gameObject.GetComponent<tk2dSprite>();
                                mTreasureCombineWinCode.selSlotView(nowList[i], g_sprite);
                            }
                            else {
                                new PopUp(StaticMenuData.mCam, txtDataLoad.TextData("TreasureCombineRankCheck", "보물을 등급을 확인하세요."));
                            }
                        }
                    }
                    else {
                        // An index past the end of the list falls back to the first entry.
                        if (i >= nowList.Count) {
                            i = 0;
                        }
                        Util.ButtonOnOff(StaticMenuData.mCam, false);

                        // Giveaway entries use the event popup. All other entries use the
                        // explanation popup, which is filled before its child 1 is enabled and its
                        // buttons are turned on.
                        if (nowList[i].kind == CollectionData.CollectionKind.GIVEAWAY) {
                            GameObject g_Pop = Util.MenuLoad("Prefab/MainMenu/Win/Event01_PopupSubWin");
                            Event01_PopupSubWinCode mEvent01_PopupSubWinCode = g_Pop.GetComponent<Event01_PopupSubWinCode>();

                            mEvent01_PopupSubWinCode.MakeExplan(nowList[i]);
                        }
                        else {
                            GameObject g_Pop = Util.MenuLoad("Prefab/MainMenu/Win/CollectionExplanPopWin");
                            g_Pop.SetActive(true);
                            g_Pop.transform.localPosition = new Vector3(0.1f, 0.1f, 0.1f);
                            CollectionExplanPopWinCode mCollectionExplanPopWinCode = g_Pop.GetComponent<CollectionExplanPopWinCode>();

                            mCollectionExplanPopWinCode.MakeExplan(nowList[i]);
                            g_Pop.transform.GetChild(1).gameObject.SetActive(true);
                            g_Pop.transform.localPosition = Vector3.zero;
                            Util.ButtonOnOff(g_Pop, true);
                        }
                    }
                    break;

                }
            }
        }
    }

    void f_Btn_TreasureShop() {
        GameObject g_Pop = Util.MenuLoad("Prefab/MainMenu/Win/TreasureShopWin");
        Util.ButtonOnOff(StaticMenuData.mCam, false);
    }

    void f_Btn_Move(tk2dUIItem item) {
        // Handing the pressed tile to the scroll area lets a drag that starts on a tile scroll the
        // list.
        mtk2dUIScrollableArea.childUIItem = item;
        mtk2dUIScrollableArea.BackgroundButtonDown();
        downPos = Input.mousePosition;
    }

    void f_Btn_Up(tk2dUIItem item) {
        mtk2dUIScrollableArea.childUIItem = null;
        mtk2dUIScrollableArea.BackgroundButtonRelease();
    }


    /// <summary>
    /// Orders tiles top to bottom, then left to right. Items whose parents share a height compare
    /// by x ascending; otherwise the higher item comes first.
    /// </summary>
    int ListSort(tk2dUIItem o1, tk2dUIItem o2) {
        if (o1.transform.parent.position.y == o2.transform.parent.position.y) {
                return o1.gameObject.transform.position.x.CompareTo(o2.gameObject.transform.position.x);
        }
        return o2.gameObject.transform.position.y.CompareTo(o1.gameObject.transform.position.y);
            
            
    }
    /// <summary>
    /// Spawns one line prefab per row of three and one tile per entry. For example, entry 4 is row
    /// 1, column 1, at (405, -270), under a line at y -380.
    /// </summary>
    void makeCollect(int index) {
        for (int i = 0; i < nowList.Count; i++) {
            if (i % 3 == 0) {
                GameObject g_Base = Util.MenuLoad("Prefab/MainMenu/Collection/Line");
                g_Base.transform.parent = g_CollectionContent[index].transform;
                g_Base.transform.localPosition = new Vector3(400, -180 + (-200 * (i / 3)), -0.1f);
            }

            GameObject g_Item = Util.MenuLoad("Prefab/MainMenu/Collection/Collect00");
            g_Item.transform.parent = g_CollectionContent[index].transform;
            g_Item.transform.localPosition = new Vector3(215 + (190 * (i % 3)), -70 + (-200 * (i / 3)), -0.1f);
        }
        // The scroll length is 200 per started row; for example, 7 entries make 3 rows and a
        // length of 600.
        if (nowList.Count % 3 == 0) {
            mtk2dUIScrollableArea.ContentLength = 200 * (nowList.Count / 3);
        }
        else {
            mtk2dUIScrollableArea.ContentLength = 200 * (nowList.Count / 3 + 1);
        }

    }

    public void Collect_MapChange(int index) {
        // Picking the slot already shown does nothing.
        if (index != Collect_MapIndex) {
            if (Collect_MapIndex >= 0) {
                // The old panel's tiles are destroyed before it is hidden, so each visit rebuilds
                // its grid.
                for (int i = 0; i < g_CollectionContent[Collect_MapIndex].transform.childCount; i++) {
                    Destroy(g_CollectionContent[Collect_MapIndex].transform.GetChild(i).gameObject);
                }
            }
            if (index >= 0) {
                g_CollectionContent[index].SetActive(true);
            }
            if (Collect_MapIndex >= 0) {
                g_CollectionContent[Collect_MapIndex].SetActive(false);
            }
            mtk2dUIScrollableArea.contentContainer = g_CollectionContent[index];
            Collect_MapIndex = index;
            // Collection_BaseIndex has six entries, so slots run from 0 to 5.
            Collection_Base.SetSprite(Collection_BaseIndex[Collect_MapIndex]);
            nowList.Clear();
            // MapViewIndex turns the slot into the map key used in mCollectionDataList.
            foreach (int key in txtDataLoad.mCollectionDataList[staticData.MapViewIndex[Collect_MapIndex]].Keys) {
                nowList.Add(txtDataLoad.mCollectionDataList[staticData.MapViewIndex[Collect_MapIndex]][key]);
            }
            makeCollect(Collect_MapIndex);

            // 모든 아이템들을 모아주고 
            tk2dUIItem[] tmpList = g_CollectionContent[Collect_MapIndex].GetComponentsInChildren<tk2dUIItem>();
            // 나중에 동적으로 바뀌는 경우(다운로드 스프라이트일경우)를 위해서 리스트 하나로 모아줌.
            List<tk2dUIItem> u_CollcetItem = new List<tk2dUIItem>();
            for (int i = 0; i < tmpList.Length; i++) {
                u_CollcetItem.Add(tmpList[i]);
            }
            // 이제 리스트들은 정렬해줌.

         
            u_CollcetItem.Sort(ListSort);

            // After the sort, item i sits at the grid position that makeCollect gave entry i, so
            // it is paired with nowList[i]. Items beyond the list have their tiles destroyed.
            g_Btn_CollectItem = new GameObject[tmpList.Length];
            for (int i = 0; i < u_CollcetItem.Count; i++) {
                if (i < nowList.Count) {
                    g_Btn_CollectItem[i] = u_CollcetItem[i].gameObject;
                    u_CollcetItem[i].sendMessageTarget = gameObject;
                    u_CollcetItem[i].SendMessageOnClickMethodName = "f_Btn_Explan";
                    u_CollcetItem[i].SendMessageOnDownMethodName = "f_Btn_Move";
                    u_CollcetItem[i].SendMessageOnReleaseMethodName = "f_Btn_Up";
                    // Collected tiles get an enabled collider and show the new badge once; b_new
                    // is cleared here and the change is saved below.
                    if (nowList[i].rank >= 0) {

                        CollectionItemMake mCollectionItemMake = g_Btn_CollectItem[i].transform.parent.gameObject.GetComponent<CollectionItemMake>();
                        if (mCollectionItemMake == null) {
                            g_Btn_CollectItem[i].transform.parent.gameObject.AddComponent<CollectionItemMake>().Brith(nowList[i]);
                        }
                        else {
                            mCollectionItemMake.Brith(nowList[i]);
                        }
                        BoxCollider mBoxCollider = u_CollcetItem[i].gameObject.GetComponent<BoxCollider>();
                        if (mBoxCollider == null) {
                            mBoxCollider = u_CollcetItem[i].gameObject.AddComponent<BoxCollider>();
                        }
                        mBoxCollider.enabled = true;
                        if (nowList[i].b_new) {
                            g_Btn_CollectItem[i].transform.parent.FindChild("Icon_New").gameObject.SetActive(true);
                        }
                        else {
                            g_Btn_CollectItem[i].transform.parent.FindChild("Icon_New").gameObject.SetActive(false);
                        }
                        nowList[i].b_new = false;
                    }
                    else {
                        // Uncollected tiles only get their CollectionItemMake set up, which gives
                        // them the dimmed look.
                        CollectionItemMake mCollectionItemMake = (g_Btn_CollectItem[i].transform.parent).gameObject.GetComponent<CollectionItemMake>();
                        if (mCollectionItemMake == null) {
                            u_CollcetItem[i].transform.parent.gameObject.AddComponent<CollectionItemMake>().Brith(nowList[i]);

                        }
                        else {
                            mCollectionItemMake.Brith(nowList[i]);
                        }
                    }
                }
                else {
                    Destroy((u_CollcetItem[i].gameObject.transform.parent).gameObject);
                }
            }
            UserData.save();
            bool b_New = false;
            if (b_New) {
                u_Btn_MapChange.gameObject.transform.FindChild("Icon_New").gameObject.SetActive(true);
            }
            else {
                u_Btn_MapChange.gameObject.transform.FindChild("Icon_New").gameObject.SetActive(false);
            }
            // Recomputes the bonus for the newly shown map.
            TreasureBonusCount();
        }
    }


    void PopUpEventBirth() {
        // Ignores the call while the popup is still animating; a popup is only created when none
        // exists.
        if (g_Popup_CollectionEvent && g_Popup_CollectionEvent.animation.isPlaying)
            return;
        if (g_Popup_CollectionEvent == null) {
            // The four right-side buttons stay off while the event popup is shown, and
            // PopUpEventDie turns them back on.
            Util.ButtonOnOff(StaticMenuData.mRightUiCode.u_BalloonBtn.gameObject, false);
            Util.ButtonOnOff(StaticMenuData.mRightUiCode.u_CharBtn.gameObject, false);
            Util.ButtonOnOff(StaticMenuData.mRightUiCode.u_BalloonBtn1.gameObject, false);
            Util.ButtonOnOff(StaticMenuData.mRightUiCode.u_CharBtn1.gameObject, false);

            g_Popup_CollectionEvent = Util.MenuLoad("Prefab/MainMenu/Win/Popup_CollectionEvent");
            g_Popup_CollectionEvent.gameObject.SetActive(true);
            g_Popup_CollectionEvent.gameObject.transform.localPosition = new Vector3(0, 0, -10);

            Util.ButtonOnOff(g_Popup_CollectionEvent.gameObject, true);
        }
    }

    public void PopUpEventDie() {
        // Plays the closing animation, starts the popup's removal through DelAfterAni and turns
        // the four right-side buttons back on.
        if (g_Popup_CollectionEvent != null) {
            g_Popup_CollectionEvent.animation.Play("Popup_CollectionEvent_Close");
            StartCoroutine(Util.DelAfterAni(g_Popup_CollectionEvent));

            Util.ButtonOnOff(StaticMenuData.mRightUiCode.u_BalloonBtn.gameObject, true);
            Util.ButtonOnOff(StaticMenuData.mRightUiCode.u_CharBtn.gameObject, true);
            Util.ButtonOnOff(StaticMenuData.mRightUiCode.u_BalloonBtn1.gameObject, true);
            Util.ButtonOnOff(StaticMenuData.mRightUiCode.u_CharBtn1.gameObject, true);
        }
    }
}
