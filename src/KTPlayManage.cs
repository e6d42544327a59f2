/*
 * Sets up the KTPlay SDK and handles its callbacks. Awake publishes the object as the static
 * Instance, and Start then registers the view, login, activity and availability handlers, so
 * Instance is already set before any of them can fire. Each handler parses the string it receives
 * into a params object, branches on its event kind and mostly just logs errors. The activity
 * handler sets KTPlayMSG.isShowRed, which KTPlayMSG polls to drive its red marker. The
 * game-user-id handler chains a nickname update whose result comes back to
 * onAccountManagerNickName.
 */
using UnityEngine;

public class KTPlayManage : MonoBehaviour
{
	/// <summary>
	/// Set in Awake, so the last instance to wake wins. onAccountManagerGameUserId routes its
	/// nickname callback through it.
	/// </summary>
	public static KTPlayManage Instance = null;

	private void Awake()
	{
		KTPlayManage.Instance = this;
	}

	private void Start()
	{
		this.initKTPlay();
	}

	private void Update()
	{
	}

	private void OnGUI()
	{
	}

	/// <summary>
	/// Each registration passes this object together with a delegate, and every delegate receives
	/// the raw string that is parsed by the handler.
	/// </summary>
	private void initKTPlay()
	{
		KTPlay.SetNotificationEnabled(true);
		KTPlay.SetViewDidDisappearCallback(this, new KTPlay.Callback(this.onKTPlay));
		KTAccountManager.SetLoginStatusChange(this, new KTAccountManager.Callback(this.onAccountManagerLoginStatus));
		KTPlay.SetActivityStatusChangedCallback(this, new KTPlay.Callback(this.onKTPlayActivityStatus));
		KTPlay.SetAvailabilityChangedCallback(this, new KTPlay.Callback(this.onKTPlayAvailabilityChanged));
	}

	/// <summary>
	/// Only a DidDisappear event is logged; any other event kind is ignored.
	/// </summary>
	private void onKTPlay(string param)
	{
		KTPlay.KTPlayCallbackParams kTPlayCallbackParams = new KTPlay.KTPlayCallbackParams(param);
		KTPlay.KTPlayCallbackParams.KTPlayEvent kTPlayEventResult = kTPlayCallbackParams.KTPlayEventResult;
		if (kTPlayEventResult != KTPlay.KTPlayCallbackParams.KTPlayEvent.DidDisappear)
		{
			return;
		}
		UnityEngine.Debug.Log("callback,KTPlay status = DidDisappear");
	}

	/// <summary>
	/// A logged-out status returns at once, and errors are logged with their code and description.
	/// </summary>
	private void onAccountManagerLoginStatus(string param)
	{
		KTAccountManager.KTAccountManagerCallbackParams kTAccountManagerCallbackParams = new KTAccountManager.KTAccountManagerCallbackParams(param);
		switch (kTAccountManagerCallbackParams.accountManagerEventResult)
		{
		case KTAccountManager.KTAccountManagerCallbackParams.KTAccountManagerEvent.LoginStatus:
		{
			if (!kTAccountManagerCallbackParams.isLogin)
			{
				return;
			}
			KTUser statusUser = kTAccountManagerCallbackParams.statusUser;
			return;
		}
		case KTAccountManager.KTAccountManagerCallbackParams.KTAccountManagerEvent.Error:
		{
			KTError playError = kTAccountManagerCallbackParams.playError;
			UnityEngine.Debug.Log(string.Concat(new object[]
			{
				"KTPlayParams.OnKTPlayError:::: code:",
				playError.code,
				" description:",
				playError.description
			}));
			return;
		}
		default:
			return;
		}
	}

	/// <summary>
	/// Copies the SDK's new-activity flag into KTPlayMSG.isShowRed: true when hasNewActivity is set
	/// and false otherwise, so the marker clears once activity is no longer new. Error events only
	/// log, and other event kinds leave the flag unchanged.
	/// </summary>
	private void onKTPlayActivityStatus(string param)
	{
		KTPlay.KTPlayCallbackParams kTPlayCallbackParams = new KTPlay.KTPlayCallbackParams(param);
		KTPlay.KTPlayCallbackParams.KTPlayEvent kTPlayEventResult = kTPlayCallbackParams.KTPlayEventResult;
		if (kTPlayEventResult != KTPlay.KTPlayCallbackParams.KTPlayEvent.ActivityStatus)
		{
			if (kTPlayEventResult != KTPlay.KTPlayCallbackParams.KTPlayEvent.Error)
			{
				return;
			}
			KTError playError = kTPlayCallbackParams.playError;
			UnityEngine.Debug.Log(string.Concat(new object[]
			{
				"KTPlayParams.OnKTPlayError::::   code:",
				playError.code,
				"description:",
				playError.description
			}));
		}
		else if (kTPlayCallbackParams.hasNewActivity)
		{
			KTPlayMSG.isShowRed = true;
		}
		else
		{
			KTPlayMSG.isShowRed = false;
		}
	}

