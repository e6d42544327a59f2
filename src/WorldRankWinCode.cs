/*
 * Drives the world ladder-ranking window for five maps. On Start and on each map switch it either
 * queries the server for the selected map's ranking and the player's own rank, or shows what
 * conVersion already caches, dropping a cached ranking after a minute; with no network connection
 * it fills the cache with generated entries. viewMap lays the ranking out: it highlights the map
 * button, adds Rank -1 marker rows and scrolls to the player. Update keeps only about ten row
 * objects alive around the scroll position through checkPos and shows the time left until the
 * weekly reset. f_JoinBtn lets the player enter a ladder game only outside the reset window and
 * only with a free daily entry or enough cash.
 */
using LitJson;
using System;
using System.Collections.Generic;
using Holoville.HOTween;
using Holoville.HOTween.Core;
using UnityEngine;

public class WorldRankWinCode : MonoBehaviour
{
    public tk2dUIItem u_JoinBtn;
    public tk2dUIItem[] u_mapBtn;
    public tk2dUIItem u_NickChangeBtn;
    public tk2dUIItem u_RewardInfoBtn;
    public tk2dUIItem u_Btn_Close;

    public tk2dUIItem u_WeekReward;



    public Transform t_scrollContent;

    /// <summary>
    /// Maps a button slot to a map id, so slot 2 is map 4 and slot 3 is map 3; every conVersion
    /// lookup uses mapIndex[selMap], never the slot itself.
    /// </summary>
    private int[] mapIndex = new int[]{1, 2, 4, 3, 5   };
    /// <summary>
    /// Sprite ids per button slot for the selected state (this array) and the unselected state (the
    /// next), applied in viewMap.
    /// </summary>
    private int[] mapBtnOnSpriteId = new int[] 
	{ 
		16, 17, 18, 19, 43
	};
    private int[] mapBtnOffSpriteId = new int[] 
	{ 
		8, 9, 29, 30, 44
	};
    /// <summary>
    /// Static, so the selected slot survives closing and reopening the window.
    /// </summary>
    public static int selMap = 0;

    public tk2dSprite s_Flag;
    public TextMesh t_FlagTxt;

    public TextMesh t_Nickname;
    public TextMesh t_RankCount;
    public TextMesh t_RankScore;
    public tk2dSprite s_FreeCount;
    public tk2dSprite s_Free;
    public tk2dTextMesh tt_Price;
    public TextMesh t_refreshTime;

    public tk2dUIScrollableArea mtk2dUIScrollableArea;


    public GameObject g_info1;
    public GameObject g_info2;

    /// <summary>
    /// Live row objects keyed by ranking index; checkPos adds and removes them as the content
    /// scrolls.
    /// </summary>
    private Dictionary<int, GameObject> g_friendContent = new Dictionary<int, GameObject>();
    /// <summary>
    /// Last content y that checkPos handled; setting it to -10 makes Update see a change and
    /// rebuild the rows.
    /// </summary>
    private float g_ContentY;

    /// <summary>
    /// Height of one ranking row, used for both row placement and scroll offsets.
    /// </summary>
    private float standardY = 80f;
    /// <summary>
    /// Row indices visible after the latest checkPos; delIndex holds those visible before it.
    /// </summary>
    List<int> viewIndex = new List<int>();
    List<int> delIndex = new List<int>();

    private int makeLine;
    
