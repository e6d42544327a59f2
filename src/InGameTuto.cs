/*
 * Shows the overlays for each in-game tutorial step. Callers invoke make(step) to show a step and
 * del(step) to hide it. Even steps 0 to 16 slide in a title banner over the g_black dimmer, while
 * most odd steps show guide panels or a touch-hand prompt. Those odd steps raise HUD anchors by
 * moving z by -50, and del moves them back. Steps -1 and 18 slide in the NPC dialog. Update drifts
 * the shown title left and sets nextAuto once it has been visible for TitleViewTime, and fades the
 * power info panel with the player's input.
 */
using UnityEngine;
using System.Collections;

public class InGameTuto : MonoBehaviour {
	public enum STATE
	{
		_EXPJUMP, _JUMP,
		_EXPROPE, _ROPE, _ROPEEND,
		_EXPPOW,
		_PROPE, _PROPEEND,
		_PROPE2, _PROPEEND2,
		_EXPSTEAL, _STEAL, _STEALEND,
		_EXPBOX, _BOX, _BOXEND,
		_EXPAGENT, _AGENT1, _AGENT2, _AGENT3,
		_MISSEXP, _MISSSTEAL, _MISSSTEALEND, _END,
	}

	/// <summary>
	/// Seconds the current title has drifted since its slide-in ended; it is reset at the start and
	/// end of titleMove.
	/// </summary>
	private float TitleView = 0.0f;

	public float TitleBirthTime = 0.4f;
	public float TitleViewTime = 0.4f;
	public float TitleViewSpeed = 100.0f;

	public bool nextAuto = false;

	public GameObject g_black;
	private GameObject g_blackChar1;
	private GameObject g_blackChar2;

	public GameObject g_dialog;
	public TextMesh t_Text;
	public TransEff Trans_dialog;
	public tk2dSprite s_NPC;
	public tk2dSpriteAnimator ani_NPC;

	public GameObject g_Guide;
	public GameObject g_Guide1;
	public GameObject g_Guide2;
	public GameObject g_Guide3;

	public GameObject g_Title;
	public tk2dSprite s_Title;
	public TransEff trans_TitleBlack;

	public GameObject g_Touch;
	private tk2dSpriteAnimator a_TouchHand;
	public tk2dSprite s_Touch;

	public GameObject g_InfoBase_Power;
	private TransEff TransEff_InfoBase_Power;

	private GameObject g_LowerRight;
	private GameObject g_UpperLeft;
	private GameObject g_UpperCenter;
	private GameObject g_UpperRight;

	private GameObject tutoLvGage;

	public float[] viewPosX;

	private AudioSource titleSound;

	/// <summary>
	/// Title sprite 6 marks that no title is being shown. It is set during the slide and again
	/// after a hide, and Update only drifts and times the title when another sprite is set. Showing
	/// slides from x 1300 to toPos; hiding slides from 0 to -1300 and then deactivates the banner.
	/// </summary>
	private System.Collections.IEnumerator titleMove(int spID, bool b_birth)
	{
		TitleView = 0.0f;
		nextAuto = false;
		s_Title.SetSprite(6);

		g_Title.SetActive(true);
		Vector3 fromPos = new Vector3(1300, 0, -1);
		// TitleViewTime*TitleViewSpeed (40 with the defaults) equals the distance the drift in
		// Update covers during TitleViewTime.
		Vector3 toPos = new Vector3(TitleViewTime*TitleViewSpeed, 0, -1);
		if(b_birth)
		{
			trans_TitleBlack.ApplyOn(0.2f);

			if(UserData.EffSound)
			{
				titleSound.Play();
			}
		}
		else
		{
			fromPos = new Vector3(0, 0, -1);
			toPos = new Vector3(-1300, 0, -1);
			trans_TitleBlack.ApplyOff(0.2f);
		}
		
		s_Title.transform.localScale = new Vector3(2, 1, 1);
		
		for(float t=0; t < TitleBirthTime; t+=Time.deltaTime)
		{
			float nt = Mathf.Clamp01(t/TitleBirthTime);
			// Sine ease-out: halfway through the time, sin(π/4) ≈ 0.71, so about 71% of the
			// distance is already covered.
			nt = Mathf.Sin(nt*Mathf.PI*0.5f);
			
			s_Title.transform.localPosition = Vector3.Lerp(fromPos, toPos, nt);
			yield return 0;
		}
		
		// Resetting here starts the nextAuto timer only once the slide has finished.
		TitleView = 0.0f;
		s_Title.transform.localPosition = toPos;
		s_Title.transform.localScale = Vector3.one;
		s_Title.SetSprite(spID);

		if(!b_birth)
			g_Title.SetActive(false);
	}

