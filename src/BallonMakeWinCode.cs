/*
 * Runs a balloon-making gacha window. A curtain transition shows the machine or tears the window
 * down. Three priced buttons lead through confirmation popups to GachaBtn, which takes the cash
 * and then either sends a request to the server or picks a balloon locally. Update plays a timed
 * making sequence whose stages (effect puffs, balloon reveal, dust, gear slow-down, result window)
 * are keyed to makeAningTime. While makeBallon is -1 the timer is held back, so the reveal waits
 * until a result arrives locally, through postBallon, or through msgGachaPetSC. close must run
 * before open so that mBallonPopWinCode is set.
 */
using UnityEngine;
using System.Collections.Generic;
using msg;

public class BallonMakeWinCode : MonoBehaviour
{
    /// <summary>
    /// Entries 0 to 2 are spun by Update through their Z rotation; entry 3 must carry a
    /// "GachaGear03" animation whose speed is raised during making, so this array and gearEffSpeed
    /// need at least four entries.
    /// </summary>
    public GameObject[] g_Gear;
    public float[] gearEffSpeed;
    public tk2dUIItem[] u_GachaBtn;
    public tk2dUIItem u_Btn_Close;
    public tk2dUIItem u_Btn_BalloonInfo;
    public GameObject g_Balloon;
    public tk2dSprite Gacha_EF02;
    /// <summary>
    /// Flipped every Gacha_EF02DelayTime seconds to flicker Gacha_EF02 between alpha 0.96 and 1.
    /// </summary>
    bool b_Gacha_EF02;
    float Gacha_EF02Time;
    public float Gacha_EF02DelayTime = 0.1f;
    /// <summary>
    /// Even and odd entries are shown in turn, swapping every g_downEffSpeed seconds.
    /// </summary>
    public tk2dSprite[] g_downEff;
    public float g_downEffSpeed;
    float downEfftime;
    bool b_downEff;
    /// <summary>
    /// Fully transparent white, used for the hidden half of g_downEff.
    /// </summary>
    Color downEffColor = new Color(1f, 1f, 1f, 0f);

    /// <summary>
    /// True while the making sequence runs; makeAningTime counts its seconds and is compared
    /// against the start and end times below.
    /// </summary>
    bool makeAning;
    float makeAningTime;
    public float makeAniSpeed = 2f;
    public float makeAningEndTime = 10f;

    public GameObject GachaEF01;
    /// <summary>
    /// Pool of GachaEFNum copies of GachaEF01, reused in turn through GachaEFIndex.
    /// </summary>
    GameObject[] GachaEF;
    float GachaEFTime;
    public float GearFastEndTime = 10f;
    public float GachaEFTermTime = 1f;
    int GachaEFNum = 6;
    int GachaEFIndex;
    public float GachaEFStartTime = 1f;
    /// <summary>
    /// Set once the balloon reveal has started; it also stops new GachaEF puffs from spawning.
    /// </summary>
    bool b_ballonAni;
    public float ballonStartTime = 4f;
    /// <summary>
    /// Start and Update index entries 0 to 2 directly, so three are required.
    /// </summary>
    public GameObject[] dustEff;
    public float dustEffStartTime = 4f;
    bool b_dustAni;

    /// <summary>
    /// True means the next open shows the machine, false means it hides and destroys this window;
    /// open flips it after each call.
    /// </summary>
    bool b_start = true;
    public GameObject[] g_GameObjects;
    public GameObject g_cutton;
    public float GachaSceneEFDelay = 1f;

    BallonPopWinCode mBallonPopWinCode;
    GameObject cachWin;
    GameObject goldWin;
    GameObject ticketBox;
    /// <summary>
    /// -1 means no result is known yet, which makes Update hold makeAningTime in place.
    /// </summary>
    int makeBallon = -1;
    GachaPetResult makeBallonResult = GachaPetResult.SUCCESS_OVERLAP;

    public AudioSource a_GachaMachine_Complate;
    public AudioSource a_GachaMachine_Make;
    BallonMakeExplanWinCode mBallonMakeExplanWinCode;
    /// <summary>
    /// Set by postBallon and consumed by the next showing open, which then starts the making
    /// sequence.
    /// </summary>
    bool b_postBallon;
    int paybackId;

