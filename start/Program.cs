using System;
using System.Collections.Generic;
using System.Threading;
using UnityEngine;

/// <summary>
/// The start: does the engine's part from the first scene on, and follows the levels the code loads.
/// Usage: ID PASSWORD [PORT] (the server info's port otherwise).
/// </summary>
public static class Program
{
	public static int Main(string[] args)
	{
		if (args.Length < 2)
		{
			Console.WriteLine("usage: ID PASSWORD [PORT]");
			return 2;
		}
		return Run(args[0], args[1], args.Length > 2 ? int.Parse(args[2]) : 0) ? 0 : 1;
	}

	/// <summary>
	/// Loads the first scene and runs the frames, doing what the player does on each screen (skips the
	/// story, logs in, or signs up when the login fails, taps through the tutorial, sets the nickname,
	/// skips the tutorial run, touches to enter) until the menu level is loaded with the player's data.
	/// Prints each level loaded, then the player's state. False if the menu isn't reached in time.
	/// </summary>
	public static bool Run(string id, string pw, int port = 0, int seconds = 60)
	{
		Host.Reset(false);
		Host.LevelLoaded += level =>
		{
			Console.WriteLine("level: " + level);
			Scenes.Build(level);
		};
		Application.LoadLevel("Logo");
		Host.Frame();
		if (port != 0)
			UserData.mServerInfoData.LoginServerPort = port.ToString();
		int logins = 0;
		bool waiting = false;
		float tapAt = 0;
		DateTime end = DateTime.Now.AddSeconds(seconds);
		while (!(Application.loadedLevelName.ToLower() == "menu0403" && UserData.mNetMain.netState == NET_STATE._FirstOk))
		{
			if (DateTime.Now > end)
				return false;
			NetMain net = UserData.mNetMain;
			string level = Application.loadedLevelName;
			if (level == "FirstStory")
				((FirstStory)UnityEngine.Object.FindObjectOfType(typeof(FirstStory))).skipButton.SimulateClick();
			else if (level == "tuto" && net.m_accountSeq == 0)
			{
				// The sign-in: the login the prompt sends; when it fails (no such ID), its error
				// pop-up is closed and the sign-up is sent.
				if (UserData.b_NetError && logins < 2)
				{
					((PopUpWin)UnityEngine.Object.FindObjectOfType(typeof(PopUpWin))).u_Btn_OK.SimulateClick();
					waiting = false;
				}
				else if (!waiting && logins < 2 && UnityEngine.Object.FindObjectOfType(typeof(LoginPrompt_MSDKCode)) != null)
				{
					waiting = true;
					if (logins++ == 0)
						net.SendLoginCS(id, pw);
					else
						net.SendRegisterCS(id, pw);
				}
			}
			else if (level == "tuto" && net.netState == NET_STATE._FirstOk)
			{
				WorldRank_NickInputCode nick = (WorldRank_NickInputCode)UnityEngine.Object.FindObjectOfType(typeof(WorldRank_NickInputCode));
				if (nick != null && nick.isActiveAndEnabled && Host.Keyboard == null)
				{
					// The nickname step: the ID's first six characters.
					nick.u_Btn_Input.SimulateClick();
					Host.Keyboard.text = id.Length > 6 ? id.Substring(0, 6) : id;
					Host.Keyboard.done = true;
					Host.Frames(2);
					nick.u_Btn_OK.SimulateClick();
				}
				else if (Time.time > tapAt)
				{
					// A tap: through the tutorial's dialogue, or to enter.
					tapAt = Time.time + 0.5f;
					Host.MouseDown(Vector3.zero);
					Host.MouseUp(Vector3.zero);
				}
			}
			else if (level == "tutoMap" && Time.time > tapAt)
			{
				// A tap through the run's intro; then the tutorial run is skipped with its pause button.
				tapAt = Time.time + 0.5f;
				GameObject pause = GameObject.Find("Btn_Pause");
				if (UnityEngine.Object.FindObjectOfType(typeof(StartAni2)) != null)
				{
					Host.MouseDown(Vector3.zero);
					Host.MouseUp(Vector3.zero);
				}
				else if (pause != null)
					pause.GetComponent<tk2dButton>().SimulateClick();
			}
			Host.Frame();
			Thread.Sleep(1);
		}
		Console.WriteLine("nickname: " + UserData.myUserData.nickName);
		Console.WriteLine("level: " + UserData.level);
		Console.WriteLine("coins: " + UserData.gold);
		Console.WriteLine("cash: " + UserData.cash);
		Console.WriteLine("tickets: " + UserData.ticket);
		List<string> chars = new List<string>();
		foreach (KeyValuePair<int, CharData> c in txtDataLoad.mCharData)
			if (c.Value.upGrade >= 0)
				chars.Add(c.Value.name + " (" + c.Key + ", level " + c.Value.upGrade + ")");
		Console.WriteLine("characters: " + string.Join(", ", chars));
		return true;
	}
}
