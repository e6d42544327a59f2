// Stand-in for the game server's player record, held in memory.
using System;
using System.Collections.Generic;
using msg;

namespace GameServer
{
	public partial class Account
	{
		public long AccountSeq;
		public string Id;
		public string Password;
		public string Nickname = string.Empty;
		public int Level = 1;
		public int Exp;
		public int Cash;
		public int Coin;
		public int Ticket;
		public int SpecialTicket;
		/// <summary>
		/// When the ticket refill last ran (Server.Ticketing).
		/// </summary>
		public DateTime TicketingTime = DateTime.Now;
		public int BestScore;
		public int WeeklyBestScore;
		public int LastWeekScore;
		public int LastPlayCharId;
		public int LastPlayPetId;
		public int NextMap;
		public int GalnoZa;
		public int TotalPlayCount;
		public int TodayLadderCount;
		public int NextRivalId;
		/// <summary>
		/// The day the daily reward was last given.
		/// </summary>
		public DateTime DailyRewardDay = DateTime.MinValue;
		public bool AllowMessage = true;
		public bool Review;
		public int Gold, Silver, Bronze;
		public int SkillA, SkillB, SkillC;
		/// <summary>
		/// The key of the run in progress (GameStart to GameOver), else null.
		/// </summary>
		public string GameKey;
		public bool LadderRun, LevelX2Run;
		public List<CharInfo> Chars = new List<CharInfo>();
		public List<PetInfo> Pets = new List<PetInfo>();
		public List<ItemInfo> Items = new List<ItemInfo>();
		public List<TreasureInfo> Treasures = new List<TreasureInfo>();
		public List<GearInfo> Gears = new List<GearInfo>();
		public List<PostInfo> Posts = new List<PostInfo>();
		/// <summary>
		/// Friends and the friend requests received, by AccountSeq.
		/// </summary>
		public List<long> Friends = new List<long>();
		public List<long> FriendReqs = new List<long>();
		/// <summary>
		/// When a ticket was last sent to / help last asked of each friend.
		/// </summary>
		public Dictionary<long, DateTime> TicketSent = new Dictionary<long, DateTime>();
		public Dictionary<long, DateTime> HelpAsked = new Dictionary<long, DateTime>();
		/// <summary>
		/// Each message sent today (FriendMessage), each player invited (Invite), when a medal was last taken (Medal).
		/// </summary>
		public List<DateTime> MessagesSent = new List<DateTime>();
		public Dictionary<long, DateTime> Invited = new Dictionary<long, DateTime>();
		public DateTime MedalTime = DateTime.MinValue;
		/// <summary>
		/// The last request seen (Server.Roll), and whether this week's first connection is still to be told.
		/// </summary>
		public DateTime Seen = DateTime.MinValue;
		public bool FirstConnThisWeek;
		/// <summary>
		/// The first-purchase offers still open (1k, 5k, 10k, 30k, 50k).
		/// </summary>
		public bool[] FirstCashAvail = { true, true, true, true, true };
		/// <summary>
		/// The key of the last run reported, to tell a repeated GameOver.
		/// </summary>
		public string LastGameKey;

		public Account(long accountSeq, string id, string password)
		{
			AccountSeq = accountSeq;
			Id = id;
			Password = password;
		}

		public ItemInfo Item(int itemId)
		{
			ItemInfo item = Items.Find(i => i.ItemId == itemId);
			if (item == null)
			{
				item = new ItemInfo { ItemId = itemId, ItemAmount = 0 };
				Items.Add(item);
			}
			return item;
		}
	}
}