    public float soundPitch = 3f;
    /// <summary>
    /// Holds the machine sound's pitch from before the speed-up so it can be restored after
    /// GearFastEndTime.
    /// </summary>
    float preSoundPitch;
    void Start()
    {
        // Content stays hidden until the curtain opens.
        for (int i = 0; i < g_GameObjects.Length; i++)
        {
            g_GameObjects[i].SetActive(false);
        }

        // Copies take the template's parent so they share its layout; the template itself is then
        // hidden.
        GachaEF = new GameObject[GachaEFNum];
        for (int i = 0; i < GachaEFNum; i++)
        {
            GachaEF[i] = (GameObject)GameObject.Instantiate(GachaEF01);
            GachaEF[i].transform.parent = GachaEF01.transform.parent;
            GachaEF[i].SetActive(false);
        }
        GachaEF01.SetActive(false);
        g_Balloon.SetActive(false);
        for (int i = 0; i < 3; i++)
        {
            dustEff[i].SetActive(false);
        }

        // Button 0, 1 and 2 show the normal, good and best prices; a button at any other index
        // keeps its text but is still committed.
        for (int i = 0; i < u_GachaBtn.Length; i++)
        {
            tk2dTextMesh priceTxt = u_GachaBtn[i].transform.FindChild("price").GetComponent<tk2dTextMesh>();
            if (i == 0)
            {
                priceTxt.text = Util.NumComPrint(BasicData.PetGatchaCashNormal);
            }
            else if (i == 1)
            {
                priceTxt.text = Util.NumComPrint(BasicData.PetGatchaCashGood);
            }
            else if (i == 2)
            {
                priceTxt.text = Util.NumComPrint(BasicData.PetGatchacashBest);
            }
            priceTxt.Commit();
        }
        // Buttons already flagged as sold out are disabled as soon as the window starts.
        GachaBtnOnOffCheck();
    }

    private void OnEnable()
    {
        u_Btn_BalloonInfo.OnClick += f_Btn_BalloonInfo;
        u_Btn_Close.OnClick += f_close;

        // Gacha buttons report through SendMessage to f_GachaBtn with the clicked item, so one
        // handler serves all three.
        for (int i = 0; i < u_GachaBtn.Length; i++)
        {
            u_GachaBtn[i].sendMessageTarget = gameObject;
            u_GachaBtn[i].SendMessageOnClickMethodName = "f_GachaBtn";
        }
    }

    private void OnDisable()
    {
        // Only the delegate handlers are removed; the SendMessage target settings stay on the
        // buttons.
        u_Btn_Close.OnClick -= f_close;
        u_Btn_BalloonInfo.OnClick -= f_Btn_BalloonInfo;
    }

    public void open()
    {
        // Called by Invoke from close while the curtain is shut; the curtain opening hides the
        // switch between the two states.
        g_cutton.animation.Play("cuttonOpen");
        Util.cuttonSound(g_cutton);
        if (b_start)
        {
            if(UserData.EffSound)
            {
                a_GachaMachine_Make.Play();
            }
            for (int i = 0; i < g_GameObjects.Length; i++)
            {
                g_GameObjects[i].SetActive(true);
            }
            // Shown state pushes the cash and gold boxes 22 units back in z; the hiding branch
            // adds 22, so the offsets cancel only while show and hide alternate.
            StaticMenuData.box_Cash.transform.localPosition -= new Vector3(0, 0, 22);
            StaticMenuData.box_Gold.transform.localPosition -= new Vector3(0, 0, 22);

            g_Balloon.SetActive(false);
            mBallonPopWinCode.gameObject.SetActive(false);
            cashButtonOn();

            // A balloon handed over by postBallon starts the making sequence at once, with menu
            // buttons locked.
            if (b_postBallon)
            {
                b_postBallon = false;
                Util.ButtonOnOff(StaticMenuData.mCam, false);
                makeAning = true;
                makeAningTime = 0;
            }

            StaticMenuData.ScrollCam.viewportRegion = new Vector4(0, 0, 1f, 1f);
        }
        else
        {
            // Hiding branch: stops the machine sound, restores the pop window and refreshes its
            // balloon views.
            a_GachaMachine_Make.Stop();
            mBallonPopWinCode.gameObject.SetActive(true);

            for (int i = 0; i < g_GameObjects.Length; i++)
            {
                g_GameObjects[i].SetActive(false);
            }

            StaticMenuData.box_Cash.transform.localPosition += new Vector3(0, 0, 22);
            StaticMenuData.box_Gold.transform.localPosition += new Vector3(0, 0, 22);
            cashButtonOn();
            Util.ButtonOnOff(mBallonPopWinCode.gameObject, true);
            mBallonPopWinCode.gameObject.transform.localScale = Vector3.one;
            mBallonPopWinCode.ApplyBallon();
            mBallonPopWinCode.curMake();
            mBallonPopWinCode.ViewBallon();
            // The window destroys itself two seconds after hiding, so a hide ends this instance.
            Destroy(gameObject, 2f);
        }
        b_start = !b_start;
    }