    public Vector3 downPos;
    void Start()
    {
        transform.localScale = Vector3.zero;
        Invoke("ani", 0.1f);
        // Publishes this instance through StaticMenuData so other code can reach the open window.
        StaticMenuData.mWorldRankWinCode = this;


        if (UserData.mNetMain != null)
        {
            // A cached ranking older than one minute is removed so the check below queries the
            // server again; the player's own cached rank is not aged here.
            if (conVersion.LadderRankLoadingTime.ContainsKey(mapIndex[selMap]))
            {
                if ((DateTime.Now - conVersion.LadderRankLoadingTime[mapIndex[selMap]]).TotalMinutes > 1)
                {
                    conVersion.LadderRankListDic.Remove(mapIndex[selMap]);
                }
            }
            if (conVersion.LadderMyRankList.ContainsKey(mapIndex[selMap]) == false)
            {
                UserData.mNetMain.sendLadderQueryMyRankCS(mapIndex[selMap]);
            }
            else
            {
                viewMyRank();
            }

            //월드랭크 정보
            if (conVersion.LadderRankListDic.ContainsKey(mapIndex[selMap]) == false)
            {
                UserData.mNetMain.sendladderQueryRankCS(mapIndex[selMap]);
            }
            else
            {
                viewMap();
            }
        }
        else
        {
            // With no network connection the cache is replaced by ten generated entries for each
            // of the five maps, with ranks 1, 10, 100 and so on and scores falling by 10000 per
            // entry.
            conVersion.LadderRankListDic = new Dictionary<int, List<msg.LadderRankInfo>>();
            for (int i = 0; i < 5; i++)
            {
                int map = mapIndex[i];

                List<msg.LadderRankInfo> list = new List<msg.LadderRankInfo>();
                for (int j = 0; j < 10; j++)
                {
                    msg.LadderRankInfo info = new msg.LadderRankInfo();
                    info.Rank = (int)Math.Pow(10, j);
                    info.Score = 1000000 - 10000 * j;
                    info.CharId = j % 10;
                    info.PetId = 4000;
                    info.Name = "임시이름" + j;
                    list.Add(info);
                }
                conVersion.LadderRankListDic.Add(map, list);
            }
            viewMap();
        }

        // Remaining free entries pick the counter sprite: 3, 2 and 1 map to sprites 13, 14 and 15,
        // and any other positive count leaves the sprite unchanged. With none left, the register
        // price is shown instead.
        if (BasicData.FreeDailyLadder - UserData.TodayLadderCount > 0)
        {
            if (BasicData.FreeDailyLadder - UserData.TodayLadderCount == 3)
            {
                s_FreeCount.SetSprite(13);
            }
            if (BasicData.FreeDailyLadder - UserData.TodayLadderCount == 2)
            {
                s_FreeCount.SetSprite(14);
            }
            if (BasicData.FreeDailyLadder - UserData.TodayLadderCount == 1)
            {
                s_FreeCount.SetSprite(15);
            }
            s_FreeCount.gameObject.SetActive(true);
            s_Free.gameObject.SetActive(true);
            tt_Price.gameObject.SetActive(false);
        }
        else
        {
            s_FreeCount.gameObject.SetActive(false);
            s_Free.gameObject.SetActive(false);
            tt_Price.gameObject.SetActive(true);
            tt_Price.text = BasicData.LadderRegisterCash.ToString();
            tt_Price.Commit();
        }

        g_info1.SetActive(false);
        g_info2.SetActive(false);
    }

