// Stand-in for the game server's mailbox, friends and rewards (daily, review, coupon, medal), from the accounts it holds.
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
		public HashSet<string> UsedCoupons = new HashSet<string>();
	}

	public partial class Server
	{
		/// <summary>
		/// Coupon codes and their reward {rewardType, param1, param2}; none unless a test adds them.
		/// </summary>
		public readonly Dictionary<string, int[]> Coupons = new Dictionary<string, int[]>();

		void RegisterSocialHandlers()
		{
			On<ReqPostInfo_CS>(EM_PACKET_TYPE.MSG_REQ_POSTINFO_CS, EM_PACKET_TYPE.MSG_REQ_POSTINFO_SC, ReqPostInfo);
			On<RecvPost_CS>(EM_PACKET_TYPE.MSG_RECV_POST_CS, EM_PACKET_TYPE.MSG_RECV_POST_SC, RecvPost);
			On<AskHelp_CS>(EM_PACKET_TYPE.MSG_ASK_HELP_CS, EM_PACKET_TYPE.MSG_ASK_HELP_SC, AskHelp);
			On<DenyHelp_CS>(EM_PACKET_TYPE.MSG_DENY_HELP_CS, EM_PACKET_TYPE.MSG_DENY_HELP_SC, DenyHelp);
			On<FriendSearch_CS>(EM_PACKET_TYPE.MSG_FRIEND_SEARCH_CS, EM_PACKET_TYPE.MSG_FRIEND_SEARCH_SC, FriendSearch);
			On<FriendRequest_CS>(EM_PACKET_TYPE.MSG_FRIEND_REQUEST_CS, EM_PACKET_TYPE.MSG_FRIEND_REQUEST_SC, FriendRequest);
			On<ReqFriendReq_CS>(EM_PACKET_TYPE.MSG_REQ_FRIENDREQ_CS, EM_PACKET_TYPE.MSG_REQ_FRIENDREQ_SC, ReqFriendReq);
			On<FriendAccept_CS>(EM_PACKET_TYPE.MSG_FRIEND_ACCEPT_CS, EM_PACKET_TYPE.MSG_FRIEND_ACCEPT_SC, FriendAccept);
			On<FriendDeny_CS>(EM_PACKET_TYPE.MSG_FRIEND_DENY_CS, EM_PACKET_TYPE.MSG_FRIEND_DENY_SC, FriendDeny);
			On<FriendDelete_CS>(EM_PACKET_TYPE.MSG_FRIEND_DELETE_CS, EM_PACKET_TYPE.MSG_FRIEND_DELETE_SC, FriendDelete);
			On<FriendRecommend_CS>(EM_PACKET_TYPE.MSG_FRIEND_RECOMMEND_CS, EM_PACKET_TYPE.MSG_FRIEND_RECOMMEND_SC, FriendRecommend);
			On<Invite_CS>(EM_PACKET_TYPE.MSG_INVITE_CS, EM_PACKET_TYPE.MSG_INVITE_SC, Invite);
			On<SendTicket_CS>(EM_PACKET_TYPE.MSG_SEND_TICKET_CS, EM_PACKET_TYPE.MSG_SEND_TICKET_SC, SendTicket);
			On<FriendMessage_CS>(EM_PACKET_TYPE.MSG_FRIEND_MESSAGE_CS, EM_PACKET_TYPE.MSG_FRIEND_MESSAGE_SC, FriendMessage);
			On<DailyReward_CS>(EM_PACKET_TYPE.MSG_DAILY_REWARD_CS, EM_PACKET_TYPE.MSG_DAILY_REWARD_SC, DailyReward);
			On<ReviewReward_CS>(EM_PACKET_TYPE.MSG_REVIEW_REWARD_CS, EM_PACKET_TYPE.MSG_REVIEW_REWARD_SC, ReviewReward);
			On<Coupon_CS>(EM_PACKET_TYPE.MSG_COUPON_CS, EM_PACKET_TYPE.MSG_COUPON_SC, Coupon);
			On<Medal_CS>(EM_PACKET_TYPE.MSG_MEDAL_CS, EM_PACKET_TYPE.MSG_MEDAL_SC, Medal);
		}

		#region helpers

		/// <summary>
		/// Puts a post in the mailbox of to and tells its connections (MSG_NOTIFY_POST_SC).
		/// </summary>
		public PostInfo SendPost(Account to, PostType type, Account from, int attachType, int p1, int p2)
		{
			PostInfo p = new PostInfo
			{
				PostId = (m_NextId++).ToString(), PostType = (short)type,
				SenderSeq = from == null ? 0 : from.AccountSeq, SenderName = from == null ? string.Empty : from.Nickname,
				AttachType = (short)attachType, AttachParam1 = p1, AttachParam2 = p2, SendDate = DateTimeOffset.UtcNow.ToUnixTimeSeconds()
			};
			to.Posts.Add(p);
			foreach (Session s in SessionsOf(to.AccountSeq))
				s.Send(EM_PACKET_TYPE.MSG_NOTIFY_POST_SC, new NotifyPost_SC { Post = p });
			return p;
		}

		/// <summary>
		/// A friend's uid is its AccountSeq.
		/// </summary>
		Account ByUid(long uid)
		{
			Account a;
			return Accounts.TryGetValue(uid, out a) ? a : null;
		}

		static int MsgToday(Account a)
		{
			return a.MessagesSent.Count(t => t.Date == DateTime.Today);
		}

		public FriendInfo FriendInfoOf(Account a)
		{
			return new FriendInfo
			{
				AccountSeq = a.AccountSeq, Uid = a.AccountSeq, Nick = a.Nickname, Level = a.Level, BestScore = a.BestScore,
				WeeklyBestScore = a.WeeklyBestScore, LastWeekScore = a.LastWeekScore, LastPlayCharId = a.LastPlayCharId,
				LastPlayPetId = a.LastPlayPetId, AllowMessage = a.AllowMessage, Gold = a.Gold, Silver = a.Silver, Bronze = a.Bronze
			};
		}

		static FriendDisplayInfo Display(Account a)
		{
			return new FriendDisplayInfo { FriendUid = a.AccountSeq, FriendNick = a.Nickname, Level = a.Level, BestScore = a.BestScore, LastPlayCharId = a.LastPlayCharId, LastPlayPetId = a.LastPlayPetId };
		}

		#endregion

		#region posts

		/// <summary>
		/// PostRowsPerPage posts a page, in the mailbox order of conVersion.sortPost: help requests first, newest first.
		/// </summary>
		TBase ReqPostInfo(Session s, ReqPostInfo_CS req)
		{
			Account a = s.Account;
			int rows = Setting("PostRowsPerPage");
			List<PostInfo> page = a.Posts.OrderBy(p => p.PostType == (short)PostType.ASK_HELP ? 0 : 1).ThenByDescending(p => p.SendDate)
				.Skip((Math.Max(req.Page, 1) - 1) * rows).Take(rows).ToList();
			return new ReqPostInfo_SC { Page = req.Page, RowPerPage = rows, Total = a.Posts.Count, Posts = page };
		}

		/// <summary>
		/// The post goes and what it carries is given.
		/// </summary>
		TBase RecvPost(Session s, RecvPost_CS req)
		{
			Account a = s.Account;
			PostInfo p = a.Posts.Find(x => x.PostId == req.PostId);
			RecvPost_SC r = new RecvPost_SC { Result = RecvPostResult.ERROR_POST, AttachType = 0, AttachParam1 = 0, AttachParam2 = 0, ExtraInfo = string.Empty, Payback = false };
			if (p != null)
			{
				a.Posts.Remove(p);
				r.Result = RecvPostResult.SUCCESS;
				r.AttachType = p.AttachType;
				r.AttachParam1 = p.AttachParam1;
				r.AttachParam2 = p.AttachParam2;
				r.Payback = Give(a, p.AttachType, p.AttachParam1, p.AttachParam2);
				if (p.AttachType == (short)RewardType.GEAR)
					r.ExtraInfo = a.Gears[a.Gears.Count - 1].GearId;
			}
			r.Coin = a.Coin;
			r.Cash = a.Cash;
			return r;
		}

		/// <summary>
		/// The friend gets a help request post (map, mission); it counts as a friend message of today.
		/// </summary>
		TBase AskHelp(Session s, AskHelp_CS req)
		{
			Account a = s.Account;
			Account f = ByUid(req.FriendUid);
			AskHelpResult result = AskHelpResult.SUCCESS;
			if (f == null || !a.Friends.Contains(f.AccountSeq))
				result = AskHelpResult.ERROR_FRIEND;
			else if (Row("Map", "Map", "ID", req.MapId) == null)
				result = AskHelpResult.ERROR_MAPID;
			else if (MsgToday(a) >= Setting("SendMessageLimit"))
				result = AskHelpResult.ERROR_MAX;
			else if (a.HelpAsked.ContainsKey(f.AccountSeq) && a.HelpAsked[f.AccountSeq].Date == DateTime.Today)
				result = AskHelpResult.ERROR_ALREADY;
			else
			{
				SendPost(f, PostType.ASK_HELP, a, 0, req.MapId, req.MissionId);
				a.HelpAsked[f.AccountSeq] = DateTime.Now;
				a.MessagesSent.Add(DateTime.Now);
			}
			return new AskHelp_SC { Result = result, TodayMsgSendCount = MsgToday(a) };
		}

		TBase DenyHelp(Session s, DenyHelp_CS req)
		{
			Account a = s.Account;
			PostInfo p = a.Posts.Find(x => x.PostId == req.PostId);
			DenyHelpResult result = p == null ? DenyHelpResult.ERROR_POST : p.PostType != (short)PostType.ASK_HELP ? DenyHelpResult.ERROR_POSTTYPE : DenyHelpResult.SUCCESS;
			if (result == DenyHelpResult.SUCCESS)
				a.Posts.Remove(p);
			return new DenyHelp_SC { Result = result };
		}

		#endregion

		#region friends

		TBase FriendSearch(Session s, FriendSearch_CS req)
		{
			Account f = ByUid(req.FriendUid);
			FriendSearchResult result = f == null ? FriendSearchResult.ERROR_NOT_EXIST : f == s.Account ? FriendSearchResult.ERROR_UID : FriendSearchResult.SUCCESS;
			return new FriendSearch_SC { Result = result, Info = result == FriendSearchResult.SUCCESS ? Display(f) : null };
		}

		TBase FriendRequest(Session s, FriendRequest_CS req)
		{
			Account a = s.Account;
			Account f = ByUid(req.FriendUid);
			FriendRequestResult result = FriendRequestResult.SUCCESS;
			if (f == null)
				result = FriendRequestResult.ERROR_NOT_EXIST;
			else if (f == a)
				result = FriendRequestResult.ERROR_UID;
			else if (a.Friends.Contains(f.AccountSeq))
				result = FriendRequestResult.ERROR_ALREADY;
			else if (f.FriendReqs.Contains(a.AccountSeq))
				result = FriendRequestResult.ERROR_SND_ALREADY;
			else if (a.FriendReqs.Contains(f.AccountSeq))
				result = FriendRequestResult.ERROR_RCV_ALREADY;
			else
				f.FriendReqs.Add(a.AccountSeq);
			return new FriendRequest_SC { Result = result };
		}

		TBase ReqFriendReq(Session s, ReqFriendReq_CS req)
		{
			List<FriendReq> list = new List<FriendReq>();
			foreach (long seq in s.Account.FriendReqs)
			{
				Account f = ByUid(seq);
				if (f != null)
					list.Add(new FriendReq { Uid = f.AccountSeq, Nick = f.Nickname, Level = f.Level, BestScore = f.BestScore, LastPlayCharId = f.LastPlayCharId, LastPlayPetId = f.LastPlayPetId });
			}
			return new ReqFriendReq_SC { Requests = list };
		}

		TBase FriendAccept(Session s, FriendAccept_CS req)
		{
			Account a = s.Account;
			Account f = ByUid(req.FriendUid);
			FriendAcceptResult result = !a.FriendReqs.Contains(req.FriendUid) ? FriendAcceptResult.ERROR_REQUEST : f == null ? FriendAcceptResult.ERROR_NOT_EXIST : FriendAcceptResult.SUCCESS;
			a.FriendReqs.Remove(req.FriendUid);
			if (result != FriendAcceptResult.SUCCESS)
				return new FriendAccept_SC { Result = result };
			a.Friends.Add(f.AccountSeq);
			f.Friends.Add(a.AccountSeq);
			f.FriendReqs.Remove(a.AccountSeq);
			return new FriendAccept_SC { Result = result, FriendInfo = FriendInfoOf(f) };
		}

		TBase FriendDeny(Session s, FriendDeny_CS req)
		{
			return new FriendDeny_SC { Result = s.Account.FriendReqs.Remove(req.FriendUid) ? FriendDenyResult.SUCCESS : FriendDenyResult.ERROR_REQUEST };
		}

		TBase FriendDelete(Session s, FriendDelete_CS req)
		{
			Account a = s.Account;
			Account f = ByUid(req.FriendUid);
			if (f == null)
				return new FriendDelete_SC { Result = FriendDeleteResult.ERROR_NOT_EXIST };
			if (!a.Friends.Remove(f.AccountSeq))
				return new FriendDelete_SC { Result = FriendDeleteResult.ERROR_NOT_FRIEND };
			f.Friends.Remove(a.AccountSeq);
			return new FriendDelete_SC { Result = FriendDeleteResult.SUCCESS };
		}

		/// <summary>
		/// Up to ten players with a nickname who are neither friends nor in a request either way.
		/// </summary>
		TBase FriendRecommend(Session s, FriendRecommend_CS req)
		{
			Account a = s.Account;
			List<FriendDisplayInfo> list = Accounts.Values.Where(f => f != a && f.Nickname.Length > 0 && !a.Friends.Contains(f.AccountSeq)
				&& !a.FriendReqs.Contains(f.AccountSeq) && !f.FriendReqs.Contains(a.AccountSeq)).Take(10).Select(Display).ToList();
			return new FriendRecommend_SC { Result = list.Count == 0 ? FriendRecommendResult.SUCCESS_BUT_EMPTY : FriendRecommendResult.SUCCESS, Friends = list };
		}

		/// <summary>
		/// Each one once, InviteOneDayLimit a day; reaching an InviteReward count posts its reward.
		/// </summary>
		TBase Invite(Session s, Invite_CS req)
		{
			Account a = s.Account;
			InviteResult result = Today(a.Invited) >= Setting("InviteOneDayLimit") ? InviteResult.ERROR_MAX : a.Invited.ContainsKey(req.FriendUid) ? InviteResult.ERROR_INVITED : InviteResult.SUCCESS;
			if (result == InviteResult.SUCCESS)
			{
				a.Invited[req.FriendUid] = DateTime.Now;
				foreach (XmlElement e in Rows(Table("BasicData")["InviteReward"], "Reward"))
					if (IntAttr(e, "invite") == a.Invited.Count)
						SendPost(a, PostType.INVITE_REWARD, null, IntAttr(e, "rewardType"), IntAttr(e, "rewardParam1"), IntAttr(e, "rewardParam2"));
			}
			return new Invite_SC { Result = result, InviteTodayCount = Today(a.Invited), InviteTotalCount = a.Invited.Count };
		}

		/// <summary>
		/// The friend receives a post carrying one ticket; SendTicketCoolTime per friend, SendTicketLimit a day.
		/// </summary>
		TBase SendTicket(Session s, SendTicket_CS req)
		{
			Account a = s.Account;
			Account f = ByUid(req.FriendUid);
			int cool = Setting("SendTicketCoolTime");
			DateTime last;
			long remain = f != null && a.TicketSent.TryGetValue(f.AccountSeq, out last) ? (long)Math.Max(0, cool - (DateTime.Now - last).TotalSeconds) : 0;
			SendTicketResult result = SendTicketResult.SUCCESS;
			if (f == null || !a.Friends.Contains(f.AccountSeq))
				result = SendTicketResult.ERROR_FRIEND;
			else if (!f.AllowMessage)
				result = SendTicketResult.ERROR_OFF;
			else if (remain > 0)
				result = SendTicketResult.ERROR_COOLTIME;
			else if (Today(a.TicketSent) >= Setting("SendTicketLimit"))
				result = SendTicketResult.ERROR_MAX;
			else
			{
				SendPost(f, PostType.SEND_TICKET, a, (int)RewardType.TICKET, 1, 0);
				a.TicketSent[f.AccountSeq] = DateTime.Now;
				remain = cool;
			}
			return new SendTicket_SC { Result = result, FriendUid = req.FriendUid, SendTicketRemainSec = remain, TodayTicketSendCount = Today(a.TicketSent) };
		}

		/// <summary>
		/// A boast to a friend (a post without attachment), SendMessageLimit a day.
		/// </summary>
		TBase FriendMessage(Session s, FriendMessage_CS req)
		{
			Account a = s.Account;
			if (MsgToday(a) >= Setting("SendMessageLimit"))
				return new FriendMessage_SC { Result = FriendMessageResult.ERROR_MAX, FriendMessageTodayCount = MsgToday(a) };
			Account f = ByUid(req.FriendUid);
			if (f != null)
				SendPost(f, PostType.BOAST, a, 0, 0, 0);
			a.MessagesSent.Add(DateTime.Now);
			return new FriendMessage_SC { Result = FriendMessageResult.SUCCESS, FriendMessageTodayCount = MsgToday(a) };
		}

		#endregion

		#region rewards

		/// <summary>
		/// Once a day: the DailyReward row of the player's rank among friends by weekly best score (the
		/// last row below it), posted; rank 1 also gets the bonus reward.
		/// </summary>
		TBase DailyReward(Session s, DailyReward_CS req)
		{
			Account a = s.Account;
			if (a.DailyRewardDay.Date == DateTime.Today)
				return new DailyReward_SC { Result = DailyRewardResult.ERROR_REWARDED, Rank = 0, Amount = 0 };
			// the day alone: UserInfo.DailyRewarded compares it with DateTime.Today
			a.DailyRewardDay = DateTime.Today;
			XmlElement table = Table("Reward")["DailyReward"];
			int rank = 1 + a.Friends.Count(seq => ByUid(seq) != null && ByUid(seq).WeeklyBestScore > a.WeeklyBestScore);
			List<XmlElement> rows = Rows(table, "Reward");
			XmlElement row = rows.Find(e => IntAttr(e, "rank") == rank) ?? rows[rows.Count - 1];
			SendPost(a, PostType.DAILY_REWARD, null, IntAttr(row, "rewardType"), IntAttr(row, "rewardParam"), 0);
			if (rank == 1)
				SendPost(a, PostType.DAILY_REWARD, null, IntAttr(table, "bonusRewardType"), IntAttr(table, "bonusRewardParam"), 0);
			return new DailyReward_SC { Result = DailyRewardResult.SUCCESS, Rank = rank, Amount = IntAttr(row, "rewardParam") };
		}

		/// <summary>
		/// Once: ReviewReward rewardValue cash (BasicData fixes its type to cash, 3).
		/// </summary>
		TBase ReviewReward(Session s, ReviewReward_CS req)
		{
			Account a = s.Account;
			int value = Basic("ReviewReward", "rewardValue");
			if (a.Review)
				return new ReviewReward_SC { Result = ReviewRewardResult.ERROR_ALREADY, RewardType = 3, RewardValue = value, Cash = a.Cash };
			a.Review = true;
			a.Cash += value;
			return new ReviewReward_SC { Result = ReviewRewardResult.SUCCESS, RewardType = 3, RewardValue = value, Cash = a.Cash };
		}

		/// <summary>
		/// A known code, once per player; its reward comes as a post.
		/// </summary>
		TBase Coupon(Session s, Coupon_CS req)
		{
			Account a = s.Account;
			int[] reward;
			if (req.Code == null || !Coupons.TryGetValue(req.Code, out reward))
				return new Coupon_SC { Result = CouponResult.ERROR_CODE, RewardType = 0, RewardParam1 = 0 };
			if (!a.UsedCoupons.Add(req.Code))
				return new Coupon_SC { Result = CouponResult.ERROR_ALREADY, RewardType = 0, RewardParam1 = 0 };
			SendPost(a, PostType.COUPON, null, reward[0], reward[1], reward[2]);
			return new Coupon_SC { Result = CouponResult.SUCCESS, RewardType = reward[0], RewardParam1 = reward[1] };
		}

		/// <summary>
		/// One medal report a week, counted on the player; NONE (outside the top three, as
		/// WeeklyRankPopWinCode sends it) only marks the week as reported.
		/// </summary>
		TBase Medal(Session s, Medal_CS req)
		{
			Account a = s.Account;
			if (!Enum.IsDefined(typeof(MedalType), req.Medal))
				return new Medal_SC { Result = MedalResult.ERROR_MEDAL };
			if (a.MedalTime >= WeekStart())
				return new Medal_SC { Result = MedalResult.ERROR_ALREADY };
			a.MedalTime = DateTime.Now;
			if (req.Medal == MedalType.GOLD)
				a.Gold++;
			else if (req.Medal == MedalType.SILVER)
				a.Silver++;
			else if (req.Medal == MedalType.BRONZE)
				a.Bronze++;
			return new Medal_SC { Result = MedalResult.SUCCESS };
		}

		#endregion
	}
}
