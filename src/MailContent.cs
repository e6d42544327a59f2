/// <summary>
/// Renders one mailbox entry from a msg.PostInfo and handles its buttons. Init stores the post,
/// turns the remaining retention time into text, and shows the sender's picture when the sender is
/// in the friend list. It then picks the layout and labels by PostType, and attachView adds the
/// attachment icon and subtitle for several types. f_Get claims the attachment along one of four
/// paths (type 19; attach types 4, 5, 10 and 11 through conVersion.recvPostPet; attach type 8 with
/// a confirmation prompt; everything else applied locally), and each path first locks the
/// LetterBoxWinCode found in Start.
/// </summary>
public class MailContent : UnityEngine.MonoBehaviour
{
    public UnityEngine.GameObject g_EventBase;

    public UnityEngine.TextMesh t_Eventname;

    public UnityEngine.TextMesh t_Eventnamesub;

    public UnityEngine.GameObject g_NewMark;

    public tk2dUIItem u_Del;

    public tk2dUIItem u_Get;

    public tk2dUIItem u_View;

    public tk2dUIItem u_MissionView;

    public UnityEngine.GameObject g_normalBase;

    public UnityEngine.TextMesh t_name;

    public UnityEngine.GameObject g_nameBase;

    public UnityEngine.TextMesh t_nameSub;

    public tk2dSpriteFromTexture st_Pic;

    public UnityEngine.GameObject g_PicBase;

    public UnityEngine.GameObject g_NewMark1;

    public UnityEngine.GameObject g_defaultPic;

    public UnityEngine.GameObject g_REWARD_TICKET;

    public UnityEngine.GameObject g_REWARD_GOLDENTICKET;

    public UnityEngine.GameObject g_REWARD_SOCIAL;

    public UnityEngine.GameObject g_REWARD_CASH;

    public UnityEngine.GameObject g_REWARD_COIN;

    public tk2dSprite s_REWARD_ITEM;

    public UnityEngine.GameObject g_REWARD_EventChar1;

    public UnityEngine.GameObject g_REWARD_EventChar2;

    public UnityEngine.GameObject g_REWARD_EventChar3;

    /// <summary>
    /// Assigned by Init; every button handler reads it, so Init must run before the entry can be
    /// clicked.
    /// </summary>
    public msg.PostInfo mData;

    /// <summary>
    /// Remaining-time text built by Init, such as a number followed by the day label. attachView
    /// and several Init branches embed it.
    /// </summary>
    private string sDate;

    /// <summary>
    /// Looked up once in Start; locking, unlocking and mail removal go through it.
    /// </summary>
    private LetterBoxWinCode mLetterBoxWinCode;

    /// <summary>
    /// Set by f_Get for attach types 4, 5, 10 and 11; Update clears it once conVersion.recvPostPet
    /// is non-null.
    /// </summary>
    private bool petLoading;

    private void Start()
    {
        this.mLetterBoxWinCode = (Util.FindObjectOfType(typeof(LetterBoxWinCode)) as LetterBoxWinCode);
    }

    private void Update()
    {
        // Resets local scale to 1 every frame, so any other change to it lasts at most one frame.
        base.transform.localScale = new UnityEngine.Vector3(1f, 1f, 1f);
        // Only depth changes: entries whose world y is above 200 go to local z -100, all others to
        // z 2, and x and y are kept.
        if (base.transform.position.y > 200f)
        {
            base.transform.localPosition = new UnityEngine.Vector3(base.transform.localPosition.x, base.transform.localPosition.y, -100f);
        }
        else
        {
            base.transform.localPosition = new UnityEngine.Vector3(base.transform.localPosition.x, base.transform.localPosition.y, 2f);
        }
        // On the offline path f_Get fills recvPostPet itself, so the flag clears on the next
        // frame; otherwise it stays set until something assigns recvPostPet.
        if (this.petLoading)
        {
            if (conVersion.recvPostPet != null)
            {
                this.petLoading = false;
            }
        }
    }

