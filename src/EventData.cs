using UnityEngine;
using System.Xml;
using System;

public class EventData{

    public int ID;                           // 이벤트 ID.
    public int actionType;                                // 어떤 행동에 대한 이벤트인지. 따라서 어떤 바인드로 정보를 받을지 정한다.
    public int actionValue;                               // 행동에 대한 수치. 예를들어 온라인으로 15분이상. 레벨이 6이상. ... casher등.
    public int rewardType;
    public int rewardParam1;
    public int rewardParam2;

    //이벤트에 대한 정보는 다음을 읽는다. 
    //ID/행동/수치/보상종류/수치/수치
    

    public EventData(XmlNode mXmlNode)
    {
        // A parse failure is logged, not thrown. The object is still returned with the remaining
        // fields at 0, and BasicData adds it to the event list anyway.
        try
        {
            ID = int.Parse(mXmlNode.NodeAttribute("ID"));
            actionType = int.Parse(mXmlNode.NodeAttribute("actionType"));
            actionValue = int.Parse(mXmlNode.NodeAttribute("actionValue"));

            rewardType = int.Parse(mXmlNode.NodeAttribute("rewardType"));
            rewardParam1 = int.Parse(mXmlNode.NodeAttribute("rewardParam1"));
            rewardParam2 = int.Parse(mXmlNode.NodeAttribute("rewardParam2"));
            
        }
        catch (Exception er)
        {
            Debug.Log("ItemData error " + er);
        }
    }
}
