using System;
using System.Threading;
using GameServer;
using UnityEngine;
using Xunit;

// The engine, UserData and NetMain are process-wide: the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// What the tests share: one game server stand-in on loopback, a fresh engine and player state per
/// test, and the engine's frames run with real time between them for the socket.
/// </summary>
public static class Play
{
	public static readonly Server Server = StartServer();
	static int accounts;

	static Server StartServer()
	{
		Server s = new Server(0);
		s.Start();
		return s;
	}

	/// <summary>
	/// A new engine and player state, as at the program's start, with nothing saved; the level given is loaded.
	/// </summary>
	public static void Reset(string level = "tuto")
	{
		if (UserData.mNetMain != null)
			UserData.mNetMain.Close();
		Host.Reset(true);
		Host.LevelLoaded += Scenes.Build;
		Restore(typeof(UserData));
		// the tables hold the player's progress too (owned treasures, opened maps...)
		Restore(typeof(txtDataLoad));
		Restore(typeof(StaticMenuData));
		Restore(typeof(conVersion));
		Restore(typeof(AssetBundleLoad));
		// a load the last engine dropped mid-way holds no more
		AssetBundleLoad.loading = false;
		txtDataLoad.TextData("", "");
		// The events BasicData puts in UserData (emptied by its initializer above).
		BasicData.init();
		// What the Logo's Start does at the program's start: the Android bridge and the analytics objects.
		Plugins.Instance.Init();
		Application.LoadLevel(level);
		Host.Frame();
	}

	static readonly System.Collections.Generic.Dictionary<System.Reflection.FieldInfo, object> initial = new System.Collections.Generic.Dictionary<System.Reflection.FieldInfo, object>();

	/// <summary>
	/// Puts the static fields of the type back to their values at the first reset (the runtime runs a type
	/// initializer only once): collections and objects come back as fresh copies of those values.
	/// </summary>
	static void Restore(Type type)
	{
		foreach (System.Reflection.FieldInfo f in type.GetFields(System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic))
		{
			if (f.IsLiteral || f.IsInitOnly)
				continue;
			object v;
			if (!initial.TryGetValue(f, out v))
				initial[f] = v = Copy(f.GetValue(null));
			f.SetValue(null, Copy(v));
		}
	}

	static object Copy(object v, int depth = 0)
	{
		if (v == null || v is string || v.GetType().IsValueType || v is Delegate || v is UnityEngine.Object || v is System.Xml.XmlNode || v is Type || depth > 6)
			return v;
		if (v is Array)
		{
			Array a = (Array)((Array)v).Clone();
			if (a.Rank == 1)
				for (int i = 0; i < a.Length; i++)
					a.SetValue(Copy(a.GetValue(i), depth + 1), i);
			return a;
		}
		if (v is System.Collections.IDictionary)
		{
			System.Collections.IDictionary d = (System.Collections.IDictionary)Activator.CreateInstance(v.GetType());
			foreach (System.Collections.DictionaryEntry e in (System.Collections.IDictionary)v)
				d[e.Key] = Copy(e.Value, depth + 1);
			return d;
		}
		if (v is System.Collections.IList)
		{
			System.Collections.IList l = (System.Collections.IList)Activator.CreateInstance(v.GetType());
			foreach (object e in (System.Collections.IList)v)
				l.Add(Copy(e, depth + 1));
			return l;
		}
		if (v is System.Collections.IEnumerable)
			return Activator.CreateInstance(v.GetType(), v);
		object c = typeof(object).GetMethod("MemberwiseClone", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(v, null);
		foreach (System.Reflection.FieldInfo f in v.GetType().GetFields(System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic))
			f.SetValue(c, Copy(f.GetValue(v), depth + 1));
		return c;
	}

	/// <summary>
	/// Runs frames, with a millisecond of real time between them, until cond holds (at most ten seconds).
	/// </summary>
	public static bool Until(Func<bool> cond)
	{
		DateTime end = DateTime.Now.AddSeconds(10);
		while (!cond())
		{
			if (DateTime.Now > end)
				return false;
			Host.Frame();
			Thread.Sleep(1);
		}
		return true;
	}

