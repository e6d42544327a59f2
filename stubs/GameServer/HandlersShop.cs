// Stand-in for the game server's shop: buying, upgrades, exchanges, gachas, gear and billing (receipts refused), priced from the data tables.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Xml;
using msg;
using Thrift.Protocol;

namespace GameServer
{
	public partial class Account
	{
		public RandomBoxInfo RandomBox = new RandomBoxInfo { Content = RandomBoxContentType.EMPTY, Id = 0 };
		public SocialSlotInfo Slots = new SocialSlotInfo { Slot1 = 0, Slot2 = 0, Slot3 = 0, Slot4 = 0, Slot5 = 0 };
	}

	public partial class Server
	{
		static readonly Dictionary<string, XmlElement> s_Tables = new Dictionary<string, XmlElement>();
		/// <summary>
		/// The order ids handed out by the order-id requests.
		/// </summary>
		readonly HashSet<long> m_Orders = new HashSet<long>();
		long m_NextId = 1;

		partial void RegisterShopHandlers()
		{
			On<BuyChar_CS>(EM_PACKET_TYPE.MSG_BUY_CHAR_CS, EM_PACKET_TYPE.MSG_BUY_CHAR_SC, BuyChar);
			On<CharUp_CS>(EM_PACKET_TYPE.MSG_CHAR_UP_CS, EM_PACKET_TYPE.MSG_CHAR_UP_SC, CharUp);
			On<SkillUp_CS>(EM_PACKET_TYPE.MSG_SKILL_UP_CS, EM_PACKET_TYPE.MSG_SKILL_UP_SC, SkillUp);
			On<BuyItem_CS>(EM_PACKET_TYPE.MSG_BUY_ITEM_CS, EM_PACKET_TYPE.MSG_BUY_ITEM_SC, BuyItem);
			On<Ticketing_CS>(EM_PACKET_TYPE.MSG_TICKETING_CS, EM_PACKET_TYPE.MSG_TICKETING_SC, (s, req) =>
			{
				int remain = Ticketing(s.Account);
				return new Ticketing_SC { Ticket = s.Account.Ticket, TicketingRemainSec = remain };
			});
			On<BuyCoin_CS>(EM_PACKET_TYPE.MSG_BUY_COIN_CS, EM_PACKET_TYPE.MSG_BUY_COIN_SC, BuyCoin);
			On<BuyTicket_CS>(EM_PACKET_TYPE.MSG_BUY_TICKET_CS, EM_PACKET_TYPE.MSG_BUY_TICKET_SC, BuyTicket);
			On<GachaPet_CS>(EM_PACKET_TYPE.MSG_GACHA_PET_CS, EM_PACKET_TYPE.MSG_GACHA_PET_SC, GachaPet);
			On<PetUp_CS>(EM_PACKET_TYPE.MSG_PET_UP_CS, EM_PACKET_TYPE.MSG_PET_UP_SC, PetUp);
			On<PetInven_CS>(EM_PACKET_TYPE.MSG_PET_INVEN_CS, EM_PACKET_TYPE.MSG_PET_INVEN_SC, PetInven);
			On<GachaMap_CS>(EM_PACKET_TYPE.MSG_GACHA_MAP_CS, EM_PACKET_TYPE.MSG_GACHA_MAP_SC, GachaMap);
			On<SelectMap_CS>(EM_PACKET_TYPE.MSG_SELECT_MAP_CS, EM_PACKET_TYPE.MSG_SELECT_MAP_SC, SelectMap);
			On<BuyRandomBox_CS>(EM_PACKET_TYPE.MSG_BUY_RANDOMBOX_CS, EM_PACKET_TYPE.MSG_BUY_RANDOMBOX_SC, BuyRandomBox);
			On<SocialGacha_CS>(EM_PACKET_TYPE.MSG_SOCIAL_GACHA_CS, EM_PACKET_TYPE.MSG_SOCIAL_GACHA_SC, SocialGacha);
			On<GachaGear_CS>(EM_PACKET_TYPE.MSG_GACHA_GEAR_CS, EM_PACKET_TYPE.MSG_GACHA_GEAR_SC, GachaGear);
			On<TreasureCombine_CS>(EM_PACKET_TYPE.MSG_TREASURE_COMBINE_CS, EM_PACKET_TYPE.MSG_TREASURE_COMBINE_SC, TreasureCombine);
			On<GearUp_CS>(EM_PACKET_TYPE.MSG_GEAR_UP_CS, EM_PACKET_TYPE.MSG_GEAR_UP_SC, GearUp);
			On<SellGear_CS>(EM_PACKET_TYPE.MSG_SELL_GEAR_CS, EM_PACKET_TYPE.MSG_SELL_GEAR_SC, SellGear);
			On<BillingGoogle_CS>(EM_PACKET_TYPE.MSG_BILLING_GOOGLE_CS, EM_PACKET_TYPE.MSG_BILLING_GOOGLE_SC, BillingGoogle);
			On<BillingNaver_CS>(EM_PACKET_TYPE.MSG_BILLING_NAVER_CS, EM_PACKET_TYPE.MSG_BILLING_NAVER_SC, BillingNaver);
			On<BillingAlipayReqOrderId_CS>(EM_PACKET_TYPE.MSG_BILLING_ALIPAY_REQ_ORDERID_CS, EM_PACKET_TYPE.MSG_BILLING_ALIPAY_REQ_ORDERID_SC, AlipayOrderId);
			On<BillingAlipayReqCash_CS>(EM_PACKET_TYPE.MSG_BILLING_ALIPAY_REQ_CASH_CS, EM_PACKET_TYPE.MSG_BILLING_ALIPAY_REQ_CASH_SC, AlipayCash);
			On<BillingXiaomiReqOrderId_CS>(EM_PACKET_TYPE.MSG_BILLING_XIAOMI_REQ_ORDERID_CS, EM_PACKET_TYPE.MSG_BILLING_XIAOMI_REQ_ORDERID_SC, XiaomiOrderId);
			On<BillingXiaomiReqCash_CS>(EM_PACKET_TYPE.MSG_BILLING_XIAOMI_REQ_CASH_CS, EM_PACKET_TYPE.MSG_BILLING_XIAOMI_REQ_CASH_SC, XiaomiCash);
			RegisterSocialHandlers();
			RegisterLadderHandlers();
		}

