/*
 * Runs the map-selection popup. It draws each map slot as locked, open or current from
 * staticData.MapViewIndex and the map table, and lets the player reroll the map for tickets or
 * open a paid picker. Update drives a three-state machine. _NORMAL keeps the highlight in sync
 * with UserData.nowMapIndex every frame. _RANDOM spins a cursor backward through the slots with a
 * slowing step until it rests on the target slot, which is picked locally or sent back by
 * msgGachaMapSC. _SELECT waits for a slot tap routed by SendMessage to f_Btn_Select. All states
 * move the highlight through selMapView, which uses preMapIndex to remember the last slot.
 */
#region

using UnityEngine;

#endregion

public class MapSelPopWinCode : MonoBehaviour
{
    /// <summary>
    /// _NORMAL follows the saved map, _RANDOM runs the reroll spin, and _SELECT accepts a slot tap
    /// in f_Btn_Select.
    /// </summary>
    public enum MapSel_STATE
    {
        _NORMAL,
        _RANDOM,
        _SELECT
    }

    public AudioSource changeSound;
    private MapSel_STATE mMapSel_STATE;
    /// <summary>
    /// Slot position in g_MapPoint and MapViewIndex of the current map, not a map-table index; it
    /// stays at its previous value, 0 at first, if no slot matches UserData.nowMapIndex.
    /// </summary>
    private int nowMapIndex;
    /// <summary>
    /// Slot objects, parallel to staticData.MapViewIndex; each needs LockMap_Icon, MapIcon and
    /// Map_On children and a tk2dSprite, and init dims slots up to index 8, so the array needs at
    /// least nine entries.
    /// </summary>
    public GameObject[] g_MapPoint;
    public GameObject g_Map_SelectEF;
    private tk2dSprite s_Map_SelectEF;
    public float Map_SelectEF_Speed;

    public TextMesh t_Map_Name;
    public tk2dSprite s_Map_Flag;
    public tk2dUIItem u_Btn_RandomChange;
    public tk2dUIItem u_Btn_SelectChange;

    public tk2dUIItem u_close;
    private tk2dUIItem[] u_MapPoint;

    #region Map Change Text

    public tk2dTextMesh t_RandomChangePrice;
    public tk2dTextMesh t_SelectChangePrice;
    /// <summary>
    /// Slot the spinning cursor sits on during _RANDOM.
    /// </summary>
    private int RandomMapIndex = 0;

    #endregion

    /// <summary>
    /// Seconds since the reroll began; sets both the step interval and when stopping is allowed.
    /// </summary>
    private float RandomMapTime;
    /// <summary>
    /// Seconds since the cursor last stepped.
    /// </summary>
    private float RandomMapEffTime = 0.1f;
    /// <summary>
    /// Minimum spin length in seconds before the cursor may stop on the target.
    /// </summary>
    public float RandomMapEffTimeMax = 10f;
    /// <summary>
    /// Seconds the cursor must rest on the target before the result is committed;
    /// RandomMapEffEndTime counts toward it.
    /// </summary>
    private float RandomMapEffEndTimeMax = 1f;
    private float RandomMapEffEndTime;
    /// <summary>
    /// Target slot for the spin; -1 means the server's answer has not arrived, and the spin cannot
    /// stop while it holds -1.
    /// </summary>
    private float RandomMapSelIndex;
    /// <summary>
    /// Slot highlighted last by selMapView, -1 before the first call; lets selMapView skip repeats
    /// and clear the old slot.
    /// </summary>
    private int preMapIndex = -1;

