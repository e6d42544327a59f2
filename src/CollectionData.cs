/*
 * Builds one collection entry from an XML node: kind, map, texts, sprite reference, prize, a
 * score-to-coin rank table and a display rectangle. Parsing runs inside a try block, so a bad
 * attribute logs the error and leaves the later fields at their defaults.
 */
using UnityEngine;
using System.Xml;
using System.Globalization;
using System;

[Serializable]
public class CollectionData{

	public enum CollectionKind{
		NORMAL = 0,
		GIVEAWAY,
		PAYBACK,
	}

	public int ID;
	public CollectionKind kind;
	public int mapIndex;
	public string name;
	public string content;
	public float getChance;
	public int prizeNum;
	public int[] rankScore;
	public int[] rankCoin;
	public int bundleID;
	public string spirteCollection;
	public int spirteID;
	
	public int charImgSpriteID;

	public int rank;

	public bool b_new=false;
	public float x;
	public float y;
	public float w;
	public float h;

	public long ExpireDate;

	public int mClass;
	
	
	public CollectionData()
	{

	}
	public CollectionData(XmlNode mXmlNode)
	{
		try
		{
			ID = int.Parse(mXmlNode.NodeAttribute("ID"));
			// The integer is cast without a range check: 2 gives PAYBACK, and an unlisted number
			// such as 5 is stored as is.
			kind = (CollectionKind)(int.Parse(mXmlNode.NodeAttribute("kind")));
			mClass= int.Parse(mXmlNode.NodeAttribute("class"));
			mapIndex = int.Parse(mXmlNode.NodeAttribute("mapId"));//map이미지지정.
			name = mXmlNode.NodeAttribute("name");
			content = mXmlNode.NodeAttribute("desc");

			bundleID = int.Parse(mXmlNode.NodeAttribute("imageB"));
			spirteCollection = mXmlNode.NodeAttribute("imageC");
			spirteID = int.Parse(mXmlNode.NodeAttribute("imageId"));
			
			// Fixed at 30; no attribute is read for it.
			getChance = 30;

			prizeNum = int.Parse(mXmlNode.NodeAttribute("cash"));
			XmlElement eMXmlNode = (XmlElement)mXmlNode;
			XmlNodeList ranklist = eMXmlNode.GetElementsByTagName("TreasureRank");
	
			// rankScore and rankCoin are parallel: entry i of each comes from the same
			// TreasureRank element.
			rankScore = new int[ranklist.Count];
			rankCoin = new int[ranklist.Count];
			
			for(int i=0;i<ranklist.Count;i++)
			{
				rankScore[i] = int.Parse(ranklist[i].Attributes["value"].Value);
				rankCoin[i] = int.Parse(ranklist[i].Attributes["coin"].Value);
			}
			
			// Set to their unset states on every parsed entry: rank -1 and not new.
			rank = -1;
			
			b_new = false;

			x = float.Parse(mXmlNode.NodeAttribute("x"), CultureInfo.InvariantCulture);
			y = float.Parse(mXmlNode.NodeAttribute("y"), CultureInfo.InvariantCulture);
			w = float.Parse(mXmlNode.NodeAttribute("w"), CultureInfo.InvariantCulture);
			h = float.Parse(mXmlNode.NodeAttribute("h"), CultureInfo.InvariantCulture);
		}
		catch(Exception er)
		{
			Debug.Log(name+"  "+er);
		}
	}
}
