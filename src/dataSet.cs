/*
 * Turns game configuration XML into plain data objects. Each class takes one XmlNode in its
 * constructor, reads attributes through Util.NodeAttribute, and parses numbers; floats use the
 * invariant culture so "0.5" reads the same on every device locale. Child lists are built from
 * named descendant elements. Some constructors also read shared state, so that state must be set
 * before parsing: map open flags use UserData.level, balloon upgrade state depends on
 * UserData.mNetMain being null, and the server info picks a login server by
 * UserData.mNetServerSel. rivalData also inserts synthetic rivals into a friend list, and the send
 * log keeps a shared list that limits how often one user is sent to.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text;
using System.Xml;
using UnityEngine;

public class MapXmlData
{
	public int ID;
	public int openLevel;
	public string name;
	//표시에 사용될 장문의 맵이름
	public string longName;
	public bool b_open;
	//시작할때 재생할 sound path
	public string soundFileName;
	//베이스 맵 orso 파일 패
	public string[] mapFileName;
	//맵 파일 status 에서 보여줄 이름
	public string[] mapLocalName;
	//레벨 소개 시의 배경 png파일
	public string bgPrefabName;
	//프롤로그 시의 backgroundImage
	public string startBgCollectionName;
	//프롤로그 시의 타이틀
	public int startMapNameID;
	//프롤롤그 시의 서브 설명 화면
	public int startMapInfoID;
	//플레그 이미지 인덱스
	public int flagSpirteId;
	//오픈 이미지 인덱스
	public int OpenMapSpirteId;

	public MapXmlData(XmlNode mXmlNode)
	{
		ID = int.Parse(Util.NodeAttribute(mXmlNode, "ID"));
		openLevel = int.Parse(Util.NodeAttribute(mXmlNode, "openLevel"));
		name = Util.NodeAttribute(mXmlNode, "name");
		longName = Util.NodeAttribute(mXmlNode, "LongName");
		// b_open is set only here, at construction. With openLevel 5, a player at level 5 or above
		// gets true; a lower level keeps the default false.
		if (UserData.level >= openLevel) b_open = true;
		soundFileName = Util.NodeAttribute(mXmlNode, "soundFileName");
		bgPrefabName = Util.NodeAttribute(mXmlNode, "bgPrefabName");
		startBgCollectionName = Util.NodeAttribute(mXmlNode, "startBgCollectionName");
		startMapNameID = int.Parse(Util.NodeAttribute(mXmlNode, "startMapNameID"));
		startMapInfoID = int.Parse(Util.NodeAttribute(mXmlNode, "startMapInfoID"));
		flagSpirteId = int.Parse(Util.NodeAttribute(mXmlNode, "flagSpirteId"));
		OpenMapSpirteId = int.Parse(Util.NodeAttribute(mXmlNode, "OpenMapSpirteId"));

		// The cast throws InvalidCastException if the node is not an element. GetElementsByTagName
		// searches all descendants, not just direct children, so nested MapLocal elements are
		// counted too.
		XmlElement MapLocalList = (XmlElement)mXmlNode;
		XmlNodeList MapLocalChild = MapLocalList.GetElementsByTagName("MapLocal");

		// Both arrays have the same length and are filled in the same loop, so mapFileName[i] and
		// mapLocalName[i] always describe the same MapLocal entry.
		mapFileName = new string[MapLocalChild.Count];
		mapLocalName = new string[MapLocalChild.Count];
		for (int i = 0; i < MapLocalChild.Count; i++)
		{
			mapFileName[i] = Util.NodeAttribute(MapLocalChild[i], "FileName");
			mapLocalName[i] = Util.NodeAttribute(MapLocalChild[i], "name");
		}

	}
}






//절대 수정하면 안됨
[System.Serializable]
public class MissionData
{
	public int index;
	public int mapIndex;
	public string name;

	public string content;
	public string spirteCollection;
	public int spirteID;

	//미션 완료를 확인하기 위한 
	public int getItemNum;


	public rewardType priceItemIndex;
	public int priceItemNum;

	//나중 쓰임
	public bool b_Rare = false;


	/// <summary>
	/// The empty constructor leaves every field at its default. Only the XML constructor below
	/// fills the fields.
	/// </summary>
	public MissionData()
	{

	}



	/// <summary>
	/// mapIndex comes from the caller's mapID argument, not from the XML node.
	/// </summary>
	public MissionData(XmlNode mXmlNode, int mapID)
	{
		index = int.Parse(Util.NodeAttribute(mXmlNode, "index"));
		mapIndex = mapID;
		name = Util.NodeAttribute(mXmlNode, "name");

		content = Util.NodeAttribute(mXmlNode, "explan");
		spirteCollection = Util.NodeAttribute(mXmlNode, "ImageC");
		spirteID = int.Parse(Util.NodeAttribute(mXmlNode, "ImageId"));

		getItemNum = int.Parse(Util.NodeAttribute(mXmlNode, "missionValue"));

		// Casting an int to the enum does not check that the number is a defined rewardType
		// member; an unknown number is stored as it is.
		priceItemIndex = (rewardType)int.Parse(Util.NodeAttribute(mXmlNode, "rewardType"));
		priceItemNum = int.Parse(Util.NodeAttribute(mXmlNode, "rewardValue"));

		// True only when the "type" attribute is exactly the string "1"; values such as "01" or "
		// 1" give false.
		b_Rare = Util.NodeAttribute(mXmlNode, "type") == "1" ? true : false;
	}

}
[System.Serializable]
public class ballonData
{
	public int ID;
	public string name;
	public int rank;
	public int[] load;
	public float[] time;
	//코드에서 분기되는 값!!! 임의로 바꾼으면 처참하게 깨짐
	public int AbilityID;
	public string AbilityName;
	public float[,] Ability;
	//능력치 강화를 위한 정보. level 갯수 와 동일

	public int[] upGradePrice;
	public string[] upGradeDesc;
	public string desc;

	public int imageBundle0;
	public string spirteCollectionName0;
	public int imageIndex0;

	public int imageBundle1;
	public string spirteCollectionName1;
	public int imageIndex1;

	public int upGrade;
	public int Inven;
	public int limited;
	public bool abiltyCan;

	public ballonData()
	{

	}

	/// <summary>
	/// Any failure inside the try is logged, and the constructor still returns. Fields assigned
	/// before the failing line keep their values, and the rest stay at their defaults.
	/// </summary>
	public ballonData(XmlNode mXmlNode, int rank)
	{
		try
		{
		ID = int.Parse(Util.NodeAttribute(mXmlNode, "ID"));
		name = Util.NodeAttribute(mXmlNode, "name");
		// The rank argument is zero-based and is stored plus one, so rank 0 becomes 1.
		this.rank = rank + 1;
		//코드에서 분기되는 값!!! 임의로 바꾼으면 처참하게 깨짐
		AbilityID =
			int.Parse(Util.NodeAttribute(mXmlNode, "abilityId"));

		AbilityName = Util.NodeAttribute(mXmlNode, "abilityName");

		imageBundle0 = int.Parse(Util.NodeAttribute(mXmlNode, "image0B"));
		spirteCollectionName0 = Util.NodeAttribute(mXmlNode, "Image0C");
		imageIndex0 = int.Parse(Util.NodeAttribute(mXmlNode, "Image0Id"));


		imageBundle1 = int.Parse(Util.NodeAttribute(mXmlNode, "image1B"));
		spirteCollectionName1 = Util.NodeAttribute(mXmlNode, "Image1C");
		imageIndex1 = int.Parse(Util.NodeAttribute(mXmlNode, "Image1Id"));

		// Each PetLevel descendant is one level. load, time, upGradePrice, upGradeDesc and the
		// rows of Ability are all indexed by the same level number j.
		XmlElement petLevelList = (XmlElement)mXmlNode;
		XmlNodeList petLevelChild = petLevelList.GetElementsByTagName("PetLevel");
		load = new int[petLevelChild.Count];
		time = new float[petLevelChild.Count];
		upGradePrice = new int[petLevelChild.Count];
		upGradeDesc = new string[petLevelChild.Count];

		// The column count of Ability comes from the first level's slash-separated ability string;
		// for example "1.5/2/0.3" gives 3 columns. With no PetLevel element this access throws,
		// and the catch below logs it.
		string ability = petLevelChild[0].Attributes["ability"].Value;
		string[] mA = ability.Split('/');
		Ability = new float[petLevelChild.Count, mA.Length];
		for (int j = 0; j < petLevelChild.Count; j++)
			{
				load[j] = int.Parse(Util.NodeAttribute(petLevelChild[j], "load"));
				time[j] = float.Parse(Util.NodeAttribute(petLevelChild[j], "time"), CultureInfo.InvariantCulture);
				upGradePrice[j] = int.Parse(Util.NodeAttribute(petLevelChild[j], "cost"));
				upGradeDesc[j] = Util.NodeAttribute(petLevelChild[j], "desc");
				// If a later level has more parts than the first, the write goes past the array
				// bound and throws, which ends parsing through the catch. If it has fewer, its
				// trailing columns stay 0.
				string[] mC = Util.NodeAttribute(petLevelChild[j], "ability").Split('/');
				for (int i = 0;i < mC.Length; i++)Ability[j, i] = float.Parse(mC[i], CultureInfo.InvariantCulture);
			}

		desc = Util.NodeAttribute(mXmlNode, "desc");
		// upGrade starts at -1 and Inven at 0 for every balloon before any saved state is applied.
		upGrade = -1;
		Inven = 0;
		limited = int.Parse(Util.NodeAttribute(mXmlNode, "limited"));


		// Only when UserData.mNetMain is null is the upgrade level read from PlayerPrefs, under
		// the key "getBallon" plus ID; for ID 7 the key is "getBallon7". A missing key gives -1.
		if (UserData.mNetMain == null)upGrade = PlayerPrefs.GetInt("getBallon" + ID, -1); 
		
		// abiltyCan becomes true only when AbilityID equals the numeric value of some ABILLTY
		// member; otherwise it keeps its default false.
		foreach (int value in System.Enum.GetValues(typeof(ABILLTY)))
			{
				if (value == AbilityID) abiltyCan = true;
			}
		}
		catch (Exception e)
		{
			Debug.Log("ballonData Error " + e);
		}
	}
	/// <summary>
	/// The table is static, so all balloons share one copy. It has 4 rows of 6 values; each row
	/// rises by 0.1 per column and starts at 0.1, 0.2, 0.3 and 0.5 respectively.
	/// </summary>
	public static float[,] scoreBouns = new float[4, 6] {
		{ 0.1f, 0.2f, 0.3f, 0.4f, 0.5f, 0.6f },{ 0.2f, 0.3f, 0.4f, 0.5f, 0.6f, 0.7f },
	{ 0.3f, 0.4f, 0.5f, 0.6f, 0.7f, 0.8f },{ 0.5f, 0.6f, 0.7f, 0.8f, 0.9f, 1f}};

}
public class InGameItemData
//인게임 아이템
{
	public string spirteCollectionName;
	public int spriteID;
	public int score;
	public int gold;
	public float extraVaue;


	public InGameItemData(XmlNode mXmlNode)
	{
		spirteCollectionName = Util.NodeAttribute(mXmlNode, "ImageC");
		spriteID = int.Parse(Util.NodeAttribute(mXmlNode, "ImageId"));
		score = int.Parse(Util.NodeAttribute(mXmlNode, "score"));
		gold = int.Parse(Util.NodeAttribute(mXmlNode, "gold"));
		// The attribute name is read as "extraVaue", exactly as the field is spelled.
		extraVaue = float.Parse(Util.NodeAttribute(mXmlNode, "extraVaue"), CultureInfo.InvariantCulture);
	}
}


public class bonusCaseItem
{
	//보너스케이스 호출되는 보너스 아이템 정보
	public int classIndex;//유물의 타입
	public int num;//갯수
	public float chance;//확률


	public bonusCaseItem(XmlNode mXmlNode)
	{
		classIndex = int.Parse(Util.NodeAttribute(mXmlNode, "class"));
		num = int.Parse(Util.NodeAttribute(mXmlNode, "num"));/// 갯수 
		chance = float.Parse(Util.NodeAttribute(mXmlNode, "chance"), CultureInfo.InvariantCulture);
	}
}

public class BounsItem
{
	public string spirteCollectionName;
	public int spirteID;
	public int score;
	public int weight;

	/// <summary>
	/// The sprite index is read from a "spirteID" attribute, unlike the "ImageId" attribute the
	/// other item classes use.
	/// </summary>
	public BounsItem(XmlNode mXmlNode)
	{
		spirteCollectionName = Util.NodeAttribute(mXmlNode, "ImageC");
		spirteID = int.Parse(Util.NodeAttribute(mXmlNode, "spirteID"));
		score = int.Parse(Util.NodeAttribute(mXmlNode, "score"));
		weight = int.Parse(Util.NodeAttribute(mXmlNode, "weight"));
	}
}
public class rivalData
{
	public int baseScore;
	public List<ScoreTable> mScoreTable;
	public List<AssetTable> mAssetTable;

	/// <summary>
	/// Only the ScoreTable part is parsed here. mAssetTable is left null by this constructor, which
	/// is why makeAssetRival checks it before use.
	/// </summary>
	public rivalData(XmlNode mXmlNode)
	{
		// mXmlNode["ScoreTable"] returns the first child element with that name. If the element is
		// missing, the result is null and this line throws.
		baseScore = int.Parse(mXmlNode["ScoreTable"].Attributes["baseScore"].Value);
		XmlNodeList childList = mXmlNode["ScoreTable"].GetElementsByTagName("Rival");
		mScoreTable = new List<ScoreTable>();
		for (int i = 0; i < childList.Count; i++)
		{
			ScoreTable data = new ScoreTable(childList[i]);
			mScoreTable.Add(data);
		}

		try
		{
		}
		catch (Exception e)
		{
			Debug.Log(e);
		}
	}

	/// <summary>
	/// First removes every entry whose user_id is 0. Then it walks the score table from
	/// UserData.NextRivalId onward and adds a rival for each entry whose scaled score beats the
	/// player's weekly best, handing each one to sortScoreAdd.
	/// </summary>
	public void makeScoreRival(ref List<FriendData> mList)
	{
		// The scale is the larger of baseScore and last week's score, so rivals never scale below
		// baseScore. For example, a baseScore of 1000 with a last-week score of 400 gives 1000.
		int ratio = Mathf.Max(baseScore, UserData.myUserData.LastWeekScore);

		// The i-- after RemoveAt makes the loop re-check the element that shifts into slot i.
		// Without it, two adjacent zero-id entries would leave the second one in place.
		for (int i = 0; i < mList.Count; i++)
		{
			if (mList[i].user_id == 0)
			{
				mList.RemoveAt(i);
				i--;
			}
		}

		for (int i = UserData.NextRivalId; i < mScoreTable.Count; i++)
		{
			// Multiplying in long keeps ratio × scale from overflowing int before the division.
			// For example, a ratio of 150 and a scale of 2,000,000 give 300,000,000 / 100 =
			// 3,000,000.
			long score = (long)mScoreTable[i].ratio * ratio / 100;

			if (UserData.myUserData.WeeklyBestScore < score)
			{
				new FriendData(0)
				{
					// The score is cast back to int. LastPlayCharId and BestScore both hold the
					// table index i of this rival.
					WeeklyBestScore = (int)score,
					nickName = mScoreTable[i].name,
					LastPlayCharId = i,
					BestScore = i
				}.sortScoreAdd(mList);
			}
		}
	}

	/// <summary>
	/// Removes zero-id entries the same way as makeScoreRival. It then adds at most two rivals,
	/// taken from the asset table from UserData.NextRivalAssetId onward, whose asset exceeds the
	/// player's Asset. If mAssetTable is null, it only does the removal.
	/// </summary>
	public void makeAssetRival(ref List<FriendData> mList)
	{
		int scoreCount = 0;

		for (int i = 0; i < mList.Count; i++)
		{
			if (mList[i].user_id == 0)
			{
				mList.RemoveAt(i);
				i--;
			}
		}

		if(mAssetTable != null)
		{
			for (int i = UserData.NextRivalAssetId; i < mAssetTable.Count; i++)
			{
				if (UserData.myUserData.Asset < mAssetTable[i].asset)
				{
					new FriendData(0)
					{
						Asset = mAssetTable[i].asset,
						nickName = mScoreTable[i % 5].name,
						LastPlayCharId = i % 5,
						BestScore = i
					}.sortAssetAdd(mList);
					scoreCount++;
					// Stops after the second rival is added, even if later table entries also
					// qualify.
					if (scoreCount >= 2) break;
				}
			}
		}

	}
}

public class ItemData
{
	/// <summary>
	/// The numbers are not contiguous: 0 to 5, then 10, then 100 to 104. Code that stores or
	/// compares them relies on these exact values.
	/// </summary>
	public enum ItemType
	{
		STARTDASH = 0,
		LVX2 =1 ,
		POWBUSTER = 2,
		BARRIER = 3,
		REBIRTH = 4,
		ADDSLOT =5,
		RANDOM = 10,
		STARTDASH2 = 100,
		STEAL2 = 101,
		POWBUSTER2 = 102,
		BARRIER2 = 103,
		REBIRTH2 = 104
	}

	public int ID;
	public string name;
	public string desc;
	//단보금액
	public int coin;
	public int cash;
	//타입이 10 이상이면 패시브 어빌리티
	public int passive;
	//패시브 어빌리티일 경우 아이템 효과 시작 할때 증폭하기 위한값
	public float abilityVaule;

	public ItemData(XmlNode mXmlNode)
	{
		// Any parse failure is logged, and the fields read so far keep their values.
		try
		{
			ID = int.Parse(Util.NodeAttribute(mXmlNode, "ID"));
			name = Util.NodeAttribute(mXmlNode, "name");
			desc = Util.NodeAttribute(mXmlNode, "desc");
			coin = int.Parse(Util.NodeAttribute(mXmlNode, "coin"));
			// cash is parsed only when the lookup returns non-null; otherwise it stays 0.
			if (Util.NodeAttribute(mXmlNode, "cash") != null)
				cash = int.Parse(Util.NodeAttribute(mXmlNode, "cash"));
			passive = int.Parse(Util.NodeAttribute(mXmlNode, "passive"));
			abilityVaule = float.Parse(Util.NodeAttribute(mXmlNode, "abilityVaule"), CultureInfo.InvariantCulture);
		}
		catch (Exception ex)
		{
			Debug.Log("ItemData error " + ex);
		}

	}
}

public class RandomBoxData
{
	public int coin;
	//%
	public float sale;

	public string name;
	public string desc;



	//내용
	public List<BoxContent> mBoxContent;

	/// <summary>
	/// Every BoxContent descendant becomes one entry. Each entry then gathers its own Buff
	/// descendants.
	/// </summary>
	public RandomBoxData(XmlNode mXmlNode)
	{
		coin = int.Parse(Util.NodeAttribute(mXmlNode, "coin"));
		sale = float.Parse(Util.NodeAttribute(mXmlNode, "sale"), CultureInfo.InvariantCulture);
		name = Util.NodeAttribute(mXmlNode, "name");
		desc = Util.NodeAttribute(mXmlNode, "desc");

		XmlElement BoxContentList = (XmlElement)mXmlNode;
		XmlNodeList BoxContentChild = BoxContentList.GetElementsByTagName("BoxContent");
		mBoxContent = new List<BoxContent>();
		for (int i = 0; i < BoxContentChild.Count; i++)
		{
			BoxContent mBC = new BoxContent(BoxContentChild[i]);
			mBoxContent.Add(mBC);
		}
	}
}

public class BoxContent
{
	//0=> goldbox,1 => scorebox, 2 =>itembox, 3=>timebox ,4 =>powbox
	public int type;
	public int diceMin;
	public int diceMax;
	//표시되는 명칭 ㅋ 
	public string name;

	public List<Buff> mBuff;


	public BoxContent(XmlNode mXmlNode)
	{
		type = int.Parse(Util.NodeAttribute(mXmlNode, "type"));
		diceMin = int.Parse(Util.NodeAttribute(mXmlNode, "diceMin"));
		diceMax = int.Parse(Util.NodeAttribute(mXmlNode, "diceMax"));
		name = Util.NodeAttribute(mXmlNode, "name");

		XmlElement mBuffList = (XmlElement)mXmlNode;
		XmlNodeList mBuffChild = mBuffList.GetElementsByTagName("Buff");
		mBuff = new List<Buff>();
		for (int i = 0; i < mBuffChild.Count; i++)
		{
			Buff mB = new Buff(mBuffChild[i]);
			mBuff.Add(mB);
		}
	}
}
/// <summary>
/// AbilityID is not read from the XML, so it stays 0 for every Buff built by this constructor.
/// </summary>
public class Buff
{
	public int ID;
	public int diceMin;
	public int diceMax;
	public int buffType;
	public float buffValue;
	public string desc;
	public int AbilityID;


	public Buff(XmlNode mXmlNode)
	{
		ID = int.Parse(Util.NodeAttribute(mXmlNode, "ID"));
		diceMin = int.Parse(Util.NodeAttribute(mXmlNode, "diceMin"));
		diceMax = int.Parse(Util.NodeAttribute(mXmlNode, "diceMax"));
		buffType = int.Parse(Util.NodeAttribute(mXmlNode, "buffType"));
		buffValue = float.Parse(Util.NodeAttribute(mXmlNode, "buffValue"), CultureInfo.InvariantCulture);
		desc = Util.NodeAttribute(mXmlNode, "desc");
	}
}
public class SafeBoxData
{
	public List<int[,]> Data = new List<int[,]>();
	private enum itemClass { gold, score, collection, time, pow };

	/// <summary>
	/// Data[0] is gold, Data[1] is score and Data[2] is collection. Each is an n-by-2 table with
	/// one row per child node: column 0 holds "value" and column 1 holds "chance". ChildNodes
	/// counts every child node, so an XML comment or text inside a group has no Attributes and
	/// makes the parse throw.
	/// </summary>
	public SafeBoxData(XmlNode mXmlNode)
	{
		XmlNode tempNode = mXmlNode["gold"];
		int[,] tmpData = new int[tempNode.ChildNodes.Count, 2];

		for (int i = 0; i < tempNode.ChildNodes.Count; i++)
		{
			tmpData[i, 0] = int.Parse(tempNode.ChildNodes[i].Attributes["value"].Value);
			tmpData[i, 1] = int.Parse(tempNode.ChildNodes[i].Attributes["chance"].Value);
		}

		tempNode = mXmlNode["score"];
		int[,] tmpData2 = new int[tempNode.ChildNodes.Count, 2];

		for (int i = 0; i < tempNode.ChildNodes.Count; i++)
		{
			tmpData2[i, 0] = int.Parse(tempNode.ChildNodes[i].Attributes["value"].Value);
			tmpData2[i, 1] = int.Parse(tempNode.ChildNodes[i].Attributes["chance"].Value);
		}

		tempNode = mXmlNode["collection"];
		int[,] tmpData3 = new int[tempNode.ChildNodes.Count, 2];

		for (int i = 0; i < tempNode.ChildNodes.Count; i++)
		{
			tmpData3[i, 0] = int.Parse(tempNode.ChildNodes[i].Attributes["value"].Value);
			tmpData3[i, 1] = int.Parse(tempNode.ChildNodes[i].Attributes["chance"].Value);
		}

		Data.Add(tmpData);
		Data.Add(tmpData2);
		Data.Add(tmpData3);
	}
}

public class SkillData
{
	public string name;
	public string desc;
	public int[] cost;
	public float[] value;
	public string[] descArr;

	/// <summary>
	/// cost, value and descArr are indexed by SkillLevel position. A level without a desc attribute
	/// throws inside the small try, and its descArr slot stays null.
	/// </summary>
	public SkillData(XmlNode mXmlNode)
	{
		name = Util.NodeAttribute(mXmlNode, "name");
		desc = Util.NodeAttribute(mXmlNode, "desc");

		XmlElement Info = (XmlElement)mXmlNode;
		XmlNodeList levelInfo = Info.GetElementsByTagName("SkillLevel");
		cost = new int[levelInfo.Count];
		value = new float[levelInfo.Count];
		descArr = new string[levelInfo.Count];

		for (int i = 0; i < levelInfo.Count; i++)
		{
			cost[i] = int.Parse(levelInfo[i].Attributes["cost"].Value);
			value[i] = float.Parse(levelInfo[i].Attributes["value"].Value, CultureInfo.InvariantCulture);
			try
			{
				descArr[i] = levelInfo[i].Attributes["desc"].Value;
			}
			catch (Exception) { }
		}
	}
}




public class ServerInfoData
{

	public string Version;
	public string LoginServerUrl;
	public string LoginServerPort;
	public string MqttBrokerIp;
	public string MqttBrokerPort;
	//새로이 추가
	public string NoticeText;

	public int view_textNotice;
	public int NoticeDataViewId;

	public List<NoticeData> NoticeData;

	public Dictionary<int, ResouceData> ResouceData;
	//KindStatus
	public Dictionary<int, KindStatusData> mKindStatusData;



	public int Toggle_Present;
	public int Xmas;
	public int GiveAway;

	public string downUrl;

	public ServerInfoData()
	{

	}

	public ServerInfoData(XmlNode mXmlNode)
	{
		// This reads the element's text.
		Version = mXmlNode["Version"].InnerText;
		// the login server of the server choice (ServerSel): one LoginServer a server
		XmlNode loginServer = mXmlNode.SelectNodes("LoginServer")[UserData.mNetServerSel];
		LoginServerUrl = loginServer.Attributes["ip"].Value;
		LoginServerPort = loginServer.Attributes["port"].Value;

		// mqtt broker 정보 파서
		try
		{
			MqttBrokerIp = mXmlNode["MqttBroker"].Attributes["ip"].Value;
			MqttBrokerPort = mXmlNode["MqttBroker"].Attributes["port"].Value;
		}
		catch (Exception e)
		{
			Debug.Log("MqttBrokerIp is null");
		}

		// baidu server downUrlParser 
		try
		{
			downUrl = mXmlNode["BaiduDown"].Attributes["url"].Value;
			Debug.Log("downUrl:" + downUrl);
		}
		catch (Exception e)
		{
			Debug.Log("Down url Fail");
			downUrl = string.Empty;
		}


		// The Notice element and its content and activation attributes are required; a missing one
		// throws out of the constructor.
		NoticeText = mXmlNode["Notice"].Attributes["content"].Value;
		view_textNotice = int.Parse(mXmlNode["Notice"].Attributes["activation"].Value);

		// If any toggle fails to parse, Xmas and GiveAway are set to 0, and Toggle_Present keeps
		// whatever value it had reached.
		try
		{
			XmlElement ToggleList = (XmlElement)mXmlNode["Toggle"];
			XmlNodeList ToggleChild = ToggleList.GetElementsByTagName("Present");

			Toggle_Present = int.Parse(ToggleChild[0].InnerText);

			ToggleChild = ToggleList.GetElementsByTagName("Xmas");
			Xmas = int.Parse(ToggleChild[0].InnerText);
			ToggleChild = ToggleList.GetElementsByTagName("GiveAway");
			GiveAway = int.Parse(ToggleChild[0].InnerText);

			// Whenever this point is reached, the value parsed from Present is replaced.
			// Toggle_Present becomes 1 only when CheckVersion equals UserData.mNetMain.BinVersion;
			// a missing iOSCheck node or a null mNetMain gives 0.
			try
			{
				XmlElement mNode = (XmlElement)mXmlNode["iOSCheck"];

				string checkVersion = mNode.Attributes["CheckVersion"].Value;

				if (checkVersion == UserData.mNetMain.BinVersion)
				{
					Toggle_Present = 1;
				}
				else
				{
					Toggle_Present = 0;
				}
			}
			catch (Exception e)
			{
				Debug.Log("iOSCheck Fail");
				Toggle_Present = 0;
			}

		}
		catch (Exception e)
		{
			Debug.Log(e);
			Xmas = 0; GiveAway = 0;
		}

		XmlElement NoticeList = (XmlElement)mXmlNode["NoticeWeb"];
		XmlNodeList NoticeChild = NoticeList.GetElementsByTagName("Notice");
		List<int> noChack = new List<int>();

		try
		{
			// NoViewFile holds notice ids separated by '/' or '\'. "3/8/" gives [3, 8], and the
			// empty piece after the last slash is skipped. The key is then cleared and rebuilt
			// below.
			string strNolist = PlayerPrefs.GetString("NoViewFile", string.Empty);
			string[] nLAy = strNolist.Split(new char[] { '/', '\\' });
			for (int i = 0; i < nLAy.Length; i++)
			{
				if (nLAy[i].Length > 0)
					noChack.Add(int.Parse(nLAy[i]));
			}
			PlayerPrefs.SetString("NoViewFile", string.Empty);
		}
		catch (Exception e)
		{
			Debug.Log(e);
		}


		// Every notice is added first and then removed again if it is inactive or was hidden
		// today. Only the day of the month is compared, so a value saved on the 5th also matches
		// the 5th of the following month.
		NoticeData = new List<NoticeData>();
		for (int i = 0; i < NoticeChild.Count; i++)
		{
			NoticeData mNoticeData = new NoticeData(NoticeChild[i]);
			NoticeData.Add(mNoticeData);
			int value = PlayerPrefs.GetInt("NoView" + mNoticeData.id, -1);

			if (value == System.DateTime.Now.Day || mNoticeData.activation == 0)
			{
				NoticeData.Remove(mNoticeData);
			}

			// An id goes back into NoViewFile only if it is still active and was in the old list.
			// It is also taken out of noChack, so noChack ends up holding only ids that are no
			// longer active or no longer listed.
			if (mNoticeData.activation == 1 && noChack.Contains(mNoticeData.id))
			{
				noChack.Remove(mNoticeData.id);
				string data = PlayerPrefs.GetString("NoViewFile", string.Empty);
				data = data + mNoticeData.id + "/";
				PlayerPrefs.SetString("NoViewFile", data);
			}
		}

		PlayerPrefs.Save();

		try
		{
			for (int i = 0; i < noChack.Count; i++)
			{
				// For each leftover id, the stored file path is read from "NoViewFileNo" plus the
				// id, with a default of "1". The file is deleted if it exists.
				string url = PlayerPrefs.GetString("NoViewFileNo" + noChack[i], "1");
				Debug.Log(url);
				if (System.IO.File.Exists(url)) System.IO.File.Delete(url);
			}
		}
		catch (Exception e)
		{
			Debug.Log(e);
		}

		NoticeDataViewId = 0;

		// The Android child of Resource is used when present; otherwise Kind elements are taken
		// from Resource itself. A missing Resource element throws here.
		XmlElement ResouceNode = mXmlNode["Resource"];
		ResouceNode = ResouceNode["Android"];
		if (ResouceNode == null)
		{
			ResouceNode = mXmlNode["Resource"];

		}

		XmlNodeList mList = ResouceNode.GetElementsByTagName("Kind");
		ResouceData = new Dictionary<int, ResouceData>();
		for (int i = 0; i < mList.Count; i++)
		{
			ResouceData mRD = new ResouceData(mList[i]);
			Debug.Log(mRD.id + " " + mRD.Url);
			// Dictionary.Add throws on a duplicate id, so two Kind entries with the same id abort
			// the constructor. The KindStatus loop below skips duplicates instead.
			ResouceData.Add(mRD.id, mRD);
		}

		//kind status parser

		ResouceNode = mXmlNode["KindStatus"];
		// KindStatus is optional. Without it, mKindStatusData stays null; with duplicate ids, the
		// first entry wins.
		if (ResouceNode != null)
		{
			mList = ResouceNode.GetElementsByTagName("Kind");

			if (mList != null)
			{
				mKindStatusData = new Dictionary<int, KindStatusData>();

				for (int i = 0; i < mList.Count; i++)
				{
					KindStatusData mRD = new KindStatusData(mList[i]);
					if (!mKindStatusData.ContainsKey(mRD.id))
					{
						mKindStatusData.Add(mRD.id, mRD);
					}
				}
			}
		}
	}
}

public class NoticeData
{
	public int id;
	public int activation;
	public string imgUrl;
	public string link;

	public NoticeData(XmlNode mXmlNode)
	{
		// 0 비활성 공지 , 1
		activation = int.Parse(Util.NodeAttribute(mXmlNode, "activation"));
		// Activation 2 means a time window. It becomes 1 only if the current time is strictly
		// between begin and end, and 0 otherwise. Convert.ToDateTime parses with the current
		// culture, so the date format must match the device locale.
		if (activation == 2)
		{
			DateTime bTime = Convert.ToDateTime(Util.NodeAttribute(mXmlNode, "begin"));
			DateTime eTime = Convert.ToDateTime(Util.NodeAttribute(mXmlNode, "end"));

			if (bTime < DateTime.Now && eTime > DateTime.Now)
			{
				activation = 1;
			}
			else
			{
				activation = 0;
			}

		}

		id = int.Parse(Util.NodeAttribute(mXmlNode, "id"));

		imgUrl = Util.NodeAttribute(mXmlNode, "url");
		link = Util.NodeAttribute(mXmlNode, "link");
	}
}
public class ResouceData
{
	public int id;
	public int version;
	public string Url;

	public ResouceData(int i, int v, string u)
	{
		id = i;
		version = v;
		Url = u;
	}

	public ResouceData(XmlNode mXmlNode)
	{
		id = int.Parse(Util.NodeAttribute(mXmlNode, "id"));
		version = int.Parse(Util.NodeAttribute(mXmlNode, "version"));
		Url = Util.NodeAttribute(mXmlNode, "url");
	}
}
public class KindStatusData
{
	public int id;
	public int status;

	public KindStatusData(int i, int v)
	{
		id = i;
		status = v;
	}

	public KindStatusData(XmlNode mXmlNode)
	{
		id = int.Parse(Util.NodeAttribute(mXmlNode, "id"));
		status = int.Parse(Util.NodeAttribute(mXmlNode, "status"));
	}
}

public class KakaoSendLog
{
	public DateTime sendTime;
	public KakaoSendType mKakaoSendType;
	public long sendUserId;

	/// <summary>
	/// Every construction stamps the current time and appends the new object to the shared list on
	/// txtDataLoad. SendCheck reads that same list.
	/// </summary>
	public KakaoSendLog(KakaoSendType k, long id)
	{
		sendTime = DateTime.Now;
		mKakaoSendType = k;
		sendUserId = id;
		txtDataLoad.KakaoSendLogList.Add(this);
	}

	/// <summary>
	/// Returns false if any logged send to this id is under 60 seconds old. A send 45 seconds ago
	/// blocks; one 61 seconds ago does not.
	/// </summary>
	public static bool SendCheck(long id)
	{
		for (int i = 0; i < txtDataLoad.KakaoSendLogList.Count; i++)
		{
			if (id == txtDataLoad.KakaoSendLogList[i].sendUserId)
			{
				if ((DateTime.Now - txtDataLoad.KakaoSendLogList[i].sendTime).TotalSeconds < 60)
				{
					return false;
				}
			}
		}
		return true;
	}
}

public class LadderRewards
{
	public int rankMin;
	public int rankMax;
	public int rewardType;
	public int rewardParam1;
	public int rewardParam2;

	/// <summary>
	/// Parse failures are caught silently. Fields assigned before the failure keep their values,
	/// and the rest stay 0.
	/// </summary>
	public LadderRewards(XmlNode mXmlNode)
	{
		try
		{
			rankMin = int.Parse(Util.NodeAttribute(mXmlNode, "rankMin"));
			rankMax = int.Parse(Util.NodeAttribute(mXmlNode, "rankMax"));
			rewardType = int.Parse(Util.NodeAttribute(mXmlNode, "rewardType"));
			rewardParam1 = int.Parse(Util.NodeAttribute(mXmlNode, "rewardParam1"));
			rewardParam2 = int.Parse(Util.NodeAttribute(mXmlNode, "rewardParam2"));
		}
		catch (Exception ex)
		{

		}
	}
}

public class PetPayBackData
{
	public int gachaType;
	public int cash;
	public int coin;
	public List<PetPayBackReward> mReward;

	/// <summary>
	/// Each Reward descendant becomes one PetPayBackReward, in document order.
	/// </summary>
	public PetPayBackData(XmlNode mXmlNode)
	{
		gachaType = int.Parse(Util.NodeAttribute(mXmlNode, "gachaType"));
		coin = int.Parse(Util.NodeAttribute(mXmlNode, "coin"));
		cash = int.Parse(Util.NodeAttribute(mXmlNode, "cash"));

		XmlElement Reward = (XmlElement)mXmlNode;
		XmlNodeList mRewardChild = Reward.GetElementsByTagName("Reward");
		mReward = new List<PetPayBackReward>();
		for (int i = 0; i < mRewardChild.Count; i++)
		{
			PetPayBackReward mPR = new PetPayBackReward(mRewardChild[i]);
			mReward.Add(mPR);
		}
	}
}
public class PetPayBackReward
{
	public int id;
	public int rewardType;
	public int rewardParam1;
	public int rewardParam2;

	public PetPayBackReward(XmlNode mXmlNode)
	{
		id = int.Parse(Util.NodeAttribute(mXmlNode, "id"));
		rewardType = int.Parse(Util.NodeAttribute(mXmlNode, "rewardType"));
		rewardParam1 = int.Parse(Util.NodeAttribute(mXmlNode, "rewardParam1"));
		rewardParam2 = int.Parse(Util.NodeAttribute(mXmlNode, "rewardParam2"));
	}
}

public class SocialRewardsData
{
	public int ID;
	public int rewardType;
	public int rewardParam1;
	public int rewardParam2;

	public SocialRewardsData(XmlNode mXmlNode)
	{
		ID = int.Parse(Util.NodeAttribute(mXmlNode, "ID"));
		rewardType = int.Parse(Util.NodeAttribute(mXmlNode, "rewardType"));
		rewardParam1 = int.Parse(Util.NodeAttribute(mXmlNode, "rewardParam1"));
		rewardParam2 = int.Parse(Util.NodeAttribute(mXmlNode, "rewardParam2"));
	}
}


public class MoneyExchangeData
{
	public int ID;
	public float source;
	public string IosSource;
	public int target;

	public int bonusType;
	public int bonusType2;
	public int bonusParam1;
	public int bonusParam2;
	public int bonusParam1Image;
	public int bonusParam2Image;
	public string pid;
	public string pcode;

	public MoneyExchangeData(XmlNode mXmlNode)
	{
		ID = int.Parse(Util.NodeAttribute(mXmlNode, "ID"));
		source = float.Parse(Util.NodeAttribute(mXmlNode, "source"), CultureInfo.InvariantCulture);
		target = int.Parse(Util.NodeAttribute(mXmlNode, "target"));

		// The bonus, iOS and product fields are read only when a "pid" attribute exists. Otherwise
		// the ints stay 0 and the strings stay null.
		if (mXmlNode.Attributes["pid"] != null)
		{
			IosSource = Util.NodeAttribute(mXmlNode, "IosSource");
			bonusType = int.Parse(Util.NodeAttribute(mXmlNode, "bonusType"));
			bonusType2 = int.Parse(Util.NodeAttribute(mXmlNode, "bonusType2"));
			bonusParam1 = int.Parse(Util.NodeAttribute(mXmlNode, "bonusParam1"));
			bonusParam2 = int.Parse(Util.NodeAttribute(mXmlNode, "bonusParam2"));
			bonusParam1Image = int.Parse(Util.NodeAttribute(mXmlNode, "bonusParam1Image"));
			bonusParam2Image = int.Parse(Util.NodeAttribute(mXmlNode, "bonusParam2Image"));
			pid = Util.NodeAttribute(mXmlNode, "pid");
			pcode = Util.NodeAttribute(mXmlNode, "pcode");
		}
	}
}

public class GiveAwayData
{
	public int ID;
	public string name;
	public string desc;
	public string amount;
	public string cInfo;
	public string caution;

	public int remain;

	public int productimgB;
	public string productimgC;
	public int productimgId;
	public string trademarkimgC;
	public int trademarkimgId;
	public int trademarkimgB;

	public string text;
	public string code;
	public GiveAwayData(XmlNode mXmlNode)
	{
		try
		{
			ID = int.Parse(Util.NodeAttribute(mXmlNode, "ID"));
			name = Util.NodeAttribute(mXmlNode, "name");
			desc = Util.NodeAttribute(mXmlNode, "desc");
			amount = Util.NodeAttribute(mXmlNode, "amount");
			cInfo = Util.NodeAttribute(mXmlNode, "cInfo");
			caution = Util.NodeAttribute(mXmlNode, "caution");

			productimgB = int.Parse(Util.NodeAttribute(mXmlNode, "productimgB"));
			productimgC = Util.NodeAttribute(mXmlNode, "productimgC");
			productimgId = int.Parse(Util.NodeAttribute(mXmlNode, "productimgId"));
			trademarkimgB = int.Parse(Util.NodeAttribute(mXmlNode, "trademarkimgB"));
			trademarkimgC = Util.NodeAttribute(mXmlNode, "trademarkimgC");
			trademarkimgId = int.Parse(Util.NodeAttribute(mXmlNode, "trademarkimgId"));
			text = Util.NodeAttribute(mXmlNode, "text");

			// remain and code are set last, inside the try. If an earlier parse fails, these two
			// keep 0 and null instead of -99999 and an empty string.
			remain = -99999;
			code = string.Empty;
		}
		catch (Exception e)
		{

		}
	}
}
