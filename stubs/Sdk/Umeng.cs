// Stand-in for the Umeng analytics SDK (Umeng.Analytics, Umeng.GA): every call does nothing.
namespace Umeng
{
	public class Analytics
	{
		public static void StartWithAppKeyAndChannelId(string appKey, string channelId) { }
		public static void SetLogEnabled(bool value) { }
		public static string GetDeviceInfo() { return string.Empty; }
	}

	public class GA : Analytics
	{
		public static void SetUserLevel(int level) { }
		public static void ProfileSignIn(string userId, string provider) { }
		public static void Pay(double cash, int source, double coin) { }
		public static void Buy(string item, int amount, double price) { }
		public static void Use(string item, int amount, double price) { }
		public static void StartLevel(string level) { }
		public static void FinishLevel(string level) { }
		public static void FailLevel(string level) { }
		public static void Bonus(double coin, int source) { }
	}
}
