/// <summary>
/// Shows the level-up reward popup for UserData.preLevel and grants that level's reward. Start
/// finds the matching row in txtDataLoad.mLvRewardData, fills the labels and icon, and credits cash
/// plus either coins or an item. It reports the rewards, then hides the window and plays its pop-in
/// animation half a second later through ani. Update spins the effect object every frame. The close
/// button is wired up only while the object is enabled; closing re-enables the menu camera's
/// buttons, plays the close animation, and may open one map-unlock popup.
/// </summary>
public class LvUpWinCode : UnityEngine.MonoBehaviour
{
    public tk2dUIItem u_close;
    public UnityEngine.GameObject g_Reward_PopupEF;
    public tk2dTextMesh tt_textLv;
    public tk2dTextMesh tt_CashNum;
    public UnityEngine.TextMesh t_name;
    public UnityEngine.TextMesh t_IconText;
    public tk2dSprite s_Icon;
    public tk2dTextMesh tt_IconNum;

    private void Start()
    {
        txtDataLoad.LvRewardData a = null;
        // Scans the whole list without breaking, so if several rows share the level, the last one
        // wins. If none match, Start returns before setting any text or granting anything, and the
        // window keeps its prefab scale and never animates in.
        for (int i = 0; i < txtDataLoad.mLvRewardData.Count; i++)
        {
            if (txtDataLoad.mLvRewardData[i].lv == UserData.preLevel)
            {
                a = txtDataLoad.mLvRewardData[i];
            }
        }
        if (a == null)
        {
            return;
        }
        // Only levels 2, 5, 7 and 10 send a retention event; every other level skips this
        // reporting.
        if (UserData.preLevel == 2)
        {
            Plugins.Instance.IgawAdbrix_retention("level_2");
        }
        else if (UserData.preLevel == 5)
        {
            Plugins.Instance.IgawAdbrix_retention("level_5");
        }
        else if (UserData.preLevel == 7)
        {
            Plugins.Instance.IgawAdbrix_retention("level_7");
        }
        else if (UserData.preLevel == 10)
        {
            Plugins.Instance.IgawAdbrix_retention("level_10");
        }
        this.tt_textLv.text = UserData.preLevel.ToString();
        this.tt_textLv.Commit();
        this.tt_CashNum.text = a.rewardCash.ToString();
        this.tt_CashNum.Commit();
        // Local balances are credited only when there is no network main object; the reward
        // reports below are sent in both cases.
        if (UserData.mNetMain == null)
        {
            UserData.cash += a.rewardCash;
        }
        UmengPluginsManage.GameReward(a.rewardCash, UmengPluginsManage.BonusSource.UpgradeReward_Diamonds);
        // With an item count of zero, the row pays coins if rewardCoin is positive, else shows a
        // bonus percentage. If both are zero, the icon area keeps whatever the prefab had. Cash
        // has already been granted in every case.
        if (a.ItemNum == 0)
        {
            if (a.rewardCoin > 0)
            {
                this.t_name.text = txtDataLoad.TextData("Coin", null);
                this.s_Icon.SetSprite(1);
                this.tt_IconNum.text = Util.NumComPrint(a.rewardCoin, null, null);
                this.tt_IconNum.Commit();
                this.s_Icon.gameObject.SetActive(true);
                this.tt_IconNum.gameObject.SetActive(true);
                this.t_IconText.gameObject.SetActive(false);
                if (UserData.mNetMain == null)
                {
                    UserData.gold += a.rewardCoin;
                }
                UmengPluginsManage.GameReward(a.rewardCoin, UmengPluginsManage.BonusSource.UpgradeReward_Coin);
            }
            else if (a.bonusPoint > 0)
            {
                this.t_name.text = txtDataLoad.TextData("Score", null);
                this.s_Icon.gameObject.SetActive(false);
                this.tt_IconNum.gameObject.SetActive(false);
                this.t_IconText.gameObject.SetActive(true);
                // Bonus points are only displayed, e.g. 15 becomes the text 15%; nothing is added
                // to user data in this branch.
                this.t_IconText.text = a.bonusPoint + "%";
            }
        }
        else
        {
            this.t_name.text = Util.rewardName(rewardType.REWARD_ITEM, a.ItemIndex, 0);
            Util.rewardSprite(ref this.s_Icon, rewardType.REWARD_ITEM, a.ItemIndex, false);
            this.t_IconText.gameObject.SetActive(false);
            this.s_Icon.gameObject.SetActive(true);
            this.tt_IconNum.gameObject.SetActive(true);
            this.tt_IconNum.text = a.ItemNum.ToString();
            this.tt_IconNum.Commit();
            // Unlike cash and coins, the item goes through Util.rewardApply whether or not the
            // network main object exists.
            Util.rewardApply(rewardType.REWARD_ITEM, a.ItemIndex, a.ItemNum);
        }
        // Zero scale keeps the window invisible until ani plays popUpBirth 0.5 seconds later.
        base.transform.localScale = UnityEngine.Vector3.zero;
        base.Invoke("ani", 0.5f);
    }

    private void ani()
    {
        base.animation.Play("popUpBirth");
    }

    private void Update()
    {
        // Turns 90 degrees per second around Z; multiplying by frame time keeps the speed the same
        // at any frame rate.
        this.g_Reward_PopupEF.transform.localEulerAngles += new UnityEngine.Vector3(0f, 0f, 90f * UnityEngine.Time.deltaTime);
    }

    private void OnEnable()
    {
        // Paired with the removal in OnDisable, so one handler is attached while the object is
        // active. Removing a new delegate works because delegates to the same method and target
        // compare equal.
        this.u_close.OnClick += new System.Action(this.f_close);
    }

    private void OnDisable()
    {
        this.u_close.OnClick -= new System.Action(this.f_close);
    }

    private void f_close()
    {
        // Restores camera buttons and clears b_popUp first. If a map popup opens below, the camera
        // buttons are switched off again and only the new popup's buttons are enabled.
        Util.ButtonOnOff(StaticMenuData.mCam, true);
        base.animation.Play("popUpDie");
        base.StartCoroutine(Util.DelAfterAni(base.gameObject, null));
        StaticMenuData.mRightUiCode.b_popUp = false;
        // Opens at most one map per close: the first unopened map whose openLevel is at or below
        // preLevel is marked open, saved and shown. The dictionary's enumeration order decides
        // which map that is; other eligible maps stay closed until a later close.
        foreach (System.Collections.Generic.KeyValuePair<int, MapXmlData> current in txtDataLoad.mMapXmlData)
        {
            if (!current.Value.b_open)
            {
                if (UserData.preLevel >= current.Value.openLevel)
                {
                    current.Value.b_open = true;
                    UserData.save();
                    UnityEngine.GameObject gameObject = UnityEngine.Object.Instantiate(UnityEngine.Resources.Load("Prefab/MainMenu/Win/MapOpenPopWin")) as UnityEngine.GameObject;
                    gameObject.SetActive(true);
                    gameObject.GetComponent<MapOpenPopWinCode>().Init(current.Value.ID);
                    Util.ButtonOnOff(StaticMenuData.mCam, false);
                    Util.ButtonOnOff(gameObject, true);
                    StaticMenuData.mRightUiCode.b_popUp = true;
                    break;
                }
            }
        }
    }
}