		#region tables

		/// <summary>
		/// The root of Resources/baseXML/name.xml beside the program (the tables the client reads).
		/// </summary>
		public static XmlElement Table(string name)
		{
			lock (s_Tables)
			{
				XmlElement t;
				if (!s_Tables.TryGetValue(name, out t))
				{
					XmlDocument doc = new XmlDocument();
					doc.Load(Path.Combine(AppContext.BaseDirectory, "Resources", "baseXML", name + ".xml"));
					s_Tables[name] = t = doc.DocumentElement;
				}
				return t;
			}
		}

		static List<XmlElement> Rows(XmlElement parent, string tag)
		{
			return parent.GetElementsByTagName(tag).Cast<XmlElement>().ToList();
		}

		static List<XmlElement> Rows(string table, string tag)
		{
			return Rows(Table(table), tag);
		}

		static XmlElement Row(string table, string tag, string key, int id)
		{
			return Rows(table, tag).Find(e => IntAttr(e, key) == id);
		}

		static int IntAttr(XmlElement e, string attr)
		{
			return (int)float.Parse(e.GetAttribute(attr), CultureInfo.InvariantCulture);
		}

		static int Basic(string tag, string attr)
		{
			return IntAttr(Table("BasicData")[tag], attr);
		}

		/// <summary>
		/// A pet's rank: 1 + the index of its PetRank, as ballonData counts it.
		/// </summary>
		static int PetRank(XmlElement pet)
		{
			return Rows("Pet", "PetRank").IndexOf((XmlElement)pet.ParentNode) + 1;
		}

		T Pick<T>(List<T> list)
		{
			return list[Rand.Next(list.Count)];
		}

		#endregion

		#region giving