    void Update()
    {
        if (UserData.mNetMain != null)
        {
            // With a network connection, rows are managed only once netState is _FirstOk and the
            // selected map's ranking is cached.
            if (UserData.mNetMain.netState == NET_STATE._FirstOk)
            {
                if (conVersion.LadderRankListDic.ContainsKey(mapIndex[selMap]))
                {
                    if (conVersion.LadderRankListDic[mapIndex[selMap]].Count > 0)
                    {
                        // Three or fewer rows fit without scrolling, so the content is pinned at y
                        // 0 and the scroll area is disabled.
                        if (conVersion.LadderRankListDic[mapIndex[selMap]].Count > 3)
                        {
                            mtk2dUIScrollableArea.enabled = true;
                        }
                        else
                        {
                            t_scrollContent.localPosition = new Vector3(t_scrollContent.localPosition.x, 0, t_scrollContent.localPosition.z);
                            mtk2dUIScrollableArea.enabled = false;
                        }

                        // checkPos runs only when the content's world y has moved since the last
                        // pass.
                        if (t_scrollContent.transform.position.y != g_ContentY)
                        {
                            checkPos(t_scrollContent.transform.position.y, standardY, 10);
                            g_ContentY = t_scrollContent.transform.position.y;
                        }
                    }
                    else
                    {
                        // An empty list resets g_ContentY, so rows are rebuilt as soon as entries
                        // appear.
                        g_ContentY = -10;
                    }
                }
            }
        }
        else
        {
            if (conVersion.LadderRankListDic[mapIndex[selMap]].Count > 0)
            {
                if (t_scrollContent.transform.position.y != g_ContentY)
                {
                    checkPos(t_scrollContent.transform.position.y, standardY, 10);
                    g_ContentY = t_scrollContent.transform.position.y;
                }
            }
            else
            {
                g_ContentY = -10;
            }
        }

        if (conVersion.LadderStoping)
        {
            t_refreshTime.gameObject.SetActive(false);
        }
        else
        {
            // DayOfWeek plus one gives Sunday 1 through Saturday 7, the scale ScoreResetWeekday is
            // compared on.
            int Today = (int)DateTime.Now.DayOfWeek + 1;

            int DayLeft = BasicData.ScoreResetWeekday - Today; //리쉐팅 하기까지 날짜

            // A reset day earlier in the week, or today at or after the reset hour, counts toward
            // next week: with reset weekday 2 at hour 0 and today Saturday (7), -5 becomes 2.
            if (DayLeft < 0 || 
				( DayLeft == 0 && BasicData.ScoreResetTime - DateTime.Now.Hour <= 0))
            {
                DayLeft += 7;
            }

            // Hours to the reset hour, wrapped into 0-23: a reset at 0 seen at hour 15 gives -15 +
            // 24 = 9.
            int HourLeft = BasicData.ScoreResetTime - DateTime.Now.Hour;

            if (HourLeft < 0)
            {
                HourLeft += 24;
            }

            int MinuteLeft = 60 - DateTime.Now.Minute;
            if (MinuteLeft < 0)
            {
                MinuteLeft = 0;
            }

            // Shows days while more than one day remains, then hours while between 2 and 23
            // remain, and otherwise the minutes to the next full hour.
            if (DayLeft > 1)
            {

                t_refreshTime.text = txtDataLoad.TextData("weekRankTime") + DayLeft.ToString() + txtDataLoad.TextData("day");
            }
            else if (HourLeft < 24 && HourLeft > 1)
            {
                t_refreshTime.text = txtDataLoad.TextData("weekRankTime") + HourLeft.ToString() + txtDataLoad.TextData("hour");
            }
            else
            {
                t_refreshTime.text = txtDataLoad.TextData("weekRankTime") + MinuteLeft.ToString() + txtDataLoad.TextData("minute");
            }
        }
    }

    void ani()
    {
        animation.Play("popUpBirth");
        // Switches the scroll camera to this window's viewport; f_Btn_Close restores rankCamSize.
        StaticMenuData.ScrollCam.viewportRegion = StaticMenuData.WorldRankWinCamSize;
    }

    void OnEnable()
    {
        u_JoinBtn.OnClick += f_JoinBtn;
        u_NickChangeBtn.OnClick += f_NickChangeBtn;
        u_RewardInfoBtn.OnClick += f_RewardInfoBtn;
        u_Btn_Close.OnClick += f_Btn_Close;
        u_WeekReward.OnClick += f_WeekReward;

        // Map buttons reach f_Btn_MapSel by message, with the clicked item as argument, not
        // through an OnClick event.
        for (int i = 0; i < u_mapBtn.Length; i++)
        {
            u_mapBtn[i].sendMessageTarget = this.gameObject;
            u_mapBtn[i].SendMessageOnClickMethodName = "f_Btn_MapSel";
        }

    }

    void OnDisable()
    {
        u_JoinBtn.OnClick -= f_JoinBtn;
        u_NickChangeBtn.OnClick -= f_NickChangeBtn;
        u_RewardInfoBtn.OnClick -= f_RewardInfoBtn;
        u_Btn_Close.OnClick -= f_Btn_Close;
        u_WeekReward.OnClick -= f_WeekReward;
    }


