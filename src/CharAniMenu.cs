/*
 * Loops a character sprite through frames 0 to 7, moving one frame every frameTime seconds once
 * its sprite collection, requested through AssetBundleLoad, has loaded.
 */
using UnityEngine;

public class CharAniMenu : MonoBehaviour {
	tk2dSprite s_char;
	public float frameTime;
	float runTime;

	//텍스쳐 로드중일 경우 true, 로드가 끝나면 false
	bool loading;
	
	void Start () {
		s_char = GetComponent("tk2dSprite") as tk2dSprite;
		changeChar();
	}

	void Update(){
		if(s_char.Collection != null){
			loading = false;
			runTime += Time.deltaTime;
			if(runTime >= frameTime){
				runTime = 0;
				// After frame 7 it wraps to 0.
				if(s_char.spriteId >= 7) s_char.SetSprite(0);
				else s_char.SetSprite(s_char.spriteId+1);
			}
		}
	}

	public void changeChar(){
		AssetBundleLoad.Instance.spriteLoad(s_char , 18 , txtDataLoad.mCharData[UserData.selCharIndex].spirteCollectionName + "_512", 18);
	}

	/// <summary>
	/// Shows a given character, fetching the sprite component first if Start has not run yet.
	/// </summary>
	public void changeChar(int Index)
	{
		if(s_char == null){
			s_char = GetComponent("tk2dSprite") as tk2dSprite;
		}
		AssetBundleLoad.Instance.spriteLoad(s_char , 18 , txtDataLoad.mCharData[Index].spirteCollectionName  + "_512", 0);
	}
}
