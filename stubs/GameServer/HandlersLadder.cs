// Stand-in for the game server's weekly ladder per map, its rewards, and the asset ranking, from the accounts' scores.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using msg;
using Thrift.Protocol;

namespace GameServer
{
	public partial class Account
	{
		/// <summary>
		/// The start of the week LadderScores belong to; this week's and last week's best ladder score by map.
		/// </summary>
		public DateTime LadderWeek = DateTime.MinValue;
		public Dictionary<int, int> LadderScores = new Dictionary<int, int>();
		public Dictionary<int, int> LadderLastWeek = new Dictionary<int, int>();
		/// <summary>
		/// Maps whose last-week reward was taken.
		/// </summary>
		public HashSet<int> LadderRewarded = new HashSet<int>();
	}

	public partial class Server
	{
		void RegisterLadderHandlers()
		{
			On<LadderQueryRank_CS>(EM_PACKET_TYPE.MSG_LADDER_QUERY_RANK_CS, EM_PACKET_TYPE.MSG_LADDER_QUERY_RANK_SC, LadderQueryRank);
			On<LadderQueryMyRank_CS>(EM_PACKET_TYPE.MSG_LADDER_QUERY_MY_RANK_CS, EM_PACKET_TYPE.MSG_LADDER_QUERY_MY_RANK_SC, LadderQueryMyRank);
			On<LadderQueryRankLastWeek_CS>(EM_PACKET_TYPE.MSG_LADDER_QUERY_RANK_LASTWEEK_CS, EM_PACKET_TYPE.MSG_LADDER_QUERY_RANK_LASTWEEK_SC, LadderLastWeek);
			On<LadderReward_CS>(EM_PACKET_TYPE.MSG_LADDER_REWARD_CS, EM_PACKET_TYPE.MSG_LADDER_REWARD_SC, LadderReward);
			On<AssetQueryRank_CS>(EM_PACKET_TYPE.MSG_ASSET_QUERY_RANK_CS, EM_PACKET_TYPE.MSG_ASSET_QUERY_RANK_SC, AssetQueryRank);
		}

		/// <summary>
		/// Keeps a ladder run's score if it is the best of the week on that map (for GameOver).
		/// </summary>
		public void LadderScore(Account a, int mapId, int score)
		{
			LadderRoll(a);
			int best;
			if (!a.LadderScores.TryGetValue(mapId, out best) || score > best)
				a.LadderScores[mapId] = score;
		}

		/// <summary>
		/// On a new week this week's ladder becomes last week's (if it was the week before).
		/// </summary>
		void LadderRoll(Account a)
		{
			DateTime now = WeekStart();
			if (a.LadderWeek == now)
				return;
			a.LadderLastWeek = a.LadderWeek == now.AddDays(-7) ? a.LadderScores : new Dictionary<int, int>();
			a.LadderScores = new Dictionary<int, int>();
			a.LadderRewarded.Clear();
			a.LadderWeek = now;
		}

		/// <summary>
		/// The accounts with a score on the map, best first.
		/// </summary>
		List<LadderRankInfo> Ranking(int mapId, bool lastWeek)
		{
			foreach (Account x in Accounts.Values)
				LadderRoll(x);
			List<Account> list = Accounts.Values.Where(x => (lastWeek ? x.LadderLastWeek : x.LadderScores).ContainsKey(mapId))
				.OrderByDescending(x => (lastWeek ? x.LadderLastWeek : x.LadderScores)[mapId]).ToList();
			return list.Select((x, i) => new LadderRankInfo
			{
				MapId = mapId, AccountSeq = x.AccountSeq, Rank = i + 1, PctRank = (i + 1) / (double)list.Count,
				Score = (lastWeek ? x.LadderLastWeek : x.LadderScores)[mapId], Name = x.Nickname, Level = x.Level, CharId = x.LastPlayCharId, PetId = x.LastPlayPetId
			}).ToList();
		}

		TBase LadderQueryRank(Session s, LadderQueryRank_CS req)
		{
			List<LadderRankInfo> ranks = Ranking(req.MapId, false);
			return new LadderQueryRank_SC { Result = ranks.Count == 0 ? LadderQueryRankResult.ERROR_NOT_EXIST : LadderQueryRankResult.SUCCESS, Ranks = ranks };
		}

