/*
 * Bridges the game to the Android activity and to payment analytics. Init must run first, because
 * it fetches the activity that the push, pay, quit and push-setting calls all go through, and it
 * creates SDKManage. A purchase starts with buyItem, which stores the product id and asks the
 * server for an order. Then otherPay or alipay stores the order id, sets billing and starts the
 * Java payment. PayResult or otherPayResult later clears billing and either reports the order to
 * the server or tells the purchase popup it failed.
 */
using UnityEngine;
using System;
using com.tencent.pandora;

public class Plugins : MonoBehaviour
{
	private static Plugins _instance = null;
	private AndroidJavaClass ajc;
	public AndroidJavaObject mMainActivity;
	private AndroidJavaObject mPurchase;
	private AndroidJavaClass ajc2;
	public string regId = "";
	/// <summary>
	/// Last id sent to the Java push service; it starts empty, so the first PushStart always goes
	/// through.
	/// </summary>
	private string pushID ="";

	public string telNum = "";

	private bool b_NativeLoadingBar = true;

	/// <summary>
	/// Set by otherPay or alipay, and cleared again by a payment result or by buyCashAfter.
	/// </summary>
	public bool billing = false;
	/// <summary>
	/// Product id stored by buyItem; the later pay and analytics methods look it up again in
	/// txtDataLoad.mWonToCash.
	/// </summary>
	string pid = "";

	/// <summary>
	/// Order id given to otherPay or alipay, sent back to the server when a payment result
	/// succeeds.
	/// </summary>
	public long orderId = 0;

	public static string userSeq = "0";

	public static Plugins Instance
	{
		get
		{
			if(_instance == null)
			{
				_instance = FindObjectOfType(typeof(Plugins)) as Plugins;
				if (_instance == null)
				{
					var go = new GameObject("Plugins");
					_instance = go.AddComponent(typeof(Plugins)) as Plugins;
					DontDestroyOnLoad(_instance);
				}
				
			}
			return _instance;
		}
	}


	void Start()
	{
		DontDestroyOnLoad(gameObject);		
	}

	void OnDestroy()
	{
		
	}

	#region //푸시.
	public void PushStart(long id)
	{
		string id_ = id.ToString();
		print ("pushID " + pushID + " id " + id_);
		// Sending the same id again skips the Java call, so one id starts the push service only
		// once.
		if(pushID != id_)
		{
			pushID = id_;
			mMainActivity.Call("PushStart", new object[]{UserData.mServerInfoData.MqttBrokerIp, UserData.mServerInfoData.MqttBrokerPort, pushID});
		}
	}
	#endregion
	
	public void Init()
	{
		// Until Init runs, mMainActivity is null, and every method that calls into Java needs it.
		ajc = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
		mMainActivity = ajc.GetStatic<AndroidJavaObject>("currentActivity");

		SDKManage.Instance.Init();
	}

	//네이버 설치 유무.
	public bool b_naverInitCheck()
	{
		return true;
	}

	public void setRegId(string r)
	{
		if(r != null)
		{
			regId = r;
		}
	}

	public void NativeLoadingBar(bool birth)
	{
		if(birth == true)
		{
			// While one of these scenes is loaded, a request to show the bar is ignored; a request
			// to hide it is always stored.
			if(Application.loadedLevelName == "tuto" || Application.loadedLevelName == "Game" || Application.loadedLevelName == "tutoMap")
			{
				return;
			}
		}

		if(birth != b_NativeLoadingBar)
		{
			b_NativeLoadingBar = birth;
		}
	}


	#region ## 중국 xiaomi OR WDJ 결제 관련 메서드 ##
	
	//구매 신청시 서버에 요청한다.
	public void buyItem(string id)
	{
		pid = id;
		// Only the first row whose pid matches is used; with no match, no request is sent.
		for(int i = 0; i < txtDataLoad.mWonToCash.Count; ++i)
		{
			if(pid == txtDataLoad.mWonToCash[i].pid)
			{
				UserData.mNetMain.SendBillingXiaomiReqOrderIdCS(txtDataLoad.mWonToCash[i].ID);
				break;
			}
		}
		
	}
	
	//언리얼 에이전트 에서 결제를 하고나서 보고한다.
	public void umengPay()
	{
		for(int i = 0; i < txtDataLoad.mWonToCash.Count; ++i)
		{
			if(pid == txtDataLoad.mWonToCash[i].pid)
			{
				// The coin amount is chosen by the row's position: row 0 pairs with 60, row 1 with
				// 330, and so on.
				int[] coins = {60, 330, 575, 1600, 5000};
				double doller = (double)(txtDataLoad.mWonToCash[i].source);
				UmengPluginsManage.umengPay(doller, coins[i]);
				break;
			}
		}
		
	}
	#endregion

	#region ## TMGP 결제 관련 메서드 ##
	public void otherPayResult(string rawResult)
	{
		billing = false;
		// "9000" reports orderId to the server; any other result tells the open purchase popup
		// that the purchase failed.
		if(rawResult.Equals("9000") == true)
		{
			UserData.mNetMain.SendBillingXiaomiReqCashCS(orderId);
		}
		else
		{
			//"6001"
			UpBuyPopWinCode upbuy = Util.FindObjectOfType(typeof(UpBuyPopWinCode)) as UpBuyPopWinCode;
			upbuy.NetResult(false);
		}
	}
	
