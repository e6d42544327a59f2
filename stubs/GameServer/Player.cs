// Stand-in for the game server's player requests: the player's data, nickname, options and the run.
using System;
using System.Collections.Generic;
using System.Xml;
using msg;
using Thrift.Protocol;

namespace GameServer
{
	public partial class Server
	{
		void RegisterPlayerHandlers()
		{
			On<ReqUserInfo_CS>(EM_PACKET_TYPE.MSG_REQ_USERINFO_CS, EM_PACKET_TYPE.MSG_REQ_USERINFO_SC, UserInfo);
			On<ReqFriendInfo_CS>(EM_PACKET_TYPE.MSG_REQ_FRIENDINFO_CS, EM_PACKET_TYPE.MSG_REQ_FRIENDINFO_SC, FriendInfos);
			On<ReqFriendStat_CS>(EM_PACKET_TYPE.MSG_REQ_FRIENDSTAT_CS, EM_PACKET_TYPE.MSG_REQ_FRIENDSTAT_SC, FriendStats);
			On<ReqCharInfo_CS>(EM_PACKET_TYPE.MSG_REQ_CHARINFO_CS, EM_PACKET_TYPE.MSG_REQ_CHARINFO_SC, (s, r) => new ReqCharInfo_SC { Characters = s.Account.Chars });
			On<ReqPetInfo_CS>(EM_PACKET_TYPE.MSG_REQ_PETINFO_CS, EM_PACKET_TYPE.MSG_REQ_PETINFO_SC, (s, r) => new ReqPetInfo_SC { Pets = s.Account.Pets });
			On<ReqTreasureInfo_CS>(EM_PACKET_TYPE.MSG_REQ_TREASUREINFO_CS, EM_PACKET_TYPE.MSG_REQ_TREASUREINFO_SC, (s, r) => new ReqTreasureInfo_SC { Treasures = s.Account.Treasures });
			On<ReqItemInfo_CS>(EM_PACKET_TYPE.MSG_REQ_ITEMINFO_CS, EM_PACKET_TYPE.MSG_REQ_ITEMINFO_SC, (s, r) => new ReqItemInfo_SC { Items = s.Account.Items });
			On<ReqGearInfo_CS>(EM_PACKET_TYPE.MSG_REQ_GEARINFO_CS, EM_PACKET_TYPE.MSG_REQ_GEARINFO_SC, (s, r) => new ReqGearInfo_SC { Gears = s.Account.Gears });
			On<ReqGameInfo_CS>(EM_PACKET_TYPE.MSG_REQ_GAMEINFO_CS, EM_PACKET_TYPE.MSG_REQ_GAMEINFO_SC, GameInfo);
			On<ReqRandomBoxInfo_CS>(EM_PACKET_TYPE.MSG_REQ_RANDOMBOXINFO_CS, EM_PACKET_TYPE.MSG_REQ_RANDOMBOXINFO_SC, (s, r) => new ReqRandomBoxInfo_SC { Info = s.Account.RandomBox });
			On<ReqSocialSlotInfo_CS>(EM_PACKET_TYPE.MSG_REQ_SOCIALSLOTINFO_CS, EM_PACKET_TYPE.MSG_REQ_SOCIALSLOTINFO_SC, (s, r) => new ReqSocialSlotInfo_SC { Info = s.Account.Slots });
			On<ReqEventInfo_CS>(EM_PACKET_TYPE.MSG_REQ_EVENTINFO_CS, EM_PACKET_TYPE.MSG_REQ_EVENTINFO_SC, EventInfo);
			On<ReqNickSetup_CS>(EM_PACKET_TYPE.MSG_REQ_NICK_SETUP_CS, EM_PACKET_TYPE.MSG_REQ_NICK_SETUP_SC, NickSetup);
			On<NickChange_CS>(EM_PACKET_TYPE.MSG_NICK_CHANGE_CS, EM_PACKET_TYPE.MSG_NICK_CHANGE_SC, NickChange);
			On<AllowMessage_CS>(EM_PACKET_TYPE.MSG_ALLOW_MESSAGE_CS, EM_PACKET_TYPE.MSG_ALLOW_MESSAGE_SC, AllowMessage);
			On<Withdraw_CS>(EM_PACKET_TYPE.MSG_WITHDRAW_CS, EM_PACKET_TYPE.MSG_WITHDRAW_SC, Withdraw);
			On<GameStart_CS>(EM_PACKET_TYPE.MSG_GAME_START_CS, EM_PACKET_TYPE.MSG_GAME_START_SC, GameStart);
			On<GameOver_CS>(EM_PACKET_TYPE.MSG_GAME_OVER_CS, EM_PACKET_TYPE.MSG_GAME_OVER_SC, GameOver);
		}