		/// <summary>
		/// Gives a reward (the rewardType numbers of Util.rewardApply); true when it is paid back in coin
		/// instead (a character or pet already at its top level).
		/// </summary>
		bool Give(Account a, int type, int p1, int p2)
		{
			switch ((RewardType)type)
			{
				case RewardType.TICKET: a.Ticket += p1; break;
				case RewardType.COIN: a.Coin += p1; break;
				case RewardType.CASH: a.Cash += p1; break;
				case RewardType.SOCIAL: a.GalnoZa += p1; break;
				case RewardType.ITEM: a.Item(p1).ItemAmount += p2; break;
				case RewardType.SPECIALTICKET: a.SpecialTicket += p1; break;
				case RewardType.CHAR:
					CharInfo c = a.Chars.Find(x => x.CharId == p1);
					if (c == null)
						a.Chars.Add(new CharInfo { CharId = p1, CharLevel = 0 });
					else if (c.CharLevel < Setting("MaxCharacterLevel"))
						c.CharLevel++;
					else
					{
						a.Coin += IntAttr(Row("Character", "Character", "ID", p1), "coin");
						return true;
					}
					break;
				case RewardType.PET:
				case RewardType.PET_SPECIFIC:
				case RewardType.PET_S:
					return GivePet(a, type == (int)RewardType.PET ? IntAttr(Pick(Rows("Pet", "Pet")), "ID") : p1) == GachaPetResult.SUCCESS_PAYBACK;
				case RewardType.TREASURE:
					TreasureInfo t = a.Treasures.Find(x => x.TreasureId == p1);
					if (t == null)
						a.Treasures.Add(new TreasureInfo { TreasureId = p1, TreasureRank = 0, PinCode = string.Empty });
					else
						t.TreasureRank++;
					break;
				case RewardType.GEAR:
					a.Gears.Add(NewGear(p1, p2));
					break;
			}
			return false;
		}

		/// <summary>
		/// A new pet, one level more on a pet held, or its rank's payback coin at the top level.
		/// </summary>
		GachaPetResult GivePet(Account a, int petId)
		{
			PetInfo p = a.Pets.Find(x => x.PetId == petId);
			if (p == null)
			{
				a.Pets.Add(new PetInfo { PetId = petId, PetLevel = 0, PetInven = 0 });
				return GachaPetResult.SUCCESS;
			}
			if (p.PetLevel < Setting("MaxPetLevel"))
			{
				p.PetLevel++;
				return GachaPetResult.SUCCESS_OVERLAP;
			}
			a.Coin += int.Parse(Table("Pet").GetAttribute("paybackCoin").Split('/')[PetRank(Row("Pet", "Pet", "ID", petId)) - 1]);
			return GachaPetResult.SUCCESS_PAYBACK;
		}

		GearInfo NewGear(int type, int level)
		{
			return new GearInfo { GearId = "G" + m_NextId++, GearType = type, GearLevel = level };
		}

		#endregion

		#region shop

		/// <summary>
		/// Below the character's openLevel it sells for cash, else for coin (as CharSel.Buy charges).
		/// </summary>
		TBase BuyChar(Session s, BuyChar_CS req)
		{
			Account a = s.Account;
			BuyChar_SC r = new BuyChar_SC { Result = BuyCharResult.ERROR_CHARID };
			XmlElement c = Row("Character", "Character", "ID", req.CharId);
			bool cash = c != null && a.Level < IntAttr(c, "openLevel");
			int price = c == null ? 0 : IntAttr(c, cash ? "cash" : "coin");
			if (c == null)
				r.Result = BuyCharResult.ERROR_CHARID;
			else if (a.Chars.Exists(x => x.CharId == req.CharId))
				r.Result = BuyCharResult.ERROR_HAVE;
			else if ((cash ? a.Cash : a.Coin) < price)
				r.Result = cash ? BuyCharResult.ERROR_CASH : BuyCharResult.ERROR_COIN;
			else
			{
				if (cash)
					a.Cash -= price;
				else
					a.Coin -= price;
				a.Chars.Add(new CharInfo { CharId = req.CharId, CharLevel = 0 });
				r.Result = cash ? BuyCharResult.SUCCESS_CASH : BuyCharResult.SUCCESS_COIN;
			}
			r.Coin = a.Coin;
			r.Cash = a.Cash;
			return r;
		}

		/// <summary>
		/// The next level's CharacterLevel cost in coin, up to MaxCharacterLevel.
		/// </summary>
		TBase CharUp(Session s, CharUp_CS req)
		{
			Account a = s.Account;
			CharUp_SC r = new CharUp_SC { CharId = req.CharId };
			XmlElement c = Row("Character", "Character", "ID", req.CharId);
			CharInfo ci = a.Chars.Find(x => x.CharId == req.CharId);
			if (c == null)
				r.Result = CharUpResult.ERROR_ID;
			else if (ci == null)
				r.Result = CharUpResult.ERROR_HAVE;
			else if (ci.CharLevel >= Setting("MaxCharacterLevel"))
				r.Result = CharUpResult.ERROR_MAX;
			else
			{
				int price = IntAttr(Rows(c, "CharacterLevel")[ci.CharLevel + 1], "cost");
				if (a.Coin < price)
					r.Result = CharUpResult.ERROR_COIN;
				else
				{
					a.Coin -= price;
					ci.CharLevel++;
					r.Result = CharUpResult.SUCCESS;
				}
			}
			r.Level = ci == null ? -1 : ci.CharLevel;
			r.Coin = a.Coin;
			return r;
		}

