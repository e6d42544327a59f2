/*
 * Holds plain data types for saving and loading map layouts, plus shared lookup tables. MyVector
 * and MyQuaternion mirror Unity's Vector3 and Quaternion with implicit conversions both ways, so
 * MapObj can store transform values in serializable fields. MapObj marks its sprite collection and
 * GameObject references NonSerialized, so only the collection name, sprite id and plain values
 * persist. MapData gathers the selections, objects, camera points, speed-line points and
 * background-change values of one map file.
 */
using UnityEngine;
using System;
using System.Xml.Serialization;
using System.Collections.Generic;
using Common;

#region Serializable structs
[Serializable]
public struct MyVector
{
	public float x;
	public float y;
	public float z;

	public MyVector(float mx,float my,float mz)
	{
		x=mx;
		y=my;
		z = mz;
	}

	public static implicit operator MyVector(Vector3 v)
	{
		return new MyVector(v.x,v.y,v.z);
	}
	public static implicit operator Vector3(MyVector v)
	{
		return new Vector3(v.x,v.y,v.z);
	}
}

[Serializable]
public struct MyQuaternion
{
	public float x;
	public float y;
	public float z;
	public float w;
	public MyQuaternion(float mx,float my,float mz ,float mw)
	{
		x = mx; y = my; z = mz; w = mw;
	}

	/// <summary>
	/// The four components are copied as they are, with no normalization in either direction.
	/// </summary>
	public static implicit operator MyQuaternion(Quaternion v)
	{
		return new MyQuaternion(v.x,v.y,v.z,v.w);
	}
	public static implicit operator Quaternion(MyQuaternion v)
	{
		return new Quaternion(v.x, v.y, v.z, v.w);
	}
}

#endregion

[Serializable]
public class MapObj
{
	//group的transform属性
	public MyVector position;
	public MyQuaternion rotation;
	public MyVector localScale;

	//sprite的属性
	[NonSerialized]
	public tk2dSpriteCollectionData mtk2dSpriteCollection;
	/// <summary>
	/// Only this name is serialized, because the collection reference above is NonSerialized.
	/// </summary>
	public string mtk2dSpriteCollectionName;
	public int SpriteId;
	public float tileScaleX;				//地表专用
	public float tileScaleY;
	public MyVector colliderSize;
	public MyVector colliderCenter;
	public bool trigger;
	
	//其他属性
	public string name;
	public string tag;
	public int layer;
	public int selInfoIndex;
	public int selInfoPart;
	
	//我自己加的游戏用的其他属性
	[NonSerialized]
	public GameObject GObj;
	public int parentID;
	public List<MyComponent> mMyComponentList;	//脚本属性
}

public class MapData
{
	public List<SelInfo> SelList= new List<SelInfo>();
	public List<MapObj> MapObjList = new List<MapObj>();
	
	public List<camLinePos> CamPosList = new List<camLinePos>();
	
	public List<MyVector> SpeedLineList = new List<MyVector>();
	public List<float> ChangeBgList = new List<float>();

	public float endX = 0;
	public float startX = 0;
	public string fileName;
	[Serializable]
	public struct SelInfo
	{
		[NonSerialized]
		public GameObject[] obj;
		public float[] objChange;
		public int selPartIndex;
		/// <summary>
		/// selPartIndex starts at -1 until a part is chosen through the copying constructor.
		/// </summary>
		public SelInfo(GameObject[] gos, float[] chance)
		{
			obj = gos;
			objChange = chance;
			selPartIndex = -1;
 		}
		/// <summary>
		/// The arrays are shared by reference with s, not copied, so later edits to either struct's
		/// arrays affect both.
		/// </summary>
		public SelInfo(SelInfo s, int i)
		{
			obj = s.obj;
			objChange = s.objChange;
			selPartIndex = i;
		}
		
		/// <summary>
		/// obj stays null here, so only the float values are available.
		/// </summary>
		public SelInfo(float[] o)
		{
			obj = null;
			objChange = o;
			selPartIndex = -1;
		}
	}

	public struct RopeInfo
	{
		public Vector3 position;
		public Quaternion rotation;
		public Vector3 localScale;
		public tk2dSpriteCollectionData mtk2dSpriteCollection;
		public int SpriteId;
		public Vector3 tileScale;				//地表专用
		public tk2dBaseSprite.Anchor tileAnchor;
		public Vector3 colliderSize;
		public Vector3 colliderCenter;
		public float speed;
	}
	public struct camZoom
	{
		public Vector3 position;
		public Vector3 localScale;
		public float speed;
		public float zoom;
	}

}


public class speedLine:MonoBehaviour
{
	/// <summary>
	/// A new component starts with two zero nodes, which is one zero-length segment.
	/// </summary>
	public List<Vector3> nodes = new List<Vector3>(new Vector3[]{Vector3.zero,Vector3.zero});
	public int nodeCount;
	public Vector3 parentPos;
	void Start ()
	{

	}
	void OnDrawGizmosSelected()
	{	
		
 		// With exactly one node the loop body never runs, so nothing is drawn.
 		if(this.enabled&&nodes.Count>0)
		{
			Vector3[] pos=nodes.ToArray();
			
			Gizmos.color = Color.red;
			for(int i=1;i<pos.Length;i++)
			{
 				// Nodes are offsets from this object's position, so node (1,0,0) on an object at
 				// (5,2,0) is drawn at (6,2,0).
 				Gizmos.DrawLine(pos[i-1]+this.gameObject.transform.position,pos[i]+this.gameObject.transform.position);
			}
		
		
		}
	}
	
	void Update () 
	{
	}
}

#region staticData

public static class staticData
{
	public static bool ButtonOn = false;
	
	public static string[] Rankname = new string[] { "c", "b", "a", "s", "ss" };	//评分字母
	/// <summary>
	/// Rank values 0 to 3 index both this array and Rankname; Rankname's fifth entry has no
	/// matching Rank or sprite id.
	/// </summary>
	public static int[] RankSpirteId = new int[] { 23, 9, 16, 7 };				//评分png id
	public enum Rank
	{
		Rank_C = 0, Rank_B, Rank_A, Rank_S
	};
	public static int[] MapViewIndex = new int[6] { 1, 2, 3, 4, 5, 100 };		//地图视图

	/// <summary>
	/// The second five entries repeat the first five.
	/// </summary>
	public static int[] char_AbilityIconIndex = new int[]{ 0, 13, 4, 14, 57,
													 0, 13, 4, 14, 57
	};		//男女人物数值图标

	public static int[] charIDIndex = new int[] { 20, 24, 25, 28, 26, 				//男女角色ID号
													27, 22, 21, 23, 42,
													45
	};
}
#endregion
public static class txtData
{
	public static string[] BounsMapFileName = {		"bonus_1_1",
													"bonus_1_2",
													"bonus_1_3",
													"bonus_2_1",
													"bonus_3_1",
													"bonus_0_1"
};
}
