/*
 * Builds the weekly friend leaderboard popup. On Start it ranks friends plus the player by
 * last-week score, ranks friends alone by last-week asset, works out the player's rank and how
 * many friends sit below it, and counts collection entries with a non-negative rank. A top-three
 * score rank raises a local medal count and, while a network connection exists and medalThisWeek
 * is false, is sent to the server. rankView draws the top three of whichever board the two tab
 * buttons select through b_score. The close, OK and boast buttons remove the popup through the
 * popUpDie animation.
 */
using LitJson;
using System;
using System.Collections.Generic;
using Holoville.HOTween;
using Holoville.HOTween.Core;
using UnityEngine;
/// <summary>
/// 주간랭킹
/// </summary>
public class WeeklyRankPopWinCode : MenuMonoBehaviour
{
    public tk2dUIItem u_Btn_Close;
    public tk2dUIItem u_Btn_Ok;
    public tk2dUIItem u_Btn_Boast;
    public tk2dSpriteFromTexture st_Pic;
    public TextMesh t_name;
    public tk2dTextMesh tt_textLv;
    public tk2dTextMesh tt_MyScore;
    public tk2dTextMesh tt_RankCount01;
    public tk2dTextMesh tt_RankCount02;
    public tk2dTextMesh tt_RankCount03;
    public TextMesh t_MyRank;
    public TextMesh t_WinFriend;
    public TextMesh t_MyCollectionCount;
    public tk2dUIItem u_RankingBtn01;
    public tk2dSprite s_RankingBtn01;
    public tk2dUIItem u_RankingBtn02;
    public tk2dSprite s_RankingBtn02;
    public tk2dSpriteFromTexture[] st_rankPic;
    public TextMesh[] t_rankname;
    public tk2dTextMesh[] t_rankScore;
    public GameObject[] g_rank;
    public GameObject Icon_Rank;
    public GameObject Icon_NoRank;
    /// <summary>
    /// Friends with a nonzero last-week score, highest first; the player is added here, so the
    /// player's rank is read from this list.
    /// </summary>
    List<FriendData> scoreList;
    /// <summary>
    /// Friends with a nonzero last-week asset, highest first, built from UserData.mFriendDataList
    /// alone without adding the player.
    /// </summary>
    List<FriendData> assetList;
    /// <summary>
    /// Selects which list rankView draws: true for scoreList, false for assetList; only the two tab
    /// handlers change it.
    /// </summary>
    bool b_score = true;

    void OnEnable()
    {
        // Handlers are attached on each enable and detached in OnDisable, so a disabled popup gets
        // no clicks and re-enabling does not attach them twice.
        u_Btn_Close.OnClick += f_Btn_Close;
        u_Btn_Ok.OnClick += f_Btn_Ok;
        u_Btn_Boast.OnClick += f_Btn_Boast;
        u_RankingBtn01.OnClick += f_RankingBtn01;
        u_RankingBtn02.OnClick += f_RankingBtn02;
    }
    void OnDisable()
    {
        u_Btn_Close.OnClick -= f_Btn_Close;
        u_Btn_Ok.OnClick -= f_Btn_Ok;
        u_Btn_Boast.OnClick -= f_Btn_Boast;
        u_RankingBtn01.OnClick -= f_RankingBtn01;
        u_RankingBtn02.OnClick -= f_RankingBtn02;
    }