		/// <summary>
		/// Skills A, B, C are the Shop table's Skill rows 0, 1, 2; the next SkillLevel's cost in coin.
		/// </summary>
		TBase SkillUp(Session s, SkillUp_CS req)
		{
			Account a = s.Account;
			SkillUp_SC r = new SkillUp_SC { SkillId = req.SkillId };
			int index = (int)req.SkillId - (int)SkillId.SKILL_A;
			int level = index == 0 ? a.SkillA : index == 1 ? a.SkillB : a.SkillC;
			if (index < 0 || index > 2)
				r.Result = SkillUpResult.ERROR_ID;
			else if (level >= Setting("MaxSkillLevel"))
				r.Result = SkillUpResult.ERROR_MAX;
			else
			{
				int price = IntAttr(Rows(Rows("Shop", "Skill")[index], "SkillLevel")[level + 1], "cost");
				if (a.Coin < price)
					r.Result = SkillUpResult.ERROR_COIN;
				else
				{
					a.Coin -= price;
					level++;
					if (index == 0)
						a.SkillA = level;
					else if (index == 1)
						a.SkillB = level;
					else
						a.SkillC = level;
					r.Result = SkillUpResult.SUCCESS;
				}
			}
			r.Level = level;
			r.Coin = a.Coin;
			return r;
		}

		/// <summary>
		/// One more of an item, for its cash price when it has one, else its coin price; at most 99 held.
		/// </summary>
		TBase BuyItem(Session s, BuyItem_CS req)
		{
			Account a = s.Account;
			BuyItem_SC r = new BuyItem_SC { ItemId = req.ItemId };
			XmlElement row = Row("Item", "Item", "ID", req.ItemId);
			ItemInfo item = row == null ? null : a.Item(req.ItemId);
			if (row == null)
				r.Result = BuyItemResult.ERROR_ID;
			else if (item.ItemAmount >= 99)
				r.Result = BuyItemResult.ERROR_MAX;
			else if (IntAttr(row, "cash") > 0)
			{
				r.Result = a.Cash < IntAttr(row, "cash") ? BuyItemResult.ERROR_CASH : BuyItemResult.SUCCESS;
				if (r.Result == BuyItemResult.SUCCESS)
					a.Cash -= IntAttr(row, "cash");
			}
			else
			{
				r.Result = a.Coin < IntAttr(row, "coin") ? BuyItemResult.ERROR_COIN : BuyItemResult.SUCCESS;
				if (r.Result == BuyItemResult.SUCCESS)
					a.Coin -= IntAttr(row, "coin");
			}
			if (r.Result == BuyItemResult.SUCCESS)
				item.ItemAmount++;
			r.Amount = item == null ? 0 : item.ItemAmount;
			r.Coin = a.Coin;
			r.Cash = a.Cash;
			return r;
		}

		TBase BuyCoin(Session s, BuyCoin_CS req)
		{
			Account a = s.Account;
			XmlElement row = Row("Shop", "CashToCoin", "ID", req.Id);
			BuyCoinResult result = row == null ? BuyCoinResult.ERROR_ID : a.Cash < IntAttr(row, "source") ? BuyCoinResult.ERROR_CASH : BuyCoinResult.SUCCESS;
			if (result == BuyCoinResult.SUCCESS)
			{
				a.Cash -= IntAttr(row, "source");
				a.Coin += IntAttr(row, "target");
			}
			return new BuyCoin_SC { Result = result, Cash = a.Cash, Coin = a.Coin };
		}