    /* 친구 정보 정보 */
    void makeScoreRank(int index)
    {
        // Indices outside the ranking are ignored, so checkPos may pass negative or past-the-end
        // indices. Rows with a positive Rank use WRankFriend and forward press and release to
        // f_Btn_Move and f_Btn_Up; Rank -1 marker rows from viewMap use WRankFriend2.
        if (t_scrollContent == null) return;

        if (index >= 0 && conVersion.LadderRankListDic[mapIndex[selMap]].Count > index)
        {
            GameObject content;
            if (conVersion.LadderRankListDic[mapIndex[selMap]][index].Rank > 0)
            {
                content = Instantiate(Resources.Load("Prefab/MainMenu/WRankFriend")) as GameObject;
                content.name = "" + index;
                WRankFriendCode js = content.GetComponent<WRankFriendCode>();
                js.init(conVersion.LadderRankListDic[mapIndex[selMap]][index], mapIndex[selMap], index);
                js.u_Btn_UserInfo.sendMessageTarget = this.gameObject;
                js.u_Btn_UserInfo.SendMessageOnDownMethodName = "f_Btn_Move";
                js.u_Btn_UserInfo.SendMessageOnReleaseMethodName = "f_Btn_Up";
            }
            else
            {
                content = Instantiate(Resources.Load("Prefab/MainMenu/WRankFriend2")) as GameObject;
            }

            content.transform.parent = t_scrollContent;

            // Row i sits at local y -38 - 80*i, so row 2 is at -198.
            content.transform.localPosition = new Vector3(298, -38 + -standardY * index, 2.1f);
            content.transform.localScale = Vector3.one;
            if (g_friendContent.ContainsKey(index) == false)
            {
                g_friendContent.Add(index, content);
            }
        }
    }

    void delScoreRank(int index)
    {
        // Destroys the row stored under index; an in-range index must already be a key of
        // g_friendContent.
        if (index >= 0 && conVersion.LadderRankListDic[mapIndex[selMap]].Count > index)
        {
            Destroy(g_friendContent[index].gameObject);
            g_friendContent.Remove(index);
        }
    }

    public void checkPos(float pos, float width, float len)
    {
		pos-=250;
        delIndex = new List<int>(viewIndex);
        viewIndex.Clear() ;

        // Casting truncates toward zero: pos 410 becomes 160 after the offset, 160/80 = 2, min is
        // 1, so rows 1 through 10 are wanted. Pos 100 gives -150/80, truncated to -1, so min is
        // -2, and makeScoreRank skips the negative indices.
        int min = (int)(pos / width) - 1;
        for (int i = min; i < min + len; i++)
        {
            viewIndex.Add(i);
        }

        // Rows leaving the window are destroyed and only indices not already visible are created,
        // so rows that stay visible are kept as they are.
        for (int i = 0; i < delIndex.Count; i++)
        {
            if (viewIndex.Contains(delIndex[i]) == false)
            {
                delScoreRank(delIndex[i]);
            }
        }

        for (int i = 0; i < viewIndex.Count; i++)
        {
            if (delIndex.Contains(viewIndex[i]) == false)
            {
                makeScoreRank(viewIndex[i]);
            }
        }

    }