		/// <summary>
		/// Gives back the tickets refilled since TicketingTime (one per TicketingCycle up to TicketingMax);
		/// the seconds until the next one, 0 when full.
		/// </summary>
		public int Ticketing(Account a)
		{
			int cycle = Setting("TicketingCycle"), max = Setting("TicketingMax");
			if (a.Ticket >= max)
			{
				a.TicketingTime = DateTime.Now;
				return 0;
			}
			int n = (int)((DateTime.Now - a.TicketingTime).TotalSeconds / cycle);
			a.Ticket = Math.Min(max, a.Ticket + n);
			a.TicketingTime = a.TicketingTime.AddSeconds((double)n * cycle);
			return a.Ticket >= max ? 0 : cycle - (int)(DateTime.Now - a.TicketingTime).TotalSeconds;
		}

		/// <summary>
		/// Adds experience; each level of the Reward table reached raises Level and gives its cash and coins.
		/// </summary>
		public void AddExp(Account a, int exp)
		{
			a.Exp += exp;
			XmlElement next;
			while ((next = (XmlElement)Table("Reward").SelectSingleNode("LvReward[@lv='" + (a.Level + 1) + "']")) != null
				&& a.Exp >= int.Parse(next.GetAttribute("exp")))
			{
				a.Level++;
				a.Cash += int.Parse(next.GetAttribute("rewardCash"));
				a.Coin += int.Parse(next.GetAttribute("rewardCoin"));
			}
		}

		/// <summary>
		/// When this week began: the last ScoreResetWeekday at ScoreResetTime o'clock.
		/// </summary>
		public DateTime WeekStart()
		{
			DateTime start = DateTime.Today.AddHours(Setting("ScoreResetTime"));
			start = start.AddDays(-(((int)start.DayOfWeek - Setting("ScoreResetWeekday") + 7) % 7));
			return start > DateTime.Now ? start.AddDays(-7) : start;
		}

		/// <summary>
		/// On an account's first request of a day / week: the daily ladder count restarts; the weekly best
		/// becomes last week's score, and the week's first connection is told once (UserInfo).
		/// </summary>
		void Roll(Account a)
		{
			if (a.Seen.Date < DateTime.Today)
				a.TodayLadderCount = 0;
			if (a.Seen < WeekStart())
			{
				a.LastWeekScore = a.WeeklyBestScore;
				a.WeeklyBestScore = 0;
				a.FirstConnThisWeek = true;
				// the week's rivals anew
				a.NextRivalId = 0;
			}
			a.Seen = DateTime.Now;
		}

		TBase UserInfo(Session s, ReqUserInfo_CS req)
		{
			Account a = s.Account;
			bool first = a.FirstConnThisWeek;
			a.FirstConnThisWeek = false;
			return new ReqUserInfo_SC
			{
				AccountSeq = a.AccountSeq, Uid = a.AccountSeq, Level = a.Level, Exp = a.Exp, Cash = a.Cash, Coin = a.Coin,
				Ticket = a.Ticket, SpecialTicket = a.SpecialTicket, TicketingRemainSec = Ticketing(a),
				BestScore = a.BestScore, WeeklyBestScore = a.WeeklyBestScore, LastWeekScore = a.LastWeekScore,
				LastPlayCharId = a.LastPlayCharId, LastPlayPetId = a.LastPlayPetId, NextMap = a.NextMap, GalnoZa = a.GalnoZa,
				DailyRewarded = a.DailyRewardDay == DateTime.Today, AllowMessage = a.AllowMessage, Review = a.Review,
				FirstConnThisWeek = first, FriendMsgTodayCount = a.MessagesSent.FindAll(t => t.Date == DateTime.Today).Count,
				TodayTicketCount = Today(a.TicketSent), InviteCountToday = Today(a.Invited), InviteCountTotal = a.Invited.Count,
				MedalThisWeek = a.MedalTime >= WeekStart(), Gold = a.Gold, Silver = a.Silver, Bronze = a.Bronze,
				SkillA = a.SkillA, SkillB = a.SkillB, SkillC = a.SkillC, TodayLadderCount = a.TodayLadderCount, NextRivalId = a.NextRivalId,
			};
		}