		TBase BuyTicket(Session s, BuyTicket_CS req)
		{
			Account a = s.Account;
			XmlElement row = Row("Shop", "CashToTicket", "ID", req.Id);
			BuyTicketResult result = row == null ? BuyTicketResult.ERROR_ID : a.Cash < IntAttr(row, "source") ? BuyTicketResult.ERROR_CASH : BuyTicketResult.SUCCESS;
			if (result == BuyTicketResult.SUCCESS)
			{
				a.Cash -= IntAttr(row, "source");
				a.Ticket += IntAttr(row, "target");
			}
			return new BuyTicket_SC { Result = result, Cash = a.Cash, Ticket = a.Ticket };
		}

		/// <summary>
		/// NORMAL draws from pet ranks 1, GOOD from 2-3, BEST from 3-4 (as the offline draw of BallonMakeWinCode).
		/// </summary>
		TBase GachaPet(Session s, GachaPet_CS req)
		{
			Account a = s.Account;
			GachaPet_SC r = new GachaPet_SC { PetId = 0, PetLevel = 0 };
			int type = (int)req.Type;
			int[] ranks = type == 0 ? new[] { 0, 1 } : type == 1 ? new[] { 2, 3 } : new[] { 3, 4 };
			string price = type == 0 ? "cashNormal" : type == 1 ? "cashGood" : "cashBest";
			List<XmlElement> pets = Rows("Pet", "Pet").FindAll(p => Array.IndexOf(ranks, PetRank(p)) >= 0);
			if (type < 0 || type > 2)
				r.Result = GachaPetResult.ERROR_TYPE;
			else if (a.Cash < Basic("PetGacha", price))
				r.Result = GachaPetResult.ERROR_CASH;
			else if (pets.Count == 0)
				r.Result = GachaPetResult.ERROR_GACHA;
			else
			{
				a.Cash -= Basic("PetGacha", price);
				r.PetId = IntAttr(Pick(pets), "ID");
				r.Result = GivePet(a, r.PetId);
				r.PetLevel = a.Pets.Find(p => p.PetId == r.PetId).PetLevel;
			}
			r.Cash = a.Cash;
			r.Coin = a.Coin;
			return r;
		}

		TBase PetUp(Session s, PetUp_CS req)
		{
			Account a = s.Account;
			PetUp_SC r = new PetUp_SC { PetId = req.PetId };
			XmlElement row = Row("Pet", "Pet", "ID", req.PetId);
			PetInfo p = a.Pets.Find(x => x.PetId == req.PetId);
			if (row == null)
				r.Result = PetUpResult.ERROR_ID;
			else if (p == null)
				r.Result = PetUpResult.ERROR_HAVE;
			else if (p.PetLevel >= Setting("MaxPetLevel"))
				r.Result = PetUpResult.ERROR_MAX;
			else if (a.Coin < IntAttr(Rows(row, "PetLevel")[p.PetLevel + 1], "cost"))
				r.Result = PetUpResult.ERROR_COIN;
			else
			{
				a.Coin -= IntAttr(Rows(row, "PetLevel")[p.PetLevel + 1], "cost");
				p.PetLevel++;
				r.Result = PetUpResult.SUCCESS;
			}
			r.Level = p == null ? -1 : p.PetLevel;
			r.Coin = a.Coin;
			return r;
		}

		/// <summary>
		/// One more inventory slot for a pet, at the price of the AdditionalPetInventory slot it opens.
		/// </summary>
		TBase PetInven(Session s, PetInven_CS req)
		{
			Account a = s.Account;
			PetInven_SC r = new PetInven_SC { PetId = req.PetId };
			List<XmlElement> slots = Rows(Table("BasicData")["AdditionalPetInventory"], "Slot");
			PetInfo p = a.Pets.Find(x => x.PetId == req.PetId);
			if (Row("Pet", "Pet", "ID", req.PetId) == null)
				r.Result = PetInvenResult.ERROR_ID;
			else if (p == null)
				r.Result = PetInvenResult.ERROR_HAVE;
			else if (p.PetInven >= slots.Count)
				r.Result = PetInvenResult.ERROR_MAX;
			else if (a.Cash < IntAttr(slots[p.PetInven], "price"))
				r.Result = PetInvenResult.ERROR_CASH;
			else
			{
				a.Cash -= IntAttr(slots[p.PetInven], "price");
				p.PetInven++;
				r.Result = PetInvenResult.SUCCESS;
			}
			r.Inven = p == null ? 0 : p.PetInven;
			r.Cash = a.Cash;
			return r;
		}

