/*
 * Runs a daily-attendance scratch card. Start shows a placeholder rank, scratch picture and digit
 * string, plays the pop-in animation and asks the network layer for the daily reward. reward()
 * later fills in the real rank and amount. Until a non-zero amount arrives and the connection is
 * in _FirstOk, Update only shows the native loading bar and retries the request. After that,
 * dragging across the card stamps scratch marks, and the 31st mark opens the result popup, whose
 * close handler plays the exit animation and releases the menu.
 */
using UnityEngine;
using System.Collections.Generic;

public class AttendanceEventPopWinCode : MonoBehaviour {
	public tk2dUIItem u_Btn_Change;
	public tk2dTextMesh tt_Count;
	Camera mCamera;
	public GameObject g_Scratch;
	private BoxCollider box_Scratch;
	
	
	
	public GameObject g_ScratchImg01;
	public GameObject g_ScratchImg02;
	public tk2dSprite s_ScratchImg01_Img;
	public TextMesh s_ScratchImg01_Count;
	public TextMesh s_ScratchImg02_Count;
	
	public GameObject g_Reward01;
	public tk2dSprite s_Reward01RewardImg1;
	public tk2dSprite s_Reward01RewardImg2;
	public tk2dTextMesh tt_Reward01Count01;
	public tk2dTextMesh tt_Reward01Count02;
	
	public GameObject g_Reward02;
	public tk2dSprite s_Reward02RewardImg;
	public tk2dSprite s_RankImg;
	public tk2dTextMesh tt_Reward02Count;
	
	public tk2dSprite[] s_RewardIcon;
	
	/// <summary>
	/// Rank 1 selects the g_Reward01 layout; any other rank uses g_Reward02, with s_RewardIcon
	/// indexed by rank-1 and the rank sprite id 23+rank.
	/// </summary>
	int rank = 1;
	
	private int index_ScratchImg01_Img;
	private int amount;
	
	private int ChangeNum = 3;
	
	/// <summary>
	/// Hit points already stamped and the mask objects created for them, kept in step so every mask
	/// can be destroyed on reveal.
	/// </summary>
	private List<Vector3> Scratch = new List<Vector3>();
	private List<GameObject> ScratchMask = new List<GameObject>();
	private bool b_ScratchStart;
	
	private float retryTime;
	
	void OnEnable(){
		u_Btn_Change.OnClick += f_Btn_Change;
	}
	
	void OnDisable(){
		u_Btn_Change.OnClick -= f_Btn_Change;
	}
	
	
	// Use this for initialization
	void Start () {
		mCamera = StaticMenuData.mCam.GetComponent<Camera>();
		box_Scratch = g_ScratchImg01.GetComponent<BoxCollider>();
		
		
		
		
		// Random.Range with ints excludes the maximum, so this gives 1..8; it only sets the
		// initial layout, since reward() overwrites rank.
		rank = UnityEngine.Random.Range(1, 9);
		if( rank == 1 )
		{
			g_Reward01.SetActive(true);
			g_Reward02.SetActive(false);
		}
		else
		{
			g_Reward01.SetActive(false);
			g_Reward02.SetActive(true);
			s_RankImg.SetSprite(23+rank);
			s_Reward02RewardImg.SetSprite(s_RewardIcon[rank-1].Collection,s_RewardIcon[rank-1].spriteId);
		}
		
		index_ScratchImg01_Img = 37+UnityEngine.Random.Range(0, 4);
		
		s_ScratchImg01_Img.SetSprite(index_ScratchImg01_Img);
		s_ScratchImg01_Count.text = noRandom();
		s_ScratchImg02_Count.text = s_ScratchImg01_Count.text;
		
		
		transform.localScale = Vector3.zero;
		Invoke("ani", 0.5f);
		
		
		if( UserData.mNetMain != null ) UserData.mNetMain.DailyRewardCS();
		
	}
	
	
	public void reward(int mRank, int amount )
	{
		// Marks the reward as received so Update stops re-requesting it; a non-zero amount is what
		// lets Update leave the loading state.
		UserData.b_dailyRewarded = true;
		
		this.rank = mRank;
		this.amount = amount;
		
		
		if( rank == 1 )
		{
			g_Reward01.SetActive(true);
			g_Reward02.SetActive(false);
			
			// Rank 1 shows a fixed count of 1 and the configured bonusRewardParam, not the amount
			// passed in.
			tt_Reward01Count01.text = "1";
			tt_Reward01Count01.Commit();
			tt_Reward01Count02.text = Util.NumComPrint(txtDataLoad.mDailyRewardData.bonusRewardParam, null, null);
			tt_Reward01Count02.Commit();
		}
		else
		{
			g_Reward01.SetActive(false);
			g_Reward02.SetActive(true);
			// Example: rank 3 sets rank sprite 26 and copies the icon at s_RewardIcon[2].
			s_RankImg.SetSprite(23+rank);
			s_Reward02RewardImg.SetSprite(s_RewardIcon[rank-1].Collection,s_RewardIcon[rank-1].spriteId);
			tt_Reward02Count.text = Util.NumComPrint(amount, null, null);
			tt_Reward02Count.Commit();
		}
		
	}
	
	void ani()
	{
		animation.Play("popUpBirth");
	}
	
