/*
 * Builds one character's record from an XML node: identity, prices, unlock level, ability id,
 * per-level upgrade tables and sprite frame ranges for each animation. All values are read in one
 * constructor inside a try block, so a malformed or missing attribute logs the error and leaves
 * the fields after it at their defaults instead of throwing. The level tables come from
 * CharacterLevel elements and fill parallel arrays indexed by level. abiltyCan is set only when
 * the ability id matches a value of ABILLTY.
 */
using UnityEngine;
using System.Xml;
using System.Globalization;
using System;

[Serializable]
public class CharData{
	public int ID;
	public string name;

	public string spirteCollectionName;


	public int goldPrice;
	public int cashPrice;

	public int openLv;


	public string explan1;
	public string explan2;

	public int AbilityID;		
	public float[,] Ability;

	

	public int[] upGradePrice;
	public string[] upGradeDesc;


	public int country;
	public int rank=1;
	public int nameSpriteID;
	public int charImgSpriteID;

	public string AbilityGradeExplan;


	public int[] timeGauge;
	public int upGrade;


	public int runIndexStart;
	public int runIndexNum;

	public int slidingIndexStart;
	public int slidingIndexNum;

	public int jumpIndexStart;
	public int jumpIndexNum;

	public int ropeIndexStart;
	public int ropeIndexNum;

	public int trapIndexStart;
	public int trapIndexNum;

	public int GameOverIndexStart;
	public int GameOverIndexNum;

	public int HandIndexStart;
	public int HandIndexNum;

	public bool abiltyCan;

	public CharData()
	{
	}

	public CharData(XmlNode mXmlNode)
	{
		try
		{
			// Assigned before any parsing, so a failure before the AbilityGradeExplan attribute is
			// read still leaves a text in place.
			AbilityGradeExplan = "능력치";

			ID = int.Parse(mXmlNode.NodeAttribute("ID"));			
			name = mXmlNode.NodeAttribute("name");												
			spirteCollectionName = mXmlNode.NodeAttribute("ImageC");			
			
			goldPrice = int.Parse(mXmlNode.NodeAttribute("coin"));
			cashPrice = int.Parse(mXmlNode.NodeAttribute("cash"));   
			
			openLv = int.Parse(mXmlNode.NodeAttribute("openLevel"));
			
			
			explan1 = mXmlNode.NodeAttribute("explan1");
			explan2 = mXmlNode.NodeAttribute("explan2");			
                      
			AbilityID = int.Parse(mXmlNode.NodeAttribute("abilityId"));							
			country = int.Parse(mXmlNode.NodeAttribute("country"));		
			rank = int.Parse(mXmlNode.NodeAttribute("rank"));			
			
			nameSpriteID = int.Parse(mXmlNode.NodeAttribute("nameSpriteID"));
			charImgSpriteID = int.Parse(mXmlNode.NodeAttribute("charImgSpriteID"));

			AbilityGradeExplan = mXmlNode.NodeAttribute("AbilityGradeExplan");

			XmlElement eMXmlNode = (XmlElement)mXmlNode;
			// GetElementsByTagName matches CharacterLevel at any depth below the node, in document
			// order, and that order sets each level's index.
			XmlNodeList upGrade = eMXmlNode.GetElementsByTagName("CharacterLevel");

				upGradePrice= new int[upGrade.Count];
				timeGauge = new int[upGrade.Count];
				upGradeDesc = new string[upGrade.Count];

				string ability = upGrade[0].Attributes["ability"].Value;
				string[] temp = ability.Split('/');

				// The column count comes from the first level only: for ability "1.5/2/3" each row
				// holds 3 values. A later level with more values throws and ends the load, and one
				// with fewer leaves trailing zeros. No CharacterLevel element at all makes
				// upGrade[0] null, which also throws.
				Ability = new float[upGrade.Count,temp.Length];

				for(int i =0;i<upGrade.Count;i++)
				{
					upGradePrice[i] = int.Parse(upGrade[i].Attributes["cost"].Value);	
					timeGauge[i]  = int.Parse(upGrade[i].Attributes["timeGauge"].Value);
					upGradeDesc[i] = upGrade[i].Attributes["desc"].Value;
					
					string[] temp2 = upGrade[i].NodeAttribute("ability").Split('/');

					for(int j=0;j<temp2.Length;j++)
					{
						// InvariantCulture keeps "1.5" parsing the same on devices whose locale
						// uses a decimal comma.
						Ability[i,j]  = float.Parse(temp2[j], CultureInfo.InvariantCulture);
					}
				}		
			// The local list named upGrade hides the field, so this. is needed to reach the int
			// field.
			this.upGrade = -1;
			
			
			runIndexStart     = int.Parse(mXmlNode.NodeAttribute("runIndexStart"));
			runIndexNum     = int.Parse(mXmlNode.NodeAttribute("runIndexNum"));
			
			
			slidingIndexStart     = int.Parse(mXmlNode.NodeAttribute("slidingIndexStart"));
			slidingIndexNum     = int.Parse(mXmlNode.NodeAttribute("slidingIndexNum"));
			
			jumpIndexStart     = int.Parse(mXmlNode.NodeAttribute("jumpIndexStart"));
			jumpIndexNum     = int.Parse(mXmlNode.NodeAttribute("jumpIndexNum"));
			
			ropeIndexStart     = int.Parse(mXmlNode.NodeAttribute("ropeIndexStart"));
			ropeIndexNum     = int.Parse(mXmlNode.NodeAttribute("ropeIndexNum"));

			trapIndexStart     = int.Parse(mXmlNode.NodeAttribute("trapIndexStart"));
			trapIndexNum     = int.Parse(mXmlNode.NodeAttribute("trapIndexNum"));

			GameOverIndexStart     = int.Parse(mXmlNode.NodeAttribute("GameOverIndexStart"));
			GameOverIndexNum     = int.Parse(mXmlNode.NodeAttribute("GameOverIndexNum"));

			HandIndexStart     = int.Parse(mXmlNode.NodeAttribute("HandIndexStart"));
			HandIndexNum     = int.Parse(mXmlNode.NodeAttribute("HandIndexNum"));


			foreach(int item in Enum.GetValues(typeof(ABILLTY)))
			{			
				if(item == AbilityID)
				{					
					abiltyCan = true;	
				}
			}
		}
		catch(Exception er)
		{
			Debug.Log(name+"  "+er);
		}
	}
	
}