    public void cashButtonOn()
    {
        StaticMenuData.box_Cash.enabled = true;
        StaticMenuData.box_Gold.enabled = true;
        StaticMenuData.box_ticketBox.enabled = false;
    }

    /// <summary>
    /// start chooses which branch the delayed open runs; open fires GachaSceneEFDelay seconds
    /// later, after the curtain has closed.
    /// </summary>
    public void close(bool start, BallonPopWinCode mBallonPopWinCode)
    {
        this.mBallonPopWinCode = mBallonPopWinCode;
        g_cutton.animation.Play("cuttonClose");
        Util.cuttonSound(g_cutton);
        b_start = start;
        Invoke("open", GachaSceneEFDelay);
    }

    void f_close()
    {
        Util.ButtonOnOff(StaticMenuData.mCam, false);
        // Sets the scroll camera region before hiding; passing false makes the delayed open tear
        // the window down.
        StaticMenuData.ScrollCam.viewportRegion = new Vector4(488, 67, 700, 357);
        close(false, mBallonPopWinCode);
    }

    void f_Btn_BalloonInfo()
    {
        // Loads the balloon list window in front at z -10 and hands button input to it alone.
        GameObject win = Util.MenuLoad("Prefab/MainMenu/Win/BallonPop/BallonListPopWin");
        win.SetActive(true);
        win.transform.localPosition = new Vector3(0f, 0f, -10f);
        Util.ButtonOnOff(StaticMenuData.mCam, false);
        Util.ButtonOnOff(win, true);
        StaticMenuData.ScrollCam.viewportRegion = new Vector4(50f, 92f, 1100f, 491f);
    }

    /// <summary>
    /// Prepares a balloon supplied from outside. For example, upGrade 2 gives SUCCESS_OVERLAP and
    /// upGrade 1 gives SUCCESS. The sequence itself starts on the next showing open.
    /// </summary>
    public void postBallon(int makeBallon)
    {
        b_postBallon = true;
        Util.ButtonOnOff(StaticMenuData.mCam, false);
        this.makeBallon = makeBallon;
        Util.Change_ballon(g_Balloon, makeBallon);
        if (txtDataLoad.mballonData[makeBallon].upGrade > 1)
        {
            makeBallonResult = GachaPetResult.SUCCESS_OVERLAP;
        }
        else
        {
            makeBallonResult = GachaPetResult.SUCCESS;
        }
    }