	public void TMGPPAY(string price)
	{
		int result_ = 0;
		try
		{
			// Integer division drops the last digit, so "65" gives 6; a price that does not parse
			// ends the method without recording anything.
			result_ = Int32.Parse(price)/10;
		}
		catch(Exception) //예외처리
		{
			return;
		}
		
		for(int i = 0; i < txtDataLoad.mWonToCash.Count; ++i)
		{
			if(pid == txtDataLoad.mWonToCash[i].pid)
			{
				int[] coins = {60, 330, 575, 1600, 5000};
				double doller = (double)(result_);
				UmengPluginsManage.umengPay(doller, coins[i]	);
				break;
			}
		}
	}
	public bool RechargeFail()
	{
		return false;
	}
	#endregion

	//Android && N에이전트
	public void otherPay(long mOrderId)
	{
		billing = true;
		orderId = mOrderId;
		for(int i = 0; i < txtDataLoad.mWonToCash.Count; ++i)
		{
			if(pid == txtDataLoad.mWonToCash[i].pid)
			{
				// Uses the same pairing by position as umengPay; Java pay gets the coin text,
				// userSeq, the row's source and the order id, all as strings.
				string[] coins = {"60", "330", "575", "1600", "5000"};
				mMainActivity.Call("pay", new object[]{coins[i], userSeq, txtDataLoad.mWonToCash[i].source.ToString(), orderId.ToString()});
				break;
			}
		}
	}

	public void SubmitExtendData()
	{
	}

	public void ExitGame()
	{
	}

	public void QuitGame()
	{
		mMainActivity.Call("QUITGAME", new object[]{"quit"});
	}

	//Android && 중국 알리페이
	public void alipay(long mOrderId)
	{	
		billing = true;
		string[] v = {"LOS_DIAMOND_60","LOS_DIAMOND_330", "LOS_DIAMOND_575", "LOS_DIAMOND_1600", "LOS_DIAMOND_5000"};
		string[] productName = {"LOS_DIAMOND_60","LOS_DIAMOND_330", "LOS_DIAMOND_575", "LOS_DIAMOND_1600", "LOS_DIAMOND_5000"};
		orderId = mOrderId;
		for(int i = 0; i < txtDataLoad.mWonToCash.Count; ++i)
		{
			if(pid == txtDataLoad.mWonToCash[i].pid)
			{
				mMainActivity.Call("pay", new object[]{v[i], productName[i], txtDataLoad.mWonToCash[i].source.ToString(), orderId.ToString()});
				break;
			}
		}
	}

	private string gatValue(string content, string key)
	{
		string prefix = key + "={";
		// Returns the text between "key={" and the last "}": for "resultStatus={9000}" the prefix
		// is 14 characters long, so sIndex is 14, eIndex is 18 and the value is "9000".
		int sIndex = content.IndexOf(prefix) + prefix.Length;
		int eIndex = content.LastIndexOf("}");
		string value = content.Substring(sIndex, eIndex - sIndex);
		
		return value;
	}
	#region 알리페이 중국 결과.
	public void PayResult(string rawResult) 
	{
		string resultStatus = null;
		string result = null;
		string memo = null;
		
		print("rawResult "+rawResult);
		if(rawResult != null)
		{
			// Each ';' segment is matched by its leading key; a null result leaves resultStatus
			// null, which counts as failure.
			string[] datas = rawResult.Split(new char[]{';'});
			
			foreach(string data in datas)
			{
				if(data.StartsWith("resultStatus"))
				{
					resultStatus = gatValue(data, "resultStatus");
				}
				
				if (data.StartsWith("result"))
				{
					result = gatValue(data, "result");
				}
				
				if (data.StartsWith("memo"))
				{
					memo = gatValue(data, "memo");
				}
			}
		}
		
		print("resultStatus "+resultStatus);
		print("\nresult "+result);
		print("\nmemo "+memo);

		billing = false;
		// On success the order is reported to the server and also recorded in analytics through
		// umengPay, using the stored pid.
		if("9000".Equals(resultStatus) == true)
		{
			UserData.mNetMain.SendBillingAlipayReqCashCS(orderId);
			umengPay();
		}
		else
		{
			UpBuyPopWinCode upbuy = Util.FindObjectOfType(typeof(UpBuyPopWinCode)) as UpBuyPopWinCode;
			upbuy.NetResult(false);
		}

		
	}

	#endregion

	#region 캐쉬 결제 결과 보고 명령.
	void buyCashAfter()
	{
		billing = false;
		UpBuyPopWinCode upbuy = Util.FindObjectOfType(typeof(UpBuyPopWinCode)) as UpBuyPopWinCode;
		if(upbuy != null)
			upbuy.NetResult(true);
	}
	#endregion
	#region Alert 프레임 메세지.

	public void SetPushOnoff(bool b_Push)
	{
		mMainActivity.Call("SetPushOnoff",new object[]{b_Push});
	}

	public bool GetPushOnoff()
	{
		bool isRunning = UserData.Alram;
		// The result from Java replaces the value read from UserData.Alram.
		isRunning =  mMainActivity.Call<bool>("GetPushOnoff");
		return isRunning;
	}
	
	public void IgawAdbrix_firstTimeExperience(string name)
	{
	}
	public void IgawAdbrix_retention(string name)
	{
	}
	public void IgawAdbrix_buy(string name)
	{
	}
	public void IgawCommon_endSession()
	{
	}
	#endregion
}