		/// <summary>
		/// A random map (any but the tutorial, 0) becomes the next map; it takes one ticket and needs
		/// MapChange random tickets held, as MapSelPopWinCode checks and charges.
		/// </summary>
		TBase GachaMap(Session s, GachaMap_CS req)
		{
			Account a = s.Account;
			GachaMap_SC r = new GachaMap_SC { Result = GachaMapResult.ERROR_COIN, MapId = a.NextMap };
			if (a.Ticket >= Basic("MapChange", "random"))
			{
				a.Ticket--;
				a.NextMap = r.MapId = IntAttr(Pick(Rows("Map", "Map").FindAll(m => IntAttr(m, "ID") != 0)), "ID");
				r.Result = GachaMapResult.SUCCESS;
			}
			r.Coin = a.Coin;
			return r;
		}

		/// <summary>
		/// The chosen map becomes the next map for MapChange select cash.
		/// </summary>
		TBase SelectMap(Session s, SelectMap_CS req)
		{
			Account a = s.Account;
			SelectMap_SC r = new SelectMap_SC { MapId = req.MapId };
			int price = Basic("MapChange", "select");
			if (Row("Map", "Map", "ID", req.MapId) == null)
				r.Result = SelectMapResult.ERROR_MAPID;
			else if (a.Cash < price)
				r.Result = SelectMapResult.ERROR_CASH;
			else
			{
				a.Cash -= price;
				a.NextMap = req.MapId;
				r.Result = SelectMapResult.SUCCESS;
			}
			r.Cash = a.Cash;
			return r;
		}

		/// <summary>
		/// Full coin price when the box held is empty, else the sale price (ShopUICode's two prices);
		/// the content is rolled on the BoxContent and Buff dice ranges (0-99).
		/// </summary>
		TBase BuyRandomBox(Session s, BuyRandomBox_CS req)
		{
			Account a = s.Account;
			XmlElement box = Table("Item")["RandomBox"];
			bool sale = a.RandomBox.Content != RandomBoxContentType.EMPTY;
			int price = sale ? (int)(IntAttr(box, "coin") * float.Parse(box.GetAttribute("sale"), CultureInfo.InvariantCulture) / 100.0f) : IntAttr(box, "coin");
			if (a.Coin < price)
				return new BuyRandomBox_SC { Result = BuyRandomBoxResult.ERROR_COIN, Info = a.RandomBox, Coin = a.Coin };
			a.Coin -= price;
			int dice = Rand.Next(100);
			XmlElement content = Rows(box, "BoxContent").Find(c => IntAttr(c, "diceMin") <= dice && dice < IntAttr(c, "diceMax"));
			RandomBoxInfo info = new RandomBoxInfo { Content = content == null ? RandomBoxContentType.EMPTY : (RandomBoxContentType)IntAttr(content, "type"), Id = 0 };
			if (info.Content == RandomBoxContentType.BONUS_BUFF)
			{
				dice = Rand.Next(100);
				XmlElement buff = Rows(content, "Buff").Find(b => IntAttr(b, "diceMin") <= dice && dice < IntAttr(b, "diceMax"));
				info.Id = buff == null ? 0 : IntAttr(buff, "buffType");
			}
			a.RandomBox = info;
			return new BuyRandomBox_SC { Result = sale ? BuyRandomBoxResult.SUCCESS_SALE : BuyRandomBoxResult.SUCCESS, Info = info, Coin = a.Coin };
		}