    private void OnEnable()
    {
        this.u_Del.OnClick += new System.Action(this.f_Del);
        this.u_Get.OnClick += new System.Action(this.f_Get);
        this.u_View.OnClick += new System.Action(this.f_View);
        this.u_MissionView.OnClick += new System.Action(this.f_MissionView);
    }

    private void OnDisable()
    {
        this.u_Del.OnClick -= new System.Action(this.f_Del);
        this.u_Get.OnClick -= new System.Action(this.f_Get);
        this.u_View.OnClick -= new System.Action(this.f_View);
        this.u_MissionView.OnClick -= new System.Action(this.f_MissionView);
    }

    public void Init(msg.PostInfo mMailData)
    {
        this.mData = mMailData;
        // SendDate is converted to a DateTime and subtracted from now, which gives the mail's age.
        System.TimeSpan ts = System.DateTime.Now - csNet.NetManager.CTimeToDate(this.mData.SendDate);
        System.TimeSpan ts2 = new System.TimeSpan(0, 0, BasicData.PostRetentionPeriodSec);
        // Time left is the retention period minus the age. With 604800 s and an age of 1 day 5
        // hours, 5 days 19 hours remain and 5 plus the day label is shown. With 3 hours 20 minutes
        // left, 3 hours is shown. Less than a minute, or a negative remainder, gives the minuteMin
        // text, since the int casts truncate toward zero.
        ts = ts2 - ts;
        if ((int)ts.TotalDays > 0)
        {
            this.sDate = (int)ts.TotalDays + txtDataLoad.TextData("day", null);
        }
        else if ((int)ts.TotalHours > 0)
        {
            this.sDate = (int)ts.TotalHours + txtDataLoad.TextData("hour", null);
        }
        else if ((int)ts.TotalMinutes > 0)
        {
            this.sDate = (int)ts.TotalMinutes + txtDataLoad.TextData("minute", null);
        }
        else
        {
            this.sDate = txtDataLoad.TextData("minuteMin", null);
        }
        this.st_Pic.gameObject.SetActive(false);
        // A SenderSeq of 0 skips the friend lookup. Otherwise every friend with that user_id is
        // matched without breaking, and the picture shows that friend's last played character
        // through staticData.charIDIndex. An unmatched sender is renamed to the sendUnknown text,
        // except for post type 19.
        if (this.mData.SenderSeq != 0L)
        {
            bool flag = false;
            for (int i = 0; i < UserData.mFriendDataList.Count; i++)
            {
                if (UserData.mFriendDataList[i].user_id == this.mData.SenderSeq)
                {
                    UnityEngine.MonoBehaviour.print(1234654737);
                    flag = true;
                    this.st_Pic.GetComponent<tk2dSprite>().SetSprite(Util.CollectionDataLoad("WorldRank"), staticData.charIDIndex[UserData.mFriendDataList[i].LastPlayCharId]);
                    this.st_Pic.gameObject.SetActive(true);
                }
            }
            if (!flag && this.mData.PostType != 19)
            {
                this.mData.SenderName = txtDataLoad.TextData("sendUnknown", null);
            }
        }
        // Cheer-up posts get no layout changes here, so the prefab defaults stay.
        if (this.mData.PostType == (ushort)postType.postType_cheerup)
        {
        }
        else if (this.mData.PostType == (ushort)postType.postType_getsocial)
        {
            this.g_EventBase.SetActive(false);
            this.g_normalBase.SetActive(true);
            this.u_Get.gameObject.SetActive(true);
            // Sender names are cut to width 100 before any label text is appended.
            this.t_name.text = Util.cutString(this.t_name, this.mData.SenderName, 100f);
            attachView();
        }
        else if (this.mData.PostType == (ushort)postType.postType_RequestHelp)
        {
            this.g_EventBase.SetActive(false);
            this.g_normalBase.SetActive(true);
            this.t_name.text = Util.cutString(this.t_name, this.mData.SenderName, 100f) + txtDataLoad.TextData("HelpAsk1", null);
            this.u_MissionView.gameObject.SetActive(true);
            // Help requests show u_MissionView instead of u_Get and no attachment view. The
            // subtitle is HelpAsk2, then the remaining time, then MailDay.
            this.t_nameSub.text = txtDataLoad.TextData("HelpAsk2", null) + this.sDate + txtDataLoad.TextData("MailDay", null);
        }
        else if (this.mData.PostType == (ushort)postType.postType_helpSuccess)
        {
            this.g_EventBase.SetActive(false);
            this.g_normalBase.SetActive(true);
            this.t_name.text = Util.cutString(this.t_name, this.mData.SenderName, 100f) + txtDataLoad.TextData("HelpSuccess1", null);
            this.u_Get.gameObject.SetActive(true);
            this.t_nameSub.text = txtDataLoad.TextData("HelpSuccess2", null) + this.sDate + txtDataLoad.TextData("MailDay", null);
            this.s_REWARD_ITEM.gameObject.SetActive(true);
            // Help success shows item sprite 6 as its attachment in place of attachView.
            this.s_REWARD_ITEM.SetSprite(6);
        }
        else if (this.mData.PostType == (ushort)postType.postType_helpFail)
        {
            this.g_EventBase.SetActive(false);
            this.g_normalBase.SetActive(true);
            this.g_defaultPic.SetActive(true);
            this.u_Get.gameObject.SetActive(true);
            attachView();
            this.t_name.text = txtDataLoad.TextData("HelpFail1", null);
        }
        else if (this.mData.PostType == (ushort)postType.postType_getTicket)
        {
            this.g_EventBase.SetActive(false);
            this.g_normalBase.SetActive(true);
            this.u_Get.gameObject.SetActive(true);
            attachView();
            this.t_name.text = Util.cutString(this.t_name, this.mData.SenderName, 100f) + txtDataLoad.TextData("friendTicket", null);
        }
        else if (this.mData.PostType == 19)
        {
            // Type 19 shows the cash icon and the AttachParam1 amount with RewardUnit1, and its
            // subtitle has no remaining-time text.
            this.g_EventBase.SetActive(false);
            this.g_normalBase.SetActive(true);
            this.u_Get.gameObject.SetActive(true);
            this.g_REWARD_CASH.SetActive(true);
            this.t_nameSub.text = txtDataLoad.TextData("Cash", null) + " " + this.mData.AttachParam1 + txtDataLoad.TextData("RewardUnit1", null);
            this.t_name.text = Util.cutString(this.t_name, this.mData.SenderName, 100f) + txtDataLoad.TextData("giftPost", null);

        }
        else
        {
            // This hard-coded prefix is used for any post type not matched below. Types 5 and 6
            // share Mail_Invite, and 8 and 16 share Mail_Rival. Type 22 passes its own hard-coded
            // prefix as the second argument to TextData.
            string prefix = "<color=#CD2727>[奖励]</color>";
            if (this.mData.PostType == 5)
            {
                prefix = txtDataLoad.TextData("Mail_Invite", null);
            }
            else if (this.mData.PostType == 6)
            {
                prefix = txtDataLoad.TextData("Mail_Invite", null);
            }
            else if (this.mData.PostType == 7)
            {
                prefix = txtDataLoad.TextData("Mail_Daily", null);
            }
            else if (this.mData.PostType == 8)
            {
                prefix = txtDataLoad.TextData("Mail_Rival", null);
            }
            else if (this.mData.PostType == 9)
            {
                prefix = txtDataLoad.TextData("Mail_Social", null);
            }
            else if (this.mData.PostType == 12)
            {
                prefix = txtDataLoad.TextData("Mail_PET_PAYBACK", null);
            }
            else if (this.mData.PostType == 13)
            {
                prefix = txtDataLoad.TextData("Mail_BOAST", null);
            }
            else if (this.mData.PostType == 11)
            {
                prefix = txtDataLoad.TextData("Mail_TICKET_REWARD", null);
            }
            else if (this.mData.PostType == 14)
            {
                prefix = txtDataLoad.TextData("Mail_MAIN_EVENT", null);
            }
            else if (this.mData.PostType == 16)
            {
                prefix = txtDataLoad.TextData("Mail_Rival", null);
            }
            else if (this.mData.PostType == 17)
            {
                prefix = txtDataLoad.TextData("Mail_PUSH_EVENT", null);
            }
            else if (this.mData.PostType == 18)
            {
                prefix = txtDataLoad.TextData("Mail_COUPON", null);
            }
            else if (this.mData.PostType == 15)
            {
                prefix = txtDataLoad.TextData("Mail_GM_TOOL", null);
            }
            else if (this.mData.PostType == 20)
            {
                prefix = txtDataLoad.TextData("Mail_MEDAL_REWARD", null);
            }
            else if (this.mData.PostType == 22)
            {
                prefix = txtDataLoad.TextData("Mail_REFILL_REWARD", "<color=#CD2727>[排名奖励]</color>");
            }
            else if (this.mData.PostType == 21)
            {
                prefix = txtDataLoad.TextData("Mail_LADDER_REWARD", null);
            }
            this.g_EventBase.SetActive(false);
            this.g_normalBase.SetActive(true);
            this.g_PicBase.SetActive(true);
            this.g_defaultPic.SetActive(true);
            this.u_Get.gameObject.SetActive(true);
            attachView();
            // Attach type 4 is named by the text key Pet plus AttachParam1 + 1, e.g. AttachParam1
            // 2 gives key Pet3. Other types use Util.rewardName with AttachParam1 cut to ushort
            // and with AttachParam2.
            if (this.mData.AttachType == 4)
            {
                this.t_name.text = prefix + txtDataLoad.TextData("Pet" + (this.mData.AttachParam1 + 1), null);
            }
            else
            {
                this.t_name.text = prefix + Util.rewardName((rewardType)this.mData.AttachType, (ushort)this.mData.AttachParam1, this.mData.AttachParam2);
            }
        }
    }

