/*
 * Runs the in-game HUD and per-run bookkeeping for one character: the stamina gauge, steal power,
 * score and gold counters, the four-step balloon gauge that leads into a bonus stage, collect-item
 * missions and the friend "next target" banner. Update drains stamina and grows steal power each
 * frame while play is active, and moves the shared UserData.mCharacterState into _BONUS once four
 * balloons are held. When stamina runs out or the character leaves the screen, goGameOver either
 * spends one revival source or schedules the result screen. Score and gold are also kept as byte
 * arrays that are read back before every addition.
 */
using System;
using System.Collections;
using UnityEngine;
using Random = UnityEngine.Random;

/// <summary>
/// Needs an InGameUi in the scene and an ItemFuc on the same GameObject. It registers itself in
/// ResourcesCon.mGameUI at Start so other code can reach it.
/// </summary>
public class GameUI : MonoBehaviour
{
    public InGameUi mInGameUi;

    /// <summary>
    /// The score value the rolling counter is currently showing; AddScore uses it to restart a
    /// running animation from where it stands.
    /// </summary>
    private int aniScore;
    /// <summary>
    /// Grows on its own in CalStealHealty and through AddstealHealty, and is pushed to the HUD by
    /// mInGameUi.ApplyStealPower.
    /// </summary>
    public float stealPower;
    /// <summary>
    /// If the Inspector leaves this empty, Start fills it with 10, 20, …, 70.
    /// </summary>
    public int[] stealLvPerPower;
    public float stealAbility;
    /// <summary>
    /// If the Inspector leaves this empty, Start fills it with 30 zeros.
    /// </summary>
    public float[] stealDelayLv;
    private MissionData mMissionData;
    private ItemFuc mItemFuc;

    /// <summary>
    /// Balloons collected toward the bonus stage. Each one fills a quarter of the gauge, so 4
    /// triggers the stage and 2 gives a clip width of 0.5.
    /// </summary>
    private float bonusNum;
    /// <summary>
    /// Weight collected during a bonus stage, capped at ItemFuc.ballonLoad by AddBouns.
    /// </summary>
    private int bonusLimit;

    /// <summary>
    /// Byte copies of the run score and gold. AddScore and AddCoin rebuild UserData.nowScore and
    /// nowGold from them before adding, so a change made only to the UserData field does not last
    /// past the next addition.
    /// </summary>
    public byte[] scoreA;
    public byte[] goldA;

    private Transform MyTransform;

    /// <summary>
    /// Flipped on every memoryRockCheck call, so the jump checks there run on alternate calls only.
    /// </summary>
    private bool b_rockCheckLoop;
    private int checkingNum;
    /// <summary>
    /// Stamina to restore when a revival waits one second in delayRebirth. goGameOver sets it from
    /// the chosen revival's value.
    /// </summary>
    private float overValue;
    /// <summary>
    /// Set while the revival-item prefab is pending, so goGameOver does not also schedule
    /// delayGameOver.
    /// </summary>
    private bool b_itemReBirth;
    /// <summary>
    /// True when the character was outside the camera's extended viewport at game over. Some
    /// revival sources apply only in that case.
    /// </summary>
    private bool b_failDie;
    public bool b_PremiumBirth;
    public bool b_SosBirth;
    private bool b_ViewTarget;
    private bool b_ViewTargetEnd;

    /// <summary>
    /// Seconds since the next-target banner last changed. It grows every frame in Update and
    /// NextTargetCheck waits for it to pass 0.5.
    /// </summary>
    private float NextTargetTermTime;
    /// <summary>
    /// Duration and elapsed time of the score roll-up in toUpint, and the value it started from.
    /// AddScore rewrites all three to retarget a roll-up that is already running.
    /// </summary>
    private float toUpinTime;
    private float toUpinTimeStart;
    private int toUpNowInt;
    private bool b_Ani;

    /// <summary>
    /// -1 means no friend entry has been picked yet. NextTargetCheck replaces it with the last list
    /// index on first use.
    /// </summary>
    private int NextTargetRank = -1;

    /// <summary>
    /// Snapshots of score, gold, play time, stamina and steal power taken by memoryRockCheck, each
    /// offset by rockCheckNum.
    /// </summary>
    private double[] mirror = new double[10];
    /// <summary>
    /// Offset added to every snapshot. Its sign flips on each check, so a snapshot never equals the
    /// plain value it was taken from.
    /// </summary>
    private float rockCheckNum = 500.555f;
    /// <summary>
    /// Seconds left in the bonus stage. bonusChangeUI resets it to ItemFuc.ballonTime and RunBouns
    /// counts it down.
    /// </summary>
    private float runBouns = 100f;

    /// <summary>
    /// Character state just before game over. delayRebirth puts it back when a delayed revival goes
    /// ahead.
    /// </summary>
    private UserData.CHARACTER_STATE overPreState = UserData.mCharacterState;

    /// <summary>
    /// Start and reset recompute staminaGageMax from character and skill data, so the Inspector
    /// value here is replaced.
    /// </summary>
    public float staminaGageMax = 1000;
    public float staminaGageValue = 1000;
    public float staminaRunMinus = 1;
    public float staminaTrapMinus = 100;
    public float staminaHealAdd = 100;

    /// <summary>
    /// stealMax caps gains from AddstealHealty, while stealPowerAutoMax caps only the automatic
    /// per-second growth.
    /// </summary>
    public float stealMax = 500;
    public float stealPowerAutoAdd = 100;
    public float stealPowerAutoMax = 1428.57f;

    public float getStealPower = 5;
    public int stealLv = 1;
    public float stealSucPerBasic = 80;
    public float stealSucPerItemLv = 2;

    public int CoinScore = 10;
    public int LVCoinScore = 10;
    public int JewelScore = 10;
    public int DallarScore = 10;
    public int BigDallarScore = 100;

