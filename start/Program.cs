using System;
using System.Collections.Generic;
using System.Threading;
using UnityEngine;

/// <summary>
/// The start: does the engine's part from the first scene on, and follows the levels the code loads.
/// Usage: ID PASSWORD [SERVER] [PORT] (with a server number, 0 or 1, the start goes through the server
/// choice; a port other than 0 stands for the server info's).
/// </summary>
public static class Program
{
	public static int Main(string[] args)
	{
		if (args.Length < 2)
		{
			Console.WriteLine("usage: ID PASSWORD [SERVER] [PORT]");
			return 2;
		}
		return Run(args[0], args[1], args.Length > 3 ? int.Parse(args[3]) : 0, 60, args.Length > 2 ? int.Parse(args[2]) : -1) ? 0 : 1;
	}

	static T Find<T>() where T : UnityEngine.Object
	{
		return (T)UnityEngine.Object.FindObjectOfType(typeof(T));
	}

	// Types the text in the field's keyboard.
	static void Type(tk2dUIItem field, string text)
	{
		field.SimulateClick();
		Host.Keyboard.text = text;
		Host.Keyboard.done = true;
		Host.Frames(2);
	}

	/// <summary>
	/// Loads the first scene (the server choice, where a server is given, which picks it) and runs the
	/// frames, doing what the player does on each screen (skips the story, logs in on the account
	/// screens, or signs up when the login is refused, taps through the tutorial, sets the nickname,
	/// skips the tutorial run, touches to enter) until the menu level is loaded with the player's data.
	/// Prints each level loaded, then the player's state. False if the menu isn't reached in time.
	/// </summary>
	public static bool Run(string id, string pw, int port = 0, int seconds = 60, int server = -1)
	{
		Host.Reset(false);
		Host.LevelLoaded += level =>
		{
			Console.WriteLine("level: " + level);
			Scenes.Build(level);
		};
		Application.LoadLevel(server < 0 ? "Logo" : "ServerSel");
		Host.Frame();
		if (server >= 0)
		{
			ServerSel sel = Find<ServerSel>();
			(server == 0 ? sel.u_btn00 : sel.u_btn01).SimulateClick();
			Host.Frame();
		}
		if (port != 0)
			UserData.mServerInfoData.LoginServerPort = port.ToString();
		int refusals = 0, names = 0;
		bool sent = false, nicked = false;
		float tapAt = 0;
		DateTime end = DateTime.Now.AddSeconds(seconds);
		while (!(Application.loadedLevelName.ToLower() == "menu0403" && UserData.mNetMain.netState == NET_STATE._FirstOk))
		{
			if (DateTime.Now > end)
				return false;
			NetMain net = UserData.mNetMain;
			string level = Application.loadedLevelName;
			if (level == "FirstStory")
				Find<FirstStory>().skipButton.SimulateClick();
			else if (level == "tuto" && net.m_accountSeq == 0)
			{
				// The sign-in on the account screens: the ID login; when it is refused (no such ID), its
				// error pop-up is closed and the login screen's sign-up is used (a second refusal ends it).
				LoginPrompt_AccountLoginCode login = Find<LoginPrompt_AccountLoginCode>();
				LoginPrompt_SignUpCode signUp = Find<LoginPrompt_SignUpCode>();
				LoginPopUpWin shown = Find<LoginPopUpWin>();
				if (UserData.b_NetError || shown != null)
				{
					// (the sign-up's own check shows its message without the server)
					PopUpWin error = Find<PopUpWin>();
					if (++refusals == 2)
					{
						Console.WriteLine("refused: " + (shown != null ? shown.t_text.text : error.t_text.text));
						return false;
					}
					error.u_Btn_OK.SimulateClick();
					sent = false;
				}
				else if (!sent)
				{
					if (signUp != null)
					{
						Type(signUp.u_Btn_InputID, id);
						Type(signUp.u_Btn_InputPassword1, pw);
						Type(signUp.u_Btn_InputPassword2, pw);
						sent = signUp.u_Btn_SignUp.SimulateClick();
					}
					else if (login != null && refusals == 0)
					{
						Type(login.u_Btn_InputID, id);
						Type(login.u_Btn_InputPassword, pw);
						sent = login.u_Btn_Login.SimulateClick();
					}
					else if (login != null)
						login.u_Btn_SignUp.SimulateClick();
					else if (Find<LoginPrompt_AccountSelectCode>() != null)
						Find<LoginPrompt_AccountSelectCode>().u_Btn_Other.SimulateClick();
				}
			}
			else if (level == "tuto" && net.netState == NET_STATE._FirstOk)
			{
				WorldRank_NickInputCode nick = Find<WorldRank_NickInputCode>();
				PopUpWin taken = nick != null && nick.isActiveAndEnabled && nicked ? Find<PopUpWin>() : null;
				if (taken != null && taken.u_Btn_OK.SimulateClick())
				{
					// The name is refused (taken): its message is OK'd, and the next name tried.
					names++;
					nicked = false;
				}
				else if (nick != null && nick.isActiveAndEnabled && !nicked)
				{
					// The nickname step: the ID's first six characters, then the first five and a digit.
					nicked = true;
					string name = id.Length > 6 ? id.Substring(0, 6) : id;
					Type(nick.u_Btn_Input, names == 0 ? name : name.Substring(0, Math.Min(5, name.Length)) + names);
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