    void f_Btn_MapSel(tk2dUIItem item)
    {
        int tmp = selMap;

        // Finds the slot of the clicked button; an item that matches no slot leaves selMap
        // unchanged, and then nothing is refreshed.
        for (int i = 0; i < u_mapBtn.Length; i++)
        {
            if (item == u_mapBtn[i])
            {
                selMap = i;
            }
        }

        if (tmp != selMap)
        {
            if (UserData.mNetMain != null)
            {
                if (conVersion.LadderRankLoadingTime.ContainsKey(mapIndex[selMap]))
                {
                    if ((DateTime.Now - conVersion.LadderRankLoadingTime[mapIndex[selMap]]).TotalMinutes >= 1)
                    {
                        conVersion.LadderRankListDic.Remove(mapIndex[selMap]);
                    }
                }
                if (conVersion.LadderMyRankList.ContainsKey(mapIndex[selMap]) == false)
                {
                    UserData.mNetMain.sendLadderQueryMyRankCS(mapIndex[selMap]);
                }
                else
                {
                    viewMyRank();
                }

                //월드랭크 정보
                if (conVersion.LadderRankListDic.ContainsKey(mapIndex[selMap]) == false)
                {
                    UserData.mNetMain.sendladderQueryRankCS(mapIndex[selMap]);
                }
                else
                {
                    viewMap();
                }

                // Every row belongs to the previous map, so all are destroyed and both index lists
                // are cleared for checkPos to rebuild from scratch.
                foreach (KeyValuePair<int, GameObject> kv in g_friendContent)
                {
                    Destroy(kv.Value);
                }

                g_friendContent.Clear();
                viewIndex.Clear();
                delIndex.Clear();

            }
            else
            {
                // With no network connection the generated ranking is redrawn at once and both
                // index lists are cleared.
                viewMap();
                viewIndex.Clear();
                delIndex.Clear();
            }
        }
    }

    public void viewMap()
    {
        if (u_mapBtn[0] == null)
            return;

        for (int i = 0; i < u_mapBtn.Length; i++)
        {
            if (i == selMap)
            {
                u_mapBtn[i].GetComponent<tk2dSprite>().SetSprite(mapBtnOnSpriteId[i]);
            }
            else
            {
                u_mapBtn[i].GetComponent<tk2dSprite>().SetSprite(mapBtnOffSpriteId[i]);
            }
        }

        s_Flag.SetSprite(txtDataLoad.mMapXmlData[mapIndex[selMap]].flagSpirteId);
        t_FlagTxt.text = txtDataLoad.mMapXmlData[mapIndex[selMap]].name;
        t_Nickname.text = UserData.myUserData.nickName;

        g_info1.SetActive(false);
        g_info2.SetActive(false);
        if (conVersion.LadderStoping == true)
        {
            g_info1.SetActive(true);
        }
        else
        {
            // Looks up the player's entry in the selected ranking by account sequence, overwrites
            // its Name with the local nickname and keeps its position as the scroll target.
            conVersion.myRankInfo = null;
            int index = 0;
            if (conVersion.myRankInfo == null && UserData.mNetMain != null)
            {
                if (conVersion.LadderRankListDic.ContainsKey(mapIndex[selMap]))
                {
                    for (int i = 0; i < conVersion.LadderRankListDic[mapIndex[selMap]].Count; i++)
                    {
                        if (conVersion.LadderRankListDic[mapIndex[selMap]][i].AccountSeq == UserData.mNetMain.m_accountSeq)
                        {
                            conVersion.myRankInfo = conVersion.LadderRankListDic[mapIndex[selMap]][i];
                            conVersion.myRankInfo.Name = UserData.myUserData.nickName;
                            index = i;
                            break;
                        }
                    }
                }
            }

            if (conVersion.LadderRankListDic.ContainsKey(mapIndex[selMap]))
            {
                if( conVersion.LadderRankListDic[mapIndex[selMap]] == null ||
                    conVersion.LadderRankListDic[mapIndex[selMap]].Count == 0 )
                {
                    g_info2.SetActive(true);
                }
                else
                {
                    // When the entry at position 10 is not rank 11, a Rank -1 marker is inserted
                    // there to separate the top ten from later ranks; after that, position 10
                    // holds rank -1, so later calls insert no second marker.
                    if (conVersion.LadderRankListDic[mapIndex[selMap]].Count > 10)
                    {
                        if (conVersion.LadderRankListDic[mapIndex[selMap]][10].Rank != 11 && conVersion.LadderRankListDic[mapIndex[selMap]][10].Rank > 0)
                        {
                            msg.LadderRankInfo middleInfo = new msg.LadderRankInfo();
                            middleInfo.Rank = -1;
                            conVersion.LadderRankListDic[mapIndex[selMap]].Insert(10, middleInfo);
                        }
                    }

                    // A ranking of ten or more entries whose last score is positive gets a
                    // trailing Rank -1, score 0 entry; that entry's score is 0, so repeated calls
                    // append no second one.
                    if (conVersion.LadderRankListDic[mapIndex[selMap]].Count >= 10)
                    {
                        if (conVersion.LadderRankListDic[mapIndex[selMap]][conVersion.LadderRankListDic[mapIndex[selMap]].Count - 1].Score > 0)
                        {
                            msg.LadderRankInfo lastInfo = new msg.LadderRankInfo();
                            lastInfo.Rank = -1;
                            lastInfo.Score = 0;
                            conVersion.LadderRankListDic[mapIndex[selMap]].Add(lastInfo);
                        }
                    }
                    // The scroll target is one row above the player, kept between 0 and Count - 3:
                    // the player at 5 of 12 entries gives min(9, 5) = 5, then 4, so the content
                    // moves to y 320.
                    index = Mathf.Min(conVersion.LadderRankListDic[mapIndex[selMap]].Count - 3, index);
                    if (index > 0)
                    {
                        index--;
                    }
                    if(index <= 0)
                    {
                        index = 0;
                    }

                    // Content length is the total row height minus the visible length, plus 10
                    // units.
                    mtk2dUIScrollableArea.ContentLength = standardY * conVersion.LadderRankListDic[mapIndex[selMap]].Count - mtk2dUIScrollableArea.VisibleAreaLength + 10;
                    t_scrollContent.localPosition = new Vector3(t_scrollContent.localPosition.x, index * standardY, 0);
                }
            }
            else
            {
                g_info2.SetActive(true);
            }
        }
        // Resetting g_ContentY makes Update see a moved position on its next pass and run checkPos
        // again.
        g_ContentY = -10;
    }

