/*
 * Fills one row of the ladder rank list from a msg.LadderRankInfo and opens that player's info
 * window on click. init sets the rank display, name, score, picture and level, and highlights the
 * row. Update moves the row's click collider in z as the row scrolls. f_Btn_UserInfo opens the
 * window only when the press did not move far.
 */
using UnityEngine;

public class WRankFriendCode : MonoBehaviour {
	public tk2dSprite 	s_Rank;
	public tk2dTextMesh t_Rank;
	public tk2dSprite s_RankBase;
	public GameObject g_NotScore;
	public TextMesh   t_name;
	public tk2dSprite s_Pic;
	public tk2dTextMesh tt_Score;
	public tk2dUIItem u_Btn_UserInfo;
	public GameObject g_NotRecord;
	
	public tk2dTextMesh tt_textLv;
	
	private msg.LadderRankInfo 	data;
	private int mapId;
	private BoxCollider mBoxCollider;
	private Vector3 prePos;
	private float orginz = -1000;

	void Start () {
		
	}
	
	void Update () {
		// mBoxCollider is set at the end of init, so Update does nothing before init has run
		// fully, or after init returns early.
		if(mBoxCollider == null) return;
		// Work is done only when the row has moved. Above y 200 the collider center is set to z
		// -200, and otherwise to z 0.
		if(prePos != transform.position)
		{
			prePos = transform.position;
			if(transform.position.y > 200)
				mBoxCollider.center = new Vector3(mBoxCollider.center.x,mBoxCollider.center.y,-200);
			if(transform.position.y <= 200)
				mBoxCollider.center = new Vector3(mBoxCollider.center.x,mBoxCollider.center.y, 0);
		}
	}
	
	public void init(msg.LadderRankInfo mLadderRankInfoData,int mapId,int index)
	{
		data = mLadderRankInfoData;
		this.mapId = mapId;
		
		// Rank -1 returns before any field is set, so the row keeps its prefab state.
		if(data.Rank == -1)
		{//자신 순위 없음
			return;
		}
		t_Rank.gameObject.SetActive(false);
		g_NotScore.SetActive(false);
		// Rank 0 or below shows the no-score marker. Ranks 1, 2 and 3 use medal sprites, and
		// higher ranks show the number as text.
		if(mLadderRankInfoData.Rank <= 0)
		{
			s_Rank.gameObject.SetActive(false);
			g_NotScore.SetActive(true);
		}
		else if(mLadderRankInfoData.Rank == 1)
		{
			s_Rank.gameObject.SetActive(true);
			s_Rank.SetSprite(38);
		}
		else if(mLadderRankInfoData.Rank == 2)
		{
			s_Rank.gameObject.SetActive(true);
			s_Rank.SetSprite(11);
		}
		else if(mLadderRankInfoData.Rank == 3)
		{
			s_Rank.gameObject.SetActive(true);
			s_Rank.SetSprite(9);
		}
		else
		{
			t_Rank.gameObject.SetActive(true);
			t_Rank.text = mLadderRankInfoData.Rank.ToString();
			t_Rank.Commit();
			
			// The text is shrunk for long numbers. For example, rank 250 is scaled to 0.89, and
			// rank 100000 or more to 0.7.
			if(mLadderRankInfoData.Rank >= 100000)
			{//10만등 이상일 경우 사이즈 줄임
				t_Rank.transform.localScale = new Vector3(0.7f,0.7f,1);
			}
			else if(mLadderRankInfoData.Rank >= 100)
			{//100등 이상일 경우 사이즈 줄임
				t_Rank.transform.localScale = new Vector3(0.89f,0.89f,1);
			}
			s_Rank.gameObject.SetActive(false);
		}
		
		if(mLadderRankInfoData.Name != null)
		{
			t_name.text = mLadderRankInfoData.Name.ToString();
		}
		
		// A negative score means no record: the score text is hidden and g_NotRecord is shown.
		if(mLadderRankInfoData.Score >= 0)
		{//값이 음수가 아닐경우는 기록이 있는 경우
			g_NotRecord.SetActive(false);
			tt_Score.text = "$" + Util.NumComPrint(mLadderRankInfoData.Score,null,null);
			tt_Score.Commit();
			
			
		}
		else
		{//기록이 없는 경우
			g_NotRecord.SetActive(true);
			tt_Score.gameObject.SetActive(false);
		}
		s_Pic.SetSprite(staticData.charIDIndex[mLadderRankInfoData.CharId]);
		
		// The local player's own entry, compared by reference with conVersion.myRankInfo, gets a
		// pale yellow base. Otherwise, odd-index rows are set to white.
		if(mLadderRankInfoData == conVersion.myRankInfo)
		{
			s_RankBase.color = new Color(1.0f,0.97f,0.53f);
		}
		else
		{
			if(index % 2 != 0)
			{
				s_RankBase.color = new Color(1.0f,1.0f,1.0f);
			}
		}
		
		tt_textLv.text = mLadderRankInfoData.Level.ToString();
		tt_textLv.Commit();
		
		mBoxCollider = u_Btn_UserInfo.GetComponent<BoxCollider>();
	}
	void OnEnable()
	{
		u_Btn_UserInfo.OnClick += f_Btn_UserInfo;
	}
	void OnDisable()
	{
		u_Btn_UserInfo.OnClick -= f_Btn_UserInfo;
	}
	
	void f_Btn_UserInfo()
	{
		// Taken as a tap only if the pointer is within 50 pixels of the press point stored by the
		// world rank window, so dragging the list does not open the window.
		if(Vector3.Distance(StaticMenuData.mWorldRankWinCode.downPos,Input.mousePosition) < 50)
		{
			Util.ButtonOnOff(StaticMenuData.mWorldRankWinCode.gameObject,false);
			GameObject g = Util.MenuLoad("Prefab/MainMenu/Win/WorldRank_UserInfoWin");
			WorldRank_UserInfoWinCode mWorldRank_UserInfoWin = g.GetComponent<WorldRank_UserInfoWinCode>();
			
			g.transform.localPosition = new Vector3(0,0,-65);
			
			mWorldRank_UserInfoWin.init(data);
		}
	}
}