	/// <summary>
	/// Slides the NPC from x -1000 to -388.68 in 0.3 s, with the same ease, showing sprite 28 while
	/// its animator is stopped, then restarts the animation.
	/// </summary>
	private System.Collections.IEnumerator dialogBirth()
	{
		float dialogBirthTime = 0.3f;
		
		Trans_dialog.ApplyOn(0.5f);
		Vector3 fromPos = new Vector3(-1000.0f, -12.0f, -1);
		Vector3 toPos = new Vector3(-388.6833f, -12.0f, -1);

		ani_NPC.Stop();
		s_NPC.transform.localPosition = fromPos;
		s_NPC.SetSprite(28);
		for(float t=0; t < dialogBirthTime; t+=Time.deltaTime)
		{
			float nt = Mathf.Clamp01(t/dialogBirthTime);
			nt = Mathf.Sin(nt*Mathf.PI*0.5f);
			
			s_NPC.transform.localPosition = Vector3.Lerp(fromPos, toPos, nt);
			yield return 0;
		}
		
		ani_NPC.Play();
	}
	// Use this for initialization
	void Start () {
		a_TouchHand = GameObject.Find("Icon_GuideHand").GetComponent<tk2dSpriteAnimator>();

		g_Guide.SetActive(false);
		g_Title.SetActive(false);
		g_Touch.SetActive(false);
		g_Guide1.SetActive(false);
		g_Guide2.SetActive(false);
		g_Guide3.SetActive(false);
		g_InfoBase_Power.SetActive(false);

		t_Text.text = txtDataLoad.TextData("inGameTutoDig0");

		// Two copies of the dimmer are made. One sits beside the original at y 298 with zero
		// scale; the other is parented to CharCamera and scaled to 800 by 400. Both stay hidden
		// until the touch steps 5, 7, 9 and 15.
		g_blackChar1 = Instantiate(g_black) as GameObject;
		g_blackChar1.transform.parent = g_black.transform.parent;
		g_blackChar1.transform.localPosition = new Vector3(0, 298, 20);
		g_blackChar1.transform.localScale = Vector3.zero;
		g_blackChar1.SetActive(false);
		
		g_blackChar2 = Instantiate(g_black) as GameObject;
		g_blackChar2.transform.parent =  GameObject.Find("CharCamera").transform;
		g_blackChar2.transform.localPosition = new Vector3(0, 0, 502);
		g_blackChar2.transform.localScale = new Vector3(800, 400, 1);
		g_blackChar2.SetActive(false);

		TransEff_InfoBase_Power = g_InfoBase_Power.GetComponent<TransEff>();
		TransEff_InfoBase_Power.Apply(0.0f);

		g_LowerRight = GameObject.Find("Anchor (LowerRight)");
		g_UpperLeft = GameObject.Find("Anchor (UpperLeft)");
		g_UpperCenter = GameObject.Find("Anchor (UpperCenter)");
		g_UpperRight = GameObject.Find("Anchor (UpperRight)");

		AudioSource[] ass = GetComponents<AudioSource>();
		// Requires at least one AudioSource on this object; the first one is used as the title
		// sound.
		titleSound = ass[0];

		Trans_dialog.Apply(0.0f);

	}
	
