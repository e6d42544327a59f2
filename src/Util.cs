/*
 * Static helpers for a Unity game built on the tk2d sprite toolkit. They cover eased coroutine
 * tweens of transforms and sprite alpha, number and string formatting, scene and sprite loading,
 * and Base64 PlayerPrefs wrappers. The reward helpers share one rewardType dispatch over the
 * global UserData and txtDataLoad tables: rewardNum gives a quantity, rewardName and rewardName2
 * give a label, rewardSprite gives an icon, and rewardApply changes the player's data. rewardApply
 * also refreshes whichever StaticMenuData UI objects exist. The tween methods return IEnumerator,
 * so they only run when handed to a MonoBehaviour's StartCoroutine.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Text;
using UnityEngine;

public static class Util {

	/// <summary>
	/// Raised by coTweenTransformFadeTo and coTweenAlphaTo while they run and lowered when they
	/// end. It is one flag for all tweens, so whichever tween finishes first sets it false even if
	/// another is still running.
	/// </summary>
	public static bool UtilAning = false;

	public static void Log(object message) {
	}
	
	/// <summary>
	/// Ping-pongs value between min and max, and both ref values must live in the caller between
	/// calls. For example, with b_up true, value 0.9, add 0.2 and max 1, the value reaches 1.1, is
	/// clamped to 1, and b_up flips to false, so the next call subtracts.
	/// </summary>
	public static void upDown(ref bool b_up, ref float value, float add, float max, float min){
		if(b_up){
			value += add;
			if(value > max){
				value = max;
				b_up = false;
			}
		}else{
			value -= add;
			if(value < min){
				value = min;
				b_up = true;
			}
		}
	}
	
	/// <summary>
	/// Moves, scales, rotates and fades a transform together over time seconds, then runs ac.
	/// Passing alpha 1 fades in from 0; any other alpha fades from 1 down to alpha. If time is zero
	/// or less, the loop is skipped and the end values are set at once.
	/// </summary>
	public static IEnumerator coTweenTransformFadeTo( Transform transform, float time, Vector3 toPos, Vector3 toScale, float toRotation, float alpha, Action ac=null )
    {
		// Activating first matters because GetComponentsInChildren skips inactive objects by
		// default, so a hidden object would give no sprites to fade in.
		if(alpha == 1.0f)transform.gameObject.SetActive(true);	
		
		UtilAning = true;
		// Sprites are gathered once, so children added during the tween are not faded.
		tk2dSprite[] sArr = transform.gameObject.GetComponentsInChildren<tk2dSprite>();		
		
		Vector3 fromPos = transform.localPosition;
		Vector3 fromScale = transform.localScale;
		Vector3 euler = transform.localEulerAngles;
        float fromRotation = euler.z;
		
		float preAlpha;
		if(alpha == 1.0f){
			preAlpha = 0.0f;
		}
		else{
			preAlpha = 1.0f;
		}
		
        float t = 0f;
        while ( t < time && transform != null )
        {
            // Applies sine ease-out: at half the time, nt = sin(0.5·π/2) ≈ 0.707, so most of the
            // motion happens early.
            float nt = Mathf.Clamp01( t / time );
            nt = Mathf.Sin( nt * Mathf.PI * 0.5f );
            transform.localPosition = Vector3.Lerp( fromPos, toPos, nt );
            transform.localScale = Vector3.Lerp( fromScale, toScale, nt );
            // Only the z angle is tweened; x and y keep the values read at the start.
            euler.z = Mathf.Lerp( fromRotation, toRotation, nt );
            transform.localEulerAngles = euler;
			
			foreach(tk2dSprite s in sArr){
				// Red, green and blue are re-read from each sprite every frame, so only alpha is
				// interpolated and any tint change made meanwhile is kept.
				s.color = Color.Lerp(new Color(s.color.r,s.color.g,s.color.b,preAlpha), new Color(s.color.r,s.color.g,s.color.b,alpha), nt);
			}
			
            // Waits one frame before advancing t, so the first frame shows nt = 0, which is the
            // starting state.
            yield return 0;
            t += Time.deltaTime;
        }
        // If the transform was destroyed during the tween, the loop has already stopped and the
        // final snap is skipped; the flag reset and callback still run.
        if (transform != null)
        {
            euler.z = toRotation;
            transform.localPosition = toPos;
            transform.localScale = toScale;
            transform.localEulerAngles = euler;
			
			foreach(tk2dSprite s in sArr){
				s.color = new Color(s.color.r,s.color.g,s.color.b,alpha);
			}
        }
		UtilAning = false;
        if (ac != null)
        {
            ac();
        }
    }
	
	/// <summary>
	/// Runs the same alpha fade as coTweenTransformFadeTo without moving the object and with no
	/// completion callback. Alpha 1 fades in from 0; any other value fades from 1.
	/// </summary>
	public static IEnumerator coTweenAlphaTo( Transform transform, float time, float alpha)
    {
		if(alpha == 1.0f)transform.gameObject.SetActive(true);
		
		UtilAning = true;
		tk2dSprite[] sArr = transform.gameObject.GetComponentsInChildren<tk2dSprite>();		
		
		float preAlpha;
		if(alpha == 1.0f){
			preAlpha = 0.0f;
		}
		else{
			preAlpha = 1.0f;
		}
		
        float t = 0f;
        while ( t < time )
        {
            float nt = Mathf.Clamp01( t / time );
            nt = Mathf.Sin( nt * Mathf.PI * 0.5f );

			foreach(tk2dSprite s in sArr){
				s.color = Color.Lerp(new Color(s.color.r,s.color.g,s.color.b,preAlpha), new Color(s.color.r,s.color.g,s.color.b,alpha), nt);
			}
			
            yield return 0;
            t += Time.deltaTime;
        }
		foreach(tk2dSprite s in sArr){
			s.color = new Color(s.color.r,s.color.g,s.color.b,alpha);
		}
		UtilAning = false;
    }

    /// <summary>
    /// Runs the same eased move, scale and z-rotation as coTweenTransformFadeTo but leaves sprite
    /// alpha and UtilAning untouched.
    /// </summary>
    public static IEnumerator coTweenTransformTo( Transform transform, float time, Vector3 toPos, Vector3 toScale, float toRotation, Action ac=null )
    {
		Vector3 fromPos = transform.localPosition;
		Vector3 fromScale = transform.localScale;
		Vector3 euler = transform.localEulerAngles;
        float fromRotation = euler.z;
		
        float t = 0f;
        while ( t < time )
        {
            float nt = Mathf.Clamp01( t / time );
            nt = Mathf.Sin( nt * Mathf.PI * 0.5f );
            transform.localPosition = Vector3.Lerp( fromPos, toPos, nt );
            transform.localScale = Vector3.Lerp( fromScale, toScale, nt );
            euler.z = Mathf.Lerp( fromRotation, toRotation, nt );
            transform.localEulerAngles = euler;
			
			
            yield return 0;
            // Advances with tk2dUITime.deltaTime rather than Time.deltaTime, unlike the two tweens
            // above.
            t += tk2dUITime.deltaTime;
        }
        euler.z = toRotation;
        transform.localPosition = toPos;
        transform.localScale = toScale;
        transform.localEulerAngles = euler;
		
        if (ac != null)
        {
            ac();
        }
    }
	
	/// <summary>
	/// Turns click detection for a whole menu on or off by toggling every BoxCollider found under
	/// layer. A null layer is ignored.
	/// </summary>
	public static void ButtonOnOff(GameObject layer, bool on){
		if(layer == null)return;
		BoxCollider[] btnArr = layer.GetComponentsInChildren<BoxCollider>();
		if(on){
			foreach(BoxCollider btn in btnArr){
					btn.enabled = true;
			}
		}
		else{
			foreach(BoxCollider btn in btnArr){
					btn.enabled = false;
			}
		}
	}
	
	/// <summary>
	/// Formats Num with thousands commas, adding s1 as a prefix and s2 as a suffix. Digits are
	/// inserted at the front. When a fourth, seventh, and so on digit arrives, a comma goes right
	/// after it: 1234567 builds "4567", then "4,567", and later "1,234,567". Zero or a negative Num
	/// gives "0".
	/// </summary>
	public static string NumComPrint(int Num, string s1 = null, string s2 = null){
		StringBuilder sb = new StringBuilder();
		int n = 0;
		int idx = 0;
		while(Num > 0){
			n = Num % 10;
			sb.Insert(0, n.ToString());
			if(idx % 3 == 0 && idx != 0)sb.Insert(1, ",");
			Num /= 10;
			idx++;
		}
		if(sb.Length == 0)sb.Insert(0, "0");
		if(s1 != null)sb.Insert(0, s1);
		if(s2 != null)sb.Append(s2);
		return sb.ToString();
	}
	/// <summary>
	/// Strips every character outside 0-9 and parses the rest, so "1,200G" gives 1200 and "-5"
	/// gives 5. i tracks the position in the shrinking string: it is decremented on each removal so
	/// the next kept character lands at the right index. A string with no digits returns 0. More
	/// digits than an int can hold make int.Parse throw OverflowException.
	/// </summary>
	public static int toNum(string s){
		char[] arr = s.ToCharArray(0, s.Length);
		int i = 0;
		for( int j = 0 ; j < arr.Length ; j++ ){
			if(arr[j]>'9' || arr[j]<'0'){
				s = s.Remove(i,1);
				i--;
			}
			i++;
		}
		if(s.Length==0){
			return 0;
		}
		return int.Parse(s);
	}
	public static double getNowTime(){
		// The reference time is parsed with the ko-KR culture because the literal uses that
		// culture's AM/PM marker; another culture would fail to parse it.
		IFormatProvider culture = new System.Globalization.CultureInfo("ko-KR", true);
		DateTime serverTime = DateTime.Parse("2012-01-01 오전 00:00:00", culture, System.Globalization.DateTimeStyles.NoCurrentDateDefault);
		// DateTime.Now is local time, so the result follows the device clock and time zone.
		TimeSpan time = DateTime.Now - serverTime;
		return time.TotalSeconds-1;
	}
	/// <summary>
	/// Adds a new AudioSource to g with the clip loaded from a Resources path, and returns it
	/// without playing. Each call adds another component.
	/// </summary>
	public static AudioSource soundLoad(GameObject g, string path){
		AudioSource preAS = new AudioSource();
		preAS =  (g.AddComponent("AudioSource")) as AudioSource;
		preAS.clip = (AudioClip)Resources.Load(path);
		return preAS;
	}
	
	/// <summary>
	/// Returns the named tk2d sprite collection, or null after logging the name when it is not
	/// found.
	/// </summary>
	public static tk2dSpriteCollectionData CollectionDataLoad( string name ){
		tk2dSpriteCollectionData cdata = tk2dSystem.LoadResourceByName<tk2dSpriteCollectionData>(name);
		if(cdata == null)Debug.Log(name + " is Null");

		return cdata;
	}
	
	/// <summary>
	/// Assigns layer to go and, recursively, to every descendant.
	/// </summary>
	public static void Change_layer(GameObject go, int layer){
		go.layer = layer;
		for(int i = 0; i < go.transform.childCount; i++){
			Change_layer(go.transform.GetChild(i).gameObject, layer);
		}
	}
	/// <summary>
	/// Checks whether the player can pay price in cash (the default) or in gold. An exact balance
	/// counts as affordable.
	/// </summary>
	public static bool calPrice(int price, bool b_cash = true){
		if(b_cash){
			if(price<=UserData.cash){
				return true;
			}
		}
		else{
			if(price<=UserData.gold){
				return true;
			}
		}
		return false;
	}
	/// <summary>
	/// Skins a pet object from mballonData. Index -1 means the currently equipped pet. Unknown
	/// indexes are ignored. The root sprite takes image 0, and child 0 must hold a second
	/// tk2dSprite for image 1.
	/// </summary>
	public static void Change_ballon(GameObject go, int index = -1){
		if(index == -1)
			index = UserData.nowBallon;
		if( txtDataLoad.mballonData.ContainsKey(index) == true ){
			GameObject MalaiBall = go.transform.GetChild(0).gameObject;
			tk2dSprite s = go.GetComponent<tk2dSprite>();
			tk2dSprite s2 = MalaiBall.GetComponent<tk2dSprite>();
			if(s){
				// Pet 1000 takes its first image from a locally loaded collection; every other pet
				// loads both images through AssetBundleLoad.
				if(index == 1000) {
					s.SetSprite( CollectionDataLoad(txtDataLoad.mballonData[index].spirteCollectionName0), txtDataLoad.mballonData[index].imageIndex0);
					AssetBundleLoad.Instance.spriteLoad(s2, txtDataLoad.mballonData[index].imageBundle1, txtDataLoad.mballonData[index].spirteCollectionName1, txtDataLoad.mballonData[index].imageIndex1);
				} else {
					AssetBundleLoad.Instance.spriteLoad(s, txtDataLoad.mballonData[index].imageBundle0, txtDataLoad.mballonData[index].spirteCollectionName0, txtDataLoad.mballonData[index].imageIndex0);
					AssetBundleLoad.Instance.spriteLoad(s2, txtDataLoad.mballonData[index].imageBundle1, txtDataLoad.mballonData[index].spirteCollectionName1, txtDataLoad.mballonData[index].imageIndex1);
				}
			}
			else
				Debug.Log(go.name + " " + go.transform.localPosition);
		}
	}
	
	/// <summary>
	/// Shows go for viewTime seconds, hides it for dieTime seconds, and repeats until go is
	/// destroyed. With view 0.5 and die 0.3, it is shown from 0 to 0.5, hidden from 0.5 to 0.8, and
	/// then the timer resets.
	/// </summary>
	public static IEnumerator blink(GameObject go, float viewTime, float dieTime)
    {
		float time = 0;
		float Maxtime = viewTime+dieTime;
		while(go != null){
			time += Time.deltaTime;
			if(time < viewTime){
				go.SetActive(true);
			}
			else if(time < Maxtime){
				go.SetActive(false);
			}
			else{
				// On the reset frame no SetActive call is made; the object stays hidden until the
				// next frame.
				time = 0;
			}
        yield return 0;
		}
	}
	
	/// <summary>
	/// Polls once per frame until Anigo's legacy Animation stops, then destroys Delgo, which
	/// defaults to Anigo itself.
	/// </summary>
	public static IEnumerator DelAfterAni (GameObject Anigo, 
	                                       GameObject Delgo = null)
	{
		if(Delgo == null){
			Delgo = Anigo;
		}
		
		while (Anigo.animation.isPlaying) {			
			yield return 0;
		}
		// The true argument allows asset destruction. A forced garbage collection follows right
		// after.
		UnityEngine.Object.DestroyImmediate (Delgo,true);
		System.GC.Collect();
	}
	
	/// <summary>
	/// Instantiates a Resources prefab into the current menu root. In scenes whose name contains
	/// "Game", the prefab goes under the first child of the result camera clone and is centred.
	/// Elsewhere it goes under the cached or found middle anchor, keeping its own local position.
	/// The method returns null when neither anchor exists.
	/// </summary>
	public static GameObject MenuLoad(string path){
		if (Application.loadedLevelName.Contains("Game")){
			GameObject go = GameObject.Find("MResultCamera(Clone)");
			GameObject target = ((GameObject)(GameObject.Instantiate(Resources.Load(path))));
			target.transform.parent = go.transform.GetChild(0);
			target.transform.localPosition = Vector3.zero;
			return target;
		}else{
			GameObject target = null;
			if(StaticMenuData.Anchor_Middle != null){
				target = ((GameObject)(GameObject.Instantiate(Resources.Load(path))));
				target.transform.parent = StaticMenuData.Anchor_Middle.transform;
			}
			else{
				GameObject go = GameObject.Find("Anchor (MiddleCenter)");
				if(go != null){
					target = ((GameObject)(GameObject.Instantiate(Resources.Load(path))));
					target.transform.parent = go.transform;
				}
			}
			return target;
		}
	}
	public static int probability(float[] arr){
		// Both bounds are int literals, so the int overload runs and r is a whole number from 0 to
		// 99.
		float r = UnityEngine.Random.Range(0,100);
		int newResultNum = 0;
		float hit = 0;
		// Walks the cumulative chance values of mbonusCaseItemData; arr only sets how many entries
		// are checked. With chances 50, 30 and 20 and r = 65, the sums are 50 (no) and 80 (yes),
		// so the result is 1. If the sums never pass r, the result is 0.
		for( int i = 0 ; i < arr.Length ; i++ ){
			hit += txtDataLoad.mbonusCaseItemData[i].chance;
			if(r < hit){
				newResultNum = i;
				break;
			}
		}
		return newResultNum;
	}
	/// <summary>
	/// Returns the first object Unity reports for type, or null when there is none.
	/// </summary>
	public static UnityEngine.Object FindObjectOfType(System.Type type) {
		UnityEngine.Object[] objects = UnityEngine.Object.FindObjectsOfType(type);
		if (objects.Length == 0) {
			return null;
		}
		return objects[0];
	}
	/// <summary>
	/// Gives the quantity a reward represents. Amount rewards return Param1, single unlocks return
	/// 1, items return their count in Param2, and treasure and unlisted types return -1.
	/// </summary>
	public static int rewardNum(rewardType type, int Param1, int Param2 = 0){
		if(type == rewardType.REWARD_TICKET){
			return Param1;
		}
		else if(type == rewardType.REWARD_COIN){
			return Param1;
		}
		else if(type == rewardType.REWARD_CASH){
			return Param1;
		}
		else if(type == rewardType.REWARD_PET){
			return 1;
		}
		else if(type == rewardType.REWARD_CHAR){
			return 1;	
		}
		else if(type == rewardType.REWARD_SOCIAL){
			return Param1;
		}
		else if(type == rewardType.REWARD_ITEM){
			return Param2;
		}
		else if(type == rewardType.REWARD_GOLDENTICKET){
			return Param1;
		}
		else if(type == rewardType.REWARD_TREASURE){
			return -1;
		}
		else if(type == rewardType.REWARD_PET_SPECIFIC){
			return 1;
		}
		return -1;
	}
	/// <summary>
	/// Builds the display label for a reward. Only coin and cash include the amount. Treasure and
	/// specific-pet rewards return null when the id is not found, and so do unlisted types.
	/// </summary>
	public static string rewardName(rewardType type, int Param1, int Param2 = 0){
		if(type == rewardType.REWARD_TICKET){
			return txtDataLoad.TextData("Ticket");
		}
		else if(type == rewardType.REWARD_COIN){
			return Param1.ToString() + " " + txtDataLoad.TextData("Coin");
		}
		else if(type == rewardType.REWARD_CASH){
			return Param1.ToString() + " " + txtDataLoad.TextData("Cash");
		}
		else if(type == rewardType.REWARD_PET){
			return txtDataLoad.TextData("Pet");
		}
		else if(type == rewardType.REWARD_CHAR){
			return txtDataLoad.mCharData[Param1].name;	
		}
		else if(type == rewardType.REWARD_SOCIAL){
			return txtDataLoad.TextData("Social");
		}
		else if(type == rewardType.REWARD_ITEM){
			// Item names are cut before the first '<', so "Shield<...>" shows as "Shield". A '<'
			// at index 0 leaves the name whole.
			int tag_idx = txtDataLoad.mItemData[Param1].name.IndexOf("<");
			string name_eff = null;
			if(tag_idx>0)
				name_eff = txtDataLoad.mItemData[Param1].name.Substring(0,tag_idx);
			else
				name_eff = txtDataLoad.mItemData[Param1].name;
			
			return name_eff;
		}
		else if(type == rewardType.REWARD_GOLDENTICKET){
			return txtDataLoad.TextData("GoldTicket");
		}
		else if(type == rewardType.REWARD_TREASURE){
			foreach(KeyValuePair<int, Dictionary<int, CollectionData>> pair in txtDataLoad.mCollectionDataList){
				foreach(KeyValuePair<int, CollectionData> cData in pair.Value){
					if(cData.Value.ID == Param1){
						return cData.Value.name;
					}
				}
			}
		}
		else if(type == rewardType.REWARD_PET_SPECIFIC){
			if(txtDataLoad.mballonData.ContainsKey(Param1)){
				return txtDataLoad.mballonData[Param1].name;
			}
		}
		else if(type == rewardType.REWARD_PET_S){
			return txtDataLoad.TextData("S_Pet");
		}
		else if(type == rewardType.REWARD_EQUIP){
			EquipItemData e = txtDataLoad.EquipItemDataList[Param1];
			return e.name;
		}
		return null;
	}
	
	/// <summary>
	/// Builds the same labels as rewardName, but for tickets, social points, items and golden
	/// tickets it appends the count and the RewardUnit1 text when the count is above 1. For
	/// example, 3 tickets show as "Ticket 3" followed by that unit.
	/// </summary>
	public static string rewardName2(rewardType type, int Param1, int Param2 = 0){
		if(type == rewardType.REWARD_TICKET){
			if(Param1 <= 1){
				return txtDataLoad.TextData("Ticket");
			}
			else{
				return txtDataLoad.TextData("Ticket") + " " + Param1.ToString() + txtDataLoad.TextData("RewardUnit1");
				
			}
		}
		else if(type == rewardType.REWARD_COIN){
			return Param1.ToString() + " " + txtDataLoad.TextData("Coin");
		}
		else if(type == rewardType.REWARD_CASH){
			return Param1.ToString() + " " + txtDataLoad.TextData("Cash");
		}
		else if(type == rewardType.REWARD_PET){
			return txtDataLoad.TextData("Pet");
		}
		else if(type == rewardType.REWARD_CHAR){
			return txtDataLoad.mCharData[Param1].name;	
		}
		else if(type == rewardType.REWARD_SOCIAL){
			if(Param1 <= 1){
				return txtDataLoad.TextData("Social");
			}	
			else{
				return txtDataLoad.TextData("Social") + " " + Param1.ToString() + txtDataLoad.TextData("RewardUnit1");	
			}
		}
		else if(type == rewardType.REWARD_ITEM){
			int tag_idx = txtDataLoad.mItemData[Param1].name.IndexOf("<");
			string name_eff = null;
			if(tag_idx>0)
				name_eff = txtDataLoad.mItemData[Param1].name.Substring(0,tag_idx);
			else
				name_eff = txtDataLoad.mItemData[Param1].name;
			
			if(Param2 <= 1){
				return name_eff;
			}				
			return name_eff + " " + Param2.ToString() + txtDataLoad.TextData("RewardUnit1");
		}
		else if(type == rewardType.REWARD_GOLDENTICKET){
			if(Param1 <= 1){
				return txtDataLoad.TextData("GoldTicket");
			}
			else{
				return txtDataLoad.TextData("GoldTicket") + " " + Param1.ToString() + txtDataLoad.TextData("RewardUnit1");
			}
		}
		else if(type == rewardType.REWARD_TREASURE){
			foreach(KeyValuePair<int, Dictionary<int, CollectionData>> pair in txtDataLoad.mCollectionDataList){
				foreach(KeyValuePair<int, CollectionData> cData in pair.Value){
					if(cData.Value.ID == Param1){
						return cData.Value.name;
					}
				}
			}
		}
		else if(type == rewardType.REWARD_PET_SPECIFIC){
			if(txtDataLoad.mballonData.ContainsKey(Param1)){
				return txtDataLoad.mballonData[Param1].name;
			}
		}
		else if(type == rewardType.REWARD_PET_S){
			return txtDataLoad.TextData("S_Pet");
		}
		else if(type == rewardType.REWARD_EQUIP){
			EquipItemData e = txtDataLoad.EquipItemDataList[Param1];
			return e.name;
		}
		return null;
	}
	
	/// <summary>
	/// Grants a reward to the player. Currency rewards add Param1 and refresh the UI counters when
	/// the UI objects exist. Character and specific-pet rewards raise the upgrade level, stopping
	/// at the BasicData maximum.
	/// </summary>
	public static void rewardApply(rewardType type, int Param1, int Param2 = 0){
		if(type == rewardType.REWARD_TICKET){
			UserData.ticket += Param1;
			if(StaticMenuData.mMainUpUICode != null){
				StaticMenuData.mMainUpUICode.Apply_ticketCount();
			}
		}
		else if(type == rewardType.REWARD_COIN){
			UserData.gold += Param1;
			if(StaticMenuData.mMainUpUICode != null){
				StaticMenuData.mMainUpUICode.Apply_Gold(UserData.gold, false);
			}
		}
		else if(type == rewardType.REWARD_CASH){
			UserData.cash += Param1;
			if(StaticMenuData.mMainUpUICode != null){
				StaticMenuData.mMainUpUICode.Apply_Cash(UserData.cash, false);
			}
		}
		else if(type == rewardType.REWARD_PET){
		}
		else if(type == rewardType.REWARD_CHAR){
			if(txtDataLoad.mCharData[Param1].upGrade < BasicData.MaxCharacterLevel)
				txtDataLoad.mCharData[Param1].upGrade++;
		}
		else if(type == rewardType.REWARD_SOCIAL){
			UserData.giftPoint += Param1;
			if(StaticMenuData.mRankUiCode != null){
				StaticMenuData.mRankUiCode.Apply_GalnoZa(UserData.giftPoint, false);
			}
		}
		else if(type == rewardType.REWARD_ITEM){
			// For items, Param1 is the item id and Param2 the count. Ids 0–4 and 100–104 each have
			// their own counter; other ids change nothing.
			if(Param1 == 0){
				UserData.startDashNum += Param2;
			}
			if(Param1 == 1){
				UserData.lvX2Num += Param2;
			}
			if(Param1 == 2){
				UserData.powBusterNum += Param2;
			}
			if(Param1 == 3){
				UserData.barrierNum += Param2;
			}
			if(Param1 == 4){
				UserData.revivalNum += Param2;
			}
			if(Param1 == 100){ //긴급션모 아이템
				UserData.startDash2Num += Param2;
			}
			if(Param1 == 101){
				UserData.steal2Num += Param2;
			}
			if(Param1 == 102){
				UserData.powBuster2Num += Param2;
			}
			if(Param1 == 103){
				UserData.barrier2Num += Param2;
			}
			if(Param1 == 104){
				UserData.revival2Num += Param2;
			}
		}
		else if(type == rewardType.REWARD_GOLDENTICKET){
			UserData.specialTicket += Param1;
		}
		else if(type == rewardType.REWARD_TREASURE){
			CollectionData c = null;
			// The search does not stop at a match, so if an ID appears twice the last entry found
			// is used.
			foreach(KeyValuePair<int, Dictionary<int, CollectionData>> pair in txtDataLoad.mCollectionDataList){
				foreach(KeyValuePair<int, CollectionData> cData in pair.Value){
					if(cData.Value.ID == Param1){
						c = cData.Value;
					}
				}
			}
			if(c == null){
				Debug.Log("rewardSprite CollectionDataLoad fail");
				return;
			}
			// A higher rank than the stored one is recorded, marked new and pays the entry's
			// prizeNum in cash. An equal or lower rank instead pays rankCoin[Param2] in gold, so
			// Param2 must be a valid index into rankCoin.
			if(c.rank<Param2){
				c.b_new = true;
				c.rank = Param2;
				UserData.cash += c.prizeNum;
				if(StaticMenuData.mMainUpUICode != null)
					StaticMenuData.mMainUpUICode.Apply_Cash(UserData.cash);
			}
			else{
				UserData.gold += c.rankCoin[Param2];
				if(StaticMenuData.mMainUpUICode != null)
					StaticMenuData.mMainUpUICode.Apply_Gold(UserData.gold);
			}
		}
		else if(type == rewardType.REWARD_PET_SPECIFIC){
			if(txtDataLoad.mballonData.ContainsKey(Param1)){
				if(txtDataLoad.mballonData[Param1].upGrade < BasicData.MaxPetLevel)
					txtDataLoad.mballonData[Param1].upGrade++;
			}
		}
		else if(type == rewardType.REWARD_PET_S){
			if(txtDataLoad.mballonData.ContainsKey(Param1)){
			}
		}
		else if(type == rewardType.REWARD_EQUIP){
			msg.GearInfo ginfo = new msg.GearInfo();
			ginfo.GearId = "temp";
			ginfo.GearLevel = Param2;
			ginfo.GearType = Param1;
			// One placeholder at a time: the post's reply (conVersion.msgRecvPostSC) swaps "temp" for the gear.
			txtDataLoad.EquipItemList[ginfo.GearId] = ginfo;
		}
	}
	
	
	/// <summary>
	/// Sets s to the icon for a reward type. Most icons are fixed frames of the shared "IconImg"
	/// collection. When resize is true, the scale is set to fit a reward slot.
	/// </summary>
	public static void rewardSprite(ref tk2dSprite s, rewardType type, int Param = 0, bool resize = false){
		if(type == rewardType.REWARD_TICKET){
			s.SetSprite(CollectionDataLoad("IconImg"),5);
			if(resize) s.scale = Vector3.one*0.7f;
		}
		else if(type == rewardType.REWARD_COIN){
			s.SetSprite(CollectionDataLoad("IconImg"),6);
			if(resize) s.scale = Vector3.one*0.68f;
		}
		else if(type == rewardType.REWARD_CASH){
			s.SetSprite(CollectionDataLoad("IconImg"),3);
			if(resize) s.scale = Vector3.one*0.8f;
		}
		else if(type == rewardType.REWARD_PET){
			s.SetSprite(CollectionDataLoad("IconImg"),7);
		}
		else if(type == rewardType.REWARD_CHAR){
			// Character ids 3 and 5 use fixed LetterBox frames; all other ids use the character's
			// own image from CharSel.
			if(Param == 3){
				s.SetSprite(CollectionDataLoad("LetterBox"),20);
			}
			else if(Param == 5){
				s.SetSprite(CollectionDataLoad("LetterBox"),19);
			}
			else{
				s.SetSprite(CollectionDataLoad("CharSel"),txtDataLoad.mCharData[Param].charImgSpriteID);
				if(resize) s.scale = new Vector3(0.32f,0.35f,1.0f);
			}
		}
		else if(type == rewardType.REWARD_SOCIAL){
			s.SetSprite(CollectionDataLoad("IconImg"),2);
			if(resize) s.scale = Vector3.one*0.68f;
		}
		else if(type == rewardType.REWARD_ITEM){
			// arr2 lists item ids and arr1 the Shop frame at the same position. For example, item
			// 101 is at position 6, so it gets frame 54. An unknown id leaves the sprite unchanged
			// but still rescales it.
			int[] arr1 = new int[] {20, 18, 1, 21, //일반
					11, 53, 54, 55, 56, 57}; //긴급
			int[] arr2 = new int[] {0,1,2,3,4, //일반
					100,101,102,103,104}; //긴급
			for(int i=0; i<arr2.Length; i++){
				if(Param == arr2[i]){
					s.SetSprite(CollectionDataLoad("Shop"),arr1[i]);
					break;
				}
			}
			if(resize) s.scale = Vector3.one*0.9f;
		}
		else if(type == rewardType.REWARD_GOLDENTICKET){
			s.SetSprite(CollectionDataLoad("IconImg"),0);
			if(resize) s.scale = Vector3.one*0.7f;
		}
		else if(type == rewardType.REWARD_TREASURE){
			CollectionData c = null;
			foreach(KeyValuePair<int, Dictionary<int, CollectionData>> pair in txtDataLoad.mCollectionDataList){
				foreach(KeyValuePair<int, CollectionData> cData in pair.Value){
					if(cData.Value.ID == Param){
						c = cData.Value;
					}
				}
			}
			if(c == null){
				Debug.Log("rewardSprite CollectionDataLoad fail Param " + Param);
				return;
			}
			// Treasure icons load from an asset bundle, using the bundle, collection and frame
			// stored on the matching collection entry.
			AssetBundleLoad.Instance.spriteLoad(s, c.bundleID, c.spirteCollection, c.spirteID);
		}
		else if(type == rewardType.REWARD_PET_SPECIFIC){
			if(txtDataLoad.mballonData.ContainsKey(Param)){
				s.SetSprite(CollectionDataLoad("IconImg"),7);
			}
		}
		else if(type == rewardType.REWARD_PET_S){
			s.SetSprite(CollectionDataLoad("IconImg"),7);
		}
		else if(type == rewardType.REWARD_EQUIP){
			EquipItemData e = txtDataLoad.EquipItemDataList[Param];
			AssetBundleLoad.Instance.spriteLoad(s, 17, e.spirteCollection, e.spirteID);
		}
	}
	
	/// <summary>
	/// Queues a reward as a local post: it fills the attachment and type, sets a fixed id, zero
	/// date and sender, and a "?" name. The post is appended to UserData.myPost, which is created
	/// if null. The post counter is then refreshed and the list saved.
	/// </summary>
	public static void makePost(msg.PostType PostType, rewardType AttachType, short AttachParam1, short AttachParam2 = 0) {
		msg.PostInfo pInfo = new msg.PostInfo();
		pInfo.AttachType = (short)AttachType;
		pInfo.AttachParam1 = AttachParam1;
		pInfo.AttachParam2 = AttachParam2;
		pInfo.PostType = (short)PostType;
		pInfo.PostId = "0";
		pInfo.SendDate = 0;
		pInfo.SenderSeq = 0;
		pInfo.SenderName = "?";
		if(UserData.myPost == null){
			UserData.myPost = new List<msg.PostInfo>();
		}
		UserData.myPost.Add(pInfo);
		if(StaticMenuData.mRankUiCode != null)
			StaticMenuData.mRankUiCode.postCountView();
		UserData.savePost();
	}
	
	/// <summary>
	/// Shortens s so that its rendered width in t stays under about len, appending "..". Prefixes
	/// grow from 3 characters until the renderer bounds reach len. Because i is incremented after
	/// each measurement, s.Substring(0, i-1) is the first prefix that reached len. If the whole
	/// string fits, or it has fewer than 3 characters, s is returned unchanged. t.text is left
	/// holding the last measured prefix.
	/// </summary>
	public static string cutString(TextMesh t, string s, float len){
		if(s==null || t==null)return null;
		string converted;
		int i = 3;
		Bounds tspace;
		Vector3 size;
		do{
			if(i > s.Length)return s;
			converted = s.Substring(0, i);
			t.text = converted;
			i++;
			tspace = t.renderer.bounds;
			size = tspace.size;
		}while(size.x < len);

		return s.Substring(0, i-1) + "..";
	}
	
	/// <summary>
	/// Tints every tk2d sprite under g. Build() is called so the new color is applied to the mesh.
	/// </summary>
	public static void colorChange(GameObject g, Color mColor){
		tk2dBaseSprite[] arr = g.GetComponentsInChildren<tk2dBaseSprite>();
		foreach(tk2dBaseSprite a in arr){
			if(a != null){
				a.color = mColor;
				a.Build();
			}
		}
	}
	
	/// <summary>
	/// Splits value into decimal digits stored in 20 bytes, least significant first. For 1234, the
	/// loop stores 4, 3 and 2; when 1 is left (below 10), it stores 1 and stops, giving
	/// [4,3,2,1,0,…].
	/// </summary>
	public static byte[] ValueChange(int value){
		byte[] ar = new byte[20];
		int i = 0;
		for(int j = 0 ; j < 20 ; j++){
			ar[j] = 0;
		}
		while(true){
			ar[i] = (byte)(value%10);
			i++;
			value/=10;
			if(value < 10){
				ar[i] = (byte)value;
				break;
			}
		}
		return ar;
	}
	
	/// <summary>
	/// Rebuilds the int from such a digit array by summing b[i]·10^i over the first 19 bytes:
	/// [4,3,2,1] gives 4+30+200+1000 = 1234.
	/// </summary>
	public static int ValueChange(byte[] b){ 
		int value = 0;
		int i = 0;
		while(i < 19){
			value += (int)(b[i]*System.Math.Pow(10, i));
			i++;
		}
		return value;
	}
	
	/// <summary>
	/// Plays the fixed curtain sound on g_cutton when effect sounds are on. The AudioSource is
	/// added and loaded once, then reused on later calls.
	/// </summary>
	public static void cuttonSound(GameObject g_cutton){
		if(UserData.EffSound){
			AudioSource cuttonAS = g_cutton.GetComponent<AudioSource>();
			if(cuttonAS == null){
				cuttonAS = g_cutton.AddComponent<AudioSource>();
				cuttonAS.clip = Resources.Load("Sound/Lobby_016") as AudioClip;
			}
			cuttonAS.Play();
		}
	}
	
	/// <summary>
	/// Decides which of three pet draw buttons to flag. It counts the drawable pets in each rank:
	/// below upgrade 5, not the default pet, and not limited. rank must be 1–5 to index gradeCount.
	/// </summary>
	public static bool[] BallonGachaBtnOffCheck(){
		int[] gradeCount = new int[5];
		bool[] BtnArr = new bool[3];
		for(int i=0; i<5; i++){
			gradeCount[i] = 0;
		}
		foreach(KeyValuePair<int,ballonData> pair in txtDataLoad.mballonData){
			if(pair.Value.upGrade < 5 && pair.Value.ID != BasicData.DefaultPetID && pair.Value.limited == 0){
				gradeCount[pair.Value.rank-1]++;
			}
		}
		// Button k is flagged true when ranks k+1 and k+2 both have no drawable pets left. For
		// example, button 0 is flagged when ranks 1 and 2 are exhausted.
		if(gradeCount[0] == 0 && gradeCount[1] == 0){
			BtnArr[0] = true;
		}
		else{
			BtnArr[0] = false;
		}
		if(gradeCount[1] == 0 && gradeCount[2] == 0){
			BtnArr[1] = true;
		}
		else{
			BtnArr[1] = false;
		}
		if(gradeCount[2] == 0 && gradeCount[3] == 0){
			BtnArr[2] = true;
		}
		else{
			BtnArr[2] = false;
		}
		return BtnArr;
	}
	
	
	//UTF-8 문자 완전체 남기고 제거
	public static string ValidateUtf8(string txt)
	{
		char[] charArr = txt.ToCharArray();
		StringBuilder builder = new StringBuilder();
		
		foreach(char ch in charArr) {
			// Keeps tab, line feed, carriage return, and characters in 0x20–0xD7FF and
			// 0xE000–0xFFFD, which are the XML 1.0 character ranges within one UTF-16 unit. Other
			// control characters, 0xFFFE and 0xFFFF, and every surrogate half are dropped, so
			// characters outside the Basic Multilingual Plane, such as many emoji, are removed.
			if(ch >= 0x20 && ch <= 0xD7FF ||
				ch >= 0xE000 && ch <= 0xFFFD ||
				ch == 0x9 || ch == 0xA || ch == 0xD) {
				builder.Append(ch);
			}
		}
		return builder.ToString();
	}
	
	/// <summary>
	/// Extension method that reads an attribute as a string. A missing attribute or a null value
	/// logs and returns "0", so numeric parsing by the caller still succeeds.
	/// </summary>
	public static string NodeAttribute(this System.Xml.XmlNode mXmlNode, string name){
		if((mXmlNode.Attributes[name] == null)){
			Debug.Log("NodeAttribute " + name + " is null");
			return "0";
		}
		
		string returnStr = mXmlNode.Attributes[name].Value;
		if(returnStr == null){
			Debug.Log("NodeAttribute " + name + " is null");
			returnStr = "0";
		}
		return returnStr;
	}
	
	public static void PlayerPrefsSetString(string key, string Value){
		// Stores the value as Base64 of its UTF-8 bytes, which PlayerPrefsGetString reverses.
		string returnValue = System.Convert.ToBase64String(System.Text.Encoding.UTF8.GetBytes(Value));
		PlayerPrefs.SetString(key, returnValue);
	}
	
	public static string PlayerPrefsGetString(string key, string defaultValue){
		string pref = PlayerPrefs.GetString(key);
		// An empty stored string and a stored value that is not valid Base64 both return
		// defaultValue; the decode error is logged.
		if(pref.Length > 0){
			try{
				 pref = System.Text.Encoding.UTF8.GetString(System.Convert.FromBase64String(pref));
			}catch(System.Exception e){
				Debug.Log(e);
				pref = defaultValue;
			}
		}else{
			pref = defaultValue;
		}
		return pref;
	}
	
	/// <summary>
	/// Returns one '*' per character of str. A null or empty str returns null, because vstr starts
	/// as null and is only appended to.
	/// </summary>
	public static string PWDView(string str){
		string vstr = null;
		if(str != null){
			for(int i=0; i<str.Length; i++){
				vstr += "*";
			}
		}
		return vstr;
	}
	
	/// <summary>
	/// Wires a tk2d UI item to send messages to gameObject. Click calls the named method; press and
	/// release call f_Btn_Move and f_Btn_Up, so the target needs those methods.
	/// </summary>
	public static void setScrollBtn(tk2dUIItem u_btn, string ClickMethodName, GameObject gameObject){
		u_btn.sendMessageTarget = gameObject;
		u_btn.SendMessageOnClickMethodName = ClickMethodName;
		u_btn.SendMessageOnDownMethodName = "f_Btn_Move";
		u_btn.SendMessageOnReleaseMethodName = "f_Btn_Up";
	}
	
	public static float to1line(float f){
		// Adding 0.04 before rounding to one decimal moves the cut point down. For example, 1.23
		// becomes 12.7 and rounds to 1.3, while plain rounding would give 1.2; 1.20 becomes 12.4
		// and stays 1.2.
		f = Mathf.Round((f+0.04f)*10.0f)/10.0f;
		return f;
	}
}