    void Start()
    {
        // Caches the transform because Update reads its position every frame for the steal gauge
        // and bonus entry.
        MyTransform = transform;

        ResourcesCon.mGameUI = this;

        UserData.nowScore = 0;
        UserData.nowGold = 0;

        // Seeds the byte copies from the zeroed values so the first AddScore and AddCoin read back
        // 0.
        scoreA = Util.ValueChange(UserData.nowScore);
        goldA = Util.ValueChange(UserData.nowGold);

        // Takes the first InGameUi found. It throws if the scene has none.
        mInGameUi = FindObjectsOfType(typeof(InGameUi))[0] as InGameUi;

        mItemFuc = GetComponent<ItemFuc>();

        UserData.load();
        
        if (stealDelayLv.Length == 0)
        {
            stealDelayLv = new float[30];
            for (int i = 0; i < 30; i++) stealDelayLv[i] = 0;
        }

        if (stealLvPerPower.Length == 0)
        {
            stealLvPerPower = new int[7];
            for (int i = 0; i < 7; i++) stealLvPerPower[i] = 10 * (i + 1);
        }

        // Max stamina is the character's timeGauge at its upgrade level plus skill 1 at the
        // player's time upgrade. The HUD is set up before _TimeMaxAdd is added on top.
        staminaGageMax = txtDataLoad.mCharData[UserData.selCharIndex].timeGauge[txtDataLoad.mCharData[UserData.selCharIndex].upGrade];
        staminaGageMax += txtDataLoad.mSkillData[1].value[UserData.timeUpgrade];
        staminaGageValue = staminaGageMax;

        mInGameUi.initStamina(staminaGageMax);

        if (ResourcesCon.mItemFuc.abilityCheck(ABILLTY._TimeMaxAdd))
        {
            staminaGageMax += ResourcesCon.mItemFuc.abilityValue(ABILLTY._TimeMaxAdd);
            staminaGageValue = staminaGageMax;
        }

        // The HUD shows steal power before the power-booster item can overwrite it below.
        mInGameUi.ApplyStealPower(stealPower);

        if (ResourcesCon.mItemFuc.b_powBuster)
        {
            stealPower = txtDataLoad.mItemData[2].abilityVaule;
        }
        mInGameUi.tt_ScoreText.text = Util.NumComPrint(UserData.nowScore, "$ ");
        mInGameUi.tt_ScoreText.Commit();

        mInGameUi.tt_GoldText.text = Util.NumComPrint(UserData.nowGold);
        mInGameUi.tt_GoldText.Commit();

        UserData.nowMissionNum = 0;

        mInGameUi.g_Mission_clear.SetActive(false);
        mInGameUi.g_MissionNpc.SetActive(false);
        mInGameUi.g_bonusContain.SetActive(false);

        // Scenes whose name contains "bonus" start directly in the bonus layout.
        if (Application.loadedLevelName.Contains("bonus"))
        {
            bonusChangeUI();
        }

        mInGameUi.tc_ballonGage.ClipRect = new Rect(0, 0, 0.25f * bonusNum, 1);
        mInGameUi.tc_ballonGageW.ClipRect = new Rect(0, 0, 0.25f * bonusNum, 1);
        mInGameUi.g_ballonGageCur.SetActive(false);

        // Fills the target banner right away. The loop there starts at NextTargetRank, which is
        // still -1 here, so the last friend entry is shown.
        NextTargetReady();

        // Without a network session, four treasure boxes are assumed.
        if (UserData.mNetMain == null)
        {
            UserData.netTreasureBoxNum = 4;
        }
        UserData.getTreasureBoxNum = 0;
    }

    /// <summary>
    /// Must run before MissionCheck or reset, since both read mMissionData.
    /// </summary>
    public void MissionUIInit(MissionData data)
    {
        mMissionData = data;
        mInGameUi.InitMission(mMissionData);
    }

    /// <summary>
    /// Counts a pickup toward the mission only when the sprite's collection name contains the
    /// mission collection and the sprite id matches. For example, with getItemNum 5 the fifth match
    /// sets the text to "5 / 5" and restarts the NPC animation.
    /// </summary>
    public void MissionCheck(tk2dSprite s)
    {
        if (s.Collection.name.Contains(mMissionData.spirteCollection) && mMissionData.spirteID == s.spriteId)
        {
            if (UserData.nowMissionNum < mMissionData.getItemNum)
            {
                UserData.nowMissionNum++;
                mInGameUi.t_MissionNum.text = UserData.nowMissionNum + " / " + mMissionData.getItemNum;

                StartCoroutine(mInGameUi.MissionItemFly(0.5f));

                if (UserData.nowMissionNum == mMissionData.getItemNum)
                {
                    mInGameUi.g_MissionNpc.animation.Stop("MissionNPC_Base");
                    mInGameUi.g_MissionNpc.animation.Play("MissionNPC_Base");
                }
            }

            // The activeSelf check makes the clear banner and its coroutine start only once, even
            // if more matching items are picked up after the goal.
            if (UserData.nowMissionNum == mMissionData.getItemNum && !mInGameUi.g_Mission_clear.activeSelf)
            {
                mInGameUi.g_Mission_clear.SetActive(true);
                StartCoroutine(mInGameUi.MissionSucAni(5));
            }
        }
    }

    /// <summary>
    /// Restarts a run in place. It repeats Start's stamina setup, zeroes the counters and their
    /// byte copies, hides the picked-up item icons and resets the first boss's index.
    /// </summary>
    public void reset()
    {
        staminaGageMax = txtDataLoad.mCharData[UserData.selCharIndex].timeGauge[txtDataLoad.mCharData[UserData.selCharIndex].upGrade];
        staminaGageMax += txtDataLoad.mSkillData[1].value[UserData.timeUpgrade];
        staminaGageValue = staminaGageMax;

        mInGameUi.initStamina(staminaGageMax);

        if (ResourcesCon.mItemFuc.abilityCheck(ABILLTY._TimeMaxAdd))
        {
            staminaGageMax += ResourcesCon.mItemFuc.abilityValue(ABILLTY._TimeMaxAdd);
            staminaGageValue = staminaGageMax;
        }

        UserData.nowMissionNum = 0;
        mInGameUi.t_MissionNum.text = UserData.nowMissionNum + " / " + mMissionData.getItemNum;

        // Hides the first UserData.getedItemNum icons; ResourcesCon.s_getItem must hold at least
        // that many.
        for (int i = 0; i < UserData.getedItemNum; i++)
        {
            ResourcesCon.s_getItem[i].gameObject.SetActive(false);
        }

        bonusNum = 0;
        // With bonusNum now 0, the gauge effect runs with 0 as its final size.
        StartCoroutine(getBounsEff((int)(bonusNum)));

        mInGameUi.tt_GoldText.text = "0";
        mInGameUi.tt_GoldText.Commit();

        mInGameUi.tt_ScoreText.text = "$ 0";
        mInGameUi.tt_ScoreText.Commit();

        UserData.nowScore = 0;
        UserData.nowGold = 0;
        UserData.nowPlayTime = 0;

        scoreA = Util.ValueChange(UserData.nowScore);
        goldA = Util.ValueChange(UserData.nowGold);

        stealPower = 0f;
        mInGameUi.ApplyStealPower(stealPower);

        var objA = FindObjectsOfType(typeof(AgentBoss)) as AgentBoss[];
        if (objA.Length > 0) objA[0].index = 0;

        if (UserData.mNetMain == null)
        {
            UserData.netTreasureBoxNum = 4;
        }
        UserData.getTreasureBoxNum = 0;
    }