	/// <summary>
	/// Each step that lifts an anchor must be paired with one del of the same step, or the z offset
	/// builds up; e.g. make(5) twice leaves Anchor (LowerRight) 100 lower in z after a single
	/// del(5). Guides 1 to 3 stack, each adding its own panel under g_Guide.
	/// </summary>
	public void make(int tutoStep)
	{
		if(tutoStep==-1)
		{
			g_dialog.SetActive(true);
			StartCoroutine(dialogBirth());
		}
		else if(tutoStep==0)
		{
			g_dialog.SetActive(false);
			StartCoroutine(titleMove(12, true));
			g_black.SetActive(true);
		}
		else if(tutoStep==1)
		{
			g_black.SetActive(true);
			g_Guide.SetActive(true);
			g_Guide1.SetActive(true);
			g_Guide1.animation.Play("tuto_Guide1");
			g_LowerRight.transform.localPosition += new Vector3(0.0f, 0.0f, -50.0f);
		}
		else if(tutoStep==2)
		{
			g_Guide2.SetActive(true);
			g_Guide2.animation.Play("tuto_Guide2");
			g_UpperLeft.transform.localPosition += new Vector3(0.0f, 0.0f, -50.0f);
		}
		else if(tutoStep==3)
		{
			g_Guide3.SetActive(true);
			g_Guide3.animation.Play("tuto_Guide3");
			g_UpperCenter.transform.localPosition += new Vector3(0.0f, 0.0f, -50.0f);
			g_UpperRight.transform.localPosition += new Vector3(0.0f, 0.0f, -50.0f);
		}
		else if(tutoStep==4)
		{
			StartCoroutine(titleMove(10, true));
			g_black.SetActive(true);
		}
		else if(tutoStep==5)
		{
			g_Touch.SetActive(true);
			a_TouchHand.Play("tuto_GuideHand");
			g_LowerRight.transform.localPosition += new Vector3(0.0f, 0.0f, -50.0f);
			g_blackChar1.SetActive(true);
			g_blackChar2.SetActive(true);
		}
		else if(tutoStep==6)
		{
			StartCoroutine(titleMove(1, true));
			g_black.SetActive(true);
		}
		else if(tutoStep==7)
		{
			s_Touch.SetSprite(9);
			g_Touch.SetActive(true);
			a_TouchHand.Play("tuto_GuideHandLong");
			g_LowerRight.transform.localPosition += new Vector3(0.0f, 0.0f, -50.0f);
			g_blackChar1.SetActive(true);
			g_blackChar2.SetActive(true);
		}
		else if(tutoStep==8)
		{
			StartCoroutine(titleMove(4, true));
			g_black.SetActive(true);
		}
		else if(tutoStep==9)
		{
			s_Touch.SetSprite(0);
			g_Touch.SetActive(true);
			a_TouchHand.Play("tuto_GuideHandLong");
			g_LowerRight.transform.localPosition += new Vector3(0.0f, 0.0f, -50.0f);
			g_blackChar1.SetActive(true);
			g_blackChar2.SetActive(true);
		}
		else if(tutoStep==10)
		{
			StartCoroutine(titleMove(14, true));
			g_black.SetActive(true);
		}
		else if(tutoStep==11)
		{
			// Step 11 also shows the power info panel, which Update then fades with input.
			s_Touch.SetSprite(16);
			g_Touch.SetActive(true);
			a_TouchHand.Play("tuto_GuideHandLong");
			g_InfoBase_Power.SetActive(true);
		}
		else if(tutoStep==12)
		{
			StartCoroutine(titleMove(18, true));
			g_black.SetActive(true);
		}
		else if(tutoStep==13)
		{
			s_Touch.SetSprite(16);
			g_Touch.SetActive(true);
			a_TouchHand.Play("tuto_GuideHandLong");
		}
		else if(tutoStep==14)
		{
			StartCoroutine(titleMove(15, true));
			g_black.SetActive(true);
		}
		else if(tutoStep==15)
		{
			s_Touch.SetSprite(23);
			g_Touch.SetActive(true);
			a_TouchHand.Play("tuto_GuideHand");
			g_LowerRight.transform.localPosition += new Vector3(0.0f, 0.0f, -50.0f);
			g_blackChar1.SetActive(true);
			g_blackChar2.SetActive(true);
		}
		else if(tutoStep==16)
		{
			StartCoroutine(titleMove(13, true));
			g_black.SetActive(true);
		}
		else if(tutoStep==18)
		{
			Trans_dialog.Apply(0.0f);
			g_dialog.SetActive(true);
			StartCoroutine(dialogBirth());
			t_Text.text = txtDataLoad.TextData("inGameTutoDig1");
			g_black.SetActive(true);
		}
	}

