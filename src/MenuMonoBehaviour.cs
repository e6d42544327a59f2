/*
 * Base for menu windows: it keeps a dim backdrop, a half-second input lock and a sliding window of
 * built rows for scroll lists. Subclasses call BasicUpdate each frame so the lock advances, and
 * override makeElement and delElement so checkPos can build and remove rows as the scroll position
 * changes. Buttons wired with setBtn pass presses and releases to the scrollable area, so a drag
 * that starts on a button still scrolls.
 */
using UnityEngine;
using System.Collections.Generic;

public class MenuMonoBehaviour : MonoBehaviour {
	
	GameObject g_blackScene;
	
	float keylock = Time.time;
	float keylockTime = 0.5f;
	
	public tk2dUIScrollableArea mScrollableArea;
	public Dictionary<int,GameObject> g_menuElement = new Dictionary<int,GameObject>();
	public float standardY = 80;
	public float g_ContentY;
	
	public Vector3 downPos;

	// Use this for initialization
	void Start () {
	
	}
	
	public void BasicUpdate(){
		keylock += Time.deltaTime;
	}
	
	/// <summary>
	/// Every call resets the timer, so a refused call also restarts the wait.
	/// </summary>
	public bool CheckKeyLock(){
		if(keylock > keylockTime){
			keylock = 0;
			return true;
		}else{
			keylock = 0;
			return false;
		}
	}
	
	/// <summary>
	/// Needs blackScene(true) to have run first.
	/// </summary>
	public void blackScenePosZ(float z){
		g_blackScene.transform.position = new Vector3(g_blackScene.transform.position.x,g_blackScene.transform.position.y,z);
	}
	
	public void blackScene(bool b_birth){
		if(b_birth == true){
			g_blackScene = Instantiate(Resources.Load("Prefab/MainMenu/blackScreen")) as GameObject;
			g_blackScene.transform.position = transform.position + new Vector3(0,0,1);
		}else{
			if(g_blackScene != null){
				Destroy(g_blackScene);
			}
		}
	}

	List<int> viewIndex = new List<int>();
	public virtual void makeElement(int index){}
	public virtual void delElement(int index){}
	public virtual void resetElement(){
		for(int i = 0; i < viewIndex.Count; i++){
			delElement(viewIndex[i]);
		}
		viewIndex.Clear();
	}
	
	public void checkPos(float pos, float width, float num){
		List<int> beforeCheck = new List<int>(viewIndex);
		
		viewIndex.Clear();
		// The window starts one row before the first visible one: pos 250 and width 80 give 3 - 1
		// = 2, and num 5 covers indices 2 to 6.
		int downNum = (int)(pos/width)-1;
		
		for(int i = downNum; i < (downNum)+num; i++){
			viewIndex.Add(i);
		}
		
		// Rows that left the window are deleted before new ones are made, and rows in both lists
		// are left untouched.
		for(int i = 0; i < beforeCheck.Count; i++){
			if(viewIndex.Contains(beforeCheck[i])){
				continue;
			}else{
				delElement(beforeCheck[i]);
			}
		}
		
		for(int i = 0; i < viewIndex.Count; i++){
			if(beforeCheck.Contains(viewIndex[i])){
				continue;
			}else{
				makeElement(viewIndex[i]);
			}
		}

	}
	
	void f_Btn_Move(tk2dUIItem item){
		mScrollableArea.childUIItem = item;
		mScrollableArea.BackgroundButtonDown();
		downPos = Input.mousePosition;
	}
	
	void f_Btn_Up(tk2dUIItem item){
		mScrollableArea.childUIItem = null;
		mScrollableArea.BackgroundButtonRelease();
	}
	
	public bool checkMove(){
		// True means the pointer stayed within 10 pixels of the press, so the press counts as a
		// tap rather than a drag.
		if(Vector3.Distance(downPos,Input.mousePosition) < 10){
			return true;
		}else{
			return false;
		}
	}
	
	public void setBtn(tk2dUIItem u_btn, string ClickMethodName){
		u_btn.sendMessageTarget = this.gameObject;
		u_btn.SendMessageOnClickMethodName = ClickMethodName;
		u_btn.SendMessageOnDownMethodName = "f_Btn_Move";
		u_btn.SendMessageOnReleaseMethodName = "f_Btn_Up";
	}
}