    public void viewMyRank()
    {
        if (t_RankCount == null) return;

        if (conVersion.LadderMyRankList.ContainsKey(mapIndex[selMap]))
        {
            if (conVersion.LadderMyRankList[mapIndex[selMap]] != null)
            {
                // PctRank shows as a percentage truncated to two decimals: 0.123456 * 10000 =
                // 1234, and 1234 / 100 = 12.34.
                t_RankCount.text = conVersion.LadderMyRankList[mapIndex[selMap]].Rank + "位 ("
                    + (int)(conVersion.LadderMyRankList[mapIndex[selMap]].PctRank * 10000) / 100f + "%)";

                t_RankScore.text = Util.NumComPrint(conVersion.LadderMyRankList[mapIndex[selMap]].Score,"$ ");
            }
            else
            {
                t_RankCount.text = txtDataLoad.TextData("LadderDefaultRank");
                t_RankScore.text = txtDataLoad.TextData("LadderDefaultRank");
            }
        }
        else
        {
            t_RankCount.text = txtDataLoad.TextData("LadderDefaultRank");
            t_RankScore.text = txtDataLoad.TextData("LadderDefaultRank");
        }
    }
    void f_JoinBtn()
    {
        bool isStop = false;

        // The same reset countdown as in Update, recomputed at click time.
        int Today = (int)DateTime.Now.DayOfWeek + 1;

        int DayLeft = BasicData.ScoreResetWeekday - Today; //리쉐팅 하기까지 날짜

        if (DayLeft < 0 || DayLeft == 0 && BasicData.ScoreResetTime - DateTime.Now.Hour <= 0)
        {
            DayLeft += 7;
        }

        int HourLeft = BasicData.ScoreResetTime - DateTime.Now.Hour;

        if (HourLeft < 0)
        {
            HourLeft += 24;
        }

        int MinuteLeft = 60 - DateTime.Now.Minute;
        if (MinuteLeft < 0)
        {
            MinuteLeft = 0;
        }

        // Joining is blocked during the last hour before reset: the hour before the reset hour
        // (HourLeft 1), on the reset day or, for a reset at midnight, the day before; MinuteLeft is
        // below 60 at any minute past the hour.
        if (HourLeft == 1 && DayLeft == (BasicData.ScoreResetTime == 0 ? 1 : 0) && MinuteLeft < 60)
        {
            isStop = true;
        }

        if (isStop == true || conVersion.LadderStoping == true)
        {
            new PopUp(PopUp.POPUP_TYPE._Ok, this.gameObject, txtDataLoad.TextData("LadderStoping"));
        }
        else
        {
            // A free entry starts the game directly. Without one, enough cash brings a yes/no
            // popup that runs goLadder on confirm, and too little cash brings a yes/no popup that
            // offers StaticMenuData.popBuyCash.
            if (BasicData.FreeDailyLadder - UserData.TodayLadderCount > 0)
            {
                goLadder();
            }
            else
            {
                if (UserData.cash >= BasicData.LadderRegisterCash)
                {
                    new PopUp(PopUp.POPUP_TYPE._YesNo, this.gameObject, txtDataLoad.TextData("LadderWarning"), goLadder);
                }
                else
                {
                    new PopUp(PopUp.POPUP_TYPE._YesNo, this.gameObject, txtDataLoad.TextData("notEnough_GOCash"),
                        () => StaticMenuData.popBuyCash());
                }
            }
        }
    }