    /// <summary>
    /// Skipped during game over. Each call compares the tracked values with the snapshots from the
    /// previous call, then takes new snapshots. Once more than 5 points build up, it opens a popup
    /// whose callback quits the app and forces the values down.
    /// </summary>
    private void memoryRockCheck()
    {
        if (UserData.mCharacterState != UserData.CHARACTER_STATE._GAMEOVER)
        {
            b_rockCheckLoop = !b_rockCheckLoop;
            rockCheckNum *= -1;

            if (b_rockCheckLoop)
            {
                // Runs only on alternate calls. A jump of more than 500000 score, 5000 gold or 10
                // play-time units since the snapshot adds 10 points, but only when that snapshot
                // is positive.
                if (UserData.nowScore - mirror[0] > 500000 && mirror[0] > 0)
                {
                    print("nowScore " + UserData.nowScore + " " + mirror[0]);
                    checkingNum += 10;
                }
                if (UserData.nowGold - mirror[1] > 5000 && mirror[1] > 0)
                {
                    print("nowGold " + UserData.nowGold + " " + mirror[1]);
                    checkingNum += 10;
                }
                if (UserData.nowPlayTime - mirror[2] > 10 && mirror[2] > 0)
                {
                    print("nowPlayTime " + UserData.nowPlayTime + " " + mirror[2]);
                    checkingNum += 10;
                }
            }

            // A snapshot holds the value plus ±500.555, so a current value equal to it adds 1
            // point. For example, a score of 1000 stores 1500.555 (or 499.445), and a score later
            // reading exactly that counts as one.
            if (mirror[0] == UserData.nowScore && mirror[0] > 0)
            {
                print(mirror[0] + " " + UserData.nowScore);
                print((int)(mirror[0]) + " " + UserData.nowScore);
                print(mirror[1] + " " + UserData.nowGold);
                print(mirror[2] + " " + UserData.nowPlayTime);
                checkingNum++;
            }
            if (mirror[1] == UserData.nowGold && mirror[1] > 0)
            {
                print(mirror[1]);
                checkingNum++;
            }
            if (mirror[2] == UserData.nowPlayTime && mirror[2] > 0)
            {
                print(mirror[2]);
                checkingNum++;
            }
            if (mirror[3] == staminaGageValue && mirror[3] > 0)
            {
                print(mirror[3]);
                checkingNum++;
            }
            if (mirror[4] == stealPower && mirror[4] > 0)
            {
                print(mirror[4]);
                checkingNum++;
            }

            mirror[0] = UserData.nowScore + rockCheckNum;
            mirror[1] = UserData.nowGold + rockCheckNum;
            mirror[2] = UserData.nowPlayTime + rockCheckNum;
            mirror[3] = staminaGageValue + rockCheckNum;
            mirror[4] = stealPower + rockCheckNum;

            // Above 5 points the values are forced low. Between 2 and 5, only a separator line is
            // printed.
            if (checkingNum > 5)
            {
                SystemPopUp m = new SystemPopUp(null, "비정상적인 메모리접근이 감지되었습니다.", 1.0f, quit);

                UserData.nowScore = 1;
                UserData.nowGold = 1;
                UserData.nowPlayTime = 5;
                staminaGageValue = 50f;
                stealPower = 5f;
            }
            if (checkingNum > 1)
            {
                print("____________________________________________________________");
            }
        }
    }

    /// <summary>
    /// Passed as the popup's callback in memoryRockCheck.
    /// </summary>
    void quit()
    {
        Application.Quit();
    }

    void Update()
    {
        // Keeps counting in every state, including pause and bonus.
        NextTargetTermTime += Time.deltaTime;

        // Drain, steal growth and bonus entry happen only in active play, not during the bonus,
        // shop, pause or game-over states.
        if (UserData.mCharacterState != UserData.CHARACTER_STATE._BONUS
            && UserData.mCharacterState != UserData.CHARACTER_STATE._ITEMSHOP
            && UserData.mCharacterState != UserData.CHARACTER_STATE._PAUSE
            && UserData.mCharacterState != UserData.CHARACTER_STATE._GAMEOVER)
        {
            if (UserData.mCharacterState != UserData.CHARACTER_STATE._PAUSE)
            {
                RunStamina();
            }

            // Keeps the steal gauge 0.2 to the right of the character and 1.3 above it, keeping
            // its own z.
            mInGameUi.g_StealGageBack.transform.position = new Vector3(MyTransform.position.x + 0.2f, MyTransform.position.y + 1.3f, mInGameUi.g_StealGageBack.transform.position.z);
            CalStealHealty();

            // Same bonus entry as getBouns. It saves the prior state, position and camera height
            // so the game can return to them, then starts the flight with -1.
            if (bonusNum >= 4.0f && UserData.mCharacterState != UserData.CHARACTER_STATE._GAMEOVER)
            {
                UserData.mPreState = UserData.mCharacterState;
                UserData.mCharacterState = UserData.CHARACTER_STATE._BONUS;
                UserData.mBONUS_STATE = UserData.BONUS_STATE._BIRTH;
                UserData.boundPreX = MyTransform.position;
                UserData.boundPreCamY = ResourcesCon.mCameraMove.CharCamera.transform.position.y;
                mItemFuc.flyStart(-1);
            }
        }

        // During the bonus the low-stamina warning is forced off, and the stage timer runs only in
        // its _RUN phase.
        if (UserData.mCharacterState == UserData.CHARACTER_STATE._BONUS)
        {
            tr_TimeGauge_EF_Off();

            mInGameUi.g_StealGageBack.transform.position = new Vector3(MyTransform.position.x + 0.2f, MyTransform.position.y + 1.3f, mInGameUi.g_StealGageBack.transform.position.z);

            if (UserData.mBONUS_STATE == UserData.BONUS_STATE._RUN)
            {
                RunBouns();
            }
        }
    }