    public void goPostBallon()
    {
        Util.ButtonOnOff(StaticMenuData.mCam, false);

        // Resets the sequence stages and speeds up gear 3 and the machine sound, as GachaBtn does.
        g_Balloon.SetActive(false);
        b_dustAni = false;
        b_ballonAni = false;
        makeAning = true;
        makeAningTime = 0;
        g_Gear[3].animation["GachaGear03"].speed = gearEffSpeed[3];

        preSoundPitch = a_GachaMachine_Make.pitch;
        a_GachaMachine_Make.pitch = soundPitch;

        if (mBallonMakeExplanWinCode == null)
        {
            GameObject win = Util.MenuLoad("Prefab/MainMenu/Win/BallonPop/BallonMakeExplanWin");
            mBallonMakeExplanWinCode = win.GetComponent<BallonMakeExplanWinCode>();
        }
        // With no network connection a balloon is drawn locally. Random.Range gives a position,
        // not a key, so the dictionary is walked to that position to get the ID.
        if (UserData.mNetMain == null)
        {
            makeBallon = UnityEngine.Random.Range(0, txtDataLoad.mballonData.Count);
            int i = 0;
            foreach (KeyValuePair<int, ballonData> item in txtDataLoad.mballonData)
            {
                if (i == makeBallon)
                {
                    makeBallon = item.Value.ID;
                    // upGrade -1 means not owned: it becomes 0 and counts as SUCCESS. Below
                    // MaxPetLevel it goes up by one and counts as SUCCESS_OVERLAP. At the maximum
                    // it stays the same and counts as SUCCESS_PAYBACK.
                    if (txtDataLoad.mballonData[makeBallon].upGrade == -1)
                    {
                        txtDataLoad.mballonData[makeBallon].upGrade = 0;
                        makeBallonResult = GachaPetResult.SUCCESS;
                    }
                    else if (txtDataLoad.mballonData[makeBallon].upGrade < BasicData.MaxPetLevel)
                    {
                        txtDataLoad.mballonData[makeBallon].upGrade++;
                        makeBallonResult = GachaPetResult.SUCCESS_OVERLAP;
                    }
                    else
                    {
                        makeBallonResult = GachaPetResult.SUCCESS_PAYBACK;
                    }
                    break;
                }
                i++;
            }
        }
        // When connected, makeBallon and makeBallonResult keep their earlier values here.
        mBallonMakeExplanWinCode.init(makeBallon, makeBallonResult, buyselIndex);
        GachaBtnOnOffCheck();

        Util.ButtonOnOff(StaticMenuData.mCam, false);
    }

    public int buyselIndex;
    /// <summary>
    /// Finds which button was clicked. buyselIndex is stored only after the cash check passes, and
    /// the confirmation popup calls GachaBtn on yes.
    /// </summary>
    void f_GachaBtn(tk2dUIItem item)
    {
        for (int i = 0; i < u_GachaBtn.Length; i++)
        {
            if (item == u_GachaBtn[i])
            {
                if (i == 0)
                {
                    if(UserData.cash < BasicData.PetGatchaCashNormal)
                    {
                        // Not enough cash offers the cash shop instead and skips the purchase
                        // record below.
                        new PopUp(PopUp.POPUP_TYPE._YesNo,gameObject, txtDataLoad.TextData("notEnough_GOCash"), popBuyCash);
                        return;
                    }
                    buyselIndex = i;
                    new PopUp(PopUp.POPUP_TYPE._YesNo,gameObject, txtDataLoad.TextData("BuyCheck_Cash1") + Util.NumComPrint(BasicData.PetGatchaCashNormal) + txtDataLoad.TextData("BuyCheck_Cash2"), GachaBtn);
                }
                if (i == 1)
                {
                    if(UserData.cash < BasicData.PetGatchaCashGood)
                    {
                        new PopUp(PopUp.POPUP_TYPE._YesNo,gameObject, txtDataLoad.TextData("notEnough_GOCash"), popBuyCash);
                        return;
                    }
                    buyselIndex = i;
                    new PopUp(PopUp.POPUP_TYPE._YesNo,gameObject, txtDataLoad.TextData("BuyCheck_Cash1") + Util.NumComPrint(BasicData.PetGatchaCashGood) + txtDataLoad.TextData("BuyCheck_Cash2"), GachaBtn);
                }
                if (i == 2)
                {
                    if(UserData.cash < BasicData.PetGatchacashBest)
                    {
                        new PopUp(PopUp.POPUP_TYPE._YesNo,gameObject, txtDataLoad.TextData("notEnough_GOCash"), popBuyCash);
                        return;
                    }
                    buyselIndex = i;
                    new PopUp(PopUp.POPUP_TYPE._YesNo,gameObject, txtDataLoad.TextData("BuyCheck_Cash1") + Util.NumComPrint(BasicData.PetGatchacashBest) + txtDataLoad.TextData("BuyCheck_Cash2"), GachaBtn);
                }
            }
        }

        // Records the price for buyselIndex when the confirmation popup is shown; it does not wait
        // for the player to confirm.
        int addCount = 0;
        switch(buyselIndex)
        {
        case 0:
                addCount = BasicData.PetGatchaCashNormal;
            break;
        case 1:
                addCount = BasicData.PetGatchaCashGood;
            break;
        case 2:
                addCount = BasicData.PetGatchacashBest;
            break;
        default:
            break;
        }
        UmengPluginsManage.BuyRecords(buyselIndex, 1, addCount, UmengPluginsManage.RECORDTRPE.BuyAirship);
    }
    void popBuyCash()
    {
        StaticMenuData.popBuyCash(gameObject);
    }
    void popBuyCoin()
    {
        StaticMenuData.popBuyCoin(gameObject);
    }