	/// <summary>
	/// Availability events change nothing here; only Error events are acted on, by logging them.
	/// </summary>
	private void onKTPlayAvailabilityChanged(string param)
	{
		KTPlay.KTPlayCallbackParams kTPlayCallbackParams = new KTPlay.KTPlayCallbackParams(param);
		KTPlay.KTPlayCallbackParams.KTPlayEvent kTPlayEventResult = kTPlayCallbackParams.KTPlayEventResult;
		if (kTPlayEventResult != KTPlay.KTPlayCallbackParams.KTPlayEvent.AvailabilityChanged)
		{
			if (kTPlayEventResult != KTPlay.KTPlayCallbackParams.KTPlayEvent.Error)
			{
				return;
			}
			KTError playError = kTPlayCallbackParams.playError;
			UnityEngine.Debug.Log(string.Concat(new object[]
			{
				"KTPlayParams.OnKTPlayError::::   code:",
				playError.code,
				"description:",
				playError.description
			}));
		}
	}

	/// <summary>
	/// On an Error it logs both the error and the userId carried in the same params. A ManualLogin
	/// result causes no further action.
	/// </summary>
	public void onAccountManagerShowLogin(string param)
	{
		KTAccountManager.KTAccountManagerCallbackParams kTAccountManagerCallbackParams = new KTAccountManager.KTAccountManagerCallbackParams(param);
		switch (kTAccountManagerCallbackParams.accountManagerEventResult)
		{
		case KTAccountManager.KTAccountManagerCallbackParams.KTAccountManagerEvent.ManualLogin:
		{
			KTUser oneUser = kTAccountManagerCallbackParams.oneUser;
			return;
		}
		case KTAccountManager.KTAccountManagerCallbackParams.KTAccountManagerEvent.Error:
		{
			KTError playError = kTAccountManagerCallbackParams.playError;
			UnityEngine.Debug.Log(string.Concat(new object[]
			{
				"KTPlayParams.OnKTPlayError::::   code:",
				playError.code,
				"    description:",
				playError.description
			}));
			UnityEngine.Debug.Log("[requestInfo] userId = " + kTAccountManagerCallbackParams.userId);
			return;
		}
		default:
			return;
		}
	}

	/// <summary>
	/// On success it pushes the locally stored nickname to the SDK, but only when
	/// UserData.myUserData.nickName is neither empty nor null. The result arrives at
	/// onAccountManagerNickName.
	/// </summary>
	public void onAccountManagerGameUserId(string param)
	{
		KTAccountManager.KTAccountManagerCallbackParams kTAccountManagerCallbackParams = new KTAccountManager.KTAccountManagerCallbackParams(param);
		switch (kTAccountManagerCallbackParams.accountManagerEventResult)
		{
		case KTAccountManager.KTAccountManagerCallbackParams.KTAccountManagerEvent.SetGameUserId:
		{
			KTUser oneUser = kTAccountManagerCallbackParams.oneUser;
			UnityEngine.Debug.Log("onAccountManagerGameUserId success");
			string nickName = UserData.myUserData.nickName;
			if (nickName != string.Empty && nickName != null)
			{
				KTAccountManager.setNickname(nickName, KTPlayManage.Instance, new KTAccountManager.Callback(KTPlayManage.Instance.onAccountManagerNickName));
			}
			return;
		}
		case KTAccountManager.KTAccountManagerCallbackParams.KTAccountManagerEvent.Error:
		{
			KTError playError = kTAccountManagerCallbackParams.playError;
			UnityEngine.Debug.Log("onAccountManagerGameUserId error: " + playError);
			return;
		}
		default:
			return;
		}
	}

	/// <summary>
	/// Logs the nickname the SDK returns with an EditUser result, or logs an Error event. It
	/// changes no game state.
	/// </summary>
	public void onAccountManagerNickName(string param)
	{
		KTAccountManager.KTAccountManagerCallbackParams kTAccountManagerCallbackParams = new KTAccountManager.KTAccountManagerCallbackParams(param);
		switch (kTAccountManagerCallbackParams.accountManagerEventResult)
		{
		case KTAccountManager.KTAccountManagerCallbackParams.KTAccountManagerEvent.EditUser:
		{
			KTUser oneUser = kTAccountManagerCallbackParams.oneUser;
			UnityEngine.Debug.Log("kTPlay nick: " + oneUser.nickname);
			return;
		}
		case KTAccountManager.KTAccountManagerCallbackParams.KTAccountManagerEvent.Error:
		{
			KTError playError = kTAccountManagerCallbackParams.playError;
			UnityEngine.Debug.Log("onAccountManagerNickName error: " + playError);
			return;
		}
		default:
			return;
		}
	}
}