    private void Start()
    {
        // Negative MapViewIndex entries are slots with no map and only show the lock; ID 100 maps
        // show their icon instead of a lock, open maps show neither, other maps show the lock.
        for (var i = 0; i < staticData.MapViewIndex.Length; i++)
        {
            if (staticData.MapViewIndex[i] >= 0)
            {
                if (txtDataLoad.mMapXmlData[staticData.MapViewIndex[i]].ID == 100)
                {
                    g_MapPoint[i].transform.FindChild("LockMap_Icon").gameObject.SetActive(false);
                    g_MapPoint[i].transform.FindChild("MapIcon").gameObject.SetActive(true);
                    g_MapPoint[i].transform.FindChild("Map_On").gameObject.SetActive(false);
                }
                else if (txtDataLoad.mMapXmlData[staticData.MapViewIndex[i]].b_open)
                {
                    g_MapPoint[i].transform.FindChild("LockMap_Icon").gameObject.SetActive(false);
                    if (g_MapPoint[i].transform.FindChild("Map_Lv") != null)
                    {
                        g_MapPoint[i].transform.FindChild("Map_Lv").gameObject.SetActive(false);
                    }
                    g_MapPoint[i].transform.FindChild("MapIcon").gameObject.SetActive(false);
                    g_MapPoint[i].transform.FindChild("Map_On").gameObject.SetActive(false);
                }
                else
                {
                    g_MapPoint[i].transform.FindChild("LockMap_Icon").gameObject.SetActive(true);
                    g_MapPoint[i].transform.FindChild("MapIcon").gameObject.SetActive(false);
                    g_MapPoint[i].transform.FindChild("Map_On").gameObject.SetActive(false);
                }
            }
            else
            {
                g_MapPoint[i].transform.FindChild("LockMap_Icon").gameObject.SetActive(true);
            }
        }

        // Slots 5 to 8 are drawn at half alpha.
        for (var i = 5; i < 9; i++)
        {
            g_MapPoint[i].GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 0.5f);
        }

        s_Map_SelectEF = g_Map_SelectEF.GetComponent<tk2dSprite>();

        // Translates the saved map-table index into a slot position.
        for (var i = 0; i < staticData.MapViewIndex.Length; i++)
        {
            if (UserData.nowMapIndex == staticData.MapViewIndex[i])
            {
                nowMapIndex = i;
                break;
            }
        }
        selMapView(nowMapIndex);


        #region Map Change Setting 하드코딩

        // The random price is formatted with Util.NumComPrint while the select price is printed as
        // a plain number.
        t_RandomChangePrice.text = Util.NumComPrint(BasicData.MapChangeRandom);
        t_RandomChangePrice.Commit();

        t_SelectChangePrice.text = BasicData.MapChangeSelect.ToString();
        t_SelectChangePrice.Commit();

        #endregion