	/// <summary>
	/// NetMain as the first scene holds it, pointed at the server stand-in (or the one given) and on the game server.
	/// </summary>
	public static NetMain Connect(Server server = null)
	{
		NetMain net = Host.Build<NetMain>("NetMain");
		UserData.mServerInfoData.LoginServerPort = (server ?? Server).Port.ToString();
		net.netInit();
		Assert.True(Until(() => net.m_NetManager.GetState() == csNet.NetManager.SERVER_CONNECT_STATE.GAME_SERVER));
		return net;
	}

	/// <summary>
	/// A new account signed up with ID and password, its data loaded.
	/// </summary>
	public static NetMain SignUp()
	{
		NetMain net = Connect();
		string id = "player" + Interlocked.Increment(ref accounts) + "_" + Guid.NewGuid().ToString("N").Substring(0, 6);
		net.SendRegisterCS(id, "pw");
		Assert.True(Until(() => net.netState == NET_STATE._FirstOk));
		return net;
	}

	/// <summary>
	/// Taps the field, then types the text in its keyboard.
	/// </summary>
	public static void Type(tk2dUIItem field, string text)
	{
		field.SimulateClick();
		Host.Keyboard.text = text;
		Host.Keyboard.done = true;
		Host.Frames(2);
	}

	/// <summary>
	/// Loads the main menu and goes through its first pop-ups as a player does (a new player's nickname step
	/// ended by its window's close, as a name there is the paid change; the day's attendance card scratched and
	/// its reward taken), until it gives its buttons back.
	/// </summary>
	public static void Menu()
	{
		Application.LoadLevel("Menu0403");
		MenuPopUps();
	}

	/// <summary>
	/// Goes through the first pop-ups of the menu just loaded, until it gives its buttons back.
	/// </summary>
	public static void MenuPopUps()
	{
		Assert.True(Until(() => StaticMenuData.mRightUiCode != null && StaticMenuData.mRightUiCode.b_popUp));
		WorldRank_NickInputCode nick = (WorldRank_NickInputCode)UnityEngine.Object.FindObjectOfType(typeof(WorldRank_NickInputCode));
		if (nick != null)
		{
			Assert.True(nick.u_Btn_Close2.SimulateClick());
			Assert.True(Until(() => StaticMenuData.mRightUiCode.b_popUp && nick == null));
		}
		if (UnityEngine.Object.FindObjectOfType(typeof(AttendanceEventPopWinCode)) != null)
		{
			Assert.True(Until(() => UserData.b_dailyRewarded && UserData.mNetMain.netState == NET_STATE._FirstOk));
			Scratch();
			PopUpWin[] reward = (PopUpWin[])UnityEngine.Object.FindObjectsOfType(typeof(PopUpWin));
			Assert.True(reward[reward.Length - 1].u_Btn_OK.SimulateClick());
		}
		Assert.True(Until(() => StaticMenuData.mRightUiCode.b_popUp && StaticMenuData.mRightUiCode.u_Ready.collider.enabled));
	}

	/// <summary>
	/// Scratches the attendance card at 35 points 50 units apart, one a frame.
	/// </summary>
	public static void Scratch()
	{
		for (int x = -150; x <= 150; x += 50)
			for (int y = -100; y <= 100; y += 50)
			{
				Host.MouseDown(new Vector3(x, y, 0));
				Host.Frame();
			}
		Host.MouseUp(Vector3.zero);
		Host.Frame();
	}

	/// <summary>
	/// Sends what the action sends and runs frames until NetMain has its reply.
	/// </summary>
	public static void Request(Action action)
	{
		action();
		Assert.True(Until(() => UserData.mNetMain.netState != NET_STATE._Sending));
	}

	/// <summary>
	/// The server's account of the player who is logged in.
	/// </summary>
	public static Account Account
	{
		get { lock (Server.Lock) return Server.Accounts[UserData.mNetMain.m_accountSeq]; }
	}
}
