/*
 * Holds item data. Item carries the editor settings of a placed item. SItemScore builds a score
 * entry from the ImageC, ImageId, score and lv attributes of an XML node. MapItemInfo is a plain
 * record describing one item placed on a map.
 */
using System.Xml;
using UnityEngine;
using System.Collections.Generic;

public class Item : MonoBehaviour {
	[System.Serializable]
	public class SItemScore{
		public string spirteCollection;
		public int spirteID;
		public int score;
		public int lv;

		public SItemScore(){}
		public SItemScore(XmlNode mXmlNode){
			spirteCollection = Util.NodeAttribute( mXmlNode, "ImageC" ) ;
			// int.Parse throws if the returned text is not an integer, so every numeric attribute
			// must be well-formed.
			spirteID = int.Parse( Util.NodeAttribute( mXmlNode, "ImageId" ) );
			score = int.Parse( Util.NodeAttribute( mXmlNode, "score" ) );
			lv = int.Parse( Util.NodeAttribute( mXmlNode, "lv" ) );
		}
	}


	public bool safebox;
	public bool lvCheck;
	public int getLevel = 1;
	public int score;
	public List<Vector3> Chance = new List<Vector3>();
	public int ChanceNum;
}

public class MapItemInfo {
	public Vector3 position;
	public tk2dSpriteCollectionData mtk2dSpriteCollection;
	public int SpriteId;
	public Vector3 localScale;
	public Quaternion rotation;
	public int Lv;
	public bool safeBox;
	public int selInfoIndex;
	public int selInfoPart;
	public GameObject parent;
	public GameObject obj;
	public int parentID;
	public int score;
	public bool birth;
	public int[,] Chance;
}
