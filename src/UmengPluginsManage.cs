using UnityEngine;

public class UmengPluginsManage : MonoBehaviour {

	#region//注意区域
	/*
	* 以下数值定义禁止修改
	*/
	public enum BonusSource
	{
		//[注意事项]
		//7以下的均为游戏引擎内部使用的数值定义，用户需要在引擎的数值之上表叙玩家的获得途径
		UpgradeReward_Coin = 2,           //升级的奖汤得到金币	
		UpgradeReward_Diamonds = 3,       //升级的奖励得到钻石
		TreasureReward_Coin = 4,          //宝箱的奖励得到金币
		TreasureReward_Diamonds = 5,   	  //宝箱的奖励得到钻石
		TaskReward_Coin = 6,              //任务的奖励得到金币
		TaskReward_Diamonds = 7,      	  //任务的奖励得到钻石
		ImagEnemyReward_coin = 8,		//宝物鱼掉落的奖励得到金币
		ImagEnemyReward_Diamonds = 9,	//宝物鱼掉落的奖励得到钻石
		ImagEnemyReward_Ticket = 10,   	//宝物鱼掉落的奖励得到传奇积分
	}
	/// <summary>
	/// 游戏内部流水统计项. 此统计项用于统计各主要系统类别做统计.
	/// 以下数值定义禁止修改
	/// </summary>
	public enum RECORDTRPE
	{  
		/// <summary>
		/// Codes are 1000 apart and added to item ids. An id of 1000 or more would overlap the next
		/// category.
		/// </summary>
		BuyProp = 1000,
		BuyRole = 2000,
		BuyAirship = 3000,
		BuyGold = 4000,
		BuyTicket = 5000,
		BuyRogueProps = 6000,
		ChangeMap = 7000,
		IntoStage = 8000,

		BuyDiamonds = 9000,    //购买的钻石
		BuyRoleByDiamonds = 10000, //钻石购买的角色
	}
		#endregion
		
	public UmengPluginsManage()
	{
		
	}
	#region 友盟的渠道定义
	/// <summary>
	/// Stays -1 until Start runs. Before that, channel lookups throw and umengPay reports source
	/// 20.
	/// </summary>
	public static int channelIndx = -1;

	static string[] channel = {"zaiye", "leshi", "qihoo", "xiaomi", "baidu", "m4399", "dangle", "wandoujia", "huawei", "egame", "mumayi", "uc", "kugou", "TMGP"};

	void init()
	{
		// Index 4 selects "baidu". It also sets the pay source in umengPay to 25.
		channelIndx = 4;
		Debug.Log("channelIndx:"+channelIndx);
	}
	#endregion
	// Use this for initialization
	void Start()
	{
		// Must run before the channel lookup on the next call.
		init ();

		//二 这里是通用定义，不用改动，只要前面的定义准确就可以了，会自动合成
		Umeng.Analytics.	StartWithAppKeyAndChannelId("YOUR_UMENG_APP_KEY", channel[channelIndx]);



		//不打印日志
		Umeng.Analytics.	SetLogEnabled (false);

	}
	// Update is called once per frame
	void Update()
	{
		
	}
	#region 支付接口
	/// <summary>
	/// 支付接口调用.需要在配置表中，对应的ID录入对应的RMB金额。否则无法统计增加的金额会不一致
	/// </summary>
	/// <param name="cash">需要支付的金额</param>
	/// <param name="coin">玩家将得到的钻石数量</param>
	public static void umengPay(double cash, double coin)
	{
		int payNum = 21 + channelIndx;

		Umeng.GA.Pay (cash, payNum, coin);
	}
	#endregion
	#region 登陆接口
	public static void umengLogin(string uid)
	{
		Umeng.GA.ProfileSignIn (uid, channel [channelIndx]);
	}
	#endregion
	/// <summary>
	/// 在日志中打印出当前的设备的总体信息
	/// </summary>
	public static void LogDeviceInfo()
	{
		string dev = Umeng.Analytics.GetDeviceInfo ();
		Debug.Log ("DeviceInfo: " + dev);
	}
	/// <summary>
	/// 购买记录.要和各系列对应的ID匹配
	/// </summary>
	/// <param name="item">购买的ID（同道具配置文件ID匹配）</param>
	/// <param name="amount">购买数量（如果是角色就是1）</param>
	/// <param name="price">购买金额</param>
	/// <param name="type">购买的类别（）</param>
	public static void BuyRecords(int item, int amount, double price, RECORDTRPE type)
	{
		// For example, item 12 with BuyGold is logged as "4012".
		string buyItem = (item + ((int)type)).ToString();
		Umeng.GA.Buy (buyItem, amount, price);
	}

	/// <summary>
	/// 道具使用统计
	/// </summary>
	/// <param name="item">使用的ID（同道具配置文件ID匹配）</param>
	/// <param name="amount">使用的数量（上阵角色记为1，其它记为实际数量）</param>
	/// <param name="type">使用的类别</param>
	public static void UsePop(int item, int amount, double price, RECORDTRPE type = RECORDTRPE.BuyProp)
	{
		string popID = (item + ((int)type)).ToString();
		Umeng.GA.Use (popID, amount, price);
	}

	/// <summary>
	/// 在游戏内部有关卡的进入点和完成点，进入则开始统计，完成则结束统计（游戏流水）
	/// </summary>
	/// <param name="level">地图的关卡ID</param>
	/// <param name="type">进入关卡的类别-默认类别</param>
	public static void StartStage(int level, RECORDTRPE type = RECORDTRPE.IntoStage)
	{
		string stateName = (level + ((int)type)).ToString();
		Umeng.GA.StartLevel (stateName);
	}
	/// <summary>
	/// 在游戏内部有关卡的进入点和完成点，进入则开始统计，完成则结束统计（游戏流水）
	/// </summary>
	/// <param name="level">地图的关卡ID</param>
	/// <param name="type">完成关卡的类别-默认类别</param>
	public static void FinishStage(int level, RECORDTRPE type = RECORDTRPE.IntoStage)
	{
		// Must build the same name as StartStage for Umeng to pair entry and finish.
		string stateName = (level + ((int)type)).ToString();
		Umeng.GA.FinishLevel (stateName);
	}
	public static void FailStage(int level, RECORDTRPE type = RECORDTRPE.IntoStage)
	{
		string stateName = (level + ((int)type)).ToString();
		Umeng.GA.FailLevel (stateName);
	}
	/// <summary>
	/// 游戏内部得到的奖励统计. 分为带有钻石和金币的部分
	/// </summary>
	/// <param name="money">钻石或者金币的数量</param>
	/// <param name="type">钻石或者金币奖励的来源</param>
	public static void GameReward(double money, BonusSource type)
	{
		// The enum value is sent as the source number, so it must keep its defined value.
		Umeng.GA.Bonus (money, (int)type);
	}
}
