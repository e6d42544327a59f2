// Stand-in for the KTPlay community SDK (KTPlay, KTAccountManager, KTUser, KTError): no community view
// opens; calls answer through the callbacks the code registers.
using System;
using UnityEngine;

public class KTUser
{
	public string nickname;
}

public class KTError
{
	public long code;
	public string description;

	public override string ToString() { return code + " " + description; }
}

public class KTPlay
{
	public delegate void Callback(string param);

	/// <summary>The community calls made (view shown, nickname set), as "method(args)".</summary>
	public static System.Collections.Generic.List<string> Calls = new System.Collections.Generic.List<string>();

	static Callback viewDidDisappear;

	public class KTPlayCallbackParams
	{
		public enum KTPlayEvent { DidDisappear, ActivityStatus, AvailabilityChanged, Error }

		public KTPlayEvent KTPlayEventResult;
		public bool hasNewActivity;
		public KTError playError;

		// param: the event name, then ":" and its value (the error text, or whether there is news)
		public KTPlayCallbackParams(string param)
		{
			string[] p = param.Split(new char[] { ':' }, 2);
			KTPlayEventResult = (KTPlayEvent)Enum.Parse(typeof(KTPlayEvent), p[0]);
			hasNewActivity = p.Length > 1 && p[1] == "1";
			if (KTPlayEventResult == KTPlayEvent.Error)
				playError = new KTError { code = 1, description = p.Length > 1 ? p[1] : "" };
		}
	}

	public static void SetNotificationEnabled(bool enabled) { }

	public static void SetViewDidDisappearCallback(MonoBehaviour target, Callback callback) { viewDidDisappear = callback; }

	public static void SetActivityStatusChangedCallback(MonoBehaviour target, Callback callback) { }

	public static void SetAvailabilityChangedCallback(MonoBehaviour target, Callback callback) { }

	// There is no community view here: it is not shown, and the view's close is reported at once.
	public static void Show()
	{
		Calls.Add("Show()");
		Debug.Log("KTPlay.Show: community view not available, not shown");
		if (viewDidDisappear != null)
			viewDidDisappear("DidDisappear");
	}
}

public class KTAccountManager
{
	public delegate void Callback(string param);

	public class KTAccountManagerCallbackParams
	{
		public enum KTAccountManagerEvent { LoginStatus, ManualLogin, SetGameUserId, EditUser, Error }

		public KTAccountManagerEvent accountManagerEventResult;
		public bool isLogin;
		public string userId;
		public KTUser statusUser;
		public KTUser oneUser;
		public KTError playError;

		// param: the event name, then ":" and its value (the user's nickname, or the error text)
		public KTAccountManagerCallbackParams(string param)
		{
			string[] p = param.Split(new char[] { ':' }, 2);
			string v = p.Length > 1 ? p[1] : "";
			accountManagerEventResult = (KTAccountManagerEvent)Enum.Parse(typeof(KTAccountManagerEvent), p[0]);
			if (accountManagerEventResult == KTAccountManagerEvent.Error)
				playError = new KTError { code = 1, description = v };
			else
				oneUser = statusUser = new KTUser { nickname = v };
		}
	}

	public static void SetLoginStatusChange(MonoBehaviour target, Callback callback) { }

	// The nickname is taken as given and answered as an edited user.
	public static void setNickname(string nickname, MonoBehaviour target, Callback callback)
	{
		KTPlay.Calls.Add("setNickname(" + nickname + ")");
		callback("EditUser:" + nickname);
	}
}