    /// <summary>
    /// Resets the bonus timer and count, hides the balloon, stamina, mission, item and thief
    /// widgets, and shows the bonus panel. The RunBouns call at the end draws the timer bar at
    /// once.
    /// </summary>
    public void bonusChangeUI()
    {
        runBouns = ResourcesCon.mItemFuc.ballonTime;
        bonusLimit = 0;
        mInGameUi.g_ballonGage.SetActive(false);
        mInGameUi.g_StaminaGage.SetActive(false);
        mInGameUi.g_Mission_clear.transform.parent.gameObject.SetActive(false);
        ResourcesCon.s_getItemWin[0].transform.parent.gameObject.SetActive(false);

        mInGameUi.g_bonusContain.SetActive(true);
        mInGameUi.trans_bonusTxt.Apply(1.0f);

        for (int i = 0; i < mInGameUi.s_ThiefItem.Length; i++)
        {
            mInGameUi.s_ThiefItem[i].transform.parent.gameObject.SetActive(false);
        }

        mInGameUi.t_bonusCount.text = bonusLimit + "/" + ResourcesCon.mItemFuc.ballonLoad;
        mInGameUi.t_bonusCount.Commit();

        RunBouns();
    }

    /// <summary>
    /// Reverses bonusChangeUI and empties the balloon gauge so a new set of four starts from zero.
    /// </summary>
    public void bonusEndUI()
    {
        mInGameUi.g_StaminaGage.SetActive(true);
        mInGameUi.g_ballonGage.SetActive(true);
        mInGameUi.g_Mission_clear.transform.parent.gameObject.SetActive(true);
        ResourcesCon.s_getItemWin[0].transform.parent.gameObject.SetActive(true);

        mInGameUi.g_bonusContain.SetActive(false);

        for (int i = 0; i < mInGameUi.s_ThiefItem.Length; i++)
        {
            mInGameUi.s_ThiefItem[i].transform.parent.gameObject.SetActive(true);
        }

        bonusNum = 0;
        mInGameUi.tc_ballonGage.ClipRect = new Rect(0, 0, 0, 1);
        mInGameUi.tc_ballonGageW.ClipRect = new Rect(0, 0, 0, 1);
        mInGameUi.g_ballonGageCur.SetActive(false);
    }

    /// <summary>
    /// Adds weight to the bonus count, caps it at ballonLoad and returns whether room is left. With
    /// ballonLoad 20 and 18 held, weight 5 gives 20 and returns false.
    /// </summary>
    public bool AddBouns(int weight)
    {
        mInGameUi.g_ShowCountBg.animation.Play("BounsBg");
        bonusLimit += weight;
        bonusLimit = Mathf.Min(bonusLimit, ResourcesCon.mItemFuc.ballonLoad);

        mInGameUi.t_bonusCount.text = bonusLimit + "/" + ResourcesCon.mItemFuc.ballonLoad;
        mInGameUi.t_bonusCount.Commit();

        if (ResourcesCon.mItemFuc.ballonLoad > bonusLimit)
        {
            return true;
        }
        return false;
    }

    /// <summary>
    /// Counts down the bonus timer by frame time and sizes the bar to remaining over total. The
    /// cursor moves from x = 240 at full to -240 at empty; with ballonTime 10 and 5 left it sits at
    /// 0. At zero the bonus state becomes _END.
    /// </summary>
    private void RunBouns()
    {
        mInGameUi.g_ballonGageCur.SetActive(true);
        runBouns -= Time.deltaTime;

        if (runBouns > 0)
        {
            mInGameUi.tc_bonusGage.ClipRect = new Rect(0, 0, runBouns / ResourcesCon.mItemFuc.ballonTime, 1);
            mInGameUi.g_bonusCur.transform.localPosition = new Vector3(-240 + 480 * (runBouns / ResourcesCon.mItemFuc.ballonTime), mInGameUi.g_bonusCur.transform.localPosition.y, mInGameUi.g_bonusCur.transform.localPosition.z);
        }
        else
        {
            UserData.mBONUS_STATE = UserData.BONUS_STATE._END;
        }
    }

    /// <summary>
    /// Map index 100 never collects balloons. Otherwise each call adds one and animates the gauge,
    /// and the fourth enters the bonus.
    /// </summary>
    public void getBouns()
    {
        if (UserData.nowMapIndex != 100)
        {
            bonusNum++;
            StartCoroutine(getBounsEff((int)(bonusNum)));
            if (bonusNum >= 4.0f && UserData.mCharacterState != UserData.CHARACTER_STATE._GAMEOVER)
            {
                UserData.mPreState = UserData.mCharacterState;
                UserData.mCharacterState = UserData.CHARACTER_STATE._BONUS;
                UserData.mBONUS_STATE = UserData.BONUS_STATE._BIRTH;
                UserData.boundPreX = MyTransform.position;
                UserData.boundPreCamY = ResourcesCon.mCameraMove.CharCamera.transform.position.y;
                mItemFuc.flyStart(-1);
            }
        }
    }

    /// <summary>
    /// Eases the gauge from the previous count to bonusNum over 0.3 s in 0.05 s steps with a sine
    /// ease-out. It reads bonusNum live, so a second balloon during the effect jumps ahead.
    /// </summary>
    private IEnumerator getBounsEff(int value)
    {
        float time = 0.3f;
        mInGameUi.tc_ballonGageW.gameObject.GetComponent<TransEff>().ApplyOn(time);

        for (float t = 0f; t < time; t += 0.05f)
        {
            float nt = Mathf.Clamp01(t / time);
            nt = Mathf.Sin(nt * Mathf.PI * 0.5f);
            float view = Mathf.Lerp(bonusNum - 1f, bonusNum, nt);

            mInGameUi.tc_ballonGage.ClipRect = new Rect(0, 0, 0.25f * (view), 1);
            mInGameUi.tc_ballonGageW.ClipRect = new Rect(0, 0, 0.25f * (view), 1);
            yield return new WaitForSeconds(0.05f);
        }

        // The final width uses 0.245 per balloon instead of the 0.25 used while animating.
        mInGameUi.tc_ballonGage.ClipRect = new Rect(0, 0, 0.245f * bonusNum, 1);
        mInGameUi.tc_ballonGageW.gameObject.GetComponent<TransEff>().ApplyOff(time);
    }