	// Update is called once per frame
	void Update () {
		
		if( UserData.mNetMain != null && !UserData.b_dailyRewarded && UserData.mNetMain.netState == NET_STATE._FirstOk ) 
		{
			// retryTime accumulates and is not reset here, so once it passes 3 seconds the request
			// is issued again on each later frame until b_dailyRewarded becomes true.
			retryTime += Time.deltaTime;
			if( retryTime > 3.0f ) UserData.mNetMain.DailyRewardCS();
		}
		
		
		if( UserData.mNetMain != null ) {
			// Blocks scratching while the connection is not in _FirstOk or before reward() has
			// supplied a non-zero amount.
			if( UserData.mNetMain.netState != NET_STATE._FirstOk || amount == 0 )
			{
				Plugins.Instance.NativeLoadingBar(true);
				return;
			}
			else
			{
				Plugins.Instance.NativeLoadingBar(false);
			}
		}
		
		if( Input.GetMouseButton(0) )
		{
			Ray ray = mCamera.ScreenPointToRay(Input.mousePosition);
			RaycastHit hit;
			if( box_Scratch.Raycast(ray, out hit, 100000000.0f) )
			{
				for( int i = 0; i < Scratch.Count; i++)
				{
					// A new mark is made only at least 20 units from every earlier one, so holding
					// the pointer still does not count toward the reveal.
					if( Vector3.Distance(Scratch[i] , hit.point) < 20 ) return;
				}
				Scratch.Add(hit.point);
				GameObject go = (GameObject)Instantiate(g_Scratch);
				go.transform.parent = g_Scratch.transform.parent;
				go.transform.position = hit.point;
				go.transform.localPosition = new Vector3(go.transform.localPosition.x, go.transform.localPosition.y, 0);
				ScratchMask.Add(go);
				
				// The first mark greys out and disables the change button, freezing the card
				// picture.
				if( !b_ScratchStart )
				{
					b_ScratchStart = true;
					Util.ButtonOnOff(u_Btn_Change.gameObject, false);
					Util.colorChange(u_Btn_Change.gameObject, new Color(0.3f, 0.3f, 0.3f));
				}
				
				// Reveal happens on the 31st accepted mark; at 30 nothing happens yet.
				if( Scratch.Count > 30 )
				{
					
					for( int i = 0; i < ScratchMask.Count; i++ )
					{
						Destroy(ScratchMask[i]);
					}
					Destroy(g_Scratch);
					
					g_ScratchImg01.SetActive(false);
					g_ScratchImg02.SetActive(false);
					
					if( rank == 1 )
					{
						
						new PopUp(this.gameObject, s_Reward01RewardImg2, txtDataLoad.TextData("Pet", null), f_Btn_Close);
					}
					else
					{
						string szInfo = Util.rewardName2((rewardType)txtDataLoad.mDailyRewardData.rankData[rank-1].rewardType, txtDataLoad.mDailyRewardData.rankData[rank-1].rewardParam, this.amount);
						// For these four types the popup text is built from the server amount with
						// a zero third argument, instead of rewardParam and amount.
						if( txtDataLoad.mDailyRewardData.rankData[rank-1].rewardType == (int)rewardType._gem ||
							txtDataLoad.mDailyRewardData.rankData[rank-1].rewardType == (int)rewardType._gold ||
							txtDataLoad.mDailyRewardData.rankData[rank-1].rewardType == (int)rewardType._exp ||
							txtDataLoad.mDailyRewardData.rankData[rank-1].rewardType == (int)rewardType._tiket)
						{
							szInfo = Util.rewardName2((rewardType)txtDataLoad.mDailyRewardData.rankData[rank-1].rewardType, amount, 0);
						}
						
						new PopUp(this.gameObject, s_Reward02RewardImg, szInfo, f_Btn_Close);
					}
				}
			}
		}
	}
	
	void f_Btn_Close()
	{
		animation.Play("popUpDie");
		StartCoroutine(Util.DelAfterAni(gameObject));
		Util.ButtonOnOff(StaticMenuData.mCam, true);
		UserData.b_dailyRewarded = true;
		StaticMenuData.mRightUiCode.b_popUp = false;
	}
	
	
	void f_Btn_Change()
	{
		if( ChangeNum > 0 && !b_ScratchStart )
		{
			ChangeNum--;
			tt_Count.text = ChangeNum.ToString();
			tt_Count.Commit();
			
			int rand;
			// The do-while guarantees the new sprite differs from the current one among 37..40.
			do
			{
				rand = 37+UnityEngine.Random.Range(0, 4);
			}while( rand == index_ScratchImg01_Img );
			index_ScratchImg01_Img = rand;
			s_ScratchImg01_Img.SetSprite(index_ScratchImg01_Img);
			
			if( s_ScratchImg01_Count )
			{
				s_ScratchImg01_Count.text = noRandom();
			}
			if( s_ScratchImg02_Count )
			{
				s_ScratchImg02_Count.text = s_ScratchImg01_Count.text;
			}
			
			if( ChangeNum == 0 )
			{
				// With no swaps left, the button's collider is switched off so it stops receiving
				// clicks.
				u_Btn_Change.gameObject.GetComponent<BoxCollider>().enabled = false;
			}
		}
	}
	
	/// <summary>
	/// Builds an 8-character string of random digits 1..9 with no zeros, e.g. "48271936", shown
	/// identically on both card layers.
	/// </summary>
	string noRandom()
	{
		string temp = string.Empty;
		for( int i = 0; i < 8; i++ )
		{
			temp += UnityEngine.Random.Range(1, 10);
		}
		return temp;
	}
	
}