		static int Today(Dictionary<long, DateTime> times)
		{
			int n = 0;
			foreach (DateTime t in times.Values)
				if (t.Date == DateTime.Today)
					n++;
			return n;
		}

		/// <summary>
		/// One MSG_REQ_FRIENDINFO_SC per friend (none without friends).
		/// </summary>
		TBase FriendInfos(Session s, ReqFriendInfo_CS req)
		{
			foreach (long seq in s.Account.Friends)
			{
				Account f;
				if (Accounts.TryGetValue(seq, out f))
					s.Send(EM_PACKET_TYPE.MSG_REQ_FRIENDINFO_SC, new FriendInfo
					{
						AccountSeq = f.AccountSeq, Uid = f.AccountSeq, Nick = f.Nickname, Level = f.Level, BestScore = f.BestScore,
						WeeklyBestScore = f.WeeklyBestScore, LastWeekScore = f.LastWeekScore, LastPlayCharId = f.LastPlayCharId,
						LastPlayPetId = f.LastPlayPetId, AllowMessage = f.AllowMessage, Gold = f.Gold, Silver = f.Silver, Bronze = f.Bronze,
					});
			}
			return null;
		}

		/// <summary>
		/// One MSG_REQ_FRIENDSTAT_SC per friend: the ticket cool-down, help asked today; a friend already plays, so no invite.
		/// </summary>
		TBase FriendStats(Session s, ReqFriendStat_CS req)
		{
			Account a = s.Account;
			int cool = Setting("SendTicketCoolTime");
			foreach (long seq in a.Friends)
			{
				DateTime sent, asked;
				int remain = a.TicketSent.TryGetValue(seq, out sent) ? Math.Max(0, cool - (int)(DateTime.Now - sent).TotalSeconds) : 0;
				s.Send(EM_PACKET_TYPE.MSG_REQ_FRIENDSTAT_SC, new FriendStatus
				{
					Uid = seq, CanSendInvite = false, InviteHistory = false,
					TodayHelp = a.HelpAsked.TryGetValue(seq, out asked) && asked.Date == DateTime.Today,
					TicketSendRemainSec = remain,
				});
			}
			return null;
		}

		/// <summary>
		/// Done when no run is open, else the open run's key.
		/// </summary>
		TBase GameInfo(Session s, ReqGameInfo_CS req)
		{
			ReqGameInfo_SC reply = new ReqGameInfo_SC { Done = s.Account.GameKey == null };
			if (s.Account.GameKey != null)
				reply.GameKey = s.Account.GameKey;
			return reply;
		}

		TBase EventInfo(Session s, ReqEventInfo_CS req)
		{
			bool[] f = s.Account.FirstCashAvail;
			return new ReqEventInfo_SC { Avail1k = f[0], Avail5k = f[1], Avail10k = f[2], Avail30k = f[3], Avail50k = f[4] };
		}

		/// <summary>
		/// The nickname rule the client tells the player: 2 to 6 characters, not taken.
		/// </summary>
		int NickCheck(Account a, string nick)
		{
			if (nick == null || nick.Length < 2)
				return -1;
			if (nick.Length > 6)
				return 1;
			foreach (Account o in Accounts.Values)
				if (o != a && o.Nickname == nick)
					return 2;
			return 0;
		}