    /// <summary>
    /// Drains staminaRunMinus per second, less any _TimeSlow value; tutorial play drains a tenth of
    /// the base rate. With the default 1 and _TimeSlow 0.2, stamina falls by 0.8 per second.
    /// </summary>
    private void RunStamina()
    {
        if (UserData.mCharacterState != UserData.CHARACTER_STATE._GAMEOVER)
        {
            if (UserData.b_tutoPlay)
            {
                staminaGageValue -= (staminaRunMinus / 10) * Time.deltaTime;
            }
            else
            {
                float minusV = 0;
                if (ResourcesCon.mItemFuc.abilityCheck(ABILLTY._TimeSlow))
                {
                    minusV += ResourcesCon.mItemFuc.abilityValue(ABILLTY._TimeSlow);
                }
                staminaGageValue -= (staminaRunMinus - minusV) * Time.deltaTime;
            }

            // Clamps at zero and asks goGameOver to resolve the end. That call may instead start a
            // revival.
            if (staminaGageValue <= 0)
            {
                staminaGageValue = 0;
                goGameOver();
            }

            mInGameUi.ApplyStamina(staminaGageValue);

            // Below 100 stamina the warning effect plays, except in the bonus.
            if (staminaGageValue < 100 && UserData.mCharacterState != UserData.CHARACTER_STATE._BONUS)
            {
                mInGameUi.tr_TimeGauge_EF2_0.OnOff = mInGameUi.tr_TimeGauge_EF2_1.OnOff = true;

                mInGameUi.g_TimeGauge_EF.SetActive(true);
                mInGameUi.g_TimeGauge_EF.animation.Play("TimeGauge_EF");
            }
            else
            {
                tr_TimeGauge_EF_Off();
            }
        }
    }

    /// <summary>
    /// Does its work only when the warning is on, so calling it every frame from Update is cheap.
    /// </summary>
    private void tr_TimeGauge_EF_Off()
    {
        if (mInGameUi.tr_TimeGauge_EF2_0.OnOff)
        {
            mInGameUi.tr_TimeGauge_EF2_0.OnOff = mInGameUi.tr_TimeGauge_EF2_1.OnOff = false;

            mInGameUi.tr_TimeGauge_EF2_0.Apply(0);
            mInGameUi.tr_TimeGauge_EF2_1.Apply(0);

            mInGameUi.g_TimeGauge_EF.animation.Stop("TimeGauge_EF");
            mInGameUi.g_TimeGauge_EF.SetActive(false);
        }
    }

    /// <summary>
    /// Runs one second after a revival chosen in goGameOver, through Invoke by name, so renaming it
    /// breaks that call. _BirthTimeAdd adds to the restored stamina. If stamina came back above 0
    /// in the meantime, it enters the normal birth state instead.
    /// </summary>
    public void delayRebirth()
    {
        if (ResourcesCon.mItemFuc.abilityCheck(ABILLTY._BirthTimeAdd))
        {
            overValue += ResourcesCon.mItemFuc.abilityValue(ABILLTY._BirthTimeAdd);
        }

        if (staminaGageValue > 0f)
        {
            UserData.mCharacterState = UserData.CHARACTER_STATE._BIRTH;
            UserData.mBIRTH_STATE = UserData.BIRTH_STATE._BIRTH;
            staminaGageValue = overValue;
        }
        else
        {
            // Resumes the pre-game-over state in place, protects against falling, sets
            // noDemageingTime to -2 and plays the time effect attached to the character.
            UserData.mCharacterState = overPreState;
            staminaGageValue = overValue;

            ResourcesCon.mItemFuc.NotfallStart(0);
            ResourcesCon.mCharMove.noDemageingTime = -2;
            ResourcesCon.timeEff.transform.parent = MyTransform;
            ResourcesCon.timeEff.transform.localPosition = Vector3.zero;
            ParticleSystem p = ResourcesCon.timeEff.GetComponent<ParticleSystem>();
            p.Play();

            // The premium flag is used up here. The item effect plays only when low-effect mode is
            // off.
            if (b_PremiumBirth)
            {
                b_PremiumBirth = false;
                if (!UserData.LowEff)
                {
                    StartCoroutine(ResourcesCon.mCharMove.getItemEff(90));
                }
            }
        }
    }

    /// <summary>
    /// Invoked one second after game over. A revival that has started meanwhile cancels it. The
    /// result camera is created and data saved only if no resultWinCode exists yet, so repeat calls
    /// do not open a second result screen.
    /// </summary>
    private void delayGameOver()
    {
        if (UserData.mCharacterState != UserData.CHARACTER_STATE._BIRTH)
        {
            resultWinCode[] obj = FindObjectsOfType(typeof(resultWinCode)) as resultWinCode[];

            if (obj.Length == 0)
            {
                Instantiate(Resources.Load("Prefab/GameUI/ResultCamera"), Vector3.zero, Quaternion.identity);

                ResourcesCon.mCharMove.gameDataSave();
            }
        }
    }

    /// <summary>
    /// Clears the pending flag and spawns the revival-item prefab, which handles the revival from
    /// there.
    /// </summary>
    private void delayItemRebirth()
    {
        b_itemReBirth = false;
        Instantiate(Resources.Load("Prefab/GameUI/RevivalItem_Use"), Vector3.zero, Quaternion.identity);
    }