    /// <summary>
    /// Shows the icon for mData.AttachType and writes t_nameSub, which ends with sDate and MailDay.
    /// Types 3, 2, 8, 6 and 1 each have their own icon object; any other type goes to the
    /// event-character or item-sprite branch. sDate must already be set.
    /// </summary>
    private void attachView()
    {
        if (this.mData.AttachType == 3)
        {
            this.g_REWARD_CASH.SetActive(true);
            this.t_nameSub.text = txtDataLoad.TextData("Cash", null) + " " + this.mData.AttachParam1 + txtDataLoad.TextData("MailRewardUnit1", null) + this.sDate + txtDataLoad.TextData("MailDay", null);
        }
        else if (this.mData.AttachType == 2)
        {
            this.g_REWARD_COIN.SetActive(true);
            this.t_nameSub.text = txtDataLoad.TextData("Coin", null) + " " + (ushort)this.mData.AttachParam1 + txtDataLoad.TextData("MailRewardUnit2", null) + this.sDate + txtDataLoad.TextData("MailDay", null);
        }
        else if (this.mData.AttachType == 8)
        {
            this.g_REWARD_GOLDENTICKET.SetActive(true);
            this.t_nameSub.text = txtDataLoad.TextData("GoldTicket", null) + " " + this.mData.AttachParam1 + txtDataLoad.TextData("MailRewardUnit1", null) + this.sDate + txtDataLoad.TextData("MailDay", null);
        }
        else if (this.mData.AttachType == 6)
        {
            this.g_REWARD_SOCIAL.SetActive(true);
            this.t_nameSub.text = txtDataLoad.TextData("Social", null) + " " + this.mData.AttachParam1 + txtDataLoad.TextData("MailRewardUnit1", null) + this.sDate + txtDataLoad.TextData("MailDay", null);
        }
        else if (this.mData.AttachType == 1)
        {
            this.g_REWARD_TICKET.SetActive(true);
            this.t_nameSub.text = txtDataLoad.TextData("Ticket", null) + " " + this.mData.AttachParam1 + txtDataLoad.TextData("MailRewardUnit1", null) + this.sDate + txtDataLoad.TextData("MailDay", null);
        }
        else
        {
            // Attach type 5 with AttachParam1 3, 5 or 7 shows one of three prefab objects (3 uses
            // EventChar2, 5 uses EventChar1) and lowers its local z by 0.1. Each call lowers it
            // again, so calling attachView twice stacks the offset.
            if (this.mData.AttachType == 5 && this.mData.AttachParam1 == 3)
            {
                this.g_REWARD_EventChar2.SetActive(true);
                this.g_REWARD_EventChar2.transform.localPosition -= new UnityEngine.Vector3(0f, 0f, 0.1f);
            }
            else if (this.mData.AttachType == 5 && this.mData.AttachParam1 == 5)
            {
                this.g_REWARD_EventChar1.SetActive(true);
                this.g_REWARD_EventChar1.transform.localPosition -= new UnityEngine.Vector3(0f, 0f, 0.1f);
            }
            else if (this.mData.AttachType == 5 && this.mData.AttachParam1 == 7)
            {
                this.g_REWARD_EventChar3.SetActive(true);
                this.g_REWARD_EventChar3.transform.localPosition -= new UnityEngine.Vector3(0f, 0f, 0.1f);
            }
            else
            {
                this.s_REWARD_ITEM.gameObject.SetActive(true);
                Util.rewardSprite(ref this.s_REWARD_ITEM, (rewardType)this.mData.AttachType, this.mData.AttachParam1, true);
            }
            // Subtitle format by type: 4, 5, 10 and 11 show the name, an opening parenthesis and
            // the time; 12 shows the name, a plus sign and AttachParam2; the rest show the name,
            // AttachParam2 and MailRewardUnit1. Only the first group passes AttachParam1 without
            // the ushort cast.
            if (this.mData.AttachType == 4 || this.mData.AttachType == 5 || this.mData.AttachType == 10 || this.mData.AttachType == 11)
            {
                this.t_nameSub.text = Util.rewardName((rewardType)this.mData.AttachType, this.mData.AttachParam1, 0) + " (" + this.sDate + txtDataLoad.TextData("MailDay", null);
            }
            else if (this.mData.AttachType == 12)
            {
                this.t_nameSub.text = Util.rewardName((rewardType)this.mData.AttachType, (ushort)this.mData.AttachParam1, 0) + "+" + this.mData.AttachParam2 + " (" + this.sDate + txtDataLoad.TextData("MailDay", null);
            }
            else
            {
                this.t_nameSub.text = Util.rewardName((rewardType)this.mData.AttachType, (ushort)this.mData.AttachParam1, 0) + this.mData.AttachParam2 + txtDataLoad.TextData("MailRewardUnit1", null) + this.sDate + txtDataLoad.TextData("MailDay", null);
            }
        }
    }