    void Start()
    {
        // A new list is built so the removals and sorting below leave UserData.mFriendDataList
        // untouched.
        scoreList = new List<FriendData>(UserData.mFriendDataList);
        if (!scoreList.Contains(UserData.myUserData))
        {
            UserData.myUserData.sortAssetAdd(scoreList);
        }
        for (int i = 0; i < scoreList.Count; i++)
        {
            if (scoreList[i].LastWeekScore == 0)
            {
                // After RemoveAt the next element shifts into slot i, so i steps back to check it;
                // without this, the second of two adjacent zero scores would stay in the list.
                scoreList.RemoveAt(i);
                i--;
            }
        }
        // scoreSort negates CompareTo, which sorts descending: scores 300, 900, 500 become 900,
        // 500, 300.
        scoreList.Sort(scoreSort);

        assetList = new List<FriendData>(UserData.mFriendDataList);
        for (int i = 0; i < assetList.Count; i++)
        {
            if (assetList[i].lastWeekAsset == 0)
            {
                assetList.RemoveAt(i);
                i--;
            }
        }
        assetList.Sort(assetSort);

        // Sentinel rank past any rank, used when the player is not in scoreList (zero last-week
        // score), so no medal branch below can match it.
        int MyRankingFrontIndex = int.MaxValue;
        // Reference comparison finds the player's slot, and the rank is one-based, so the first
        // entry is rank 1.
        for (int i = 0; i < scoreList.Count; i++)
        {
            if (scoreList[i] == UserData.myUserData)
            {
                MyRankingFrontIndex = i + 1;
                break;
            }
        }

        // Entries below the player, shown as friends beaten: with five entries and the player
        // third, 5 - 3 = 2. With the sentinel rank the difference is negative and is clamped to
        // zero.
        int MyRankingBackIndex = scoreList.Count - MyRankingFrontIndex;
        if (MyRankingBackIndex < 0)
        {
            MyRankingBackIndex = 0;
        }

        int MyCollectionCount = 0;

        // Walks every collection group and counts each entry whose rank is zero or more; the total
        // is shown with the RewardUnit1 text appended.
        foreach (KeyValuePair<int, Dictionary<int, CollectionData>> kv1 in txtDataLoad.mCollectionDataList)
        {
            foreach (KeyValuePair<int, CollectionData> kv2 in kv1.Value)
            {
                if (kv2.Value.rank >= 0)
                {
                    MyCollectionCount++;
                }
            }
        }

        st_Pic.gameObject.SetActive(true);
        // The portrait frame is found by mapping the player's last played character id through
        // staticData.charIDIndex.
        st_Pic.GetComponent<tk2dSprite>().SetSprite(Util.CollectionDataLoad("WorldRank"), staticData.charIDIndex[UserData.myUserData.LastPlayCharId]);



        t_name.text = UserData.myUserData.nickName;
        tt_textLv.text = UserData.level.ToString();
        tt_textLv.Commit();
        tt_MyScore.text = "$" + Util.NumComPrint(UserData.myUserData.LastWeekScore);
        tt_MyScore.Commit();
        // Each run of Start with a top-three rank adds one to the matching local medal count
        // before the counts are shown.
        if (MyRankingFrontIndex == 1)
        {
            UserData.myUserData.goldCount++;
        }
        if (MyRankingFrontIndex == 2)
        {
            UserData.myUserData.silverCount++;
        }
        if (MyRankingFrontIndex == 3)
        {
            UserData.myUserData.bronzeCount++;
        }
        tt_RankCount01.text = UserData.myUserData.goldCount.ToString();
        tt_RankCount01.Commit();
        tt_RankCount02.text = UserData.myUserData.silverCount.ToString();
        tt_RankCount02.Commit();
        tt_RankCount03.text = UserData.myUserData.bronzeCount.ToString();
        tt_RankCount03.Commit();
        // Zero-score players were filtered out of scoreList, so their rank reads NoRank and the
        // beaten count is forced to "0".
        if (UserData.myUserData.LastWeekScore == 0)
        {
            t_MyRank.text = txtDataLoad.TextData("NoRank");
            t_WinFriend.text = "0";
        }
        else
        {
            t_MyRank.text = MyRankingFrontIndex.ToString();
            t_WinFriend.text = MyRankingBackIndex.ToString();
        }

        t_MyCollectionCount.text = MyCollectionCount.ToString() + txtDataLoad.TextData("RewardUnit1");

        // Scale zero keeps the popup hidden until ani plays popUpBirth half a second later.
        transform.localScale = Vector3.zero;
        Invoke("ani", 0.5f);

        rankView();

        if (UserData.mNetMain != null && !UserData.medalThisWeek)
        {
            msg.MedalType medal = msg.MedalType.NONE;
            // A rank outside the top three, including the sentinel, leaves the medal at
            // MedalType.NONE, which is still sent.
            if (MyRankingFrontIndex == 1)
            {
                medal = msg.MedalType.GOLD;
            }
            else if (MyRankingFrontIndex == 2)
            {
                medal = msg.MedalType.SILVER;
            }
            else if (MyRankingFrontIndex == 3)
            {
                medal = msg.MedalType.BRONZE;
            }
            UserData.mNetMain.SendMedalCS(medal);
        }
        
    }

    void ani()
    {
        // blackScene(true) here pairs with blackScene(false) in the close and boast handlers.
        blackScene(true);
        animation.Play("popUpBirth");
    }

    public int assetSort(FriendData o1, FriendData o2)
    {
        // Negated comparison sorts descending by last-week asset.
        return -o1.lastWeekAsset.CompareTo(o2.lastWeekAsset);
    }