    private void goLadder()
    {
        UserData.nowMapIndex = mapIndex[selMap];
        UserData.NetBreaking = true;
        UserData.mNetMain.SendGameStartCS(false, true);
        StaticMenuData.mRightUiCode.start();
        if (conVersion.LadderMyRankList.ContainsKey(mapIndex[selMap]))
        {
            // Dropping the cached own rank makes the next Start or map switch query it from the
            // server again.
            conVersion.LadderMyRankList.Remove(mapIndex[selMap]);
        }

        Plugins.Instance.IgawAdbrix_retention("LADDERSTART" + mapIndex[selMap]);

    }

    void f_NickChangeBtn()
    {
        // Disables the buttons under mCam before loading the popup at z -60; the reward popups use
        // -55.
        Util.ButtonOnOff(StaticMenuData.mCam, false);
        GameObject pb = Util.MenuLoad("Prefab/MainMenu/Win/Option_NickInput");
        pb.transform.localPosition = new Vector3(0, 0, -60);
    }

    void f_RewardInfoBtn()
    {
        Util.ButtonOnOff(StaticMenuData.mCam, false);
        GameObject pb = Util.MenuLoad("Prefab/MainMenu/Win/WorldRank_RewardInfo");
        pb.transform.localPosition = new Vector3(0, 0, -55);
    }

    void f_WeekReward()
    {
        Util.ButtonOnOff(StaticMenuData.mCam, false);
        GameObject pb = Util.MenuLoad("Prefab/MainMenu/Win/WorldRank_WeekReward");
        pb.transform.localPosition = new Vector3(0, 0, -55);
    }

    void f_Btn_Close()
    {
        Util.ButtonOnOff(StaticMenuData.mCam, true);
        animation.Play("popUpDie");
        StartCoroutine(Util.DelAfterAni(this.gameObject));
        StaticMenuData.ScrollCam.viewportRegion = StaticMenuData.rankCamSize;
    }

    void f_Btn_Move(tk2dUIItem item)
    {
        // Pressing a row hands it to the scroll area as its child item and starts a background
        // press, so a drag that begins on a row still scrolls the list; downPos keeps the press
        // position.
        mtk2dUIScrollableArea.childUIItem = item;
        mtk2dUIScrollableArea.BackgroundButtonDown();
        downPos = Input.mousePosition;
    }

    void f_Btn_Up(tk2dUIItem item)
    {
        mtk2dUIScrollableArea.childUIItem = null;
        mtk2dUIScrollableArea.BackgroundButtonRelease();
    }
}
