/*
 * Shows a shop popup for upgrading one of three skill tracks, selected by classIndex 0, 1 or 2,
 * which map to UserData.stealPowUpgrade, timeUpgrade and skillUpgrade. init fills in the icon, the
 * level label, the current and next descriptions and the price from txtDataLoad.mSkillData, then
 * plays an opening animation and re-enables the buttons after short delays. f_Btn_Upgrade checks
 * gold, raises the level, saves and notifies ShopUICode. Offline it deducts the gold and calls
 * init again; with a network object it sends a request and leaves the refresh to msgSkillUpSC.
 * Closing restores the menu camera's buttons and removes the popup after its closing animation.
 */
using UnityEngine;
using LitJson;

public class ShopUpgradePopWinCode : MonoBehaviour
{
    public tk2dUIItem u_Btn_Close;
    public tk2dUIItem u_Btn_Upgrade;
    public tk2dTextMesh tt_Price;
    /// <summary>
    /// Cost of the next level, shown in tt_Price; it stays 0 at the top level because only the
    /// not-maxed branches assign it.
    /// </summary>
    int price = 0;

    public tk2dSprite s_Icon;
    public tk2dSprite s_Label;
    public tk2dTextMesh tt_Lv;
    public TextMesh t_Info1;
    public TextMesh t_Info2;
    public TextMesh t_Info;

    int classIndex;
    ShopUICode mShopUICode;
    /// <summary>
    /// Seconds since the last init or accepted upgrade press; f_Btn_Upgrade ignores presses until
    /// this reaches 0.5, so one tap cannot buy twice.
    /// </summary>
    float keyblock = 0.0f;
    bool b_max;
    bool b_effPlay;
    public AudioSource AS_treasurebox_bonus;
    public ParticleSystem eff;
    GameObject g_instEff;

    PopUp maxPop;

    void Start()
    {       
        eff.gameObject.SetActive(false);
    }

    /// <summary>
    /// Also called again on an already open popup to refresh it, which is why the press timer and
    /// the price are reset before anything is reloaded.
    /// </summary>
    public void init(int classIndex, ShopUICode mShopUICode)
    {
        keyblock = 0.0f;
        this.classIndex = classIndex;
        this.mShopUICode = mShopUICode;
        price = 0;

        // Sprites are picked by offset, so class 2 uses icon sprite 29 and label sprite 26.
        s_Icon.SetSprite(27 + classIndex);
        s_Label.SetSprite(24 + classIndex);

        if (classIndex == 0)
        {            
            // descArr is indexed by level. At stealPowUpgrade 3, t_Info1 shows entry 3, t_Info2
            // shows entry 4, price is cost[4] and the label reads ":4", so the label shows the
            // level being bought.
            t_Info1.text = txtDataLoad.mSkillData[0].descArr[UserData.stealPowUpgrade];
            // At level 20 there is no next entry to read, so the upgrade button is hidden and the
            // label shows the current level instead.
            if (UserData.stealPowUpgrade == 20)
            {
                t_Info2.text = txtDataLoad.TextData("MaxSkillLevel");
                u_Btn_Upgrade.gameObject.SetActive(false);
                tt_Lv.text = ":" + UserData.stealPowUpgrade.ToString();
            }
            else
            {
                t_Info2.text = (txtDataLoad.mSkillData[0].descArr[UserData.stealPowUpgrade + 1]);
                price = txtDataLoad.mSkillData[0].cost[UserData.stealPowUpgrade + 1];
                tt_Lv.text = ":" + (UserData.stealPowUpgrade + 1).ToString();
            }
            t_Info.text = txtDataLoad.mSkillData[0].desc;
        }
        else if (classIndex == 1)
        {           
            t_Info1.text = (txtDataLoad.mSkillData[1].descArr[UserData.timeUpgrade]);
            if (UserData.timeUpgrade == 20)
            {
                t_Info2.text = txtDataLoad.TextData("MaxSkillLevel");
                u_Btn_Upgrade.gameObject.SetActive(false);
                tt_Lv.text = ":" + UserData.timeUpgrade.ToString();
            }
            else
            {
                t_Info2.text = (txtDataLoad.mSkillData[1].descArr[UserData.timeUpgrade + 1]);
                price = txtDataLoad.mSkillData[1].cost[UserData.timeUpgrade + 1];
                tt_Lv.text = ":" + (UserData.timeUpgrade + 1).ToString();
            }
            t_Info.text = txtDataLoad.mSkillData[1].desc;
        }
        else if (classIndex == 2)
        {
            t_Info1.text = (txtDataLoad.mSkillData[2].descArr[UserData.skillUpgrade]);
            if (UserData.skillUpgrade == 20)
            {
                t_Info2.text = txtDataLoad.TextData("MaxSkillLevel");
                u_Btn_Upgrade.gameObject.SetActive(false);
                tt_Lv.text = ":" + UserData.skillUpgrade.ToString();
            }
            else
            {
                t_Info2.text = (txtDataLoad.mSkillData[2].descArr[UserData.skillUpgrade + 1]);
                price = txtDataLoad.mSkillData[2].cost[UserData.skillUpgrade + 1];
                tt_Lv.text = ":" + (UserData.skillUpgrade + 1).ToString();
            }
            t_Info.text = txtDataLoad.mSkillData[2].desc;
        }

        tt_Lv.Commit();
        tt_Price.text = Util.NumComPrint(price);
        tt_Price.Commit();

        // The base is collapsed to zero scale so it stays hidden until ani plays popUpBirth 0.1 s
        // later; box then switches the popup's buttons back on at 0.5 s.
        transform.FindChild("ShopUpgrade_Base").localScale = Vector3.zero;
        Invoke("ani", 0.1f);
        Invoke("box", 0.5f);
    }