    public int scoreSort(FriendData o1, FriendData o2)
    {
        return -o1.LastWeekScore.CompareTo(o2.LastWeekScore);
    }

    // Update is called once per frame
    void Update()
    {

    }

    void rankView()
    {
        if (b_score)
        {
            // All three slots are hidden first, so slots from the other board do not stay visible
            // when the new list has fewer than three entries.
            for (int i = 0; i < 3; i++)
            {
                g_rank[i].SetActive(false);
            }

            if (scoreList.Count == 0)
            {
                Icon_Rank.SetActive(false);
                Icon_NoRank.SetActive(true);
            }
            else
            {
                Icon_Rank.SetActive(true);
                Icon_NoRank.SetActive(false);

                // Shows at most three entries and stops at the first null, leaving later slots
                // hidden; slot i gets the character portrait, nickname and a "$"-prefixed
                // formatted value.
                for (int i = 0; i < 3 && i < scoreList.Count; i++)
                {
                    if (scoreList[i] == null)
                        break;

                    st_rankPic[i].GetComponent<tk2dSprite>().SetSprite(Util.CollectionDataLoad("WorldRank"), staticData.charIDIndex[scoreList[i].LastPlayCharId]);

                    g_rank[i].SetActive(true);
                    t_rankname[i].text = scoreList[i].nickName;
                    t_rankScore[i].text = "$" + Util.NumComPrint(scoreList[i].LastWeekScore);
                    t_rankScore[i].Commit();
                }
            }
        }
        else
        {
            for (int i = 0; i < 3; i++)
            {
                g_rank[i].SetActive(false);
            }

            if (assetList.Count == 0)
            {
                Icon_Rank.SetActive(false);
                Icon_NoRank.SetActive(true);
            }
            else
            {
                Icon_Rank.SetActive(true);
                Icon_NoRank.SetActive(false);

                for (int i = 0; i < 3 && i < assetList.Count; i++)
                {
                    if (assetList[i] == null)
                        break;

                    st_rankPic[i].gameObject.SetActive(true);
                    st_rankPic[i].GetComponent<tk2dSprite>().SetSprite(Util.CollectionDataLoad("WorldRank"), staticData.charIDIndex[assetList[i].LastPlayCharId]);
                    g_rank[i].SetActive(true);
                    t_rankname[i].text = assetList[i].nickName;
                    t_rankScore[i].text = "$" + Util.NumComPrint(assetList[i].lastWeekAsset);
                    t_rankScore[i].Commit();
                }
            }
        }
    }


    void f_Btn_Close()
    {
        animation.Play("popUpDie");
        StartCoroutine(Util.DelAfterAni(this.gameObject));
        Util.ButtonOnOff(StaticMenuData.mCam, true);
        // Closing clears FirstConnThisWeek and the right UI's b_popUp flag, and re-enables the
        // buttons under StaticMenuData.mCam.
        UserData.FirstConnThisWeek = false;
        StaticMenuData.mRightUiCode.b_popUp = false;
        blackScene(false);
    }

    void f_Btn_Ok()
    {
        f_Btn_Close();
    }

    void f_Btn_Boast()
    {
        // At or above BasicData.SendMessageLimit for the day, only a message popup appears and
        // this window stays open.
        if (UserData.FriendMsgTodayCount >= BasicData.SendMessageLimit)
        {
            new PopUp(this.gameObject, txtDataLoad.TextData("ticketLimit"));
        }
        else
        {
            // Otherwise this popup closes and Popup_Boast is loaded at z -10, with scale zero and
            // its buttons enabled.
            animation.Play("popUpDie");
            StartCoroutine(Util.DelAfterAni(this.gameObject));
            GameObject pb = Util.MenuLoad("Prefab/MainMenu/Win/Popup_Boast");
            pb.transform.localPosition = new Vector3(0, 0, -10);
            pb.transform.localScale = Vector3.zero;
            Util.ButtonOnOff(pb, true);
            blackScene(false);

        }
    }

    void f_RankingBtn01()
    {
        // Acts only on a real tab change, swapping both tab sprites and redrawing; clicking the
        // active tab does nothing.
        if (!b_score)
        {
            b_score = true;
            s_RankingBtn01.SetSprite(1);
            s_RankingBtn02.SetSprite(28);
            rankView();
        }
    }

    void f_RankingBtn02()
    {
        if (b_score)
        {
            b_score = false;
            s_RankingBtn01.SetSprite(18);
            s_RankingBtn02.SetSprite(35);
            rankView();
        }
    }
}