    /// <summary>
    /// Ignored during game over or revival. A character inside the extended viewport (x from -0.2
    /// to 1.2, y at least -0.2, z above -0.2) with more than 1 stamina is not ended. After that,
    /// the first matching revival source below is used up and returns. With none left, the result
    /// screen is scheduled.
    /// </summary>
    public void goGameOver()
    {
        if (UserData.mCharacterState != UserData.CHARACTER_STATE._GAMEOVER
            && UserData.mCharacterState != UserData.CHARACTER_STATE._BIRTH)
        {
            Vector3 tempS = ResourcesCon.mCameraMove.CharCamera.WorldToViewportPoint(MyTransform.position);
            if (tempS.x >= -0.2f && tempS.x <= 1.2f && tempS.y >= -0.2f && tempS.z > -0.2f)
            {
                b_failDie = false;
            }
            else
            {
                b_failDie = true;
            }

            if (!b_failDie)
            {
                if (staminaGageValue > 1f)
                {
                    return;
                }
            }

            overPreState = UserData.mCharacterState;

            UserData.mCharacterState = UserData.CHARACTER_STATE._GAMEOVER;


            // Revival sources that need the character to be off screen: the _Sos skill (once per
            // b_skillBirth), rocket charges, the fall-only item and the balloon item.
            if (ResourcesCon.mItemFuc.abilityCheck(ABILLTY._Sos)
                && ResourcesCon.mLandMake.b_skillBirth && b_failDie)
            {
                ResourcesCon.mLandMake.b_skillBirth = false;
                UserData.mCharacterState = UserData.CHARACTER_STATE._BIRTH;
                UserData.mBIRTH_STATE = UserData.BIRTH_STATE._BIRTH;
                b_SosBirth = true;
                return;
            }

            if (mItemFuc.rocketReBirth > 0 && b_failDie)
            {
                mItemFuc.rocketReBirth--;
                UserData.mCharacterState = UserData.CHARACTER_STATE._BIRTH;
                UserData.mBIRTH_STATE = UserData.BIRTH_STATE._BIRTH;
                b_PremiumBirth = true;
                return;
            }

            if (mItemFuc.b_itemReBirth2Fall && b_failDie)
            {
                mItemFuc.b_itemReBirth2Fall = false;
                UserData.mCharacterState = UserData.CHARACTER_STATE._BIRTH;
                UserData.mBIRTH_STATE = UserData.BIRTH_STATE._BIRTH;
                b_PremiumBirth = true;
                return;
            }

            // These item, character and random revivals apply on or off screen. With stamina left
            // the revival is immediate. At zero it waits one second in delayRebirth using
            // overValue.
            if (mItemFuc.b_itemReBirth2)
            {
                if (staminaGageValue > 0f)
                {
                    UserData.mCharacterState = UserData.CHARACTER_STATE._BIRTH;
                    UserData.mBIRTH_STATE = UserData.BIRTH_STATE._BIRTH;
                    staminaGageValue = mItemFuc.itemReBirth2Value;
                }
                else
                {
                    Invoke("delayRebirth", 1);
                }

                overValue = mItemFuc.itemReBirth2Value;
                mItemFuc.b_itemReBirth2 = false;
                b_PremiumBirth = true;
                return;
            }

            if (mItemFuc.b_BallonReBirth && b_failDie)
            {
                staminaGageValue = mItemFuc.BallonReBirthValue;
                mItemFuc.b_BallonReBirth = false;
                UserData.mCharacterState = UserData.CHARACTER_STATE._BIRTH;
                UserData.mBIRTH_STATE = UserData.BIRTH_STATE._BIRTH;
                return;
            }

            if (mItemFuc.b_CharReBirth)
            {
                if (staminaGageValue > 0f)
                {
                    UserData.mCharacterState = UserData.CHARACTER_STATE._BIRTH;
                    UserData.mBIRTH_STATE = UserData.BIRTH_STATE._BIRTH;
                    staminaGageValue = mItemFuc.CharReBirthValue;
                }
                else
                {
                    Invoke("delayRebirth", 1);
                }
                overValue = mItemFuc.CharReBirthValue;
                mItemFuc.b_CharReBirth = false;
                return;
            }

            if (mItemFuc.b_RandomReBirth)
            {
                if (staminaGageValue > 0f)
                {
                    UserData.mCharacterState = UserData.CHARACTER_STATE._BIRTH;
                    UserData.mBIRTH_STATE = UserData.BIRTH_STATE._BIRTH;
                    staminaGageValue = mItemFuc.RandomReBirthValue;
                    print(6);
                }
                else
                {
                    Invoke("delayRebirth", 1);
                }
                overValue = mItemFuc.RandomReBirthValue;
                mItemFuc.b_RandomReBirth = false;
                return;
            }

            // The revival item hands over to a prefab after one second. b_itemReBirth stops the
            // game-over schedule below.
            if (mItemFuc.b_itemReBirth)
            {
                Invoke("delayItemRebirth", 1);
                mItemFuc.b_itemReBirth = false;
                overValue = mItemFuc.itemReBirthValue;
                b_itemReBirth = true;
                return;
            }

            if (!b_itemReBirth)
            {
                Invoke("delayGameOver", 1);
            }
        }
    }

    /// <summary>
    /// _TrapIgnore skips the hit with a chance of its value in percent: Random.Range(0, 100) gives
    /// 0 to 99, so 30 ignores 30 of 100 rolls. _DamageMinus refunds up to the full hit. With a 100
    /// hit, 40 gives a net loss of 60 and 150 gives none. Stamina is not clamped here; RunStamina
    /// handles zero.
    /// </summary>
    public void TrapStamina()
    {
        if (ResourcesCon.mItemFuc.abilityCheck(ABILLTY._TrapIgnore))
        {
            if (UnityEngine.Random.Range(0, 100) < ResourcesCon.mItemFuc.abilityValue(ABILLTY._TrapIgnore))
            {
                return;
            }
        }

        staminaGageValue -= staminaTrapMinus;
        if (ResourcesCon.mItemFuc.abilityCheck(ABILLTY._DamageMinus))
        {
            if (ResourcesCon.mItemFuc.abilityValue(ABILLTY._DamageMinus) > staminaTrapMinus)
            {
                staminaGageValue += staminaTrapMinus;
            }
            else
            {
                staminaGageValue += ResourcesCon.mItemFuc.abilityValue(ABILLTY._DamageMinus);
            }
        }

        print (staminaGageValue + " " + staminaTrapMinus + " " + ResourcesCon.mItemFuc.abilityValue(ABILLTY._DamageMinus));
    }

    /// <summary>
    /// A heal of exactly 30 with both _timeHealAdd and _HeartMake gets a fixed 5.25 extra instead
    /// of the ability value. The result is capped at max: with max 1000, 990 plus 30 gives 1000.
    /// </summary>
    public void HealStamina(float value)
    {
        staminaGageValue += value;

        if (value == 30f && ResourcesCon.mItemFuc.abilityCheck(ABILLTY._timeHealAdd) && ResourcesCon.mItemFuc.abilityCheck(ABILLTY._HeartMake))
        {
            staminaGageValue += 5.25f;
        }
        else if (ResourcesCon.mItemFuc.abilityCheck(ABILLTY._timeHealAdd))
        {
            staminaGageValue += ResourcesCon.mItemFuc.abilityValue(ABILLTY._timeHealAdd);
        }

        if (staminaGageMax < staminaGageValue)
        {
            staminaGageValue = staminaGageMax;
        }
    }