    private void f_Del()
    {

    }

    private void f_Get()
    {
        // Gift posts are removed at once and a gift popup is shown; the reply applies the gift
        // (conVersion.giftPost). CanceButton unlocks the mailbox when that popup closes.
        if (this.mData.PostType == 19)
        {
            // Steps run in this order: lock, stash the post in conVersion.giftPost, send the
            // claim, remove the entry, disable Ready, then open the popup at zero scale.
            this.mLetterBoxWinCode.keyLock();
            conVersion.giftPost = this.mData;
            UserData.mNetMain.SendRecvPostCS(this.mData.PostId);
            this.mLetterBoxWinCode.delMail(this.mData.PostId);
            Util.ButtonOnOff(StaticMenuData.mRightUiCode.u_Ready.gameObject, false);
            UnityEngine.GameObject giftpop = Util.MenuLoad("Prefab/MainMenu/Win/PopUp_GiftReward");
            giftpop.transform.localScale = new UnityEngine.Vector3(0, 0, 0);
            giftpop.GetComponent<PopUp_EventReward_CharCode>().Giftinit(StaticMenuData.mRightUiCode.u_Ready.gameObject, CanceButton);
        }
        else if (this.mData.AttachType == 4 || this.mData.AttachType == 11 || this.mData.AttachType == 10 || this.mData.AttachType == 5)
        {
            this.mLetterBoxWinCode.keyLock();
            if (UserData.mNetMain != null)
            {
                UserData.mNetMain.SendRecvPostCS(this.mData.PostId);
                this.petLoading = true;
                conVersion.recvPostPet = null;
                this.mLetterBoxWinCode.LoadingGetPost = this.mData.PostId;
            }
            else
            {
                this.petLoading = true;
                conVersion.recvPostPet = null;
                conVersion.recvPostPet = new msg.RecvPost_SC();
                conVersion.recvPostPet.AttachType = this.mData.AttachType;
                conVersion.recvPostPet.AttachParam1 = this.mData.AttachParam1;
                conVersion.recvPostPet.AttachParam2 = this.mData.AttachParam2;
                conVersion.recvPostPet.Payback = false;
            }
        }
        else if (this.mData.AttachType == 8)
        {
            // Asks first: Yes runs goTreasure and No runs CanceButton to unlock. The entry stays
            // until goTreasure removes it.
            this.mLetterBoxWinCode.keyLock();
            Util.ButtonOnOff(StaticMenuData.mRightUiCode.u_Ready.gameObject, false);
            new PopUp(PopUp.POPUP_TYPE._YesNo, null, txtDataLoad.TextData("goTreasure", null), new System.Action(this.goTreasure), new System.Action(this.CanceButton));
        }
        else
        {
            // The reward is applied locally before any claim is sent, and the claim goes out only
            // when online. The entry is then removed and a popup shows RewardUnit2 followed by the
            // name, which rewardName2 built before the reward was applied. Its callback unlocks
            // the mailbox.
            this.mLetterBoxWinCode.keyLock();
            Util.rewardSprite(ref this.s_REWARD_ITEM, (rewardType)this.mData.AttachType, (ushort)this.mData.AttachParam1, false);
            string sText = Util.rewardName2((rewardType)this.mData.AttachType, (ushort)this.mData.AttachParam1, this.mData.AttachParam2);
            Util.rewardApply((rewardType)this.mData.AttachType, (ushort)this.mData.AttachParam1, this.mData.AttachParam2);
            if (UserData.mNetMain != null)
            {
                UserData.mNetMain.SendRecvPostCS(this.mData.PostId);
            }
            this.mLetterBoxWinCode.delMail(this.mData.PostId);
            Util.ButtonOnOff(StaticMenuData.mRightUiCode.u_Ready.gameObject, false);
            new PopUp(null, txtDataLoad.TextData("RewardUnit2", null) + sText, 1f, new System.Action(this.CanceButton));
        }
    }