		TBase NickSetup(Session s, ReqNickSetup_CS req)
		{
			Account a = s.Account;
			NickSetupResult result = NickSetupResult.SUCCESS;
			int check = NickCheck(a, req.Nick);
			if (a == null)
				result = NickSetupResult.ERROR_USER;
			else if (a.Nickname.Length > 0)
				result = NickSetupResult.ERROR_SETUP;
			else if (check != 0)
				result = check < 0 ? NickSetupResult.ERROR_TOO_SHORT : check == 1 ? NickSetupResult.ERROR_TOO_LONG : NickSetupResult.ERROR_ALREADY;
			else
				a.Nickname = req.Nick;
			return new ReqNickSetup_SC { Result = result, Nick = req.Nick ?? string.Empty };
		}

		/// <summary>
		/// A change of a set nickname costs NickChangeCash.
		/// </summary>
		TBase NickChange(Session s, NickChange_CS req)
		{
			Account a = s.Account;
			if (a == null)
				return new NickChange_SC { Result = NickChangeResult.ERROR_USER, Nick = string.Empty, Cash = 0 };
			NickChangeResult result = NickChangeResult.SUCCESS;
			int check = NickCheck(a, req.Nick), cost = Setting("NickChangeCash");
			if (check != 0)
				result = check < 0 ? NickChangeResult.ERROR_TOO_SHORT : check == 1 ? NickChangeResult.ERROR_TOO_LONG : NickChangeResult.ERROR_ALREADY;
			else if (a.Cash < cost)
				result = NickChangeResult.ERROR_CASH;
			else
			{
				a.Cash -= cost;
				a.Nickname = req.Nick;
			}
			return new NickChange_SC { Result = result, Nick = a.Nickname, Cash = a.Cash };
		}

		TBase AllowMessage(Session s, AllowMessage_CS req)
		{
			if (s.Account == null)
				return new AllowMessage_SC { Result = AllowMessageResult.ERROR_USER, Allow = req.Allow };
			s.Account.AllowMessage = req.Allow;
			return new AllowMessage_SC { Result = AllowMessageResult.SUCCESS, Allow = s.Account.AllowMessage };
		}

		/// <summary>
		/// Removes the account, and it from every friend list.
		/// </summary>
		TBase Withdraw(Session s, Withdraw_CS req)
		{
			Account a = s.Account;
			if (a == null)
				return new Withdraw_SC { Result = WithdrawResult.ERROR_USER };
			if (req.Id != null && req.Id != a.Id)
				return new Withdraw_SC { Result = WithdrawResult.ERROR_ID };
			Accounts.Remove(a.AccountSeq);
			foreach (Account o in Accounts.Values)
			{
				o.Friends.Remove(a.AccountSeq);
				o.FriendReqs.Remove(a.AccountSeq);
			}
			s.Account = null;
			return new Withdraw_SC { Result = WithdrawResult.SUCCESS };
		}