    private void CalStealHealty()
    {
        // Automatic gain stops once stealPowerAutoMax is reached. AddstealHealty instead fills only
        // up to stealMax, and never below the power it found.
        if (stealPower < stealPowerAutoMax)
        {
            // With the defaults (100 per second, cap 1428.57), growth from zero stops after about
            // 14.3 s. The last frame can go slightly over the cap.
            stealPower += Time.deltaTime * stealPowerAutoAdd;
        }
        mInGameUi.ApplyStealPower(stealPower);
    }

    public void failSteal()
    {
        mInGameUi.g_StealGageBack.animation.Play("LvGageFolder");
    }

    /// <summary>
    /// Adds the pickup value, any _PowAdd bonus and the steal-power skill for the player's upgrade.
    /// With stealMax 500, 480 plus 40 becomes 500, while power already at 600 from automatic growth
    /// stays 600.
    /// </summary>
    public void AddstealHealty(float value)
    {
        float before = stealPower;
        if (ResourcesCon.mItemFuc.abilityCheck(ABILLTY._PowAdd))
        {
            stealPower += ResourcesCon.mItemFuc.abilityValue(ABILLTY._PowAdd);
        }

        stealPower += value + txtDataLoad.mSkillData[0].value[UserData.stealPowUpgrade];

        if (stealPower > stealMax)
        {
            stealPower = Mathf.Max(stealMax, before);
        }
    }

    /// <summary>
    /// Only with more than two friends. Ranks are numbered by list order when the player's rank is
    /// 0. It shows the entry chosen by the loop, or the last entry when the loop finds none.
    /// </summary>
    void NextTargetReady()
    {
        if (UserData.mFriendDataList != null && UserData.mFriendDataList.Count > 2)
        {
            if (UserData.myUserData.rank == 0)
            {
                for (int i = 0; i < UserData.mFriendDataList.Count; i++)
                {
                    UserData.mFriendDataList[i].rank = i + 1;
                }
            }

            int selectRank = -1;
            selectRank = UserData.mFriendDataList.Count - 1;
            for (int i = NextTargetRank; i >= 0; i--)
            {
                if (UserData.mFriendDataList[i].user_id != 0
                    && UserData.mFriendDataList[i] != UserData.myUserData
                    && UserData.mFriendDataList[i].WeeklyBestScore > 0
                    && UserData.mFriendDataList[i].WeeklyBestScore > 10)
                {
                    selectRank = i;
                }
            }

            mInGameUi.t_NextRank.text = UserData.mFriendDataList[selectRank].rank + " ";
            mInGameUi.t_NextRank.Commit();

            mInGameUi.t_NextScore.text = Util.NumComPrint(UserData.mFriendDataList[selectRank].WeeklyBestScore, "$ ");
            mInGameUi.t_NextScore.Commit();

            TextMesh z = mInGameUi.g_NextTarget_Base.transform.FindChild("name").gameObject.GetComponent<TextMesh>();
            z.text = Util.cutString(z, UserData.mFriendDataList[selectRank].nickName, 35);

            tk2dSprite i2 = mInGameUi.g_NextTarget_Base.transform.FindChild("NextTarget_Pic").gameObject.GetComponent<tk2dSprite>();
            i2.SetSprite(Util.CollectionDataLoad("WorldRank"), staticData.charIDIndex[UserData.mFriendDataList[selectRank].LastPlayCharId]);
            i2.transform.localScale = new Vector3(0.68f, 0.67f, 1);
        }
    }

    /// <summary>
    /// Fills the banner from NextTargetRank and plays its entry animation. Entries with rank 0 or
    /// less are skipped.
    /// </summary>
    void NextTargetStart()
    {
        if (UserData.mFriendDataList[NextTargetRank].rank > 0)
        {
            mInGameUi.t_NextRank.text = UserData.mFriendDataList[NextTargetRank].rank + " ";
            mInGameUi.t_NextRank.Commit();

            mInGameUi.t_NextScore.text = Util.NumComPrint(UserData.mFriendDataList[NextTargetRank].WeeklyBestScore, "$ ");
            mInGameUi.t_NextScore.Commit();

            TextMesh z = mInGameUi.g_NextTarget_Base.transform.FindChild("name").gameObject.GetComponent<TextMesh>();
            z.text = Util.cutString(z, UserData.mFriendDataList[NextTargetRank].nickName, 35);

            tk2dSprite i = mInGameUi.g_NextTarget_Base.transform.FindChild("NextTarget_Pic").gameObject.GetComponent<tk2dSprite>();
            i.SetSprite(Util.CollectionDataLoad("WorldRank"), staticData.charIDIndex[UserData.mFriendDataList[NextTargetRank].LastPlayCharId]);
            i.transform.localScale = new Vector3(0.68f, 0.67f, 1);

            mInGameUi.g_NextTarget_Base.animation.Play("nextTargetStart");
        }
    }

    void NextTargetEnd()
    {
        if (UserData.mFriendDataList[NextTargetRank].rank > 0)
        {
            mInGameUi.g_NextTarget_Base.animation.Play("nextTargetEnd");
        }
    }

    /// <summary>
    /// Called from AddScore and does nothing in tutorial play. The search walks down from
    /// NextTargetRank and picks the first other friend whose weekly best is more than 50000 above
    /// the score. With score 100000, a best of 160000 qualifies. After that friend is passed, the
    /// banner closes and the next search starts from the same index.
    /// </summary>
    void NextTargetCheck()
    {
        if (UserData.mFriendDataList == null)
        {
            return;
        }

        if (NextTargetRank == -1)
        {
            NextTargetRank = UserData.mFriendDataList.Count - 1;
        }

        if (UserData.b_tutoPlay)
        {
        }
        else if (NextTargetTermTime > 0.5f && !b_ViewTargetEnd)
        {
            if (!b_ViewTarget)
            {
                for (int i = NextTargetRank; i >= 0; i--)
                {
                    if (UserData.mFriendDataList[i].user_id != 0
                        && UserData.mFriendDataList[i] != UserData.myUserData
                        && UserData.mFriendDataList[i].WeeklyBestScore > 0
                        && UserData.mFriendDataList[i].WeeklyBestScore > UserData.nowScore + 50000)
                    {
                        NextTargetTermTime = 0;
                        b_ViewTarget = true;
                        NextTargetRank = i;

                        NextTargetStart();

                        break;
                    }
                }
            }
            else if (UserData.nowScore >= UserData.mFriendDataList[NextTargetRank].WeeklyBestScore)
            {
                NextTargetEnd();
                b_ViewTargetEnd = false;
                b_ViewTarget = false;
                NextTargetTermTime = 0;
            }
        }
    }

