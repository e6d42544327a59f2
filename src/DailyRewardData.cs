/*
 * Parses a daily reward table: a bonus reward type and parameter plus one DailyRewardRank per
 * Reward element, in document order. No exception is caught here, so a missing or non-numeric
 * attribute throws out of the constructor to its caller.
 */
using UnityEngine;
using System.Xml;
using System.Collections.Generic;

public class DailyRewardData{

    public int bonusRewardType;
    public int bonusRewardParam;
    public List<DailyRewardRank> rankData;
    
    public DailyRewardData(XmlNode mXmlNode)
    {
        bonusRewardType = int.Parse(mXmlNode.NodeAttribute("bonusRewardType"));
        bonusRewardParam = int.Parse(mXmlNode.NodeAttribute("bonusRewardParam"));

        XmlElement eMXmlNode = (XmlElement)mXmlNode;

        // Matches Reward elements at any depth below this node, not only direct children.
        XmlNodeList rewards = eMXmlNode.GetElementsByTagName("Reward");

        rankData = new List<DailyRewardRank>();

        for(int i=0; i < rewards.Count; i++)
        {
            DailyRewardRank newRank = new DailyRewardRank(rewards[i]);
            rankData.Add(newRank);
        }

    }
}

public class DailyRewardRank{

    public int rank;
    public int bonusReward;
    public int rewardType;
    public int rewardParam;

    /// <summary>
    /// All four attributes are required; int.Parse throws if one is absent or not a number.
    /// </summary>
    public DailyRewardRank(XmlNode mXmlNode){

        rank = int.Parse(mXmlNode.NodeAttribute("rank"));
        bonusReward = int.Parse(mXmlNode.NodeAttribute("bonusReward"));
        rewardType = int.Parse(mXmlNode.NodeAttribute("rewardType"));
        rewardParam = int.Parse(mXmlNode.NodeAttribute("rewardParam"));
    }
}