		/// <summary>
		/// 100 points (UserData.giftUsePoint) roll each unmatched slot (4 = matched). Five matched open the
		/// box: open, extra and three bonus rewards, else one basic reward; the rewards come as posts.
		/// </summary>
		TBase SocialGacha(Session s, SocialGacha_CS req)
		{
			Account a = s.Account;
			SocialGacha_SC r = new SocialGacha_SC { Result = SocialGachaResult.ERROR_POINT, Slots = a.Slots, GalnoZa = a.GalnoZa };
			if (a.GalnoZa < 100)
				return r;
			a.GalnoZa -= 100;
			SocialSlotInfo sl = a.Slots;
			sl.Slot1 = sl.Slot1 == 4 ? 4 : Rand.Next(5);
			sl.Slot2 = sl.Slot2 == 4 ? 4 : Rand.Next(5);
			sl.Slot3 = sl.Slot3 == 4 ? 4 : Rand.Next(5);
			sl.Slot4 = sl.Slot4 == 4 ? 4 : Rand.Next(5);
			sl.Slot5 = sl.Slot5 == 4 ? 4 : Rand.Next(5);
			bool open = sl.Slot1 + sl.Slot2 + sl.Slot3 + sl.Slot4 + sl.Slot5 == 20;
			r.Result = open ? SocialGachaResult.SUCCESS_OPEN : SocialGachaResult.SUCCESS;
			r.BasicRewardId = SocialReward(a, "BasicReward", !open);
			r.OpenRewardId = SocialReward(a, "OpenReward", open);
			r.ExtraRewardId = SocialReward(a, "ExtraReward", open);
			r.BonusRewardId1 = SocialReward(a, "BonusReward", open);
			r.BonusRewardId2 = SocialReward(a, "BonusReward", open);
			r.BonusRewardId3 = SocialReward(a, "BonusReward", open);
			r.Slots = new SocialSlotInfo { Slot1 = sl.Slot1, Slot2 = sl.Slot2, Slot3 = sl.Slot3, Slot4 = sl.Slot4, Slot5 = sl.Slot5 };
			if (open)
				a.Slots = new SocialSlotInfo { Slot1 = 0, Slot2 = 0, Slot3 = 0, Slot4 = 0, Slot5 = 0 };
			r.GalnoZa = a.GalnoZa;
			return r;
		}

		/// <summary>
		/// A random row of the reward table when given (rewardType 0 is nothing); 0 when not given. Coin,
		/// cash, social points, items and treasures are given at once (GalnoZaWinCode credits them itself),
		/// the others posted.
		/// </summary>
		int SocialReward(Account a, string table, bool given)
		{
			if (!given)
				return 0;
			XmlElement row = Pick(Rows("Reward", table));
			int type = IntAttr(row, "rewardType");
			if (type == 2 || type == 3 || type == 6 || type == 7 || type == 9)
				Give(a, type, IntAttr(row, "rewardParam1"), IntAttr(row, "rewardParam2"));
			else if (type != 0)
				SendPost(a, PostType.SOCIAL_GACHA, null, type, IntAttr(row, "rewardParam1"), IntAttr(row, "rewardParam2"));
			return IntAttr(row, "ID");
		}

		/// <summary>
		/// One gear (GearGacha cashNormal) or three (cashPremium), of random Gear types, level 0.
		/// </summary>
		TBase GachaGear(Session s, GachaGear_CS req)
		{
			Account a = s.Account;
			int price = Basic("GearGacha", req.Premium ? "cashPremium" : "cashNormal");
			GachaGear_SC r = new GachaGear_SC { Result = GachaGearResult.ERROR_CASH, Gears = new List<GearInfo>() };
			if (a.Cash >= price)
			{
				a.Cash -= price;
				for (int i = 0; i < (req.Premium ? 3 : 1); i++)
					r.Gears.Add(NewGear(IntAttr(Pick(Rows("Shop", "Gear")), "type"), 0));
				a.Gears.AddRange(r.Gears);
				r.Result = GachaGearResult.SUCCESS;
			}
			r.Cash = a.Cash;
			r.Coin = a.Coin;
			return r;
		}

		/// <summary>
		/// The three treasures sent go from the account; the gear made is of the Gear type their ids' sum
		/// picks, level 0. A treasure not held (or sent twice) refuses the whole combine.
		/// </summary>
		TBase TreasureCombine(Session s, TreasureCombine_CS req)
		{
			Account a = s.Account;
			List<TreasureInfo> held = a.Treasures.FindAll(t => req.TreasureIds.Contains(t.TreasureId));
			if (req.TreasureIds.Count != 3 || held.Count != 3)
				return new TreasureCombine_SC { Result = TreasureCombineResult.ERROR_TREASURE };
			a.Treasures.RemoveAll(held.Contains);
			List<XmlElement> gears = Rows("Shop", "Gear");
			GearInfo gear = NewGear(IntAttr(gears[req.TreasureIds.Sum() % gears.Count], "type"), 0);
			a.Gears.Add(gear);
			return new TreasureCombine_SC { Result = TreasureCombineResult.SUCCESS, Gear = gear };
		}