    /// <summary>
    /// Rebuilds nowScore from scoreA, adds s (doubled under b_lucky) to nowScore and the
    /// UserData.score total, then writes the byte copy back. It then retargets or starts the
    /// rolling counter.
    /// </summary>
    public void AddScore(int s)
    {
        int preScore = Util.ValueChange(scoreA);

        UserData.nowScore = Util.ValueChange(scoreA);

        if (ResourcesCon.mItemFuc.b_lucky)
        {
            UserData.score += s * 2;
            UserData.nowScore += s * 2;

            preScore += s * 2;
        }
        else
        {
            UserData.score += s;
            UserData.nowScore += s;

            preScore += s;
        }

        scoreA = Util.ValueChange(preScore);

        // A running roll-up is restarted from the shown value, lasting one second per 100 points
        // up to 1 s. A gap of 50 takes 0.5 s.
        if (b_Ani)
        {
            toUpinTime = (UserData.nowScore - aniScore) / 100f;

            if (toUpinTime > 1f)
                toUpinTime = 1f;
            toUpinTimeStart = 0;

            toUpNowInt = aniScore;
        }
        else
            StartCoroutine(toUpint(mInGameUi.tt_ScoreText, UserData.nowScore));

        if (!UserData.LowEff)
            NextTargetCheck();
    }

    /// <summary>
    /// Scores one collected object and returns its table extraVaue, or 0. Item or Deco tags use the
    /// Item component's score (50 without one) plus the bonus-stage or steal ability extra. "Coin"
    /// and "Coin5" map to Gold_1 and Gold_0. Other objects are looked up by collection name, an
    /// underscore and sprite id. Each extra AddScore call is doubled under b_lucky too.
    /// </summary>
    public float AddScore(GameObject go)
    {
        if (go.tag.Contains("Item") || go.tag.Contains("Deco"))
        {
            var item = go.GetComponent("Item") as Item;

            if (item == null)
            {
                AddScore(50);
            }
            else
            {
                AddScore(item.score);

                if (UserData.mCharacterState == UserData.CHARACTER_STATE._BONUS)
                {
                    if (ResourcesCon.mItemFuc.abilityCheck(ABILLTY._BounsScoreAdd))
                    {
                        AddScore((int)ResourcesCon.mItemFuc.abilityValue(ABILLTY._BounsScoreAdd));
                    }
                }
                else
                {
                    if (ResourcesCon.mItemFuc.abilityCheck(ABILLTY._StealScoreAdd))
                    {
                        AddScore((int)ResourcesCon.mItemFuc.abilityValue(ABILLTY._StealScoreAdd));
                    }
                }
            }

            mInGameUi.tt_ScoreText.gameObject.animation.Stop("score");
            mInGameUi.tt_ScoreText.gameObject.animation.CrossFadeQueued("score");
        }
        else if (go.name == "Coin")
        {
            var item = txtDataLoad.mInGameItemData["Gold_1"];
            AddScore(item.score);
            AddCoin(item.gold);
        }
        else if (go.name == "Coin5")
        {
            var item = txtDataLoad.mInGameItemData["Gold_0"];
            AddScore(item.score);
            AddCoin(item.gold);
        }
        else
        {
            var item = go.GetComponent<tk2dSprite>();
            if (txtDataLoad.mInGameItemData.ContainsKey(item.Collection.name + "_" + item.spriteId))
            {
                InGameItemData data = txtDataLoad.mInGameItemData[item.Collection.name + "_" + item.spriteId];

                AddScore(data.score);
                AddCoin(data.gold);

                if (ResourcesCon.mItemFuc.abilityCheck(ABILLTY._DollarScoreAdd) && go.name == "Dallar")
                {
                    AddScore((int)ResourcesCon.mItemFuc.abilityValue(ABILLTY._DollarScoreAdd));
                }

                if (ResourcesCon.mItemFuc.abilityCheck(ABILLTY._DiamondScoreAdd) && go.name == "Jewel")
                {
                    AddScore((int)ResourcesCon.mItemFuc.abilityValue(ABILLTY._DiamondScoreAdd));
                }

                return data.extraVaue;
            }
        }

        return 0;
    }

    /// <summary>
    /// Same byte-copy readback as AddScore. The gold text updates at once with no roll-up.
    /// </summary>
    public void AddCoin(int num)
    {
        int preCoin = Util.ValueChange(goldA);

        UserData.nowGold = Util.ValueChange(goldA);

        UserData.gold += num;
        UserData.nowGold += num;

        preCoin += num;

        goldA = Util.ValueChange(preCoin);

        if (num > 10) print(num);

        mInGameUi.tt_GoldText.text = Util.NumComPrint(UserData.nowGold);
        mInGameUi.tt_GoldText.Commit();
    }

    /// <summary>
    /// Rolls the text from its parsed current number toward UserData.nowScore, read live each
    /// frame, over one second per 100 points with a sine ease-out; 300 points take 3 s. A zero or
    /// negative gap skips the loop and writes the final "$ " text straight away.
    /// </summary>
    private IEnumerator toUpint(tk2dTextMesh t, int value)
    {
        b_Ani = true;
        toUpNowInt = Util.toNum(t.text);
        toUpinTime = (value - toUpNowInt) / 100f;
        toUpinTimeStart = 0f;

        while (toUpinTimeStart < toUpinTime)
        {
            float nt = Mathf.Clamp01(toUpinTimeStart / toUpinTime);
            nt = Mathf.Sin(nt * Mathf.PI * 0.5f);
            aniScore = (int)Mathf.Lerp(toUpNowInt, UserData.nowScore, nt);
            t.text = Util.NumComPrint(aniScore, "$");
            t.Commit();
            yield return new WaitForSeconds(Time.deltaTime);
            toUpinTimeStart += Time.deltaTime;
        }

        b_Ani = false;

        t.text = Util.NumComPrint(UserData.nowScore, "$ ");
        t.Commit();
    }
}