    void ani()
    {
        transform.FindChild("ShopUpgrade_Base").gameObject.animation.Play("popUpBirth");
    }

    void box()
    {
        Util.ButtonOnOff(gameObject, true);
    }

    void Update()
    {
        keyblock += Time.deltaTime;
    }

    void OnEnable()
    {
        // Attaching on enable and detaching on disable keeps exactly one subscription per handler
        // while the popup is active.
        u_Btn_Close.OnClick += f_Btn_Close;
        u_Btn_Upgrade.OnClick += f_Btn_Upgrade;
    }

    void OnDisable()
    {
        u_Btn_Close.OnClick -= f_Btn_Close;
        u_Btn_Upgrade.OnClick -= f_Btn_Upgrade;
    }

    void f_Btn_Close()
    {
        if (g_instEff)
        {
            // Destroy only takes effect at the end of the frame, so the effect is first moved far
            // off screen to hide it at once.
            g_instEff.transform.position += new Vector3(10000.0f, 0, 0);
            Destroy(g_instEff);
        }

        Util.ButtonOnOff(StaticMenuData.mCam, true);
        transform.FindChild("ShopUpgrade_Base").gameObject.animation.Play("popUpDie");
        StartCoroutine(Util.DelAfterAni(transform.FindChild("ShopUpgrade_Base").gameObject, gameObject));
    }

    void f_Btn_Upgrade()
    {
        if (keyblock < 0.5f)
            return;

        // Buttons stay off until a later init runs, either from the offline branch below or from
        // msgSkillUpSC, and its delayed box call switches them back on.
        Util.ButtonOnOff(gameObject, false);
        keyblock = 0.0f;

        if (price <= UserData.gold)
        {
            if (classIndex == 0)
            {
                UserData.stealPowUpgrade++;
                if (UserData.stealPowUpgrade >= BasicData.MaxSkillLevel)
                    b_max = true;
            }
            else if (classIndex == 1)
            {
                UserData.timeUpgrade++;
                if (UserData.timeUpgrade >= BasicData.MaxSkillLevel)
                    b_max = true;
            }
            else if (classIndex == 2)
            {
                UserData.skillUpgrade++;
                if (UserData.skillUpgrade >= BasicData.MaxSkillLevel)
                    b_max = true;
            }
            UserData.save();
            mShopUICode.ApplyUpGrade(classIndex);

            // With a network object the gold is not deducted here; msgSkillUpSC later redraws
            // using whatever UserData.gold holds by then.
            if (UserData.mNetMain != null)
            {
                UserData.mNetMain.SendSkillUpCS(classIndex);
            }
            else
            {
                UserData.gold -= price;
                StaticMenuData.mMainUpUICode.Apply_Gold(UserData.gold, false);
                transform.FindChild("ShopUpgrade_Base").localScale = Vector3.zero;
                init(classIndex, mShopUICode);
            }
                        
            // 팝업 이펙트
            b_effPlay = true;
            if (UserData.EffSound)
            {
                AS_treasurebox_bonus.Play();
            }
            if (g_instEff)
            {
                g_instEff.transform.position += new Vector3(10000.0f, 0, 0);
                Destroy(g_instEff);
            }
            // A new copy is made each time so the template eff, hidden in Start, stays inactive.
            // The copy is parented to the popup, so it is destroyed along with the popup.
            this.g_instEff = Instantiate(eff.gameObject) as GameObject;
            g_instEff.SetActive(true);
            g_instEff.transform.parent = transform;
            g_instEff.layer = LayerMask.NameToLayer("UI");
            g_instEff.transform.localPosition = new Vector3(-170, 85, 0);
            g_instEff.SetActive(true);
        }
        else
        {
            // When gold is short, a yes/no popup offers popBuyCoin for the yes answer; the no
            // answer passes null.
            new PopUp(PopUp.POPUP_TYPE._YesNo, gameObject, txtDataLoad.TextData("notEnough_GOCoin"),
                  new System.Action(popBuyCoin),
             null);
        }
    }

    void popBuyCoin()
    {
        StaticMenuData.popBuyCoin(gameObject);
    }

    /// <summary>
    /// Does the offline refresh without the gold deduction: it updates the gold display, hides the
    /// base and reruns init so the next level's data and the opening animation appear.
    /// </summary>
    public void msgSkillUpSC()
    {
        StaticMenuData.mMainUpUICode.Apply_Gold(UserData.gold, false);
        transform.FindChild("ShopUpgrade_Base").localScale = Vector3.zero;
        init(classIndex, mShopUICode);
    }
}