		/// <summary>
		/// Starts a run: a ticket (or special ticket) is spent, a restart costs RestartCash instead, a ladder run past
		/// FreeDailyLadder costs LadderRegisterCash. Uses one of each item held (the premium ones only with PremiumItem).
		/// </summary>
		TBase GameStart(Session s, GameStart_CS req)
		{
			Account a = s.Account;
			GameStart_SC reply = new GameStart_SC { GameKey = string.Empty, MapId = req.MapId, CharId = req.CharId, PetId = req.PetId };
			XmlElement map = (XmlElement)Table("Map").SelectSingleNode("Map[@ID='" + req.MapId + "']");
			int remain = a == null ? 0 : Ticketing(a);
			int cash = (req.Restart ? Setting("RestartCash") : 0) + (req.Ladder && a != null && a.TodayLadderCount >= Setting("FreeDailyLadder") ? Setting("LadderRegisterCash") : 0);
			if (a == null)
				reply.Result = GameStartResult.ERROR_USER;
			else if (!a.Chars.Exists(c => c.CharId == req.CharId))
				reply.Result = GameStartResult.ERROR_CHAR;
			else if (!a.Pets.Exists(p => p.PetId == req.PetId))
				reply.Result = GameStartResult.ERROR_PET;
			else if (map == null)
				reply.Result = GameStartResult.ERROR_MAPID;
			else if (int.Parse(map.GetAttribute("openLevel")) > a.Level)
				reply.Result = GameStartResult.ERROR_MAP;
			else if (req.MissionHelp && !a.Posts.Exists(p => p.PostId == req.PostId))
				reply.Result = GameStartResult.ERROR_POST;
			else if (a.Cash < cash)
				reply.Result = GameStartResult.ERROR_CASH;
			else if (!req.Restart && a.Ticket + a.SpecialTicket == 0)
				reply.Result = GameStartResult.ERROR_TICKET;
			else
			{
				reply.Result = GameStartResult.SUCCESS;
				a.Cash -= cash;
				if (!req.Restart && a.Ticket > 0)
					a.Ticket--;
				else if (!req.Restart)
					a.SpecialTicket--;
				remain = Ticketing(a);
				if (req.Ladder)
					a.TodayLadderCount++;
				a.LadderRun = req.Ladder;
				a.LastPlayCharId = req.CharId;
				a.LastPlayPetId = req.PetId;
				a.GameKey = reply.GameKey = Guid.NewGuid().ToString("N");
				XmlNodeList missions = map.SelectNodes("Mission");
				reply.Mission = missions.Count > 0 ? Rand.Next(missions.Count) : 0;
				// the boxes a run holds, as the offline run has them
				reply.TreasureBoxNum = 4;
				reply.Items = new List<ItemInfo>();
				foreach (ItemInfo item in a.Items)
					if (item.ItemAmount > 0 && (item.ItemId < 4 || req.PremiumItem && item.ItemId >= 100))
					{
						item.ItemAmount--;
						reply.Items.Add(new ItemInfo { ItemId = item.ItemId, ItemAmount = item.ItemAmount });
					}
				a.LevelX2Run = reply.Items.Exists(i => i.ItemId == 1);
			}
			if (a != null)
			{
				reply.Ticket = a.Ticket;
				reply.SpecialTicket = a.SpecialTicket;
				reply.Coin = a.Coin;
				reply.Cash = a.Cash;
			}
			reply.TicketingRemainSec = remain;
			return reply;
		}

		/// <summary>
		/// Ends the open run (or the tutorial, map 0, which has none): adds the coins, the score (best and weekly best), experience (as the result window
		/// computes it: the play time, raised by expRatio percent, and 100 more for a Level x2 run) with level-ups, galnoZa points up to GalnoZaMax, a treasure of the map per box, and a cleared mission's reward.
		/// </summary>
		TBase GameOver(Session s, GameOver_CS req)
		{
			Account a = s.Account;
			GameOver_SC reply = new GameOver_SC();
			if (a == null)
				reply.Result = GameOverResult.ERROR_USER;
			else if (req.GameKey != null && req.GameKey == a.LastGameKey)
				reply.Result = GameOverResult.ERROR_DUPLICATED;
			else if (req.MapId != 0 && (a.GameKey == null || req.GameKey != a.GameKey))
				reply.Result = GameOverResult.ERROR_KEY;
			else
			{
				a.LastGameKey = a.GameKey;
				a.GameKey = null;
				reply.Result = req.Score > a.BestScore ? GameOverResult.SUCCESS_BESTSCORE : GameOverResult.SUCCESS;
				a.BestScore = Math.Max(a.BestScore, req.Score);
				a.WeeklyBestScore = Math.Max(a.WeeklyBestScore, req.Score);
				reply.OldRivalId = a.NextRivalId;
				PassRivals(a);
				if (a.LadderRun)
					LadderScore(a, req.MapId, req.Score);
				a.Coin += req.Coin;
				AddExp(a, req.Playtime + req.Playtime * (req.ExpRatio + (a.LevelX2Run ? 100 : 0)) / 100);
				a.GalnoZa = Math.Min(Setting("GalnoZaMax"), a.GalnoZa + req.GalnoZa);
				a.TotalPlayCount++;
				if (a.NextMap == 0)
					a.NextMap = 1;
				if (req.Items != null && req.Items.Contains(4) && a.Item(4).ItemAmount > 0)
					a.Item(4).ItemAmount--;
				reply.TreasuresHigh = Treasures(a, req.MapId, req.BoxHigh);
				reply.TreasuresLow = Treasures(a, req.MapId, req.BoxLow);
				if (req.MissionDone)
					MissionReward(a, req.MapId, req.MissionId, reply);
			}
			if (a != null)
			{
				reply.Exp = a.Exp;
				reply.Ticket = a.Ticket;
				reply.SpecialTicket = a.SpecialTicket;
				reply.Coin = a.Coin;
				reply.Cash = a.Cash;
				reply.BestScore = a.BestScore;
				reply.WeeklyBestScore = a.WeeklyBestScore;
				reply.NextMap = a.NextMap;
				reply.GalnoZa = a.GalnoZa;
				reply.TotalPlayCount = a.TotalPlayCount;
				reply.TodayLadderCount = a.TodayLadderCount;
				if (!reply.__isset.oldRivalId)
					reply.OldRivalId = a.NextRivalId;
				reply.NextRivalId = a.NextRivalId;
				reply.TicketingRemainSec = Ticketing(a);
			}
			return reply;
		}