    void GachaBtnOnOffCheck()
    {
        // One flag per button; a true flag greys the button to 0.4, shows its SoldOut child and
        // destroys its collider. The flag array must not be longer than u_GachaBtn.
        bool[] num = Util.BallonGachaBtnOffCheck();
        for (int i = 0; i < num.Length; i++)
        {
            if (num[i])
            {
                BoxCollider btn = u_GachaBtn[i].GetComponent<BoxCollider>();
                // Once the collider is destroyed, GetComponent finds none, so later checks skip
                // buttons already closed.
                if (btn != null)
                {
                    btn.enabled = false;
                    u_GachaBtn[i].GetComponent<tk2dSprite>().color = new Color(0.4f, 0.4f, 0.4f, 1f);
                    u_GachaBtn[i].transform.FindChild("SoldOut").gameObject.SetActive(true);
                    Destroy(btn);
                }

            }
        }
    }

    void GachaBtn()
    {
        // The cash was checked in f_GachaBtn; here the price is simply subtracted and the top bar
        // updated.
        int index = buyselIndex;
        if (index == 0)
        {
            UserData.cash -= BasicData.PetGatchaCashNormal;
            StaticMenuData.mMainUpUICode.Apply_Cash(UserData.cash, false);
        }
        else if (index == 1)
        {
            UserData.cash -= BasicData.PetGatchaCashGood;
            StaticMenuData.mMainUpUICode.Apply_Cash(UserData.cash, false);
        }
        else if (index == 2)
        {
            UserData.cash -= BasicData.PetGatchacashBest;
            StaticMenuData.mMainUpUICode.Apply_Cash(UserData.cash, false);
        }
        // Restarts the making sequence from zero with the balloon hidden and the dust and reveal
        // stages cleared.
        g_Balloon.SetActive(false);
        b_dustAni = false;
        b_ballonAni = false;
        makeAning = true;
        makeAningTime = 0;
        g_Gear[3].animation["GachaGear03"].speed = gearEffSpeed[3];

        preSoundPitch = a_GachaMachine_Make.pitch;
        a_GachaMachine_Make.pitch = soundPitch;

		StaticMenuData.upMenuBox(false);
        // When connected, makeBallon is set to -1 so Update holds the sequence until msgGachaPetSC
        // supplies the result.
        if (UserData.mNetMain != null)
        {
            makeBallon = -1;
            UserData.mNetMain.SendGachaPetCS((msg.GachaPetType)index);
            if (index == 0)
            {
                Plugins.Instance.IgawAdbrix_retention("pet_thinner");
            }
            else if (index == 1)
            {
                Plugins.Instance.IgawAdbrix_retention("pet_gasoline");
            }
            else if (index == 2)
            {
                Plugins.Instance.IgawAdbrix_retention("pet_cenox");
            }
        }
        else
        {
            // Each tier accepts two ranks: tier 0 takes ranks 0 or 1, tier 1 takes 2 or 3, and
            // tier 2 takes 3 or 4.
            int rankTarget = 0;
            int rankTarget2 = 0;
            if (index == 0)
            {
                rankTarget = 0;
                rankTarget2 = 1;
            }
            else if (index == 1)
            {
                rankTarget = 2;
                rankTarget2 = 3;
            }
            else if (index == 2)
            {
                rankTarget = 3;
                rankTarget2 = 4;
            }

            // Draws again until the balloon's rank matches either target; the loop ends only when
            // such a balloon is drawn.
            do
            {
                makeBallon = UnityEngine.Random.Range(0, txtDataLoad.mballonData.Count);
                int i = 0;
                foreach (KeyValuePair<int, ballonData> item in txtDataLoad.mballonData)
                {
                    if (i == makeBallon)
                    {
                        makeBallon = item.Value.ID;
                        break;
                    }
                    i++;
                }
            } while((txtDataLoad.mballonData[makeBallon].rank != rankTarget)&&
                (txtDataLoad.mballonData[makeBallon].rank != rankTarget2));



            // Same ownership rules as in goPostBallon: -1 becomes 0, a level below MaxPetLevel
            // goes up by one, and the maximum pays back.
            if (txtDataLoad.mballonData[makeBallon].upGrade == -1)
            {
                txtDataLoad.mballonData[makeBallon].upGrade = 0;
                makeBallonResult = GachaPetResult.SUCCESS;
            }
            else if (txtDataLoad.mballonData[makeBallon].upGrade < BasicData.MaxPetLevel)
            {
                txtDataLoad.mballonData[makeBallon].upGrade++;
                makeBallonResult = GachaPetResult.SUCCESS_OVERLAP;
            }
            else
            {
                makeBallonResult = GachaPetResult.SUCCESS_PAYBACK;
            }
            // The drawn balloon becomes the current one and is saved before the result window is
            // prepared.
            UserData.nowBallon = makeBallon;
            UserData.save();
            mBallonPopWinCode.ApplyBallon();

            Util.Change_ballon(g_Balloon, makeBallon);
            if (mBallonMakeExplanWinCode == null)
            {
                GameObject win = Util.MenuLoad("Prefab/MainMenu/Win/BallonPop/BallonMakeExplanWin");
                mBallonMakeExplanWinCode = win.GetComponent<BallonMakeExplanWinCode>();
            }
            mBallonMakeExplanWinCode.init(makeBallon, makeBallonResult, buyselIndex);
        }
        Util.ButtonOnOff(StaticMenuData.mCam, false);
    }

