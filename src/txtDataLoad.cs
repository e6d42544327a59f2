/*
 * Fills the game's shared tables from XML assets in a fixed order when the class is first touched:
 * the text table first, then BasicData.init, then characters, pets, maps with their missions and
 * scores, treasures, items, shop and rewards. Each table comes from rows, which runs a row
 * constructor over every element with a given tag below a root, while ints and floats split
 * slash-separated attributes. TextData reads keys from the same text root. pushtData and getData
 * write and read one object as a type-name line followed by a JSON line, and both use the json
 * options so fields go out and come back the same way.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization.Metadata;
using System.Xml;
using UnityEngine;

/// <summary>
/// The game's tables, read once from the XML files in Resources/baseXML on first use, the text
/// table, and the reader/writer of the map data files (MapData/*).
/// </summary>
public static class txtDataLoad
{
	/// <summary>
	/// One level's reward row. Each of its seven attributes goes through int.Parse, so a value that
	/// isn't a whole number stops the whole table load with an exception.
	/// </summary>
	public class LvRewardData
	{
		public int lv, exp, bonusPoint, rewardCash, rewardCoin, ItemIndex, ItemNum;

		public LvRewardData(XmlNode n)
		{
			lv = int.Parse(Util.NodeAttribute(n, "lv"));
			exp = int.Parse(Util.NodeAttribute(n, "exp"));
			bonusPoint = int.Parse(Util.NodeAttribute(n, "bonusPoint"));
			rewardCash = int.Parse(Util.NodeAttribute(n, "rewardCash"));
			rewardCoin = int.Parse(Util.NodeAttribute(n, "rewardCoin"));
			ItemIndex = int.Parse(Util.NodeAttribute(n, "ItemIndex"));
			ItemNum = int.Parse(Util.NodeAttribute(n, "ItemNum"));
		}
	}

	/// <summary>
	/// Root of the Text file: TextData looks up its child elements by name, and fileData holds its
	/// File rows.
	/// </summary>
	public static XmlElement TextXmlElement;
	public static Dictionary<string, string> fileData;

	public static Dictionary<int, CharData> mCharData;
	/// <summary>
	/// Created here rather than in the constructor because the constructor adds into this table
	/// instead of assigning it; static field initializers run before the static constructor body.
	/// </summary>
	public static Dictionary<int, ballonData> mballonData = new Dictionary<int, ballonData>();
	public static int[] paybackCoin;
	public static Dictionary<int, MapXmlData> mMapXmlData;
	public static Dictionary<int, Dictionary<int, MissionData>> mMissionData = new Dictionary<int, Dictionary<int, MissionData>>();
	public static Dictionary<int, List<Item.SItemScore>> mSItemScore = new Dictionary<int, List<Item.SItemScore>>();
	public static Dictionary<int, Dictionary<int, CollectionData>> mCollectionDataList = new Dictionary<int, Dictionary<int, CollectionData>>();
	public static Dictionary<int, GiveAwayData> mGiveAwayDataList;
	public static float[] Treasure_bonusNormal, Treasure_bonusRare;
	public static Dictionary<int, ItemData> mItemData;
	public static RandomBoxData mRandomBoxData;
	public static Dictionary<string, InGameItemData> mInGameItemData;
	public static List<bonusCaseItem> mbonusCaseItemData;
	public static List<BounsItem> mBounsItemData;
	public static List<SafeBoxData> mSafeBoxData;
	public static int[] safeBoxItemClass;
	public static List<int[]> mbonusMapIndexData;
	public static string bonusMap_name;
	public static List<MoneyExchangeData> mWonToCash, mCashToCoin, mCashToTicket;
	public static List<SkillData> mSkillData;
	public static Dictionary<int, EquipItemData> EquipItemDataList;
	public static Dictionary<string, msg.GearInfo> EquipItemList = new Dictionary<string, msg.GearInfo>();
	public static List<LvRewardData> mLvRewardData;
	public static DailyRewardData mDailyRewardData;
	public static rivalData mrivalData;
	public static List<LadderRewards> TopRankRewardList, PctRankRewardList;
	public static Dictionary<int, SocialRewardsData> mBasicReward, mOpenReward, mExtraReward, mBonusReward;
	public static List<KakaoSendLog> KakaoSendLogList = new List<KakaoSendLog>();

	static txtDataLoad()
	{
		TextXmlElement = xmlLoad("Text", false);
		// Maps each File row's name attribute to the row's inner text; ToDictionary throws on a
		// repeated name.
		fileData = rows(TextXmlElement, "File", n => n).ToDictionary(n => Util.NodeAttribute(n, "name"), n => n.InnerText);
		BasicData.init();

		mCharData = rows(xmlLoad("Character", false), "Character", n => new CharData(n)).ToDictionary(d => d.ID);

		XmlElement x = xmlLoad("Pet", false);
		XmlNodeList ranks = x.GetElementsByTagName("PetRank");
		// rows builds its list at once, so each Pet gets the r of its own PetRank (0 for the first
		// in document order) even though the lambda captures the loop variable. Add throws if a
		// pet ID repeats across ranks.
		for (int r = 0; r < ranks.Count; r++)
			foreach (ballonData d in rows(ranks[r], "Pet", n => new ballonData(n, r))) mballonData.Add(d.ID, d);
		paybackCoin = ints(x.GetAttribute("paybackCoin"));

		x = xmlLoad("Map", false);
		mMapXmlData = rows(x, "Map", n => new MapXmlData(n)).ToDictionary(d => d.ID);
		// GetElementsByTagName on the map node searches only below that map, so each map ID gets
		// just its own missions, keyed by index, and its own SItemScore list.
		foreach (XmlNode m in x.GetElementsByTagName("Map"))
		{
			int id = int.Parse(Util.NodeAttribute(m, "ID"));
			mMissionData[id] = rows(m, "Mission", n => new MissionData(n, id)).ToDictionary(d => d.index);
			mSItemScore[id] = rows(m, "SItemScore", n => new Item.SItemScore(n));
		}

		x = xmlLoad("Treasure", false);
		foreach (CollectionData d in rows(x, "Treasure", n => new CollectionData(n)))
		{
			// Groups treasures by mapIndex and then by ID. A repeated ID within a map overwrites
			// the earlier one instead of throwing, unlike the ToDictionary tables.
			if (!mCollectionDataList.ContainsKey(d.mapIndex)) mCollectionDataList[d.mapIndex] = new Dictionary<int, CollectionData>();
			mCollectionDataList[d.mapIndex][d.ID] = d;
		}
		mGiveAwayDataList = rows(x, "GiveAway", n => new GiveAwayData(n)).ToDictionary(d => d.ID);
		Treasure_bonusNormal = floats(x.GetAttribute("bonusNormal"));
		Treasure_bonusRare = floats(x.GetAttribute("bonusRare"));

		x = xmlLoad("Item", false);
		mItemData = rows(x, "Item", n => new ItemData(n)).ToDictionary(d => d.ID);
		mRandomBoxData = new RandomBoxData(x["RandomBox"]);
		// The key joins the sprite collection name and the sprite ID with an underscore; for
		// example, collection "a" and sprite 3 give "a_3".
		mInGameItemData = rows(x, "InGameItem", n => new InGameItemData(n)).ToDictionary(d => d.spirteCollectionName + "_" + d.spriteID);
		mbonusCaseItemData = rows(x, "BonusCase", n => new bonusCaseItem(n));
		mBounsItemData = rows(x, "BonusItem", n => new BounsItem(n));
		mSafeBoxData = rows(x, "SafeBox", n => new SafeBoxData(n));
		safeBoxItemClass = ints(x.GetAttribute("safeBoxItemClass"));
		// Each BonusMap's index attribute is itself a slash list, so every entry of this list is
		// an int array.
		mbonusMapIndexData = rows(x, "BonusMap", n => ints(Util.NodeAttribute(n, "index")));
		bonusMap_name = x.GetAttribute("bonusMapName");

		x = xmlLoad("Shop", false);
		mWonToCash = rows(x, "WonToCash", n => new MoneyExchangeData(n));
		mCashToCoin = rows(x, "CashToCoin", n => new MoneyExchangeData(n));
		mCashToTicket = rows(x, "CashToTicket", n => new MoneyExchangeData(n));
		mSkillData = rows(x, "Skill", n => new SkillData(n));
		EquipItemDataList = rows(x, "Gear", n => new EquipItemData(n)).ToDictionary(d => d.type);

		x = xmlLoad("Reward", false);
		mLvRewardData = rows(x, "LvReward", n => new LvRewardData(n));
		mDailyRewardData = new DailyRewardData(x["DailyReward"]);
		mrivalData = new rivalData(x["Rival"]);
		// The Asset rows are attached to the rival data after that data is built from the Rival
		// element.
		mrivalData.mAssetTable = rows(x, "Asset", n => new AssetTable(n));
		TopRankRewardList = rows(x, "TopRank", n => new LadderRewards(n));
		PctRankRewardList = rows(x, "PctRank", n => new LadderRewards(n));
		mBasicReward = rows(x, "BasicReward", n => new SocialRewardsData(n)).ToDictionary(d => d.ID);
		mOpenReward = rows(x, "OpenReward", n => new SocialRewardsData(n)).ToDictionary(d => d.ID);
		mExtraReward = rows(x, "ExtraReward", n => new SocialRewardsData(n)).ToDictionary(d => d.ID);
		mBonusReward = rows(x, "BonusReward", n => new SocialRewardsData(n)).ToDictionary(d => d.ID);
	}

	/// <summary>
	/// Visits matches anywhere below parent in document order and calls make eagerly through
	/// ToList. parent must be an XmlElement, or the cast throws.
	/// </summary>
	static List<T> rows<T>(XmlNode parent, string tag, Func<XmlNode, T> make)
	{
		return ((XmlElement)parent).GetElementsByTagName(tag).Cast<XmlNode>().Select(make).ToList();
	}

	/// <summary>
	/// Turns "1/2/3" into {1, 2, 3}. floats parses with the invariant culture, so "0.5" reads the
	/// same on any device locale.
	/// </summary>
	static int[] ints(string s) { return Array.ConvertAll(s.Split('/'), int.Parse); }

	static float[] floats(string s) { return Array.ConvertAll(s.Split('/'), v => float.Parse(v, CultureInfo.InvariantCulture)); }

	/// <summary>The root element of Resources/baseXML/fileName, or null when there is no such file. The flag is not used.</summary>
	public static XmlElement xmlLoad(string fileName, bool b)
	{
		// Resources.Load takes a path under a Resources folder, given without the file extension.
		TextAsset textAsset = Resources.Load("baseXML/" + fileName) as TextAsset;
		if (textAsset == null) return null;
		XmlDocument xml = new XmlDocument();
		xml.LoadXml(textAsset.text);
		return xml.DocumentElement;
	}

	/// <summary>The text table's value for key, or the key itself when the table has no such entry.</summary>
	public static string TextData(string key)
	{
		return TextData(key, key);
	}

	/// <summary>The text table's value for key, or def when the table has no such entry.</summary>
	public static string TextData(string key, string def)
	{
		// The indexer returns the first child element with that name. GetAttribute gives an empty
		// string when that element has no text attribute.
		XmlElement e = TextXmlElement[key];
		return e == null ? def : e.GetAttribute("text");
	}

	/// <summary>The text for key with its {0}, {1}... filled from args.</summary>
	public static string TextDataC(string key, params object[] args)
	{
		// string.Format throws a FormatException when the text uses a placeholder index beyond the
		// args given.
		return string.Format(TextData(key), args);
	}

	// Map data: per object a line with its type, then a line of JSON (fields; [NonSerialized] left out).
	static readonly JsonSerializerOptions json = new JsonSerializerOptions
	{
		IncludeFields = true,
		TypeInfoResolver = new DefaultJsonTypeInfoResolver { Modifiers = { t =>
		{
			// Applies only to object types. It supplies a creator that makes an uninitialized
			// instance, so no constructor or field initializer runs on read, and it does so only
			// where the resolver set no creator of its own. It then drops members marked
			// [NonSerialized], walking backwards so that RemoveAt doesn't shift the indexes still
			// to visit.
			if (t.Kind != JsonTypeInfoKind.Object) return;
			t.CreateObject ??= () => RuntimeHelpers.GetUninitializedObject(t.Type);
			for (int i = t.Properties.Count - 1; i >= 0; i--)
				if (t.Properties[i].AttributeProvider.IsDefined(typeof(NonSerializedAttribute), false)) t.Properties.RemoveAt(i);
		} } }
	};

	public static void pushtData(Stream s, object o)
	{
		// Type's ToString gives its full name, which getData hands to Type.GetType. The default
		// JSON output is unindented and escapes control characters, so it fits on one line.
		byte[] b = Encoding.UTF8.GetBytes(o.GetType() + "\n" + JsonSerializer.Serialize(o, o.GetType(), json) + "\n");
		s.Write(b, 0, b.Length);
	}

	public static object getData(Stream s)
	{
		// Each call consumes one type line and one JSON line, so objects come back in the order
		// they were written. With throwOnError set, an unresolvable name throws instead of
		// returning null.
		Type t = Type.GetType(line(s), true);
		return JsonSerializer.Deserialize(line(s), t, json);
	}

	static string line(Stream s)
	{
		MemoryStream m = new MemoryStream();
		// Collects raw bytes up to '\n' or the end of the stream and decodes them only afterwards.
		// The 0x0A byte never occurs inside a multi-byte UTF-8 sequence, so no character is split.
		// At the end of the stream the line is whatever was read, possibly nothing.
		for (int c = s.ReadByte(); c >= 0 && c != '\n'; c = s.ReadByte()) m.WriteByte((byte)c);
		return Encoding.UTF8.GetString(m.ToArray());
	}
}