        // Starts collapsed and plays the grow-in animation a tenth of a second later via ani.
        transform.localScale = Vector3.zero;
        Invoke("ani", 0.1f);
    }


    private void ani()
    {
        animation.Play("popUpBirth");
    }

    /// <summary>
    /// Resets every slot to its base look with the same rules as Start, then dims slots from
    /// MapViewIndex.Length through 8; selMapView calls it in _NORMAL before drawing the new
    /// highlight.
    /// </summary>
    private void init()
    {
        for (var i = 0; i < staticData.MapViewIndex.Length; i++)
        {
            if (staticData.MapViewIndex[i] >= 0)
            {
                if (txtDataLoad.mMapXmlData[staticData.MapViewIndex[i]].ID == 100)
                {
                    g_MapPoint[i].transform.FindChild("LockMap_Icon").gameObject.SetActive(false);
                    g_MapPoint[i].transform.FindChild("MapIcon").gameObject.SetActive(true);
                    g_MapPoint[i].transform.FindChild("Map_On").gameObject.SetActive(false);
                }
                else if (txtDataLoad.mMapXmlData[staticData.MapViewIndex[i]].b_open)
                {
                    g_MapPoint[i].transform.FindChild("LockMap_Icon").gameObject.SetActive(false);
                    if (g_MapPoint[i].transform.FindChild("Map_Lv") != null)
                    {
                        g_MapPoint[i].transform.FindChild("Map_Lv").gameObject.SetActive(false);
                    }
                    g_MapPoint[i].transform.FindChild("MapIcon").gameObject.SetActive(false);
                    g_MapPoint[i].transform.FindChild("Map_On").gameObject.SetActive(false);
                }
                else
                {
                    g_MapPoint[i].transform.FindChild("LockMap_Icon").gameObject.SetActive(true);
                    g_MapPoint[i].transform.FindChild("MapIcon").gameObject.SetActive(false);
                    g_MapPoint[i].transform.FindChild("Map_On").gameObject.SetActive(false);
                }
            }
            else
            {
                g_MapPoint[i].transform.FindChild("LockMap_Icon").gameObject.SetActive(true);
            }
        }

        for (var i = staticData.MapViewIndex.Length; i < 9; i++)
        {
            g_MapPoint[i].GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 0.5f);
        }
    }

    /// <summary>
    /// Moves the highlight to slot mapIndex: fills name and flag from the map table, places the
    /// selection effect over the slot 0.1 further along z, and turns on Map_On, plus MapIcon only
    /// for ID 100. A call with the same slot as last time does nothing, which is why Update can
    /// call it every frame.
    /// </summary>
    private void selMapView(int mapIndex)
    {
        if (preMapIndex != mapIndex)
        {
            // In _RANDOM the reset is skipped, so the spin only touches the slots it steps over.
            if (mMapSel_STATE == MapSel_STATE._NORMAL)
            {
                init();
            }

            t_Map_Name.text = txtDataLoad.mMapXmlData[staticData.MapViewIndex[mapIndex]].name;
            s_Map_Flag.SetSprite(txtDataLoad.mMapXmlData[staticData.MapViewIndex[mapIndex]].flagSpirteId);
            g_Map_SelectEF.transform.localPosition = g_MapPoint[mapIndex].transform.localPosition + new Vector3(0, 0, 0.1f);

            // Hides the lock on the slot being left; skipped on the first call while preMapIndex
            // is -1.
            if (preMapIndex >= 0)
            {
                g_MapPoint[preMapIndex].transform.FindChild("LockMap_Icon").gameObject.SetActive(false);
            }
            preMapIndex = mapIndex;

            if (txtDataLoad.mMapXmlData[staticData.MapViewIndex[preMapIndex]].ID == 100)
            {
                g_MapPoint[preMapIndex].transform.FindChild("MapIcon").gameObject.SetActive(true);
                g_MapPoint[preMapIndex].transform.FindChild("Map_On").gameObject.SetActive(true);
            }
            else
            {
                g_MapPoint[preMapIndex].transform.FindChild("MapIcon").gameObject.SetActive(false);
                g_MapPoint[preMapIndex].transform.FindChild("Map_On").gameObject.SetActive(true);
            }
        }
    }

    private void Update()
    {
        // _NORMAL redraws from UserData.nowMapIndex each frame, so any code that changes that
        // value moves the highlight here.
        if (mMapSel_STATE == MapSel_STATE._NORMAL)
        {
            s_Map_SelectEF.Build();

            for (var i = 0; i < staticData.MapViewIndex.Length; i++)
            {
                if (UserData.nowMapIndex == staticData.MapViewIndex[i])
                {
                    nowMapIndex = i;
                    break;
                }
            }
            selMapView(nowMapIndex);
            // Forced on every frame because selMapView only sets these when the slot changes.
            g_MapPoint[nowMapIndex].transform.FindChild("Map_On").gameObject.SetActive(true);
            g_MapPoint[nowMapIndex].transform.FindChild("MapIcon").gameObject.SetActive(true);

          
            // Lock icons are hidden for ID 100 maps, the current slot and open maps, and shown for
            // the rest; slots with a negative entry are left as they are.
            for (var i = 0; i < staticData.MapViewIndex.Length; i++)
            {
                if (staticData.MapViewIndex[i] >= 0)
                {
                    if (txtDataLoad.mMapXmlData[staticData.MapViewIndex[i]].ID == 100)
                    {
                        g_MapPoint[i].transform.FindChild("LockMap_Icon").gameObject.SetActive(false);
                    }
                    else if (i == nowMapIndex)
                    {
                        g_MapPoint[i].transform.FindChild("LockMap_Icon").gameObject.SetActive(false);
                    }
                    else if (txtDataLoad.mMapXmlData[staticData.MapViewIndex[i]].b_open)
                    {
                        g_MapPoint[i].transform.FindChild("LockMap_Icon").gameObject.SetActive(false);
                    }
                    else
                    {
                        g_MapPoint[i].transform.FindChild("LockMap_Icon").gameObject.SetActive(true);
                    }
                }
            }
        }
        else if (mMapSel_STATE == MapSel_STATE._RANDOM)
        {
            RandomMapTime += Time.deltaTime;
            RandomMapEffTime += Time.deltaTime;
            // Stop check: target known, minimum spin time passed, and cursor on the target slot.
            // With RandomMapEffTimeMax at 10, a cursor reaching the target at 10.2 s starts the
            // hold timer.
            if (RandomMapSelIndex != -1 && RandomMapTime > RandomMapEffTimeMax && RandomMapSelIndex == RandomMapIndex)
            {
                RandomMapEffEndTime += Time.deltaTime;

                if (RandomMapEffEndTimeMax < RandomMapEffEndTime)
                {
                    // Commit: the slot becomes the current map, the popup's buttons come back, and
                    // the shot-time popup is shown with the map-table index.
                    nowMapIndex = RandomMapIndex;
                    UserData.nowMapIndex = staticData.MapViewIndex[nowMapIndex];

                    mMapSel_STATE = MapSel_STATE._NORMAL;
                    Util.ButtonOnOff(gameObject, true);
                    var mapChem = Util.MenuLoad("Prefab/MainMenu/Win/MapSelectShotTimePopWin");
                    var mapSsCode = mapChem.GetComponent<MapSelectShotTimePopWinCode>();
                    mapSsCode.Init(UserData.nowMapIndex);
                }
                // While holding, the target slot shows its icon with no lock.
                g_MapPoint[RandomMapIndex].transform.FindChild("MapIcon").gameObject.SetActive(true);
                g_MapPoint[RandomMapIndex].transform.FindChild("LockMap_Icon").gameObject.SetActive(false);
            }
            else
            {
                // Any frame that fails the stop check resets the hold timer, so the rest on the
                // target must be unbroken.
                RandomMapEffEndTime = 0;

                // The step interval grows with elapsed time and is clamped to 0.1–0.7 s: at 3 s it
                // is 0.1 + 0.3 = 0.4 s, and from 6 s on it stays 0.7 s, so the cursor slows down.
                var RandomMapEffTimeMin = 0.1f + (RandomMapTime / 10);

                if (RandomMapEffTimeMin < 0.1f)
                {
                    RandomMapEffTimeMin = 0.1f;
                }
                else if (RandomMapEffTimeMin > 0.7f)
                {
                    RandomMapEffTimeMin = 0.7f;
                }

                if (RandomMapEffTime > RandomMapEffTimeMin)
                {
                    // Clears the old cursor's Map_On here because selMapView does not reset slots
                    // in _RANDOM.
                    g_MapPoint[RandomMapIndex].transform.FindChild("Map_On").gameObject.SetActive(false);
                    RandomMapEffTime = 0;
                    // The cursor moves backward and wraps from -1 to the last slot; one slot whose
                    // entry is -1 is stepped over.
                    RandomMapIndex--;

                    if (RandomMapIndex == -1)
                    {
                        RandomMapIndex = staticData.MapViewIndex.Length - 1;
                    }

                    if (staticData.MapViewIndex[RandomMapIndex] == -1)
                    {
                        RandomMapIndex--;
                    }
                    selMapView(RandomMapIndex);
                    if (UserData.EffSound)
                        changeSound.Play();
                }
            }
        }
        else if (mMapSel_STATE == MapSel_STATE._SELECT)
        {
            s_Map_SelectEF.Build();
        }
    }

    /// <summary>
    /// Buttons are hooked here and unhooked in OnDisable so handlers do not pile up across enable
    /// cycles. Map slots use SendMessage instead: each tk2dUIItem calls f_Btn_Select on this
    /// object, passing itself, and f_Btn_Select matches it against u_MapPoint.
    /// </summary>
    private void OnEnable()
    {
        u_close.OnClick += f_close;
        u_Btn_RandomChange.OnClick += f_Btn_RandomChange;
        u_Btn_SelectChange.OnClick += f_Btn_SelectChange;

        u_MapPoint = new tk2dUIItem[g_MapPoint.Length];
        for (var i = 0; i < g_MapPoint.Length; i++)
        {
            u_MapPoint[i] = g_MapPoint[i].GetComponent<tk2dUIItem>();
            u_MapPoint[i].sendMessageTarget = gameObject;
            u_MapPoint[i].SendMessageOnClickMethodName = "f_Btn_Select";
        }
    }


    private void OnDisable()
    {
        u_close.OnClick -= f_close;
        u_Btn_RandomChange.OnClick -= f_Btn_RandomChange;
        u_Btn_SelectChange.OnClick -= f_Btn_SelectChange;
    }

    /// <summary>
    /// Copies the current map's flag onto the first child of the Btn_MapSelect object, using
    /// UserData.nowMapIndex directly as a map-table index, then plays the shrink animation,
    /// re-enables the main camera's buttons and destroys the popup after the animation.
    /// </summary>
    private void f_close()
    {
        var obj = GameObject.Find("Btn_MapSelect").transform.GetChild(0).gameObject;
        var spr = obj.GetComponent<tk2dSprite>();
        spr.SetSprite(txtDataLoad.mMapXmlData[UserData.nowMapIndex].flagSpirteId);
        animation.Play("popUpDie");
        Util.ButtonOnOff(StaticMenuData.mCam, true);
        StartCoroutine(Util.DelAfterAni(gameObject));
    }

    /// <summary>
    /// Runs after the reroll is confirmed. With enough tickets it enters _RANDOM with the cursor on
    /// slot 0 and the timer at zero, blocks this popup's buttons until the spin commits, takes a
    /// ticket and refreshes the ticket counter. Otherwise it offers to buy tickets.
    /// </summary>
    private void f_RandomChange()
    {
        if (UserData.ticket >= BasicData.MapChangeRandom)
        {
            mMapSel_STATE = MapSel_STATE._RANDOM;
            RandomMapIndex = 0;
            RandomMapTime = 0;
            Util.ButtonOnOff(gameObject, false);
            UserData.ticket--;
            StaticMenuData.mMainUpUICode.Apply_ticketCount();

            // Clears the lock icon on slots 0 to 5 before the spin.
            for (var i = 0; i < 6; i++)
            {
                g_MapPoint[i].transform.FindChild("LockMap_Icon").gameObject.SetActive(false);
            }

            do
            {
                RandomMapSelIndex = Random.Range(0, txtDataLoad.mMapXmlData.Count - 1);
            } while (RandomMapSelIndex > (txtDataLoad.mMapXmlData.Count - 1));

            RandomMapSelIndex = 5;

            // With a network connection the target is requested from the server and set to -1, so
            // the spin runs until msgGachaMapSC fills it in.
            if (UserData.mNetMain != null)
            {
                UserData.mNetMain.SendGachaMapCS();
                RandomMapSelIndex = -1;
            }
            // Hides the icon on the slot that was current before the spin, then logs the ticket
            // spend through BuyRecords.
            g_MapPoint[nowMapIndex].transform.FindChild("MapIcon").gameObject.SetActive(false);
            UmengPluginsManage.BuyRecords(1, 1, BasicData.MapChangeRandom, UmengPluginsManage.RECORDTRPE.ChangeMap);
        }
        else
        {
            var popup = new PopUp(PopUp.POPUP_TYPE._YesNo, gameObject, txtDataLoad.TextData("notEnough_GOTicket"), popBuyTicket);
        }
    }

    private void popBuyTicket()
    {
        StaticMenuData.popBuyTicket(gameObject);
    }

    private void popBuyCoin()
    {
        StaticMenuData.popBuyCoin(gameObject);
    }

    /// <summary>
    /// Asks for confirmation with the random price in the message; f_RandomChange runs only on yes.
    /// </summary>
    private void f_Btn_RandomChange()
    {
        var popup =
            new PopUp(PopUp.POPUP_TYPE._YesNo, gameObject, txtDataLoad.TextDataC("RandomChange", Util.NumComPrint(BasicData.MapChangeRandom)),
                f_RandomChange);
    }

    /// <summary>
    /// If Util.calPrice accepts the select price, blocks the main camera's buttons and opens
    /// MapChangePopWin at z -10 with its own buttons enabled; otherwise offers to buy cash.
    /// </summary>
    private void f_Btn_SelectChange()
    {
        if (Util.calPrice(BasicData.MapChangeSelect))
        {
            Util.ButtonOnOff(StaticMenuData.mCam, false);

            var mapChem = Util.MenuLoad("Prefab/MainMenu/Win/MapChangePopWin");
            mapChem.SetActive(true);
            mapChem.transform.localPosition = new Vector3(0, 0, -10);
            Util.ButtonOnOff(mapChem, true);
        }
        else
        {
            var popup = new PopUp(PopUp.POPUP_TYPE._YesNo, gameObject, txtDataLoad.TextData("notEnough_Cash"), popBuyCash);
        }
    }

    private void popBuyCash()
    {
        StaticMenuData.popBuyCash(gameObject);
    }

    /// <summary>
    /// Called by SendMessage from the map points that OnEnable wires up. It acts only in _SELECT,
    /// and it stores the map-data index of the tapped slot.
    /// </summary>
    private void f_Btn_Select(tk2dUIItem item)
    {
        if (mMapSel_STATE == MapSel_STATE._SELECT)
        {
            // Matches the sending item by reference against u_MapPoint to find its slot.
            for (var i = 0; i < u_MapPoint.Length; i++)
            {
                if (item == u_MapPoint[i])
                {
                    UserData.nowMapIndex = staticData.MapViewIndex[i];
                    // Turns off the buttons of the first eight slots after a pick.
                    for (var m = 0; m < 8; m++)
                    {
                        Util.ButtonOnOff(g_MapPoint[m], false);
                    }

                    selMapView(i);

                    var popup = new PopUp(PopUp.POPUP_TYPE._Ok, gameObject, txtDataLoad.TextData("changeMapCash1"));
                    // Back in _NORMAL, Update keeps the highlight on the picked map.
                    mMapSel_STATE = MapSel_STATE._NORMAL;
                    break;
                }
            }
        }
    }

    /// <summary>
    /// Server answer to the reroll request: sets the spin target to the slot whose MapViewIndex
    /// equals mapId, the last match winning if several do; with no match the target stays -1 and
    /// the spin continues. Also refreshes the gold display.
    /// </summary>
    public void msgGachaMapSC(int mapId)
    {
        for (var i = 0; i < staticData.MapViewIndex.Length; i++)
        {
            if (mapId == staticData.MapViewIndex[i])
            {
                RandomMapSelIndex = i;
            }
        }
        StaticMenuData.mMainUpUICode.Apply_Gold(UserData.gold);
    }
}