		TBase LadderQueryMyRank(Session s, LadderQueryMyRank_CS req)
		{
			LadderRankInfo mine = Ranking(req.MapId, false).Find(r => r.AccountSeq == s.Account.AccountSeq);
			return new LadderQueryMyRank_SC { Result = mine == null ? LadderQueryMyRankResult.ERROR_NOT_EXIST : LadderQueryMyRankResult.SUCCESS, Rank = mine };
		}

		/// <summary>
		/// The player's last-week ranks, one per map played.
		/// </summary>
		List<LadderRankLastWeek> LastWeekRanks(Account a)
		{
			LadderRoll(a);
			List<LadderRankLastWeek> list = new List<LadderRankLastWeek>();
			foreach (int mapId in a.LadderLastWeek.Keys.ToList())
			{
				LadderRankInfo r = Ranking(mapId, true).Find(x => x.AccountSeq == a.AccountSeq);
				list.Add(new LadderRankLastWeek { MapId = mapId, Rank = r.Rank, PctRank = r.PctRank, Score = r.Score, CharId = r.CharId, PetId = r.PetId, Rewarded = a.LadderRewarded.Contains(mapId) });
			}
			return list;
		}

		TBase LadderLastWeek(Session s, LadderQueryRankLastWeek_CS req)
		{
			List<LadderRankLastWeek> ranks = LastWeekRanks(s.Account);
			return new LadderQueryRankLastWeek_SC { Result = ranks.Count == 0 ? LadderRankLastWeekResult.ERROR_NOT_EXIST : LadderRankLastWeekResult.SUCCESS, Ranks = ranks };
		}

		/// <summary>
		/// Last week's reward on a map, posted once: the TopRank row of the rank, else the first PctRank row
		/// the percentile falls in (PctRank is a fraction, the table's bounds are percent).
		/// </summary>
		TBase LadderReward(Session s, LadderReward_CS req)
		{
			Account a = s.Account;
			LadderRankLastWeek r = LastWeekRanks(a).Find(x => x.MapId == req.MapId);
			if (r == null)
				return new LadderReward_SC { Result = LadderRewardResult.ERROR_NOT_EXIST };
			if (r.Rewarded)
				return new LadderReward_SC { Result = LadderRewardResult.ERROR_REWARDED };
			XmlElement row = Rows("Reward", "TopRank").Find(e => IntAttr(e, "rankMin") <= r.Rank && r.Rank <= IntAttr(e, "rankMax"))
				?? Rows("Reward", "PctRank").Find(e => IntAttr(e, "rankMin") <= r.PctRank * 100 && r.PctRank * 100 <= IntAttr(e, "rankMax"));
			if (row == null)
				return new LadderReward_SC { Result = LadderRewardResult.ERROR_NO_REWARD };
			a.LadderRewarded.Add(req.MapId);
			SendPost(a, PostType.LADDER_REWARD, null, IntAttr(row, "rewardType"), IntAttr(row, "rewardParam1"), IntAttr(row, "rewardParam2"));
			return new LadderReward_SC { Result = LadderRewardResult.SUCCESS };
		}

		/// <summary>
		/// A player's asset: the Treasure table's TreasureRank value of each treasure held at its rank
		/// (as conVersion.AssetQueryRankSC adds it up).
		/// </summary>
		static long Asset(Account a)
		{
			long sum = 0;
			foreach (TreasureInfo t in a.Treasures)
			{
				XmlElement row = Row("Treasure", "Treasure", "ID", t.TreasureId);
				List<XmlElement> ranks = row == null ? null : Rows(row, "TreasureRank");
				if (ranks != null && t.TreasureRank >= 0 && t.TreasureRank < ranks.Count)
					sum += IntAttr(ranks[t.TreasureRank], "value");
			}
			return sum;
		}

		/// <summary>
		/// The player's and the friends' assets, ranked (the rank window's asset tab among friends).
		/// </summary>
		TBase AssetQueryRank(Session s, AssetQueryRank_CS req)
		{
			Account a = s.Account;
			List<AssetRankInfo> ranks = Accounts.Values.Where(x => x == a || a.Friends.Contains(x.AccountSeq)).OrderByDescending(Asset).Select((x, i) => new AssetRankInfo
			{
				AccountSeq = x.AccountSeq, Rank = i + 1, Asset = Asset(x), Name = x.Nickname, Level = x.Level, CharId = x.LastPlayCharId, PetId = x.LastPlayPetId
			}).ToList();
			return new AssetQueryRank_SC { Result = AssetQueryRankResult.SUCCESS, Ranks = ranks };
		}
	}
}
