/*
 * Builds a popup grid of every equip item definition, drawn opaque where the player owns an item
 * of that type and faded otherwise, with a count of owned types. Start fills the grid, pads it
 * with empty cells up to maxNum and routes cell clicks to f_Slot, which opens a detail window for
 * the matching definition. Closing animates the popup away and returns input to the equip list
 * window beneath it.
 */
using System.Collections.Generic;
using UnityEngine;
using msg;
public class ItemEquipThiefItemListWinCode : MenuMonoBehaviour
{
	public tk2dUIItem u_Btn_Close;
	public TextMesh t_Count;
	
	public tk2dUIItem[] u_Item;
	/// <summary>
	/// Distinct type values from EquipItemDataList that match the GearType of at least one
	/// EquipItemList entry; a type already added is skipped, so each counts once.
	/// </summary>
	public List<int> EquipItemIndex;
	
	/// <summary>
	/// Grid capacity; at seven columns, 28 cells make four rows.
	/// </summary>
	public int maxNum = 28;
	// Use this for initialization
	void Start ()
	{
		// Kept at zero scale until ani plays the opening animation 0.3 seconds later.
		transform.localScale = Vector3.zero;
		Invoke("ani",0.3f);
		
		
		// Input on the main camera's UI is turned off while this popup's own buttons stay on.
		Util.ButtonOnOff(StaticMenuData.mCam,false);
		Util.ButtonOnOff(gameObject,true);
		
		EquipItemIndex = new List<int>();
		
		foreach(var item in txtDataLoad.EquipItemList)
		{
			foreach(var items in txtDataLoad.EquipItemDataList)
			{
				if(items.Value.type == item.Value.GearType)
				{
					if(!EquipItemIndex.Contains(items.Value.type)) 
						EquipItemIndex.Add(items.Value.type);
				}
			}
		}
		
		
		
		
		u_Item = new tk2dUIItem[txtDataLoad.EquipItemDataList.Count];
		
		int cnt = 0;
		
		foreach(var item in txtDataLoad.EquipItemDataList)
		{
			GameObject go1 = Util.MenuLoad("Prefab/MainMenu/EquipColletItem");
			go1.transform.parent = gameObject.transform;
			// Seven columns 110 units apart starting at x -330, rows stepping down 110 from y 110;
			// cell 8 lands at column 1, row 1, at (-220, 0).
			go1.transform.localPosition = new Vector3(-330 + 110 * (cnt %7), 110 - 110 * (cnt/7), -2);
			go1.transform.localScale = Vector3.one;		
			// u_Item follows definition order, so a cell's array index is the index f_Slot uses to
			// find its data.
			u_Item[cnt] = go1.transform.GetChild(0).GetComponent<tk2dUIItem>();
			
			
			u_Item[cnt].sendMessageTarget = gameObject;
			u_Item[cnt].SendMessageOnClickMethodName = "f_Slot";
			
			tk2dSprite ts = u_Item[cnt].GetComponent<tk2dSprite>();
			AssetBundleLoad.Instance.spriteLoad(ts, 17, item.Value.spirteCollection,item.Value.spirteID);

		
			tk2dSprite tss = u_Item[cnt].transform.parent.GetChild(1).GetComponent<tk2dSprite>();
			
			// The item's type is compared against the gathered types.
			if(EquipItemIndex.Contains(item.Value.type))
			{
				ts.color = new Color(ts.color.r, ts.color.g, ts.color.b, 1);	
				tss.color = new Color(1,1,1,1);
			}
			else
			{
				ts.color = new Color(ts.color.r, ts.color.g, ts.color.b,0.3f);		
				tss.color = new Color(1,1,1,0.5f);
			}
			
			cnt++;
		}
		
		for(; cnt < maxNum; cnt++)
		{
			
			GameObject go1 = Util.MenuLoad("Prefab/MainMenu/EquipColletItem");
			go1.transform.parent = gameObject.transform;
			go1.transform.localPosition = new Vector3(-330 + 110 * (cnt %7), 110 - 110 * (cnt/7), -2);
			go1.transform.localScale = Vector3.one;		
			// Padding cells hide both the icon child and the second sprite child.
			go1.transform.GetChild(0).gameObject.SetActive(false);
			go1.transform.GetChild(1).gameObject.SetActive(false);
		}
		
		// The numerator counts owned distinct types and the denominator counts all definitions,
		// e.g. "5 / 40".
		t_Count.text = EquipItemIndex.Count + " / " + txtDataLoad.EquipItemDataList.Count;
	}
	void ani()
	{
		animation.Play("popUpBirth");
	}
	
	void OnEnable()
	{
		u_Btn_Close.OnClick += f_Btn_Close;
		
	}
	void OnDisable()
	{
		u_Btn_Close.OnClick -= f_Btn_Close;
		
	}
	
	void Update ()
	{
		
	}
	
	void f_Slot(tk2dUIItem item)
	{
		// The clicked item is found by reference; its index is its place in EquipItemDataList.
		for(int i = 0; i <u_Item.Length; i++)
		{
			if(item == u_Item[i])
			{
				GameObject go1 = Util.MenuLoad("Prefab/MainMenu/Win/ItemEquipThiefItemListDetailWin");
				ItemEquipThiefItemListDetailWinCode script = go1.GetComponent<ItemEquipThiefItemListDetailWinCode>();
				// The dictionary values are copied to a new list on each click and indexed by the
				// clicked cell's position.
				script.Init(new List<EquipItemData>(txtDataLoad.EquipItemDataList.Values)[i]);
				break;
			}
		}
	}
	
	void f_Btn_Close()
	{
		animation.Play("popUpDie");
		StartCoroutine(Util.DelAfterAni(gameObject,null));
		
		// Input goes back to the equip list window found in the scene.
		ItemEquipListWinCode script = (ItemEquipListWinCode)FindObjectOfType(typeof(ItemEquipListWinCode));
		Util.ButtonOnOff(script.gameObject,true);
		
	}
}