    void Update()
    {
        if (makeAning)
        {
            makeAningTime += Time.deltaTime;
            // After GachaEFStartTime, a pooled puff plays every GachaEFTermTime seconds and the
            // pool wraps after six. GachaEFTime resets only when a puff spawns.
            if (GachaEFStartTime < makeAningTime)
            {
                GachaEFTime += Time.deltaTime;
                if (GachaEFTime > GachaEFTermTime)
                {
                    if (!b_ballonAni)
                    {
                        GachaEFTime = 0;
                        GachaEF[GachaEFIndex].SetActive(true);
                        GachaEF[GachaEFIndex].animation.Play("GachaEF01");
                        GachaEFIndex++;
                        if (GachaEFIndex >= GachaEF.Length)
                        {
                            GachaEFIndex = 0;
                        }
                    }
                }
            }
            if (!b_ballonAni)
            {
                // With no result yet, the time just added is taken back, freezing the sequence
                // until makeBallon is set.
                if (makeBallon == -1)
                {
                    makeAningTime -= Time.deltaTime;
                }
                else
                {
                    if (makeAningTime > ballonStartTime)
                    {
                        b_ballonAni = true;
                        g_Balloon.SetActive(true);
                        g_Balloon.animation.Play("ballonMakeAni");
                    }
                }
            }

            // Dust and the completion sound play once per sequence, after dustEffStartTime.
            if (!b_dustAni)
            {
                if (makeAningTime > dustEffStartTime)
                {
                    if (UserData.EffSound)
                    {
                        a_GachaMachine_Complate.Play();
                    }
                    b_dustAni = true;
                    for (int i = 0; i < 3; i++)
                    {
                        dustEff[i].SetActive(true);
                        dustEff[i].animation.Play("ballonMakeDust" + i);
                    }
                }
            }

            // Runs every frame after GearFastEndTime, putting gear 3 back to normal speed and
            // restoring the saved pitch.
            if (makeAningTime > GearFastEndTime)
            {
                g_Gear[3].animation["GachaGear03"].speed = 1;
                a_GachaMachine_Make.pitch = preSoundPitch;
            }
            // At the end time the result window is brought in, input goes to it, and the sequence
            // stops with the timer reset.
            if (makeAningTime > makeAningEndTime)
            {
                mBallonMakeExplanWinCode.gameObject.transform.localPosition = Vector3.zero;
                Util.ButtonOnOff(mBallonMakeExplanWinCode.gameObject, true);
                mBallonMakeExplanWinCode.birth();
                makeAning = false;
                makeAningTime = 0;
            }
        }

        if (g_Balloon != null)
        {
            // After the reveal animation ends, the active balloon falls back to the looping
            // "ballonMakeAni2".
            if (!g_Balloon.animation.isPlaying && g_Balloon.activeSelf)
            {
                if (!g_Balloon.animation.IsPlaying("ballonMakeAni") && !g_Balloon.animation.IsPlaying("ballonMakeAni2"))
                {
                    g_Balloon.animation.Play("ballonMakeAni2");
                }
            }
        }

        for (int i = 0; i < 3; i++)
        {
            // Gears 0 to 2 turn makeAniSpeed times faster during the early part of a making
            // sequence; the rest of the time they turn at base speed.
            if (makeAningTime < GearFastEndTime && makeAning)
            {
                g_Gear[i].transform.eulerAngles += new Vector3(0f, 0f, gearEffSpeed[i] * makeAniSpeed * Time.deltaTime);
            }
            else
            {
                g_Gear[i].transform.eulerAngles += new Vector3(0f, 0f, gearEffSpeed[i] * Time.deltaTime);
            }
        }

        downEfftime += Time.deltaTime;
        // Every g_downEffSpeed seconds the visible half swaps. For example, in the on phase
        // entries 0 and 2 are transparent and 1 and 3 are opaque.
        if (downEfftime > g_downEffSpeed)
        {
            b_downEff = !b_downEff;
            downEfftime = 0;
            if (b_downEff)
            {
                for (int i = 0; i < g_downEff.Length; i++)
                {
                    if (i % 2 == 0)
                    {
                        g_downEff[i].color = downEffColor;
                    }
                    else
                    {
                        g_downEff[i].color = new Color(1f, 1f, 1f, 1f);
                    }
                }
            }
            else
            {
                for (int i = 0; i < g_downEff.Length; i++)
                {
                    if (i % 2 == 0)
                    {
                        g_downEff[i].color = new Color(1f, 1f, 1f, 1f);
                    }
                    else
                    {
                        g_downEff[i].color = downEffColor;
                    }
                }
            }
        }

        Gacha_EF02Time += Time.deltaTime;
        if (Gacha_EF02Time > Gacha_EF02DelayTime)
        {
            Gacha_EF02Time = 0;
            if (b_Gacha_EF02)
            {
                Gacha_EF02.color = new Color(1f, 1f, 1f, 0.96f);
            }
            else
            {
                Gacha_EF02.color = new Color(1f, 1f, 1f, 1f);
            }
            b_Gacha_EF02 = !b_Gacha_EF02;
        }
    }
    /// <summary>
    /// Server reply for a gacha request. Setting makeBallon releases the hold in Update, so the
    /// reveal continues on the next frame.
    /// </summary>
    public void msgGachaPetSC(int getBallon, GachaPetResult result)
    {
        makeBallon = getBallon;
        // A failure while refreshing the pop window is printed and does not stop the result from
        // being shown.
        try
        {
            mBallonPopWinCode.ApplyBallon();
        }
        catch (System.Exception e)
        {
            print(e);
        }
        
        Util.Change_ballon(g_Balloon, makeBallon);
        if (mBallonMakeExplanWinCode == null)
        {
            GameObject win = Util.MenuLoad("Prefab/MainMenu/Win/BallonPop/BallonMakeExplanWin");
            mBallonMakeExplanWinCode = win.GetComponent<BallonMakeExplanWinCode>();
        }
        // The result window gets the result argument directly; makeBallonResult is updated
        // afterwards.
        mBallonMakeExplanWinCode.init(makeBallon, result, buyselIndex);
        GachaBtnOnOffCheck();
        makeBallonResult = result;
        UserData.save();
    }
}