		/// <summary>
		/// The source gear is used up; the target (up to level 7, as ItemEnchantPopWinCode allows) gains a
		/// level half the time.
		/// </summary>
		TBase GearUp(Session s, GearUp_CS req)
		{
			Account a = s.Account;
			GearInfo target = a.Gears.Find(g => g.GearId == req.GearTargetId);
			GearInfo source = a.Gears.Find(g => g.GearId == req.GearSourceId && g != target);
			GearUp_SC r = new GearUp_SC { GearSourceId = req.GearSourceId };
			if (target == null)
				r.Result = GearUpResult.ERROR_TARGET_ID;
			else if (source == null)
				r.Result = GearUpResult.ERROR_SOURCE_ID;
			else if (target.GearLevel > 7)
				r.Result = GearUpResult.ERROR_MAX;
			else
			{
				a.Gears.Remove(source);
				r.Result = Rand.Next(2) == 0 ? GearUpResult.SUCCESS : GearUpResult.SUCCESS_FAILURE;
				if (r.Result == GearUpResult.SUCCESS)
					target.GearLevel++;
			}
			return r;
		}

		/// <summary>
		/// The gear goes; the tables name no sell price, so the coin stays as it is.
		/// </summary>
		TBase SellGear(Session s, SellGear_CS req)
		{
			Account a = s.Account;
			int n = a.Gears.RemoveAll(g => g.GearId == req.GearId);
			return new SellGear_SC { Result = n == 0 ? SellGearResult.ERROR_ID : SellGearResult.SUCCESS, GearId = req.GearId, Coin = a.Coin };
		}

		#endregion

		#region billing

		/// <summary>
		/// A receipt is refused (the player stays unpaid): false for an unknown WonToCash product, true otherwise.
		/// </summary>
		bool Product(int productId)
		{
			return Row("Shop", "WonToCash", "ID", productId) != null;
		}

		TBase BillingGoogle(Session s, BillingGoogle_CS req)
		{
			return new BillingGoogle_SC { Result = Product(req.ProductId) ? BillingGoogleResult.ERROR_VERIFY : BillingGoogleResult.ERROR_PRODUCT, Cash = s.Account.Cash };
		}

		TBase BillingNaver(Session s, BillingNaver_CS req)
		{
			return new BillingNaver_SC { Result = Product(req.ProductId) ? BillingNaverResult.ERROR_VERIFY : BillingNaverResult.ERROR_PRODUCT, Cash = s.Account.Cash };
		}

		/// <summary>
		/// A new order number for a known product.
		/// </summary>
		long OrderId(int productId)
		{
			if (!Product(productId))
				return 0;
			long id = m_NextId++;
			m_Orders.Add(id);
			return id;
		}

		TBase AlipayOrderId(Session s, BillingAlipayReqOrderId_CS req)
		{
			long id = OrderId(req.ProductId);
			return new BillingAlipayReqOrderId_SC { Result = id == 0 ? BillingAlipayReqOrderIdResult.ERROR_PRODUCT : BillingAlipayReqOrderIdResult.SUCCESS, OrderId = id };
		}

		TBase XiaomiOrderId(Session s, BillingXiaomiReqOrderId_CS req)
		{
			long id = OrderId(req.ProductId);
			return new BillingXiaomiReqOrderId_SC { Result = id == 0 ? BillingXiaomiReqOrderIdResult.ERROR_PRODUCT : BillingXiaomiReqOrderIdResult.SUCCESS, OrderId = id };
		}

		/// <summary>
		/// An order not handed out (or of an unknown product) is ERROR_ORDERID; else ERROR_FAILED (the player stays unpaid).
		/// </summary>
		bool Order(long orderId, int productId)
		{
			return m_Orders.Contains(orderId) && Product(productId);
		}

		TBase AlipayCash(Session s, BillingAlipayReqCash_CS req)
		{
			return new BillingAlipayReqCash_SC { Result = Order(req.OrderId, req.ProductId) ? AlipayReqCashResult.ERROR_FAILED : AlipayReqCashResult.ERROR_ORDERID, OrderId = req.OrderId, Cash = s.Account.Cash };
		}

		TBase XiaomiCash(Session s, BillingXiaomiReqCash_CS req)
		{
			return new BillingXiaomiReqCash_SC { Result = Order(req.OrderId, req.ProductId) ? XiaomiReqCashResult.ERROR_FAILED : XiaomiReqCashResult.ERROR_ORDERID, OrderId = req.OrderId, Cash = s.Account.Cash };
		}

		#endregion
	}
}