    /// <summary>
    /// Passed as the close or No callback of the popups that f_Get opens, undoing its keyLock.
    /// </summary>
    private void CanceButton()
    {
        this.mLetterBoxWinCode.keyUnLock();
    }

    /// <summary>
    /// Yes-callback of the type 8 prompt. It disables the menu camera's buttons, sets nowMapIndex
    /// to 100, sends the claim when online, removes the entry, restarts the right-side UI through
    /// start(), and unlocks the mailbox.
    /// </summary>
    private void goTreasure()
    {
        Util.ButtonOnOff(StaticMenuData.mCam, false);

        UserData.nowMapIndex = 100;
        if (UserData.mNetMain != null)
        {
            UserData.mNetMain.SendRecvPostCS(this.mData.PostId);

            UserData.NetBreaking = true;
        }

        // Looks LetterBoxWinCode up again here instead of using the field cached in Start.
        LetterBoxWinCode script = Util.FindObjectOfType(typeof(LetterBoxWinCode)) as LetterBoxWinCode;
        script.delMail(this.mData.PostId);
        StaticMenuData.mRightUiCode.start();
        UserData.NetBreaking = true;
        script.keyUnLock();
    }

    private void f_View()
    {
    }

    /// <summary>
    /// Only help-request posts respond. The mailbox is locked and a LetterBoxPopWin is loaded and
    /// given the post; nothing in this method unlocks it.
    /// </summary>
    private void f_MissionView()
    {
        if (this.mData.PostType==(ushort)postType.postType_RequestHelp)
        {
            this.mLetterBoxWinCode.keyLock();
            UnityEngine.GameObject popup = Util.MenuLoad("Prefab/MainMenu/Win/LetterBoxPopWin");
            LetterBoxPopWinCode popupSc = popup.GetComponent<LetterBoxPopWinCode>();
            popupSc.Init(this.mData);
        }
    }

    private void popupDie()
    {
    }
}