	/// <summary>
	/// Undoes make for the same step. Hiding a title calls titleMove with sprite 6, which stops the
	/// drift in Update.
	/// </summary>
	public void del(int tutoStep)
	{
		if(tutoStep==-1)
		{
			g_dialog.SetActive(false);
		}
		else if(tutoStep==0)
		{
			// The dimmer stays on here, so it carries through the guide steps 1 to 3 until del(3)
			// turns it off.
			StartCoroutine(titleMove(6, false));
		}
		else if(tutoStep==1)
		{
			g_Guide1.SetActive(false);
			g_LowerRight.transform.localPosition -= new Vector3(0.0f, 0.0f, -50.0f);
		}
		else if(tutoStep==2)
		{
			g_Guide2.SetActive(false);
			g_UpperLeft.transform.localPosition -= new Vector3(0.0f, 0.0f, -50.0f);
		}
		else if(tutoStep==3)
		{
			// Deactivating the parent g_Guide hides guide 3 along with it.
			g_Guide.SetActive(false);
			g_UpperCenter.transform.localPosition -= new Vector3(0.0f, 0.0f, -50.0f);
			g_UpperRight.transform.localPosition -= new Vector3(0.0f, 0.0f, -50.0f);
			g_black.SetActive(false);
		}
		else if(tutoStep==4)
		{
			g_black.SetActive(false);
			StartCoroutine(titleMove(6, false));
		}
		else if(tutoStep==5)
		{
			g_Touch.SetActive(false);
			g_LowerRight.transform.localPosition -= new Vector3(0.0f, 0.0f, -50.0f);
			g_blackChar1.SetActive(false);
			g_blackChar2.SetActive(false);
		}
		else if(tutoStep==6)
		{
			StartCoroutine(titleMove(6, false));
			g_black.SetActive(false);
		}
		else if(tutoStep==7)
		{
			g_Touch.SetActive(false);
			g_LowerRight.transform.localPosition -= new Vector3(0.0f, 0.0f, -50.0f);
			g_blackChar1.SetActive(false);
			g_blackChar2.SetActive(false);
		}
		else if(tutoStep==8)
		{
			StartCoroutine(titleMove(6, false));
			g_black.SetActive(false);
		}
		else if(tutoStep==9)
		{
			g_Touch.SetActive(false);
			g_LowerRight.transform.localPosition -= new Vector3(0.0f, 0.0f, -50.0f);
			g_blackChar1.SetActive(false);
			g_blackChar2.SetActive(false);
		}
		else if(tutoStep==10)
		{
			StartCoroutine(titleMove(6, false));
			g_black.SetActive(false);
		}
		else if(tutoStep==11)
		{
			g_Touch.SetActive(false);
			g_InfoBase_Power.SetActive(false);
		}
		else if(tutoStep==12)
		{
			StartCoroutine(titleMove(6, false));
			g_black.SetActive(false);
		}
		else if(tutoStep==13)
		{
			g_Touch.SetActive(false);
		}
		else if(tutoStep==14)
		{
			StartCoroutine(titleMove(6, false));
			g_black.SetActive(false);
		}
		else if(tutoStep==15)
		{
			g_Touch.SetActive(false);
			g_LowerRight.transform.localPosition -= new Vector3(0.0f, 0.0f, -50.0f);
			g_blackChar1.SetActive(false);
			g_blackChar2.SetActive(false);
		}
		else if(tutoStep==16)
		{
			StartCoroutine(titleMove(6, false));
			g_black.SetActive(false);
		}
		else if(tutoStep==17)
		{
			g_Touch.SetActive(false);
		}
		else if(tutoStep==18)
		{
			g_dialog.SetActive(false);
			g_black.SetActive(false);
		}
	}

	// Update is called once per frame
	void Update () {
		// Uses the world position, while titleMove sets the local position. The title keeps moving
		// left every frame until a hide sets sprite 6.
		if(s_Title.spriteId != 6)
		{
		s_Title.transform.position += Vector3.left*TitleViewSpeed*Time.deltaTime;
		
		TitleView += Time.deltaTime;
		if(TitleView > TitleViewTime)
		{
			nextAuto = true;
		}
		}

		if(g_InfoBase_Power.activeSelf)
		{
			if(Input.GetMouseButton(0) || Input.GetKey(KeyCode.Space))
			{
				TransEff_InfoBase_Power.ApplyOn2(0.2f);
			}
			else
			{
				// The fade-out starts only when alpha reads exactly 1.0; otherwise the panel is
				// left as it is.
				if(TransEff_InfoBase_Power.alpha==1.0f)
				{
					TransEff_InfoBase_Power.ApplyOff(0.2f);
				}
			}
		}
	}

	// Draw the view positions in the editor.
	void OnDrawGizmosSelected ()
	{
		// In the editor, draws a thin red vertical bar at each viewPosX, centred at y 2000 and
		// 2500 units tall.
		if (enabled && viewPosX.Length > 0)
		{
			Gizmos.color = Color.red;
			
			for (int i = 0; i < viewPosX.Length; ++i)
			{
				Gizmos.DrawCube(new Vector3(viewPosX[i], 2000.0f, 0.0f), new Vector3(0.5f, 2500, 1));
			}
		}
	}
}