		/// <summary>
		/// Gives the cleared mission's reward (its row in the Map table: rewardType, rewardValue) and names its
		/// type in the reply; a treasure's rank goes back in RewardParam2.
		/// </summary>
		void MissionReward(Account a, int mapId, int missionId, GameOver_SC reply)
		{
			XmlElement map = Row("Map", "Map", "ID", mapId);
			XmlElement mission = map == null ? null : Rows(map, "Mission").Find(m => IntAttr(m, "index") == missionId);
			if (mission == null)
				return;
			int type = IntAttr(mission, "rewardType"), value = IntAttr(mission, "rewardValue");
			Give(a, type, value, 0);
			reply.RewardType = (short)type;
			if (type == (int)RewardType.TREASURE)
				reply.RewardParam2 = a.Treasures.Find(t => t.TreasureId == value).TreasureRank;
		}

		/// <summary>
		/// The week's rivals (the Rival ScoreTable, each ratio percent of baseScore or last week's score, at
		/// least, as dataSet.makeScoreRival sets them) the weekly best has passed, from NextRivalId on: each
		/// posts its reward, one a step of rewardParam1 in last week's score times rewardParam2, up to
		/// rewardMax (as RightUiCode shows it).
		/// </summary>
		void PassRivals(Account a)
		{
			XmlElement table = Table("Reward")["Rival"]["ScoreTable"];
			List<XmlElement> rivals = Rows(table, "Rival");
			long basis = Math.Max(IntAttr(table, "baseScore"), a.LastWeekScore);
			for (; a.NextRivalId < rivals.Count && a.WeeklyBestScore >= IntAttr(rivals[a.NextRivalId], "ratio") * basis / 100; a.NextRivalId++)
			{
				XmlElement r = rivals[a.NextRivalId];
				int amount = Math.Min((1 + a.LastWeekScore / IntAttr(r, "rewardParam1")) * IntAttr(r, "rewardParam2"), IntAttr(r, "rewardMax"));
				SendPost(a, PostType.RIVAL_SCORE, null, IntAttr(r, "rewardType"), amount, 0);
			}
		}

		/// <summary>
		/// For each box, a random treasure of the map: a new one at rank 0, an owned one a rank up (to its last rank).
		/// </summary>
		List<TreasureInfo> Treasures(Account a, int mapId, int boxes)
		{
			List<TreasureInfo> got = new List<TreasureInfo>();
			XmlNodeList rows = Table("Treasure").SelectNodes("Treasure[@mapId='" + mapId + "']");
			for (int i = 0; i < boxes && rows.Count > 0; i++)
			{
				XmlElement row = (XmlElement)rows[Rand.Next(rows.Count)];
				int id = int.Parse(row.GetAttribute("ID"));
				TreasureInfo t = a.Treasures.Find(x => x.TreasureId == id);
				if (t == null)
				{
					a.Treasures.Add(t = new TreasureInfo { TreasureId = id, TreasureRank = 0, PinCode = string.Empty });
					// a first find pays the treasure's cash prize (PopUp_RewardCode shows it)
					a.Cash += int.Parse(row.GetAttribute("cash"));
				}
				else
					t.TreasureRank = Math.Min(t.TreasureRank + 1, row.SelectNodes("TreasureRank").Count - 1);
				got.Add(new TreasureInfo { TreasureId = id, TreasureRank = t.TreasureRank, PinCode = t.PinCode });
			}
			return got;
		}
	}
}
