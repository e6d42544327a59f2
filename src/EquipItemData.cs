/*
 * Builds one equipment item from an XML node, with one ability value and description per GLevel
 * element; failures are logged by a try block.
 */
using UnityEngine;
using System.Xml;
using System.Globalization;
using System;
using System.Collections.Generic;

public class EquipItemData{

	public int type;
	public string name;     
	public string desc;      
	public string spirteCollection;
	public int spirteID;
	public int abilityId;	
	public bool abiltyCan;


	/// <summary>
	/// Initialized at declaration, so both lists exist even when parsing stops early; index i of
	/// each belongs to the same GLevel.
	/// </summary>
	public List<float> abilityValue = new List<float>();
	public List<string> abilityDesc = new List<string>();




	public EquipItemData(XmlNode mXmlNode)
	{
		try
		{
			type = int.Parse(mXmlNode.NodeAttribute("type"));
			name = mXmlNode.NodeAttribute("name");
			desc = mXmlNode.NodeAttribute("desc");
			spirteCollection = mXmlNode.NodeAttribute("imageC");
			spirteID = int.Parse(mXmlNode.NodeAttribute("imageId"));
			abilityId     = int.Parse(mXmlNode.NodeAttribute("abilityId"));						


			XmlElement eMXmlNode = (XmlElement)mXmlNode;

			XmlNodeList level = eMXmlNode.GetElementsByTagName("GLevel");
			for(int i=0;i<level.Count;i++)
			{
				abilityValue.Add(float.Parse(level[i].NodeAttribute("ability"), CultureInfo.InvariantCulture));
				abilityDesc.Add(level[i].NodeAttribute("desc"));
			}


			// abiltyCan turns true only when abilityId equals a value of ABILLTY; otherwise it
			// stays false.
			foreach(int item in Enum.GetValues(typeof(ABILLTY)))
			{			
				if(item == abilityId)
				{					
					abiltyCan = true;	
				}
			}

			if(type == 0)
			{
				// An id with no matching ABILLTY name prints as the bare number.
				Debug.Log("abilityId " +abilityId+"  "+(ABILLTY)abilityId);
			}
		}
		catch(Exception er)
		{
			Debug.Log(name+"  "+er);
		}


	}
	public EquipItemData(){
		
	}

}
