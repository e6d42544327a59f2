// Stand-in for the MSDK sign-in SDK (namespace Msdk): QQ / WeChat sign-in succeeds at once with a local account
// id, answered as a login notice to the game's MSDKPlugins component.
using System.Text.Json;
using UnityEngine;

namespace Msdk
{
	public class LoginRet
	{
		public int flag;
		public string desc = "";
		public int platform;
		public string open_id = "";

		static readonly JsonSerializerOptions options = new JsonSerializerOptions { IncludeFields = true };

		public static LoginRet ParseJson(string json) { return Parse<LoginRet>(json); }

		internal static T Parse<T>(string json) where T : LoginRet
		{
			try { return JsonSerializer.Deserialize<T>(json, options); }
			catch (JsonException) { return null; }
		}

		public override string ToString() { return JsonSerializer.Serialize(this, GetType(), options); }
	}

	public class WakeupRet : LoginRet
	{
		public static new WakeupRet ParseJson(string json) { return Parse<WakeupRet>(json); }
	}

	public class WGPlatform
	{
		// The account id every sign-in answers with.
		public static string LocalOpenId = "local";

		const string key = "MSDK.platform";	// platform of the last sign-in (1 WeChat, 2 QQ), kept for the auto login
		static WGPlatform instance;

		public static WGPlatform Instance { get { return instance ?? (instance = new WGPlatform()); } }

		public void WGLoginQQ() { Login(2); }

		public void WGLoginWX() { Login(1); }

		// Signs in again on the last platform; without one, answers -2 (auto login failed).
		public void WGLoginWithLocalInfo()
		{
			int platform = PlayerPrefs.GetInt(key, 0);
			if (platform == 0)
				Notify(new LoginRet { flag = -2, desc = "no local login" });
			else
				Login(platform);
		}

		public void WGLogout() { PlayerPrefs.DeleteKey(key); }

		// No other account ever wakes the game, so there is nothing to switch to.
		public bool WGSwitchUser(bool flag) { return false; }

		void Login(int platform)
		{
			PlayerPrefs.SetInt(key, platform);
			Notify(new LoginRet { platform = platform, open_id = LocalOpenId });
		}

		static void Notify(LoginRet ret)
		{
			foreach (MonoBehaviour b in Object.FindObjectsOfType(typeof(MonoBehaviour)))
				if (b.GetType().Name == "MSDKPlugins")
					b.gameObject.SendMessage("OnLoginNotify", ret.ToString());
		}
	}
}
