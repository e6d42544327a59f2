// Stand-in for the Umeng analytics SDK (Umeng.Analytics, Umeng.GA): every call is only recorded.
using System.Collections.Generic;

namespace Umeng
{
	public class Analytics
	{
		/// <summary>Every call made, as "method(args)".</summary>
		public static List<string> Calls = new List<string>();

		protected static void Record(string name, params object[] args) { Calls.Add(name + "(" + string.Join(", ", args) + ")"); }

		public static void StartWithAppKeyAndChannelId(string appKey, string channelId) { Record("StartWithAppKeyAndChannelId", appKey, channelId); }
		public static void SetLogEnabled(bool value) { Record("SetLogEnabled", value); }
		public static string GetDeviceInfo() { Record("GetDeviceInfo"); return string.Empty; }
	}

	public class GA : Analytics
	{
		public static void SetUserLevel(int level) { Record("SetUserLevel", level); }
		public static void ProfileSignIn(string userId, string provider) { Record("ProfileSignIn", userId, provider); }
		public static void Pay(double cash, int source, double coin) { Record("Pay", cash, source, coin); }
		public static void Buy(string item, int amount, double price) { Record("Buy", item, amount, price); }
		public static void Use(string item, int amount, double price) { Record("Use", item, amount, price); }
		public static void StartLevel(string level) { Record("StartLevel", level); }
		public static void FinishLevel(string level) { Record("FinishLevel", level); }
		public static void FailLevel(string level) { Record("FailLevel", level); }
		public static void Bonus(double coin, int source) { Record("Bonus", coin, source); }
	}
}
