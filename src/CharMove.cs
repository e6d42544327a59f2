/*
 * Runs the player character as a per-frame state machine keyed on the shared
 * UserData.mCharacterState. Update works out a smoothed step time, runs the tutorial script, then
 * calls one handler for the current state: the start loop, sliding on ground, jumping, hanging
 * from ropes, stealing from buildings, the balloon birth, or the bonus stage with its own
 * sub-states. Each handler moves MyTransform by raycasting against physics layers and changes
 * state by writing UserData, so the order of the checks inside a frame decides which transition
 * wins. After the handler, Update resolves overlaps and wall hits through HitEnter and HitBack,
 * then runs the alarm, invulnerability, speed-line and speed-boost timers. Trigger callbacks
 * collect items, apply traps and switch cameras, reading and writing the static holders
 * ResourcesCon, UserData and txtDataLoad.
 */
using UnityEngine;
using System.Collections;

public class CharMove : MonoBehaviour
{
	private Camera mCamera;
	/// <summary>
	/// Camera found by the name CharCamera in Start. redAlram shakes it vertically, the bonus
	/// flight scrolls it right, and the balloon is parented to it during the birth and bonus
	/// flights.
	/// </summary>
	private Camera mCharCamera;
	private ItemFuc mItemFuc;
	private GameUI mGameUI;
	private CameraMove mCameraMove;
	private CharAni mCharAni;
	private LandMake mLandMake;
	private InGameUi mInGameUi;
	private InGameTuto mInGameTuto;
	/// <summary>
	/// Position at the start of the current Update, before any state handler has moved the
	/// character. HitBack, CharJump and the xStop rollback cast from it or restore it, so it has to
	/// be captured before any movement in the frame.
	/// </summary>
	public Vector3 prePos;
	/// <summary>
	/// Unit vector set by HitBack that points from the obstacle back toward the character.
	/// checkLand compares its x and y to decide whether a contact is a floor or a wall.
	/// </summary>
	private Vector3 hitPoint;
	/// <summary>
	/// Last Ground or Building object that hitGround registered. While it is set, CharStickGround
	/// uses its local rotation instead of the slope under the character.
	/// </summary>
	private GameObject onGround = null;
	/// <summary>
	/// Set when a wall is found just ahead. While it is true, Update puts x back to prePos.x every
	/// frame, which undoes the forward step, until rightGroundCheck(1.5f) no longer finds anything
	/// to the right.
	/// </summary>
	public bool xStop = false;
	private tk2dSprite sprite;
	/// <summary>
	/// True while the invulnerability after a hit is running. hitTrap ignores traps while it is
	/// set, unless chili or fly is active.
	/// </summary>
	private bool b_noDemage;
	/// <summary>
	/// X position captured in Start. CharStart loops the character's x between startX and startX +
	/// 1.6.
	/// </summary>
	private float startX;
	/// <summary>
	/// Seconds since the last reset of this timer. touchDown and touch report no input until it
	/// reaches 1.0, so CharStart (which sets it to 0) and the tutorial (which sets it to 0.5) block
	/// taps for a while.
	/// </summary>
	private float readyFrame;
	/// <summary>
	/// Index of the next entry in MakePreFab.SpeedLineList that the character has not passed yet.
	/// </summary>
	public int speedLineX;
	public bool b_last;
	/// <summary>
	/// Seconds left on the temporary speed boost from a Tteokguk pickup. When it counts down to
	/// zero, speedPer returns to basicSpeedValue.
	/// </summary>
	private float speedUpTime;
	private float speedUpValue;
	/// <summary>
	/// speedPer as it was before the current boost; Update restores it when speedUpTime runs out.
	/// </summary>
	private float basicSpeedValue;
	/// <summary>
	/// Height above jumpStartY from the last jumpingMove call. The next call compares it with the
	/// new height to detect the top of the arc.
	/// </summary>
	public float jumpYAcc;
	/// <summary>
	/// Time along the jump parabola. A value below zero starts the arc earlier than usual, which
	/// gives more upward speed; jump stands use this.
	/// </summary>
	private float jTime;
	/// <summary>
	/// Base height of the jump parabola. Every routine that sets jTime also sets this, so that
	/// jumpStartY plus the arc height at jTime equals the current y.
	/// </summary>
	public float jumpStartY;
	/// <summary>
	/// Jump stand the character is touching. CharJumpStart uses it for a higher launch and then
	/// clears it.
	/// </summary>
	private GameObject onJumpStand;
	/// <summary>
	/// Set to 3 on each descending CharJump frame and lowered by one every Update. OnTriggerStay
	/// launches from a JumpStand only while it is still zero or more.
	/// </summary>
	private int jumpingFrame;
	/// <summary>
	/// Rope currently held, or the last one held. CharJump will not grab the rope stored here
	/// again; landing and a few other actions clear it.
	/// </summary>
	public GameObject onRope;
	/// <summary>
	/// Index into hand[] of the next hand object to use. It wraps at 10, at stealHandNum, or at 2,
	/// depending on the grab path.
	/// </summary>
	private int handNum;
	/// <summary>
	/// True while inside a trigger tagged Light. A steal tap in that state starts the getOut escape
	/// instead of a grab.
	/// </summary>
	private bool b_inLight;
	/// <summary>
	/// Escape run started by tapping inside a Light. The character runs forward with a flashing
	/// siren for getOutEndTime seconds.
	/// </summary>
	private bool getOut;
	/// <summary>
	/// Set once the multi-grab ability has taken more than its allowed number of items. It stops
	/// further automatic grabs until the steal state is reset.
	/// </summary>
	public bool b_ThousandHand;
	private float thousandHandTime;
	private float thousandHandMaxTime;
	/// <summary>
	/// Number of items taken by the multi-grab ability since the last reset.
	/// </summary>
	private int thousandHandNum;
	/// <summary>
	/// Marker object that stealTargetView moves onto the current steal target.
	/// </summary>
	private GameObject stealTaget;
	/// <summary>
	/// Object the marker was last placed on, so its animation restarts only when the target
	/// changes.
	/// </summary>
	private GameObject stealTagetObj;
	private GameObject stealStage;
	/// <summary>
	/// Direction of the siren alpha flash in the getOut escape: rising when true, falling when
	/// false.
	/// </summary>
	private bool redUp;
	private float redUpfloat;
	private float getOutTime;
	/// <summary>
	/// Last slope rotation found by GroundQuaternion. It is returned unchanged when no ground is
	/// found below, so the character keeps its last tilt while in the air.
	/// </summary>
	private Quaternion preQuaternion;
	/// <summary>
	/// Time spent in the current birth or bonus sub-state. It gates when the fade to the next scene
	/// starts.
	/// </summary>
	private float BounsRunTime;
	/// <summary>
	/// Time since the scene fade began. A value of exactly 0 marks the frame that starts the fade,
	/// because it is increased right after that frame.
	/// </summary>
	private float BounsTimer;
	private tk2dSprite s_ballon;
	private tk2dSprite s_ballon_b;
	/// <summary>
	/// Clipped sprite under the balloon's parent. Its clip width is swept from 0 to 1 during the
	/// transformation, then its alpha fades.
	/// </summary>
	private tk2dClippedSprite bEff;
	/// <summary>
	/// Progress of the bEff sweep, clamped to [0,1]. The handlers test for exactly 1 to end the
	/// sweep.
	/// </summary>
	private float f_bEff;
	/// <summary>
	/// White level of the balloon tint during the fade-in, clamped to [0,1].
	/// </summary>
	private float f_bEffWhite;
	private GameObject g_Char_Focus;
	/// <summary>
	/// Key counter shown above the character in the bonus run. Its Num child shows the count as "X"
	/// followed by the number.
	/// </summary>
	private GameObject g_Char_Key;
	/// <summary>
	/// Name of the background prefab that is destroyed when the bonus map starts, without the
	/// "(Clone)" suffix. ENDFLY loads it again from Prefab/BGCam to rebuild the normal map.
	/// </summary>
	private string tempBg;
	/// <summary>
	/// Keys held in the bonus run. Each key opens one door.
	/// </summary>
	private int getKeyNum;
	/// <summary>
	/// Step time used by all movement this frame, worked out at the top of Update.
	/// </summary>
	private float deltaTime;
	private float currentFrame;
	/// <summary>
	/// realtimeSinceStartup from the previous Update, used to measure the real frame time.
	/// </summary>
	private float lastFrame;
	private float myDelta;
	/// <summary>
	/// Cached transform of this object. Every movement routine reads and writes position through
	/// it.
	/// </summary>
	private Transform MyTransform;
	/// <summary>
	/// Pointer position when touchDown last got past its button checks. CharFallStart compares its
	/// y with touchY to detect an upward swipe off a rope.
	/// </summary>
	private float touchDownX;
	private float touchDownY;
	/// <summary>
	/// Pointer position when touch last got past its pause-button check.
	/// </summary>
	private float touchX;
	private float touchY;
	/// <summary>
	/// Jump asked for while still falling with ground within 2 units. It is used by CharSliding on
	/// landing or by the double jump, and cleared in any state other than jump or slide.
	/// </summary>
	private bool b_preInputJump;
	private int emeraldJumpNum;
	/// <summary>
	/// True once the extra jump of the double jump ability has been used. Sliding sets it back to
	/// false.
	/// </summary>
	private bool b_doubleJump;
	/// <summary>
	/// Time spent hanging. It wraps to zero after five times onRopeTimeMax.
	/// </summary>
	private float onRopeTime;
	/// <summary>
	/// Horizontal part of the last rope step. It is applied once more on release so the fall keeps
	/// the rope speed.
	/// </summary>
	private float preRopeSpeed;
	/// <summary>
	/// Time hanging that has not yet been turned into stamina by the RopeTimeUp ability. Reward is
	/// paid once this time multiplied by the ability rate reaches 1.
	/// </summary>
	private float RopeTimeUpTime;
	private float RopePowUpTime;
	private float RopeScoreUpTime;
	private float RopeGoldUpTime;
	/// <summary>
	/// Balloon tint saved before the birth blackout and restored at _ENDLAND.
	/// </summary>
	private Color BallonBirthPreColor;
	private float bounsGuideTime;
	/// <summary>
	/// Sub-step inside the current tutorial step. Each step that uses it sets it back to 0 when it
	/// finishes.
	/// </summary>
	private int subStep;
	/// <summary>
	/// When true, CharTuto moves the character in place with the run animation while a tutorial
	/// popup is shown.
	/// </summary>
	private bool tutoStopAni;
	/// <summary>
	/// Distance run in place, kept below 1.6 by wrapping.
	/// </summary>
	private float stopRepeat;
	/// <summary>
	/// Parent created around the steal gauge so tutorial steps can scale it.
	/// </summary>
	private GameObject tutoLvGage;
	/// <summary>
	/// Number of safe boxes opened in the tutorial. The first three get fixed drops.
	/// </summary>
	private float tutoSafeBox;
	/// <summary>
	/// True while getItemEff waits for a previous pickup banner to fade.
	/// </summary>
	private bool b_getItemEff;
	/// <summary>
	/// Ring index into the 15 entries of ResourcesCon.DallarEff, also advanced by CherryBlossom
	/// pickups.
	/// </summary>
	private int dallarEffIndex;
	/// <summary>
	/// Last ChangeBg and CamControl triggers handled. HitEnter sends the same overlaps every frame,
	/// so these make each trigger act only once until a different one is met.
	/// </summary>
	private GameObject g_bgChange;
	private GameObject g_HitCamControl;
	/// <summary>
	/// True after a FoxBarrier pickup until a barrier absorbs a hit in hitTrap. While true, more
	/// FoxBarrier pickups add no layers.
	/// </summary>
	private bool b_foxBarrier;
	/// <summary>
	/// Horizontal offsets of the front and rear downward probes used by CharStickGround and
	/// checkLand. The probes sit charForward ahead of and charBack behind the center.
	/// </summary>
	private float charForward = 0.1f;
	private float charBack = 0.4f;
	/// <summary>
	/// Added as acc * deltaTime * 30 in speedCal. At a step of 1/60 s that is 50 per frame, so the
	/// speed reaches its cap almost at once.
	/// </summary>
	private float slidingAcc = 100;                                // 슬라이딩 가속
	public float slidingSpeedMax = 20;                             // 슬라이딩 최대 이동속도
	public float runSpeedMax = 40;                                 // 달리기 최대 이동속도
	public float onRopeSpeedMax = 480;                             // 로프 사용시 최대 이동속도
	/// <summary>
	/// Horizontal speed. It is applied as slidingSpeed * deltaTime * 30 per frame, so at a step of
	/// 1/60 s a speed of 1 moves 0.5 units per frame.
	/// </summary>
	public float slidingSpeed = 480;                               // 현재 이동속도

	/// <summary>
	/// Length of the invulnerability window. Update compares noDemageingTime against it.
	/// </summary>
	private float noDemageTime = 1.0f;                              // 피격 후 무적시간
	/// <summary>
	/// Time since the last hit. Invulnerability lasts while this is below noDemageTime: hitTrap
	/// sets it to 0 for one second, and -2 gives three seconds.
	/// </summary>
	public float noDemageingTime = 1.0f;                            // 노데미지시간
	private float redRalamMaxTime = 0.3f;                            // 레드 램프 최대시간
	/// <summary>
	/// Starts at 10, above redRalamMaxTime, so redAlram stays idle until redAlramStart sets it to
	/// 0.
	/// </summary>
	private float redRalamTime = 10;                                 // 경보램프 최대시간

	/// <summary>
	/// Speed multiplier applied to the caps in speedCal and to the steal run. Speed lines only
	/// raise it; a Tteokguk boost multiplies it for a limited time.
	/// </summary>
	public float speedPer = 1.0f;                                  // 이동속도 퍼센테이지(배열)
	/// <summary>
	/// Height the character keeps above the ground hit point. CharStickGround snaps to ground only
	/// when the ground is within groundY + 0.3.
	/// </summary>
	public float groundY = 70;                                     // 캐릭터가 지면으로부터 위로 뜨는 거리
	public bool jumpUping = true;                                 // 점프중일때 true
	/// <summary>
	/// gAcc and jumpPow shape the arc in jumpingMove. With these values the peak comes at 60 / (20
	/// * 14) ≈ 0.214 s and is about 96 above jumpStartY.
	/// </summary>
	public float gAcc = 14;                                        // 캐릭터의 중력                                        
	public float jumpPow = 60;                                    // 점프 힘                 
	public float jumpRivise = 30;                                 // 보정값
	public float stealRunSpeed = 700;                             // 에이전트 잡기 이벤트 이동속도
	public float stealDis = 10000;                                 // 에이전트 감지 시작 길이
	public float stealSpeed = 40;								// 물체를 보내는 속도
	public int stealHandNum = 1;								// 습득 가능 손 개수
	public float bonudStealSpeed = 80;							// 보너스게임 물체를 보내는 속도
	public int bonudStealHandNum = 5;							// 보너스게임 습득 가능 손 개수
	/// <summary>
	/// Pool of up to 10 hand objects. Each grab uses hand[handNum], creating it from
	/// ResourcesCon.handPrefab if the slot is empty, and a grab waits while that slot is still
	/// active.
	/// </summary>
	public GameObject[] hand = new GameObject[10];             // 캐릭터에 붙어 잇는 손
	/// <summary>
	/// Length in seconds of the getOut escape.
	/// </summary>
	private float getOutEndTime = 5;								// 잡혔을때 도망가는 시간
	private float stealDelayTime = 10;								// 연속으로 잡기 딜레이 시간
	/// <summary>
	/// Height above a hit point at which landings place the character, and the distance HitBack
	/// keeps from walls it runs into.
	/// </summary>
	private float hitDis = 0.85f;
	/// <summary>
	/// Duration passed to the alpha tween of the Dallar pickup effect.
	/// </summary>
	public float DallarWhiteTime = 1.0f;
	// bonus
	public float bonusRunSpeed = 0.26f;                            // 이동속도
	/// <summary>
	/// Rate per second at which the balloon turns white during the bonus and birth transformations.
	/// </summary>
	public float f_bEffWhiteSpeed = 3;
	/// <summary>
	/// Rate per second at which the white fades back out during the bonus flight.
	/// </summary>
	public float f_bEffWhiteSpeed2 = 3;
	/// <summary>
	/// Rate of the bEff sweep. It also scales how far right the balloon moves during the sweep.
	/// </summary>
	public float f_bEffRightSpeed = 3;
	/// <summary>
	/// Duration of the scene fades in the bonus transitions.
	/// </summary>
	public float f_bonusSceneSpeed = 1.0f;                          // 씬이동 효과 시간
	/// <summary>
	/// Time spent flying before the fade to the bonus map or back starts.
	/// </summary>
	public float f_bonusSceneTime = 1.0f;                           // 씬이동 준비 시간

	/// <summary>
	/// Normal steal speed and hand count saved while the bonus run uses its own values. ENDFLY
	/// restores them.
	/// </summary>
	private float tempStealSpeed = 400;
	private int tempStealHandNum = 5;

	/// <summary>
	/// Scales the point at which onRopeTime wraps back to zero.
	/// </summary>
	private float onRopeTimeMax = 1.0f;							// 밧줄에서의 잡기 연속 제한시간                             
	/// <summary>
	/// True until the first CharSteal frame of a building run plays the steal-up effect. It is set
	/// again whenever the steal state is left.
	/// </summary>
	private bool b_stealStart = true;
    /// <summary>
    /// Barrier tint by remaining barrier count. The index is b_barrier - 1, so counts 1 to 4 use
    /// the four colors in order.
    /// </summary>
    private Color[] BarrierColor = {	new Color(0.33f, 0.64f, 1.0f),
										Color.yellow,
										Color.red,
                                       	new Color(0.9f, 0.31f, 1.0f)
									};
	// Use this for initialization
	private void Start()
	{
		// Cache the transform first, since every later step moves the character through
		// MyTransform.
		MyTransform = transform;

		Application.targetFrameRate = 60;
		UserData.load();

		// A scene whose name contains tutoMap turns on tutorial mode, which Update, Pause and
		// several handlers check.
		if (Application.loadedLevelName.Contains("tutoMap"))
			UserData.b_tutoPlay = true;

		mCharCamera = GameObject.Find("CharCamera").camera;
		mGameUI = GetComponent<GameUI>();
		mCameraMove = GetComponent<CameraMove>();
		mCharAni = GetComponent<CharAni>();
		mItemFuc = GetComponent<ItemFuc>();
		mLandMake = GetComponent<LandMake>();



		// Uses the first InGameUi in the scene. uis[0] is read without a length check, so the
		// scene must contain one.
		InGameUi[] uis = FindObjectsOfType(typeof(InGameUi)) as InGameUi[];
		mInGameUi = uis[0];

		// The tutorial controller is optional. It is only needed while b_tutoPlay is set.
		InGameTuto[] tutos = FindObjectsOfType(typeof(InGameTuto)) as InGameTuto[];
		if (tutos.Length > 0)
			mInGameTuto = tutos[0];

		sprite = GetComponent("tk2dSprite") as tk2dSprite;

		// Allocates the drop log: one row per slot up to getedItemMaxNum. The safe box code in
		// CharSteal fills the three columns.
		UserData.getedItemIndex = new int[UserData.getedItemMaxNum, 3];  // 0  - 드랍아이템  1-SN  2-획득량
		UserData.getedItemNum = 0;							//  획득 아이템 수 초기화
		UserData.getedSocialNum = 0;						//  획득 SNS 아이템 수 초기화

		///////////////////보너스 스테이지//////////////////
		if (Application.loadedLevelName.Contains("bonus"))
			UserData.mBONUS_STATE = UserData.BONUS_STATE._LAND;

		// In a scene that starts directly in the bonus stage, the character enters _BONUS,
		// stealSpeed is multiplied by five, and the fade overlay fades out over one second.
		if (UserData.mBONUS_STATE == UserData.BONUS_STATE._LAND)
		{
			UserData.mCharacterState = UserData.CHARACTER_STATE._BONUS;
			stealSpeed *= 5;
			mInGameUi.te_fadeInout.gameObject.SetActive(true);
			mInGameUi.te_fadeInout.ApplyOff(1.0f);
		}
		//////////////////////////////////////////////////

		startX = MyTransform.position.x;
		UserData.nowPlayTime = 0;

		// Points the pause button at this object, so the button's message reaches this component.
		GameObject b1 = GameObject.Find("Btn_Pause");
		if (b1 != null)
		{
			tk2dButton pauseButton = b1.GetComponent<tk2dButton>();
			pauseButton.targetObject = gameObject;
		}
		// Random.Range with int arguments leaves out the maximum, so this is 1 or 2.
		thousandHandMaxTime = Random.Range(1, 3);

		// Creates the steal marker once and starts its animation. stealTargetView later moves it
		// onto targets or pushes it aside.
		if (stealTaget == null)
		{
			stealTaget = (GameObject)Instantiate(Resources.Load("Tk/StealTarget"));
			stealTaget.animation.Play("stealTagetAni");
		}

		// Every run begins in _START, whose handler moves the character in place.
		UserData.mCharacterState = UserData.CHARACTER_STATE._START;
	}

	/// <summary>
	/// Clears the last-section flag, which lets Update apply speed lines again, and restores the
	/// base speed multiplier.
	/// </summary>
	public void reset()
	{
		b_last = false;
		speedPer = 1.0f;
	}

	/// <summary>
	/// Handles the Escape key and app pause. During the tutorial it leaves the run: it may report a
	/// tutorial result, clears the tutorial flags, saves and loads the menu scene. Otherwise it
	/// keeps the current state in mPauseState, switches to _PAUSE, opens the GameOutWin dialog and
	/// pauses the music.
	/// </summary>
	private void Pause()
	{
		if (UserData.b_tutoPlay)
		{
			// The tutorial is reported as a game over only with a network client on a first pass,
			// when both map indexes are still 0 and it is not a replay.
			if (UserData.mNetMain != null && 
				UserData.nowMapIndex == 0 &&
				UserData.NextMapIndex == 0 &&
				!UserData.b_tutoRePlay)
			{
				UserData.mNetMain.SendGameOverCS(0, 
													txtDataLoad.mMissionData[0][0].index,
													false, 1, 0, 0, 0, 0, false);
			}

			print(UserData.nowMapIndex + " = " + UserData.NextMapIndex);
			UserData.nowMapIndex = 1;
			
			// On a replay, nowMapIndex goes back to NextMapIndex instead of map 1, and the network
			// session is told the game was broken off.
			if(UserData.b_tutoRePlay)
			{
                UserData.b_firstPlay = false;
				UserData.b_tutoPlay = false;
				UserData.b_tutoRePlay = false;
				
				if(UserData.mNetMain != null)
				{
					UserData.mNetMain.gameBreak = true;
				}
				UserData.nowMapIndex = UserData.NextMapIndex;
				print(UserData.nowMapIndex + " = " + UserData.NextMapIndex);
			}

			UserData.b_firstPlay = false;
			UserData.b_tutoPlay = false;
			UserData.b_tutoRePlay = false;
			
			if (UserData.mNetMain != null)
			{
				UserData.mNetMain.gameBreak = true;
			}
			UserData.save();
			ResourcesCon.UnLoad();
			Application.LoadLevel("Menu0403");
			return;
		}

		// No pause dialog while already paused, after game over, or during the start loop.
		if (UserData.b_tutoPlay || 
			UserData.mCharacterState == UserData.CHARACTER_STATE._PAUSE || 
			UserData.mCharacterState == UserData.CHARACTER_STATE._GAMEOVER ||
			UserData.mCharacterState == UserData.CHARACTER_STATE._START) { return; }

		// The state to resume into is kept in mPauseState. While _PAUSE is set, Update returns
		// right after the tutorial step.
		UserData.mPauseState = UserData.mCharacterState;
		UserData.mCharacterState = UserData.CHARACTER_STATE._PAUSE;

		GameObject g_out = Instantiate(Resources.Load("Prefab/Com/GameOutWin")) as GameObject;
		g_out.transform.parent = mInGameUi.tr_MiddleCenter;
		g_out.transform.localPosition = new Vector3(0, 0, -60);

		if (UserData.BGMSound)
		{
			ResourcesCon.ShowTimeSound.Pause();
			ResourcesCon.BGSound.Pause();
		}
	}

	/// <summary>
	/// Writes the run's results to PlayerPrefs for the result screen. It counts collected drop
	/// icons by sprite id, looks up the level bonus percentage, checks the current mission and
	/// reads the experience ability, then saves UserData as well. Called on quit and whenever the
	/// app is paused or resumed.
	/// </summary>
	public void gameDataSave()
	{
		int bNum = 0;
		int sNum = 0;
		int moneyBag = 0;
		float expRatio = 0;
		float exTNumP = 0;
		// Tallies the filled drop slots into three counters by the sprite each slot shows. Slots
		// with any other sprite are not counted.
		for (int i = 0; i < UserData.getedItemNum; i++)
		{
			tk2dSprite sp = ResourcesCon.s_getItem[i].GetComponent<tk2dSprite>();

			if (sp.spriteId == 23) moneyBag++;
			else if (sp.spriteId == 24) sNum++;
			else if (sp.spriteId == 25) bNum++;

		}

		// exTNumP becomes the bonusPoint of the reward row for the player's level. If several rows
		// match, the last one wins; if none match it stays 0.
		for (int i = 0; i < txtDataLoad.mLvRewardData.Count; i++)
		{
			if (txtDataLoad.mLvRewardData[i].lv == UserData.level)
				exTNumP = txtDataLoad.mLvRewardData[i].bonusPoint;
		}

		MissionData mission = txtDataLoad.mMissionData[UserData.nowMapIndex][UserData.nowMissionIndex];
		bool b_mission = false;

		// The mission is done once the collected count has reached the mission's getItemNum.
		if (mission.getItemNum <= UserData.nowMissionNum)
			b_mission = true;

		// 어빌리티 적용
		if (ResourcesCon.mItemFuc != null && ResourcesCon.mItemFuc.abilityCheck(ABILLTY._ExpAdd))
		{
			expRatio = ResourcesCon.mItemFuc.abilityValue(ABILLTY._ExpAdd);
		}


		PlayerPrefs.SetInt("nowGold", UserData.nowGold);
		PlayerPrefs.SetInt("playTime", (int)UserData.nowPlayTime);
		// The level bonus is added as a percentage. A score of 1000 with bonusPoint 15 is saved as
		// 1000 + (int)150 = 1150.
		PlayerPrefs.SetInt("nowScore", UserData.nowScore + (int)(UserData.nowScore * exTNumP / 100.0f));
		PlayerPrefs.SetInt("expRatio", (int)expRatio);
		PlayerPrefs.SetInt("getedSocialNum", UserData.getedSocialNum);
		PlayerPrefs.SetInt("boxHighNum", bNum);
		PlayerPrefs.SetInt("boxLowNum", sNum);
		PlayerPrefs.SetInt("missionId", UserData.nowMissionIndex);
		PlayerPrefs.SetInt("missionDone", b_mission ? 1 : 0);
		// The mission post id is stored only when a network client with a start post exists.
		if (UserData.mNetMain != null && UserData.mNetMain.startPost != null)
		{
            PlayerPrefs.SetString("missionPostID", UserData.mNetMain.startPost.PostId);
		}
		if(ResourcesCon.mItemFuc != null)
			PlayerPrefs.SetInt("b_resurection", ResourcesCon.mItemFuc.b_revival ? 1 : 0);

		PlayerPrefs.SetInt("moneyBag", moneyBag);
		PlayerPrefs.Save();


		int tteset = PlayerPrefs.GetInt("nowScore", 0);
		int teset = PlayerPrefs.GetInt("nowGold", 0);
		int xteset = PlayerPrefs.GetInt("playTime", 0);

		UserData.save();
	}

	private void OnApplicationQuit()
	{
		gameDataSave();
	}

	/// <summary>
	/// Plays the safe box sound and shows the drop icon. itemIndex goes into the first drop slot
	/// whose frame is not yet sprite 13, and that frame is then set to 13, so slots fill in order.
	/// When every frame is already 13, or itemIndex is 0, no icon is added.
	/// </summary>
	public void GetSafeBoxItem(int itemIndex)
	{
		if (UserData.EffSound)
			ResourcesCon.safeBoxSound.Play();

		// During the bonus run and its ending phases no icon is shown. Only the key sound plays,
		// and only once the key counter exists.
		if (UserData.mCharacterState == UserData.CHARACTER_STATE._BONUS &&
			(UserData.mBONUS_STATE == UserData.BONUS_STATE._RUN || 
			 UserData.mBONUS_STATE == UserData.BONUS_STATE._END || 
			 UserData.mBONUS_STATE == UserData.BONUS_STATE._ENDFLY))
		{
			if (g_Char_Key != null && UserData.EffSound)
				ResourcesCon.getKeySound.Play();

			return;
		}

		// 드랍 Icon ui
		if (itemIndex != 0)
		{
			for (int i = 0; i < UserData.getedItemMaxNum; i++)
			{

				if (ResourcesCon.s_getItemWin[i].spriteId != 13)
				{
					ResourcesCon.s_getItemWin[i].SetSprite(13);
					ResourcesCon.s_getItem[i].gameObject.SetActive(true);
					ResourcesCon.s_getItem[i].SetSprite(itemIndex);
					ResourcesCon.s_getItem[i].transform.localScale = new Vector3(0.9f, 0.9f, 0.9f);
					break;
				}
			}
		}

	}

	/// <summary>
	/// Saves on every pause and resume, since pauseStatus is not looked at, and outside the
	/// tutorial opens the pause flow.
	/// </summary>
	private void OnApplicationPause(bool pauseStatus)
	{
		gameDataSave();
		if (!UserData.b_tutoPlay)
			Pause();
	}

	/// <summary>
	/// True on the frame a tap begins, or when Space is pressed. It is never true until readyFrame
	/// reaches 1, or while the pointer is over the pause or skill button. Each call that gets past
	/// those checks stores the pointer position in touchDownX and touchDownY, even when it returns
	/// false.
	/// </summary>
	bool touchDown()
	{
		if (readyFrame < 1.0f) return false;

		Ray ray1 = mInGameUi.c_UICamera.ScreenPointToRay(Input.mousePosition);
		RaycastHit hit;
		if (mInGameUi.g_Btn_Pause.collider.Raycast(ray1, out hit, 100000000.0F))
			return false;
		if (mInGameUi.SkillButton.collider.Raycast(ray1, out hit, 100000000.0F))
			return false;

		touchDownX = Input.mousePosition.x;
		touchDownY = Input.mousePosition.y;
		// staticData.ButtonOn blocks mouse taps; Space is not blocked by it.
		return ((Input.GetMouseButtonDown(0) && !staticData.ButtonOn) || Input.GetKeyDown(KeyCode.Space));
	}

	/// <summary>
	/// Like touchDown, but true for as long as the button is held, which rope hanging and grabbing
	/// rely on. Only the pause button is left out here, and the position goes to touchX and touchY.
	/// Space still counts only on the frame it is pressed.
	/// </summary>
	bool touch()
	{
		if (readyFrame < 1.0f) return false;

		Ray ray1 = mInGameUi.c_UICamera.ScreenPointToRay(Input.mousePosition);
		RaycastHit hit;
		if (mInGameUi.g_Btn_Pause.collider.Raycast(ray1, out hit, 100000000.0F))
			return false;

		touchX = Input.mousePosition.x;
		touchY = Input.mousePosition.y;
		return ((Input.GetMouseButton(0) && !staticData.ButtonOn) || Input.GetKeyDown(KeyCode.Space));
	}

	/// <summary>
	/// Forces a full garbage collection whenever it is called.
	/// </summary>
	void NotVeryMuchHappeningInGame()
	{//가비지 컬렉션
		System.GC.Collect();
	}


	// Update is called once per frame
	private void Update()
	{
		// 실제 프레임 테스트
		// Frame calc
		currentFrame = Time.realtimeSinceStartup;
		// Real time since the last Update, scaled by timeScale so a zero time scale gives a zero
		// step.
		myDelta = currentFrame - lastFrame;
		myDelta *= Time.timeScale;
		lastFrame = currentFrame;

		// The step is the mean of deltaTime, smoothDeltaTime and the measured real time, capped at
		// 0.05 s. For example 0.016, 0.017 and 0.020 give about 0.0177, and even a long stall
		// moves the character no further than a 0.05 s step.
		deltaTime = Mathf.Min(0.05f, (Time.deltaTime + Time.smoothDeltaTime + myDelta) * 0.3333f);
		// readyFrame counts with the raw Unity step, not the smoothed one.
		readyFrame += Time.deltaTime;
		if (Input.GetKeyDown(KeyCode.Escape))
			Pause();



		// prePos has to be taken before any handler moves the character. HitBack and CharJump cast
		// from it to the new position.
		prePos = MyTransform.position;
		// The tutorial script runs before the state switch, so a state it sets takes effect in
		// this same frame.
		if (UserData.b_tutoPlay)
			CharTuto();

		// Play time counts only in the active run states, not at the start, in pause, in game over
		// or in tutorial popups.
		if (UserData.mCharacterState == UserData.CHARACTER_STATE._SLIDING ||
			UserData.mCharacterState == UserData.CHARACTER_STATE._JUMP ||
			UserData.mCharacterState == UserData.CHARACTER_STATE._STEAL ||
			UserData.mCharacterState == UserData.CHARACTER_STATE._BONUS ||
			UserData.mCharacterState == UserData.CHARACTER_STATE._ROPE ||
			UserData.mCharacterState == UserData.CHARACTER_STATE._BIRTH)
		{
			UserData.nowPlayTime += deltaTime;
		}

		// 2단 점프 어빌리티
		if (ResourcesCon.mItemFuc.abilityCheck(ABILLTY._DoubleJump))
		{

			if (UserData.mCharacterState == UserData.CHARACTER_STATE._SLIDING)
			{
				b_doubleJump = false;
			}
			else if (UserData.mCharacterState == UserData.CHARACTER_STATE._JUMP &&
				!b_doubleJump)
			{
				if (touchDown() || Input.GetKeyDown(KeyCode.Space) || b_preInputJump)
				{
					b_doubleJump = true;
					b_preInputJump = false;
					CharJumpStart();
				}
			}
		}
		///////////////////////////////////////////////////
		switch (UserData.mCharacterState)
		{
			// 캐릭터 상태별 동작
			case UserData.CHARACTER_STATE._GAMEOVER: return;
			case UserData.CHARACTER_STATE._PAUSE: return;
			case UserData.CHARACTER_STATE._START: CharStart(); break;
			case UserData.CHARACTER_STATE._SLIDING: CharSliding(); break;
			case UserData.CHARACTER_STATE._JUMP: CharJump(); break;
			case UserData.CHARACTER_STATE._STEAL: CharSteal(); break;
			case UserData.CHARACTER_STATE._BONUS: CharBouns(); break;
			case UserData.CHARACTER_STATE._ROPE: CharRope(); break;
			case UserData.CHARACTER_STATE._BIRTH: CharBirth(); return;
		}

		// A buffered jump is dropped in any state other than jumping or sliding, so it cannot fire
		// later from a rope or a building.
		if (UserData.mCharacterState != UserData.CHARACTER_STATE._JUMP &&
			UserData.mCharacterState != UserData.CHARACTER_STATE._SLIDING)
		{
			b_preInputJump = false;
		}

		// 매달려 움직일때 오른쪽에 벽일시 더이상 움직이지 않음
		if (xStop)
		{
			if (rightGroundCheck(1.5f) == false)
				xStop = false;

			MyTransform.position = MoveX(MyTransform.position, prePos.x);
		}

		// There are no wall or item collisions in the start loop or in the bonus stage; the bonus
		// run handles its own contacts.
		if (UserData.mCharacterState != UserData.CHARACTER_STATE._START &&
			UserData.mCharacterState != UserData.CHARACTER_STATE._BONUS)
		{
			HitEnter();
			HitBack();
		}

		// 경보램프 함수
		redAlram();

		// 타격 후 무적 시간
		if (noDemageTime > noDemageingTime)
		{
			sprite = GetComponent<tk2dSprite>();
			sprite.color = new Color(sprite.color.r, sprite.color.g, sprite.color.b, 0.4f);
			noDemageingTime += deltaTime;
			b_noDemage = true;
		}
		else if (b_noDemage)
		{
			sprite.color = new Color(sprite.color.r, sprite.color.g, sprite.color.b, 1);
			b_noDemage = false;
		}
		// 스피드 라인
		if (!b_last && MakePreFab.SpeedLineList.Count > speedLineX)
		{
			if (MakePreFab.SpeedLineList[speedLineX].x < MyTransform.position.x + MakePreFab.MapX)
			{
				if (MakePreFab.SpeedLineList.Count > speedLineX)
				{
					if (speedPer < MakePreFab.SpeedLineList[speedLineX].z)
					{
						if (speedPer != MakePreFab.SpeedLineList[speedLineX].z)
						{
							mInGameUi.g_SpeedUpeff.animation.Play("SpeedUpEff");
						}
						speedPer = MakePreFab.SpeedLineList[speedLineX].z;
					}
				}
				speedLineX++;
			}
		}


		// 임시 스피드 업
		if (speedUpTime > 0)
		{
			if (UserData.mCharacterState != UserData.CHARACTER_STATE._PAUSE)
				speedUpTime -= Time.deltaTime;

			if (speedUpTime <= 0)
				speedPer = basicSpeedValue;
		}
		// Counts down the landing window that OnTriggerStay checks before using a jump stand.
		jumpingFrame--;
	}

	/// <summary>
	/// Shows the red siren and restarts the 0.3 s shake in redAlram.
	/// </summary>
	private void redAlramStart()
	{
		ResourcesCon.siren_Red.SetActive(true);
		redRalamTime = 0;

	}
	/// <summary>
	/// For 0.3 s after redAlramStart, shakes the character camera and keeps the siren at a full
	/// white tint, then hides the siren. Any other time it does nothing.
	/// </summary>
	private void redAlram()
	{
		// 램프켜진 후 0.3초간 빨간 불빛 기능
		if (redRalamTime < redRalamMaxTime)
		{
			redRalamTime += deltaTime;
			if (ResourcesCon.siren_Red_sp == null)
				ResourcesCon.siren_Red_sp = ResourcesCon.siren_Red.GetComponent("tk2dSprite") as tk2dSprite;


			ResourcesCon.siren_Red_sp.color = new Color(1, 1, 1, 1);
			float pp = 1.5f;
			// The camera moves down, up, down, up and down in slices ending at 0.02, 0.06, 0.09,
			// 0.12 and 0.15 s, each at 1.5 units per second. The first slice also sets
			// slidingSpeed to 0, so a hit stops the run and it builds up speed again.
			if (redRalamTime < 0.02f)
			{
				mCharCamera.transform.position -= new Vector3(0, deltaTime * pp, 0);
				slidingSpeed = 0;
			}
			else if (redRalamTime < 0.06f)
			{
				mCharCamera.transform.position += new Vector3(0, deltaTime * pp, 0);
			}
			else if (redRalamTime < 0.09f)
			{
				mCharCamera.transform.position -= new Vector3(0, deltaTime * pp, 0);
			}
			else if (redRalamTime < 0.12f)
			{
				mCharCamera.transform.position += new Vector3(0, deltaTime * pp, 0);
			}
			else if (redRalamTime < 0.15f)
			{
				mCharCamera.transform.position -= new Vector3(0, deltaTime * pp, 0);
			}

			if (redRalamTime >= redRalamMaxTime)
				ResourcesCon.siren_Red.SetActive(false);
		}
	}

	/// <summary>
	/// Start loop before the run. It pulls the character toward layer-9 ground below, to 0.8 above
	/// the hit, and moves x in a sawtooth from startX. readyFrame is held at 0, so taps only count
	/// about a second after the state changes.
	/// </summary>
	private void CharStart()
	{
		slidingSpeed = slidingSpeedMax;

		Quaternion Quaternion = GroundQuaternion();
		Vector3 dir = Quaternion * Vector3.down;
		RaycastHit hit;
		Ray rayy = new Ray(MyTransform.position, dir);
		if (Physics.Raycast(rayy, out hit, Mathf.Infinity, (1 << 9)))
		{
			MyTransform.position = Vector3.MoveTowards(MyTransform.position, hit.point, hit.distance - 0.8f);
		}

		// Multiplication and % bind left to right, so this is (slidingSpeed * 10 * Time.time) %
		// 1.6. With a speed of 20 at Time.time 0.01 the raw value 2.0 wraps to 0.4.
		MyTransform.position = new Vector3(startX + slidingSpeed * 10 * Time.time % 1.6f, MyTransform.position.y, MyTransform.position.z);

		readyFrame = 0;
	}


	// 땅 체크
	private bool CharStickGround(bool CharMove)
	{
		// 로테이션 체크
		Quaternion Quaternion = GroundQuaternion();

		// Probes straight down from three points (the center, charForward ahead and charBack
		// behind) against layers 9 and 16. The first probe that finds ground within groundY + 0.3
		// counts as contact. With CharMove true it pulls the character to groundY above that hit
		// and sets z to 0; with no contact it drops the character by 0.2 and starts a fall.
		// Returns whether contact was found.
		if (onGround != null)
		{
			Quaternion = onGround.transform.localRotation;
		}

		Vector3 dir = Quaternion * Vector3.down;
		RaycastHit hit;
		Ray rayy = new Ray(MyTransform.position, dir);

		Vector3[] stickGroundCheck = new Vector3[3];
		stickGroundCheck[0] = MyTransform.position + new Vector3(0, 0, 0);
		stickGroundCheck[1] = MyTransform.position + new Vector3(charForward, 0, 0);
		stickGroundCheck[2] = MyTransform.position + new Vector3(-charBack, 0, 0);

		for (int j = 0; j < 3; j++)
		{
			rayy = new Ray(stickGroundCheck[j], Vector3.down);
			if (Physics.Raycast(rayy, out hit, Mathf.Infinity, (1 << 9) | (1 << 16)))
			{
				if (hit.distance < groundY + 0.3f)
				{
					// Once touched, a layer-16 surface becomes ordinary ground (layer 9, tag
					// Ground), so later casts limited to layer 9 find it.
					if (hit.transform.gameObject.layer == 16)
					{
						hit.transform.gameObject.layer = 9;
						hit.transform.gameObject.tag = "Ground";
					}

					// 캐릭터를 지면에 고정시킴, 다만 움직임이 스ㅠㅁ스럽지는 못함
					if (CharMove)
					{
						// MoveTowards by hit.distance - groundY leaves the character exactly
						// groundY above the hit. When the character is closer than that the step
						// is negative, and MoveTowards then moves it away, pushing it back up.
						MyTransform.position = Vector3.MoveTowards(MyTransform.position, hit.point, hit.distance - groundY);
						MyTransform.position = new Vector3(MyTransform.position.x, MyTransform.position.y, 0);
					}
					return true;
				}
			}
		}
		// No probe found ground: drop slightly so the next frames do not snap back, and switch to
		// falling.
		if (CharMove)
		{
			MyTransform.position += Vector3.down * 0.2f;
			CharFallStart();
		}
		return false;
	}

	/// <summary>
	/// Ground run. It aligns the rotation with the slope below, accelerates toward slidingSpeedMax
	/// downhill and runSpeedMax otherwise, moves along the slope and sticks to the ground. On
	/// ground tagged Building it switches to steal, or to bonus in a bonus scene. A tap, Space or a
	/// buffered jump starts a jump.
	/// </summary>
	private void CharSliding()
	{
		if (mInGameUi.s_Btn_Jump != null)
			mInGameUi.s_Btn_Jump.SetSprite(2);

		Quaternion Quaternion = GroundQuaternion();
		MyTransform.localRotation = Quaternion;
		Vector3 dir = Quaternion * Vector3.right;
		dir = dir.normalized;

		// dir.y below zero means the ground falls away to the right, which uses the lower sliding
		// cap.
		if (dir.y < 0)
		{
			slidingSpeed = speedCal(slidingSpeedMax, slidingSpeed, slidingAcc);
		}
		else
		{
			slidingSpeed = speedCal(runSpeedMax, slidingSpeed, slidingAcc);
		}

		// Keeps the horizontal speed and scales the vertical part by the slope's dy/dx. A slope
		// direction of (0.8, 0.6) at speed 0.5 gives a step of (0.5, 0.375) before the time
		// factor.
		dir = new Vector3(slidingSpeed, slidingSpeed * dir.y / dir.x, 0);
		MyTransform.position += dir * deltaTime * 30;

		// 캐릭터를 바닥에 밀착시킴
		CharStickGround(true);

		// 건식 발판 체크및 변경
		RaycastHit hit;
		Ray rayy = new Ray(MyTransform.position, Vector3.down);
		if (Physics.Raycast(rayy, out hit, Mathf.Infinity, (1 << 9)))
		{
			if (UserData.mCharacterState != UserData.CHARACTER_STATE._BONUS &&
				hit.transform.gameObject.CompareTag("Building"))
			{
				if (Application.loadedLevelName.Contains("bonus"))
				{
					UserData.mCharacterState = UserData.CHARACTER_STATE._BONUS;
				}
				else
				{
					UserData.mCharacterState = UserData.CHARACTER_STATE._STEAL;
				}
				// On entering the building state the character is snapped to it at once, and the
				// rest of this frame's sliding work, including the jump check, is skipped.
				CharStickGround(true);
				return;
			}
		}

		// During the tutorial CharTuto starts jumps itself, so taps are not checked here.
		if (UserData.b_tutoPlay)
		{
		}
		else if (touchDown() || Input.GetKeyDown(KeyCode.Space) || b_preInputJump)
		{
			b_preInputJump = false;
			CharJumpStart();
		}
		// Being on the ground clears the held rope, so the same rope can be grabbed again after
		// landing.
		onRope = null;
	}

	/// <summary>
	/// Starts a jump from the current height. It sets the arc back to jTime 0 with jumpStartY here,
	/// lifts the character 0.1 off the surface, clears the tilt, and plays the jump effect and
	/// sound. It does nothing in the bonus state.
	/// </summary>
	private void CharJumpStart()
	{
		if (UserData.mCharacterState != UserData.CHARACTER_STATE._BONUS)
		{
			UserData.mCharacterState = UserData.CHARACTER_STATE._JUMP;
			jumpUping = true;
			MyTransform.localEulerAngles = new Vector3(0, 0, 0);
			MyTransform.position += Vector3.up * 0.1f;

			ResourcesCon.jumpEff.transform.position = MyTransform.position + new Vector3(0.3f, -0.6f, 0);
			ParticleSystem pse = ResourcesCon.jumpEff.GetComponent<ParticleSystem>();
			pse.Play(true);


			jumpYAcc = 0;
			jTime = 0;
			jumpStartY = MyTransform.position.y;

			if (UserData.EffSound)
				ResourcesCon.jumpSound.Play();

			// On a jump stand the arc starts jumpHeight earlier (jTime below zero), where the
			// parabola rises faster. jumpStartY is set so the arc still passes through the current
			// y, which makes the jump higher without a jump in position.
			if (onJumpStand != null)
			{
				JumpStand js = onJumpStand.GetComponent<JumpStand>();
				jTime -= js.jumpHeight;
				jumpStartY = MyTransform.position.y - ((jumpPow * 5 - gAcc * 50 * jTime) * jTime * 3);
				onJumpStand.animation.Play("springJumpAni");
				onJumpStand = null;
			}

			// 장애물 제동 어빌리티
			if (ResourcesCon.mItemFuc.abilityCheck(ABILLTY._Emerald))
			{
				if (ResourcesCon.mLandMake.b_skillBirth == false)
				{
					// The equipped balloon row is looked up by its ID, and its ability table is
					// read at the balloon's upgrade level.
					int ballonIndex = txtDataLoad.mballonData[UserData.nowBallon].ID;
					int ballonUg = txtDataLoad.mballonData[UserData.nowBallon].upGrade;
					ResourcesCon.mLandMake.skillJumpCount++;
					float vvc = ResourcesCon.mLandMake.skillJumpCount / txtDataLoad.mballonData[ballonIndex].Ability[ballonUg, 0];

					ResourcesCon.mInGameUi.g_SubGageBack.SetActive(true);
					ResourcesCon.mInGameUi.cs_SubGage.ClipRect = new Rect(0, 0, vvc, 1);

					if (txtDataLoad.mballonData[ballonIndex].Ability[ballonUg, 0] <= ResourcesCon.mLandMake.skillJumpCount)
					{
						ResourcesCon.mLandMake.skillJumpCount = 0;
						ResourcesCon.mLandMake.b_skillBirth = true;
					}
				}
			}
			else if (ResourcesCon.mItemFuc.abilityCheck(ABILLTY._Sos))
			{
				if (ResourcesCon.mLandMake.b_skillBirth == false)
				{
					int ballonIndex = txtDataLoad.mballonData[UserData.nowBallon].ID;
					int ballonUg = txtDataLoad.mballonData[UserData.nowBallon].upGrade;
					ResourcesCon.mLandMake.skillJumpCount++;
					float vvc = ResourcesCon.mLandMake.skillJumpCount / txtDataLoad.mballonData[ballonIndex].Ability[ballonUg, 0];

					ResourcesCon.mInGameUi.g_SubGageBack.SetActive(true);
					ResourcesCon.mInGameUi.cs_SubGage.ClipRect = new Rect(0, 0, vvc, 1);

					if (txtDataLoad.mballonData[ballonIndex].Ability[ballonUg, 0] <= ResourcesCon.mLandMake.skillJumpCount)
					{
						ResourcesCon.mLandMake.skillJumpCount = 0;
						ResourcesCon.mLandMake.b_skillBirth = true;

						TransEff te = ResourcesCon.mInGameUi.cs_SubGage.gameObject.GetComponent<TransEff>();

						te.OnOff = true;
						te.OnOffSpeed = 0.1f;
					}
				}
			}
		}
	}

	/// <summary>
	/// Starts a fall with no rise. jTime = jumpPow / 20 / gAcc is the top of the arc, where
	/// vertical speed is zero, and jumpStartY is set so the arc continues from the current y. With
	/// jumpPow 60 and gAcc 14 that is about 0.214 s into the arc. It does nothing in the bonus
	/// state.
	/// </summary>
	private void CharFallStart()
	{
		if (UserData.mCharacterState != UserData.CHARACTER_STATE._BONUS)
		{
			jumpYAcc = jumpPow;
			jumpUping = false;
			MyTransform.localEulerAngles = new Vector3(0, 0, 0);

			jTime = jumpPow / 20 / gAcc;
			jumpStartY = MyTransform.position.y - ((jumpPow * 5 - gAcc * 50 * jTime) * jTime * 3);

			// Leaving a rope: if the pointer moved up by more than a tenth of the screen height
			// since the tap began, the arc restarts at a quarter of the peak time, still rising,
			// which gives a jump off the rope, and the rope is released for grabbing again.
			// Otherwise jTime moves a little past the peak (1/17 instead of 1/20), with jumpStartY
			// kept from the peak calculation above.
			if (UserData.mCharacterState == UserData.CHARACTER_STATE._ROPE)
			{
				float distance = touchDownY - touchY;
				if (distance < -(Screen.height / 10))
				{
					jTime = jumpPow / 80 / gAcc;
					jumpStartY = MyTransform.position.y - ((jumpPow * 5 - gAcc * 50 * jTime) * jTime * 3);
					onRope = null;
				}
				else
				{
					jTime = jumpPow / 17 / gAcc;
				}
			}

			UserData.mCharacterState = UserData.CHARACTER_STATE._JUMP;
		}
	}

	/// <summary>
	/// Advances the jump: height = (jumpPow*5 - gAcc*50*t) * t * 3, a parabola with its peak at t =
	/// jumpPow / (20 * gAcc). When the new height is lower than the last one, jumpUping turns
	/// false, marking the descent. x moves on by the usual speed step and z is set to 0. With
	/// jumpPow 60 and gAcc 14 the peak at t ≈ 0.214 is (300 - 150) * 0.214 * 3 ≈ 96 above
	/// jumpStartY.
	/// </summary>
	void jumpingMove()
	{
		jTime += deltaTime;

		if (jumpYAcc > (jumpPow * 5 - gAcc * 50 * jTime) * jTime * 3)
		{
			jumpUping = false;
		}
		jumpYAcc = (jumpPow * 5 - gAcc * 50 * jTime) * jTime * 3;
		MyTransform.position = new Vector3(MyTransform.position.x + slidingSpeed * deltaTime * 30,
											jumpStartY + jumpYAcc,
											0);
	}

	/// <summary>
	/// Airborne handler. It keeps accelerating by the slope below, advances the arc, and once
	/// descending tests for landing in this order: a layer-17 stand within 0.5 relaunches; layer 9
	/// or 16 within 1 lands at hitDis above the hit; otherwise a cast along this frame's motion
	/// from prePos catches ground that was passed through. While the button is held it tries to
	/// grab a rope, and a tap during descent near ground is stored for the next jump.
	/// </summary>
	private void CharJump()
	{
		Quaternion Quaternion = GroundQuaternion();
		Vector3 dir = Quaternion * Vector3.right;

		if (dir.y < 0)
		{
			slidingSpeed = speedCal(slidingSpeedMax, slidingSpeed, slidingAcc);
		}
		else
		{
			slidingSpeed = speedCal(runSpeedMax, slidingSpeed, slidingAcc);
		}

		jumpingMove();



		// 착지 확인
		if (jumpUping == false)
		{
			// After a double jump the old rope can be grabbed again.
			if (b_doubleJump)
				onRope = null;

			RaycastHit hit;
			Ray rayy = new Ray(MyTransform.position, Vector3.down);




			if (Physics.Raycast(rayy, out hit, 0.5f, 1 << 17))
			{
				onRope = null;
				onJumpStand = hit.transform.gameObject;
				CharJumpStart();
				return;
			}
			else if (Physics.Raycast(rayy, out hit, 1f, (1 << 9) | (1 << 16)))
			{
				// A layer-16 surface becomes ground only when it is found more than 0.9 below;
				// closer hits still land but keep the layer.
				if (hit.transform.gameObject.layer == 16 && hit.distance > 0.9F)
				{
					hit.transform.gameObject.layer = 9;
					hit.transform.gameObject.tag = "Ground";
				}


				// Surfaces named Rock do not land the character; hitGround treats them as traps.
				if (hit.transform.gameObject.name.Contains("Rock")) return;

				MyTransform.position = new Vector3(
					MyTransform.position.x,
					hit.point.y + hitDis,
					MyTransform.position.z);
				if (UserData.mCharacterState != UserData.CHARACTER_STATE._BONUS)
					UserData.mCharacterState = UserData.CHARACTER_STATE._SLIDING;



			}
			else
			{
				// Catches fast falls that pass through the ground in one frame by casting the
				// frame's path from prePos.
				Ray rayy2 = new Ray(prePos, MyTransform.position - prePos);
				float d = Vector3.Distance(prePos, MyTransform.position);

				if (Physics.Raycast(rayy2, out hit, d, (1 << 9) | (1 << 16)))
				{
					MyTransform.position = new Vector3(
						MyTransform.position.x,
						hit.point.y + hitDis,
						MyTransform.position.z);
					if (UserData.mCharacterState != UserData.CHARACTER_STATE._BONUS)
						UserData.mCharacterState = UserData.CHARACTER_STATE._SLIDING;



				}
			}
			// Keeps jumpingFrame at zero or above while descending and for about three frames
			// after, which OnTriggerStay needs before it uses a jump stand.
			jumpingFrame = 3;
		}

		// 점프중 탭시 매달리기
		if (touch() || UserData.b_tutoPlay)
		{
			// 체크 레이져 길이 변경
			RaycastHit hit;
			Ray rayy;
			float rayDistance = 0.7f;
			// While falling, the rope ray follows this frame's motion from 0.5 above prePos, so a
			// fast fall cannot pass a rope between frames. While rising it casts 0.7 straight up.
			if (prePos.y > MyTransform.position.y)
			{
				Vector3 rayDir = MyTransform.position - prePos;
				rayy = new Ray(prePos + new Vector3(0, 0.5f, 0), rayDir);
				rayDistance = Vector3.Distance(prePos + new Vector3(0, 0.5f, 0), MyTransform.position);
			}
			else
			{
				rayy = new Ray(MyTransform.position, Vector3.up);
			}

			if (Physics.Raycast(rayy, out hit, rayDistance, 1 << 10))
			{
				// The rope stored in onRope is not grabbed again. A grab hangs the character 0.2
				// below the hit, takes the rope's ropeSpeed as the speed cap and stops the arc.
				if (onRope != hit.transform.gameObject)
				{
					MyTransform.position = new Vector3(
						MyTransform.position.x,
						hit.point.y - 0.2f,
						MyTransform.position.z);
					UserData.mCharacterState = UserData.CHARACTER_STATE._ROPE;
					onRope = hit.transform.gameObject;
					Rope rope = hit.transform.gameObject.GetComponent<Rope>();
					onRopeSpeedMax = rope.ropeSpeed;
					jumpUping = false;
					jumpYAcc = 0;
				}
			}
		}

		// 2번재 점프용 예약
		if (jumpUping == false)
		{
			if (touchDown() || Input.GetKeyDown(KeyCode.Space))
			{
				RaycastHit hit;
				Ray rayy = new Ray(MyTransform.position, Vector3.down);
				if (Physics.Raycast(rayy, out hit, 2.0f, (1 << 9) | (1 << 16)))
				{
					b_preInputJump = true;
				}
			}
		}
	}

	/// <summary>
	/// Rope handler. It accelerates toward the rope's ropeSpeed (runSpeedMax while flying), applies
	/// rope abilities, and looks for the held rope above two points 0.5 ahead and behind. It moves
	/// along the rope's slope and hangs 0.2 below it. Releasing the button, or finding no rope or
	/// only other ropes, starts a fall.
	/// </summary>
	private void CharRope()
	{
		if (mItemFuc.b_fly)
		{
			slidingSpeed = speedCal(runSpeedMax, slidingSpeed, slidingAcc);
		}
		else
		{
			slidingSpeed = speedCal(onRopeSpeedMax, slidingSpeed, slidingAcc);
		}

		// onRopeTime wraps to zero after five times onRopeTimeMax.
		if (onRopeTime > onRopeTimeMax * 5)
			onRopeTime = 0;

		onRopeTime += deltaTime;
		// AcRope and RopeSpeedUp are added after speedCal's cap, so they can push rope speed above
		// ropeSpeed.
		if (ResourcesCon.mItemFuc.abilityCheck(ABILLTY._AcRope)
			&& ResourcesCon.mLandMake.b_AcRope)
		{
			slidingSpeed += ResourcesCon.mItemFuc.abilityValue(ABILLTY._AcRope);
		}

		// 광채 생명력 어빌리티
		if (ResourcesCon.mItemFuc.abilityCheck(ABILLTY._RopeSpeedUp))
		{
			slidingSpeed += ResourcesCon.mItemFuc.abilityValue(ABILLTY._RopeSpeedUp);
		}

		// 초렛 생명력 어빌리티
		if (ResourcesCon.mItemFuc.abilityCheck(ABILLTY._RopeTimeUp))
		{

			// Turns time spent hanging into stamina at the ability's rate per second. Once time
			// times rate reaches 1, the whole accrued amount is paid and its time taken off; a
			// rate of 2 after 0.55 s pays 1.1 and leaves 0 s. The three blocks below work the same
			// way for steal power, score and coins.
			RopeTimeUpTime += Time.deltaTime;

			float v_healtyUP = RopeTimeUpTime * ResourcesCon.mItemFuc.abilityValue(ABILLTY._RopeTimeUp);
			if (v_healtyUP >= 1)
			{
				float ad = v_healtyUP / 1;
				RopeTimeUpTime -= ad / ResourcesCon.mItemFuc.abilityValue(ABILLTY._RopeTimeUp);
				ResourcesCon.mGameUI.staminaGageValue += ad;
			}

		}

		// 브로뉴 어빌리티
		if (ResourcesCon.mItemFuc.abilityCheck(ABILLTY._RopePowUp))
		{

			RopePowUpTime += Time.deltaTime;

			float v_healtyUP = RopePowUpTime * ResourcesCon.mItemFuc.abilityValue(ABILLTY._RopePowUp);
			if (v_healtyUP >= 1)
			{
				float ad = v_healtyUP / 1;
				RopePowUpTime -= ad / ResourcesCon.mItemFuc.abilityValue(ABILLTY._RopePowUp);
				ResourcesCon.mGameUI.stealPower += ad;
			}
		}

		// 사라쏭 어빌리티
		if (ResourcesCon.mItemFuc.abilityCheck(ABILLTY._RopeScoreUp))
		{

			RopeScoreUpTime += Time.deltaTime;

			float v_healtyUP = RopeScoreUpTime * ResourcesCon.mItemFuc.abilityValue(ABILLTY._RopeScoreUp);
			if (v_healtyUP >= 1)
			{
				float ad = v_healtyUP / 1;
				RopeScoreUpTime -= ad / ResourcesCon.mItemFuc.abilityValue(ABILLTY._RopeScoreUp);
				// Score and coins are added as (int)ad, so an accrual of 1.9 adds 1, while all of
				// the 1.9 worth of time is taken off.
				ResourcesCon.mGameUI.AddScore((int)ad);
			}
		}

		// 포카 어빌리티
		if (ResourcesCon.mItemFuc.abilityCheck(ABILLTY._RopeGoldUp))
		{

			RopeGoldUpTime += Time.deltaTime;

			float v_healtyUP = RopeGoldUpTime * ResourcesCon.mItemFuc.abilityValue(ABILLTY._RopeGoldUp);
			if (v_healtyUP >= 1)
			{
				float ad = v_healtyUP / 1;
				RopeGoldUpTime -= ad / ResourcesCon.mItemFuc.abilityValue(ABILLTY._RopeGoldUp);
				ResourcesCon.mGameUI.AddCoin((int)ad);
			}
		}



		// 매달리기 해제 조건 체크
		if (!touch() && UserData.mCharacterState == UserData.CHARACTER_STATE._ROPE && !UserData.b_tutoPlay)
		{
			CharFallStart();

			// 캐릭터 매달리기 해제시 이동.
			MyTransform.position += new Vector3(preRopeSpeed * deltaTime * 30, 0, 0);
		}
		else
		{
			// 캐릭터 매달리기 상시 이동
			Ray rayy = new Ray(MyTransform.position + new Vector3(0.5f, -1, 0), Vector3.up);
			Ray rayy2 = new Ray(MyTransform.position + new Vector3(-0.5f, -1, 0), Vector3.up);
			RaycastHit[] hit = Physics.RaycastAll(rayy, 2f, 1 << 10);
			if (hit.Length == 0)
				hit = Physics.RaycastAll(rayy2, 2f, 1 << 10);

			if (hit.Length > 0)
			{
				bool b_check = false;
				for (int i = 0; i < hit.Length; i++)
				{
					if (onRope == hit[i].transform.gameObject)
					{
						// The rope surface normal gives its slope. Turning Vector3.right by the
						// down-to-normal rotation gives the rope direction, which is then stepped
						// like the ground slope in CharSliding.
						Quaternion Quaternion = Quaternion.FromToRotation(Vector3.down, hit[i].normal);
						Vector3 dir = Quaternion * Vector3.right;
						dir = dir.normalized;

						dir = new Vector3(slidingSpeed, slidingSpeed * dir.y / dir.x, 0);
						preRopeSpeed = dir.x;
						MyTransform.position += dir * deltaTime * 30;
						MyTransform.position = new Vector3(MyTransform.position.x, hit[i].point.y - 0.2f, 0);
						b_check = true;
						break;
					}
				}
				// Ropes found, but none of them the held one: the character has reached the end of
				// its rope and falls.
				if (!b_check)
					CharFallStart();
			}
			else
			{
				// 밧줄 제거확인
				CharFallStart();
			}
		}

	}

	/// <summary>
	/// Returns the first object in mLandMake.mBirthObj, from index 10 on, that is tagged Item, has
	/// no children, and lies between the character's x and addDis ahead of it. Returns null if
	/// there is none. The reach is stealDis, 6 during start dash, or stealDis plus the StealLong
	/// ability. The search follows list order, not distance.
	/// </summary>
	GameObject CanStealObject()
	{
		float addDis = stealDis;
		if (ResourcesCon.mItemFuc.b_startDash)
		{
			addDis = 6;
		}
		else if (ResourcesCon.mItemFuc.abilityCheck(ABILLTY._StealLong))
		{
			addDis = stealDis + ResourcesCon.mItemFuc.abilityValue(ABILLTY._StealLong);
		}

		GameObject retM = null;

		// Indexes 0 to 9 of the spawn list are never searched.
		for (int i = 10; i < mLandMake.mBirthObj.Count; i++)
		{
			if (mLandMake.mBirthObj[i] != null && mLandMake.mBirthObj[i].CompareTag("Item"))
			{
				if (MyTransform.position.x <= mLandMake.mBirthObj[i].transform.position.x)
				{
					if ((MyTransform.position.x + addDis) >= mLandMake.mBirthObj[i].transform.position.x)
					{
						// Items with children are skipped. Grabbed items are retagged Deco, so
						// they drop out of later searches.
						if (mLandMake.mBirthObj[i].transform.childCount == 0)
						{
							return mLandMake.mBirthObj[i];
						}
					}
				}
			}
		}

		return retM;
	}

	/// <summary>
	/// Places the steal marker 20 in front of the current target, restarting its animation only
	/// when the target changes. With no target, the marker is shifted 100 to the left instead.
	/// </summary>
	void stealTargetView()
	{
		GameObject target = CanStealObject();

		if (target != null)
		{
			if (stealTaget == null)
				stealTaget = (GameObject)Instantiate(Resources.Load("Tk/StealTarget"));

			if (stealTagetObj != target)
			{
				stealTaget.transform.position = target.transform.position + new Vector3(0, 0, -20);
				stealTaget.animation.Stop();
				stealTaget.animation.Play("stealTagetAni");

				stealTagetObj = target;
			}
		}
		else
		{
			stealTaget.transform.position += new Vector3(-100, 0, 0);
		}
	}

	/// <summary>
	/// Building run. It runs at stealRunSpeed * speedPer (doubled in start dash) and shows the
	/// target. A tap grabs the target with a hand, paying steal power and rolling success against a
	/// percentage; inside a Light a tap starts the getOut escape instead. With the AcRama ability,
	/// free hands grab automatically. Losing ground starts a fall, and reaching non-building ground
	/// returns to sliding; both reset the multi-grab counters.
	/// </summary>
	private void CharSteal()
	{
		mInGameUi.s_Btn_Jump.SetSprite(28);

		// Plays the steal-up pickup banner once per building run.
		if (b_stealStart)
		{
			b_stealStart = false;
			if (mItemFuc.b_stealUp && !UserData.LowEff)
				StartCoroutine(getItemEff(89));

		}

		// 캐릭터를 바닥에 밀착시킴
		if (!CharStickGround(false))
		{
			sprite.color = new Color(1, 1, 1, 1);
			mInGameUi.s_Btn_Jump.SetSprite(2);
			// 건식 발판이 없을때만 떨어지게
			CharFallStart();
			jumpUping = false;
			b_ThousandHand = false;
			thousandHandTime = 0;
			thousandHandNum = 0;
			thousandHandMaxTime = Random.Range(1, 3);
			thousandHandMaxTime = 1;
			b_stealStart = true;
			return;
		}

		// During the escape the siren alpha rises to 1 over a second, then falls at three times
		// that rate; on reaching 0.8 it drops to 0 and rises again, giving a flash. After
		// getOutEndTime seconds the escape ends.
		if (getOut)
		{
			MyTransform.position = new Vector3(MyTransform.position.x + stealRunSpeed * speedPer * deltaTime * 30, MyTransform.position.y, 0);

			// 빨파
			if (redUp)
			{
				redUpfloat += deltaTime;
				if (redUpfloat >= 1.0f)
				{
					redUpfloat = 1;
					redUp = false;
				}
			}
			else
			{
				redUpfloat -= (deltaTime * 3);
				if (redUpfloat <= 0.8f)
				{
					redUpfloat = 0;
					redUp = true;
				}
			}

			ResourcesCon.siren_Red_sp.color = new Color(ResourcesCon.siren_Red_sp.color.r, ResourcesCon.siren_Red_sp.color.g, ResourcesCon.siren_Red_sp.color.b, redUpfloat);

			getOutTime += deltaTime;
			if (getOutTime >= getOutEndTime)
			{
				getOut = false;
				ResourcesCon.siren_Red.SetActive(false);
			}
		}
		else
		{
			// slidingSpeed moves toward stealRunSpeed here, while the position step below uses
			// stealRunSpeed directly.
			slidingSpeed = speedCal(stealRunSpeed, slidingSpeed, 1);
			// 아이템 중복 습득 어빌리티
			if (ResourcesCon.mLandMake.b_AcRama)
			{
				// 타겟 만들기
				stealTargetView();

				// 연속 타격 코드
				thousandHandTime += deltaTime;
				if (!b_ThousandHand)
				{
					GameObject hitObject = null;
					bool b_thousand = false;
					while ((hitObject = CanStealObject()) != null && !hand[handNum].activeSelf)
					{

						b_thousand = true;
						// An object without an Item component gets one with score 10 and level 0.
						Item item = (Item)hitObject.GetComponent("Item");
						if (item == null)
						{
							item = (Item)hitObject.AddComponent("Item");
							item.score = 10;
							item.getLevel = 0;
						}
						thousandHandNum++;
						if (thousandHandNum > ResourcesCon.mItemFuc.abilityValue(ABILLTY._AcRama))
						{
							b_ThousandHand = true;
							break;
						}

						//------------
						tk2dSprite sp = hitObject.GetComponent("tk2dSprite") as tk2dSprite;
						hitObject.tag = "Deco";
						hitObject.layer = 0;

						if (hand[handNum] == null)
						{
							hand[handNum] = (GameObject)Instantiate(ResourcesCon.handPrefab);
						}
						else
						{
							hand[handNum].SetActive(true);
						}

						Catch c = (Catch)hand[handNum].GetComponent("Catch");

						bool b_success = false;
						// Success when an integer roll from 0 to 99 is below stealSucPerBasic +
						// skill value * stealSucPerItemLv^(getLevel - 1), plus the steal-up item
						// and ability bonuses. With basic 50, skill 20, per-level 1.5 and getLevel
						// 2 that is 50 + 20 * 1.5 = 80, an 80% chance.
						float steamSucVal = Random.Range(0, 100);
						float steamMaxSucVal = ResourcesCon.mGameUI.stealSucPerBasic + txtDataLoad.mSkillData[2].value[UserData.skillUpgrade] * Mathf.Pow(ResourcesCon.mGameUI.stealSucPerItemLv, (float)(item.getLevel - 1));

						if (mItemFuc.b_stealUp)
						{
							steamMaxSucVal += txtDataLoad.mItemData[101].abilityVaule;
						}


						// 어빌리티 체크
						if (ResourcesCon.mItemFuc.abilityCheck(ABILLTY._StealUp))
						{
							steamMaxSucVal += ResourcesCon.mItemFuc.abilityValue(ABILLTY._StealUp);
						}


						if (steamSucVal < steamMaxSucVal)
						{
							b_success = true;
						}

						handNum++;
						// The multi-grab cycles through all 10 hand slots.
						if (handNum >= 10) handNum = 0;

						if (b_success)
						{
							// 보물상자일때
							if (item.safebox)
							{
								hitObject.tag = "Deco";
								int bx = 0;
								int safeItemClassIndex = 0;
								int safeBoxItemTypeIndex = 10;

								if (sp.spriteId == 0)
								{
									bx = 0;
								}
								else if (sp.spriteId == 5)
								{
									bx = 1;
								}
								else if (sp.spriteId == 7)
								{
									bx = 2;
								}
								else if (sp.spriteId == 2)
								{
									bx = 3;
								}

								// Drop class: an integer roll from 0 to 99 is checked against the
								// running sum of the safeBoxItemClass weights; with weights 60,
								// 30, 10 a roll of 75 gives class 1. The roll is repeated when
								// class 1 comes up on map 100, or class 2 once getTreasureBoxNum
								// has reached netTreasureBoxNum outside the tutorial.
								bool check00 = true;
								do
								{
									check00 = true;
									float safeBoxIndex_00 = Random.Range(0, 100);
									int safeBoxAddR_00 = 0;
									for (int i = 0; i < txtDataLoad.safeBoxItemClass.Length; i++)
									{
										safeBoxAddR_00 += txtDataLoad.safeBoxItemClass[i];
										if (safeBoxIndex_00 < safeBoxAddR_00)
										{
											safeItemClassIndex = i;
											break;
										}
									}

									if (UserData.nowMapIndex == 100 && safeItemClassIndex == 1)
									{
										check00 = false;
									}
									if (safeItemClassIndex == 2 &&
										!UserData.b_tutoPlay &&
										!UserData.b_tutoRePlay &&
										UserData.netTreasureBoxNum <= UserData.getTreasureBoxNum)
									{
										check00 = false;
									}
								}
								while (!check00);

								// Every class-2 drop uses up one treasure box from the allowance
								// checked above.
								if (safeItemClassIndex == 2)
									UserData.getTreasureBoxNum++;

								// Item rows in a class are [type, weight] pairs, and the running
								// weight sum picks the type. The type stays 10 when no row is
								// picked, or when the class is 3 or higher.
								if (safeItemClassIndex < 3)
								{
									float safeBoxIndex = Random.Range(0, 100);
									int safeBoxAddR = 0;

									for (int i = 0; i < txtDataLoad.mSafeBoxData[bx].Data[safeItemClassIndex].GetLength(0); i++)
									{
										safeBoxAddR += txtDataLoad.mSafeBoxData[bx].Data[safeItemClassIndex][i, 1];
										if (safeBoxIndex < safeBoxAddR)
										{
											safeBoxItemTypeIndex = txtDataLoad.mSafeBoxData[bx].Data[safeItemClassIndex][i, 0];
											break;
										}
									}
								}


								// Only classes 0 and 2 are logged, and only while the log has free
								// rows.
								if (UserData.getedItemMaxNum > UserData.getedItemNum)
								{
									if (safeItemClassIndex == 0 || safeItemClassIndex == 2)
									{
										UserData.getedItemIndex[UserData.getedItemNum, 0] = safeItemClassIndex;							// 드랍 클래스
										UserData.getedItemIndex[UserData.getedItemNum, 1] = bx;														// 상자 종류
										UserData.getedItemIndex[UserData.getedItemNum, 2] = safeBoxItemTypeIndex;										// 드랍
										UserData.getedItemNum++;
									}
								}

								// In this multi-grab path the hand carries the box at stealSpeed +
								// 10 * stealRunSpeed; a tap grab uses stealSpeed + stealRunSpeed.
								c.birth(gameObject, hitObject, stealSpeed + stealRunSpeed * 10,
									safeItemClassIndex, safeBoxItemTypeIndex);

								if (UserData.EffSound)
									ResourcesCon.safeBoxOpenSound.Play();
							}
							else
							{
								// A normal item scores its own score, plus the StealScoreAdd
								// ability except on map 100. AddScore and MissionCheck then count
								// the pickup.
								if (ResourcesCon.mItemFuc.abilityCheck(ABILLTY._StealScoreAdd) &&
									UserData.nowMapIndex != 100)
								{
									c.birth(gameObject, hitObject,
										stealSpeed + stealRunSpeed * 10, true,
										item.score + (int)ResourcesCon.mItemFuc.abilityValue(ABILLTY._StealScoreAdd));
								}
								else
								{
									c.birth(gameObject, hitObject,
										stealSpeed + stealRunSpeed * 10, true, item.score);
								}
								mGameUI.AddScore(hitObject);
								mGameUI.MissionCheck(sp);
							}
						}
						else
						{
							hitObject.tag = "Deco";
							c.birth(gameObject, hitObject,
								stealSpeed + stealRunSpeed, false, 0);
							if (UserData.EffSound)
								ResourcesCon.safeBoxFailSound.Play();
						}
					}
					if (UserData.EffSound && b_thousand)
						ResourcesCon.handSound.Play();
				}
			}

			// Start dash doubles the run step.
			if (ResourcesCon.mItemFuc.b_startDash)
			{
				MyTransform.position = new Vector3(MyTransform.position.x + stealRunSpeed * speedPer * deltaTime * 60,
													MyTransform.position.y, 0);
			}
			else
			{
				MyTransform.position = new Vector3(MyTransform.position.x + stealRunSpeed * speedPer * deltaTime * 30,
													MyTransform.position.y, 0);
			}

			// 타겟 만들기
			stealTargetView();

			// A tap resets stealDelayTime and then either starts the escape or tries a grab.
			if (touch())
			{
				stealDelayTime = 0;
				// 잡았을때 낙하
				if (b_inLight)
				{
					getOut = true;
					ResourcesCon.siren_Red.SetActive(true);
					getOutTime = 0;
					return;
				}
				else
				{
					// 잡기
					GameObject hitObject = CanStealObject();
					// 주변에 손 없을때
					if (hitObject == null)
					{
						// A tap with nothing in range reports a failed steal.
						mGameUI.failSteal();
					}

					if (hitObject != null && !hand[handNum].activeSelf)
					{
						Item item = (Item)hitObject.GetComponent("Item");
						if (item == null)
						{
							item = (Item)hitObject.AddComponent("Item");
							item.score = 10;
							item.getLevel = 0;
						}

						// 대쉬인 상태아니라면 철수 게이지 내려감
						if (ResourcesCon.mItemFuc.b_startDash == false)
						{
							if (mGameUI.stealPower < mGameUI.stealLvPerPower[item.getLevel])
							{
								mGameUI.failSteal();
								return;
							}
						}

						hitObject.tag = "Deco";
						hitObject.layer = 0;

						bool b_success = false;

						tk2dSprite sp = hitObject.GetComponent("tk2dSprite") as tk2dSprite;

						// 아이템 먹을때 소모 생명력
						if (ResourcesCon.mItemFuc.b_startDash == false)
						{
							// The cost is taken off, and the StealPowEasy ability gives part of it
							// back.
							mGameUI.stealPower -= mGameUI.stealLvPerPower[item.getLevel];

							// 어빌리티 적용
							if (ResourcesCon.mItemFuc.abilityCheck(ABILLTY._StealPowEasy))
							{
								mGameUI.stealPower += ResourcesCon.mItemFuc.abilityValue(ABILLTY._StealPowEasy);
							}
						}

						if (hand[handNum] == null)
						{
							hand[handNum] = (GameObject)Instantiate(ResourcesCon.handPrefab);
						}
						else
						{
							hand[handNum].SetActive(true);
						}

						Catch c = (Catch)hand[handNum].GetComponent("Catch");

						float steamSucVal = Random.Range(0, 100);
						float steamMaxSucVal = ResourcesCon.mGameUI.stealSucPerBasic + txtDataLoad.mSkillData[2].value[UserData.skillUpgrade] * Mathf.Pow(ResourcesCon.mGameUI.stealSucPerItemLv, (float)(item.getLevel - 1));


						if (mItemFuc.b_stealUp)
						{
							steamMaxSucVal += txtDataLoad.mItemData[101].abilityVaule;
						}


						// 어빌리티 체크
						if (ResourcesCon.mItemFuc.abilityCheck(ABILLTY._StealUp))
						{
							steamMaxSucVal += ResourcesCon.mItemFuc.abilityValue(ABILLTY._StealUp);
						}



						if (steamSucVal < steamMaxSucVal)
						{
							b_success = true;
						}

						// In the tutorial every grab succeeds.
						if (UserData.b_tutoPlay)
							b_success = true;


						if (b_success)
						{
							// 보물상자일때
							if (item.safebox)
							{
								int bx = 0;
								int safeItemClassIndex = 0;
								int safeBoxItemTypeIndex = 10;

								if (sp.spriteId == 0)
								{
									bx = 0;
								}
								else if (sp.spriteId == 5)
								{
									bx = 1;
								}
								else if (sp.spriteId == 7)
								{
									bx = 2;
								}
								else if (sp.spriteId == 2)
								{
									bx = 3;
								}

								bool check00 = true;
								bool treCheck = true;
								do
								{
									check00 = true;
									float safeBoxIndex_00 = Random.Range(0, 100);
									int safeBoxAddR_00 = 0;
									for (int i = 0; i < txtDataLoad.safeBoxItemClass.Length; i++)
									{
										safeBoxAddR_00 += txtDataLoad.safeBoxItemClass[i];
										if (safeBoxIndex_00 < safeBoxAddR_00)
										{
											safeItemClassIndex = i;
											break;
										}
									}

									if (UserData.nowMapIndex == 100 && safeItemClassIndex == 1)
									{
										check00 = false;
									}
									if (safeItemClassIndex == 2 &&
										!UserData.b_tutoPlay &&
										!UserData.b_tutoRePlay &&
										UserData.netTreasureBoxNum <= UserData.getTreasureBoxNum)
									{
										check00 = false;
									}
									treCheck = false;
								} while (!check00);

								if (safeItemClassIndex == 2)
									UserData.getTreasureBoxNum++;

								if (safeItemClassIndex < 3)
								{
									float safeBoxIndex = Random.Range(0, 100);
									int safeBoxAddR = 0;

									for (int i = 0; i < txtDataLoad.mSafeBoxData[bx].Data[safeItemClassIndex].GetLength(0); i++)
									{
										safeBoxAddR += txtDataLoad.mSafeBoxData[bx].Data[safeItemClassIndex][i, 1];
										if (safeBoxIndex < safeBoxAddR)
										{
											safeBoxItemTypeIndex = txtDataLoad.mSafeBoxData[bx].Data[safeItemClassIndex][i, 0];
											break;
										}
									}
								}


								if (UserData.getedItemMaxNum > UserData.getedItemNum)
								{
									if (safeItemClassIndex == 0 || safeItemClassIndex == 2)
									{
										UserData.getedItemIndex[UserData.getedItemNum, 0] = safeItemClassIndex;							// 드랍 클래스
										UserData.getedItemIndex[UserData.getedItemNum, 1] = bx;														// 상자 종류
										UserData.getedItemIndex[UserData.getedItemNum, 2] = safeBoxItemTypeIndex;										// 드랍
										UserData.getedItemNum++;
									}
								}

								// The first three tutorial boxes get fixed drops. These override
								// the roll after it has been logged.
								if (UserData.b_tutoPlay)
								{
									if (tutoSafeBox == 0)
									{
										safeItemClassIndex = 2;
										safeBoxItemTypeIndex = 0;
									}
									else if (tutoSafeBox == 1)
									{
										safeItemClassIndex = 2;
										safeBoxItemTypeIndex = 1;
									}
									else if (tutoSafeBox == 2)
									{
										safeItemClassIndex = 0;
										safeBoxItemTypeIndex = 10;
									}
									tutoSafeBox++;
								}

								c.birth(gameObject, hitObject, stealSpeed + stealRunSpeed,
									safeItemClassIndex, safeBoxItemTypeIndex);
								if (UserData.EffSound)
									ResourcesCon.Docking.Play();
							}
							else
							{
								// The item is detached from its building before it is sent.
								hitObject.transform.parent = null;
								if (ResourcesCon.mItemFuc.abilityCheck(ABILLTY._StealScoreAdd) &&
									UserData.nowMapIndex != 100)
								{
									c.birth(gameObject, hitObject,
										stealSpeed + stealRunSpeed, true,
										item.score + (int)ResourcesCon.mItemFuc.abilityValue(ABILLTY._StealScoreAdd));
								}
								else
								{
									c.birth(gameObject, hitObject,
										stealSpeed + stealRunSpeed, true, item.score);
								}
								mGameUI.AddScore(hitObject);
								mGameUI.MissionCheck(sp);
							}
						}
						else
						{
							c.birth(gameObject, hitObject,
								stealSpeed + stealRunSpeed, false, 0);

							if (UserData.EffSound)
								ResourcesCon.safeBoxFailSound.Play();
						}

						if (UserData.EffSound)
							ResourcesCon.handSound.Play();

						// Hands cycle up to stealHandNum (at most 10), or through all 10 during
						// start dash. With stealHandNum 1 the same hand is used each time, so the
						// next grab waits until that hand is inactive again.
						handNum++;

						if (ResourcesCon.mItemFuc.b_startDash)
						{
							if (handNum >= 10) handNum = 0;
						}
						else
						{
							if (handNum >= stealHandNum || handNum >= 10) handNum = 0;
						}


					}

				}

			}
		}

		// 건식 발판 체크
		RaycastHit hit2;
		Ray rayy3 = new Ray(MyTransform.position, Vector3.down);
		// Ground below that is not tagged Building ends the building run: back to sliding, siren
		// off and tint reset, and the multi-grab counters cleared.
		if (Physics.Raycast(rayy3, out hit2, Mathf.Infinity, (1 << 9)))
		{
			if (UserData.mCharacterState != UserData.CHARACTER_STATE._BONUS &&
				hit2.transform.gameObject.tag != "Building")
			{
				UserData.mCharacterState = UserData.CHARACTER_STATE._SLIDING;
				getOut = false;
				ResourcesCon.siren_Red.SetActive(false);
				ResourcesCon.siren_Red_sp.color = new Color(1f, 1f, 1f);
				b_ThousandHand = false;
				thousandHandTime = 0;
				thousandHandNum = 0;
				thousandHandMaxTime = Random.Range(1, 3);
				b_stealStart = true;

				return;
			}
		}
	}

	/// <summary>
	/// Balloon birth in three sub-states of UserData.mBIRTH_STATE. _BIRTH blacks out the balloon,
	/// fades it to white, then sweeps bEff while moving the balloon right; at full sweep the
	/// character hangs under the shrunken balloon and _FLY begins. _FLY fades the effect and after
	/// f_bonusSceneSpeed seconds moves to _ENDLAND. _ENDLAND waits for the balloon animation to
	/// end, puts the balloon back, and drops the character into a jump with invulnerability.
	/// </summary>
	private void CharBirth()
	{
		// 풍선 출현
		if (UserData.mBIRTH_STATE == UserData.BIRTH_STATE._BIRTH)
		{

			// 풍선 애니메이션이 끝나면 둘다 소렛
			if (ResourcesCon.ballon.animation.isPlaying)
			{
				ResourcesCon.ballon.animation.Stop();

				// 소렛으로 변경!
				s_ballon_b = ResourcesCon.ballon.transform.GetChild(0).gameObject.GetComponent<tk2dSprite>();
				s_ballon = ResourcesCon.ballon.GetComponent<tk2dSprite>();
				bEff = ResourcesCon.ballon.transform.parent.FindChild("bEff").gameObject.GetComponent<tk2dClippedSprite>();

				bEff.color = new Color(1, 1, 1, 1);

				// 흰색 알파를 올리고 내림
				f_bEff = 0;
				f_bEffWhite = 0;


				// Switches both balloon sprites to a vertex color shader so the black-to-white
				// tint below shows.
				Shader BlendVertexColor = Resources.Load("Materials/BlendVertexColorX2") as Shader;
				ResourcesCon.ballon.GetComponent<MeshRenderer>().material.shader = BlendVertexColor;
				s_ballon_b.gameObject.GetComponent<MeshRenderer>().material.shader = BlendVertexColor;

				BallonBirthPreColor = s_ballon.color;
				s_ballon.color = new Color(0, 0, 0, 1);
				s_ballon_b.color = new Color(0, 0, 0, 1);

				// Fades the level gauge out during the transformation.
				GameObject lvGage = GameObject.Find("LVGageFolder");
				TransEff lvTrans = lvGage.GetComponent<TransEff>();
				lvTrans.ApplyOff(0.5f);

				// An Sos birth shows balloon sprite 2 without its child and ends the emerald
				// gauge.
				if (mGameUI.b_SosBirth)
				{
					s_ballon.SetSprite(2);
					s_ballon_b.gameObject.SetActive(false);
					ResourcesCon.mLandMake.emeraidGageEnd();
				}
			}

			BounsRunTime += deltaTime;

			// f_bEff is clamped to 1 below, so the exact comparison is reached when the sweep
			// completes.
			if (f_bEff == 1)
			{
				ResourcesCon.ballon.animation.Stop();

				ResourcesCon.ballon.layer = 0;
				ResourcesCon.ballon.transform.GetChild(0).gameObject.layer = 0;
				// The balloon is shrunk and placed 20 below the character; below, it is parented
				// to the camera with the character hanging at a fixed local offset.
				ResourcesCon.ballon.transform.localScale = Vector3.one * 0.01f;

				ResourcesCon.ballon.transform.parent = null;
				ResourcesCon.ballon.transform.localPosition = MyTransform.position + new Vector3(0, -20, -5);

				UserData.mBIRTH_STATE = UserData.BIRTH_STATE._FLY;

				ResourcesCon.jumpEff.transform.position = MyTransform.position + new Vector3(0.3f, -0.6f, 0);
				ParticleSystem pse = ResourcesCon.jumpEff.GetComponent<ParticleSystem>();
				pse.Play(true);

				MyTransform.parent = ResourcesCon.ballon.transform;
				MyTransform.localPosition = new Vector3(-13, 38, -0.5f);
				ResourcesCon.ballon.transform.parent = mCharCamera.transform;


				ResourcesCon.ballon.animation.Play("Ballon_bStart");

				s_ballon.color = Color.black;
				s_ballon_b.color = Color.black;

				BounsRunTime = 0;
				BounsTimer = 0;
			}
			else if (f_bEffWhite < 1)
			{
				f_bEffWhite += deltaTime * f_bEffWhiteSpeed;
				if (f_bEffWhite > 1) f_bEffWhite = 1;
				s_ballon.color = new Color(f_bEffWhite, f_bEffWhite, f_bEffWhite, 1);
				s_ballon_b.color = new Color(f_bEffWhite, f_bEffWhite, f_bEffWhite, 1);
			}
			else
			{
				f_bEff += deltaTime * f_bEffRightSpeed;
				if (f_bEff > 1) f_bEff = 1;
				ResourcesCon.ballon.transform.position += new Vector3(f_bEffRightSpeed * 1800 * deltaTime, 0, 0);
				bEff.ClipRect = new Rect(0, 0, f_bEff, 1);
			}
		}
		else if (UserData.mBIRTH_STATE == UserData.BIRTH_STATE._FLY)
		{
			MyTransform.parent = ResourcesCon.ballon.transform;
			MyTransform.localPosition = new Vector3(-13, 38, -0.5f);

			// 효과 천천히 감소
			if (f_bEff > 0)
			{
				if (f_bEff >= 1)
					f_bEff = 1;

				f_bEff -= deltaTime * 2;

				if (f_bEff <= 0)
					f_bEff = 0;

				bEff.color = new Color(1, 1, 1, f_bEff);
			}

			// After f_bonusSceneSpeed seconds of flight, the landing phase begins.
			if (BounsTimer >= f_bonusSceneSpeed)
			{
				UserData.mBIRTH_STATE = UserData.BIRTH_STATE._ENDLAND;
			}

			BounsTimer += deltaTime;
		}
		else if (UserData.mBIRTH_STATE == UserData.BIRTH_STATE._ENDLAND)
		{
			// 착지 후 캐릭터 구 위치 조정
			if (!ResourcesCon.ballon.animation.isPlaying)
			{
				// Runs once the balloon's flight animation has finished: the character is detached
				// and the balloon returns to BalloonC with its normal scale, layer, colors and
				// animation.
				MyTransform.parent = null;

				MyTransform.position = new Vector3(MyTransform.position.x, MyTransform.position.y, 0);

				ResourcesCon.ballon.transform.parent = GameObject.Find("BalloonC").transform;
				ResourcesCon.ballon.transform.localPosition = new Vector3(0, 1.13f, 8.9f);
				ResourcesCon.ballon.transform.localScale = Vector3.one * 0.4f;
				ResourcesCon.ballon.layer = LayerMask.NameToLayer("BG");

				s_ballon_b.gameObject.layer = LayerMask.NameToLayer("BG");
				s_ballon_b = ResourcesCon.ballon.transform.GetChild(0).gameObject.GetComponent<tk2dSprite>();

				s_ballon = ResourcesCon.ballon.GetComponent<tk2dSprite>();

				s_ballon.color = BallonBirthPreColor;
				s_ballon_b.color = BallonBirthPreColor;

				ResourcesCon.ballon.animation.Play("BallonAni_Ingame");

				ResourcesCon.ballon.GetComponent<MeshRenderer>().material.shader = ResourcesCon.BlendVertexColor;
				s_ballon_b.gameObject.GetComponent<MeshRenderer>().material.shader = ResourcesCon.BlendVertexColor;

				// The character drops from the top of an arc back into normal play.
				CharFallStart();
				UserData.mCharacterState = UserData.CHARACTER_STATE._JUMP;

				// 착지하는동안 카메라 떨어짐 x 효과 제거
				mCameraMove.tripCamEffX = -4;

				ResourcesCon.mItemFuc.NotfallStart(0);
				// noDemageingTime -2 gives three seconds of invulnerability through the timer in
				// Update.
				ResourcesCon.mCharMove.noDemageingTime = -2;
				b_noDemage = true;

				mInGameUi.g_StealGageBack.GetComponent<TransEff>().Apply(1.0f);

				// A short time circle effect is attached to the character for half a second.
				GameObject timeCircle = (GameObject)Instantiate(ResourcesCon.timeEff);
				timeCircle.transform.parent = transform;
				timeCircle.transform.localPosition = Vector3.zero;
				Destroy(timeCircle, 0.5f);

				if (mGameUI.b_PremiumBirth)
				{
					mGameUI.b_PremiumBirth = false;

					if (!UserData.LowEff)
						StartCoroutine(getItemEff(90));
				}

				// An Sos birth ends by starting fly for the balloon's second ability value and
				// restoring the balloon sprite and its child.
				if (mGameUI.b_SosBirth)
				{
					mGameUI.b_SosBirth = false;
					int ballonIndex = txtDataLoad.mballonData[UserData.nowBallon].ID;
					int ballonUg = txtDataLoad.mballonData[UserData.nowBallon].upGrade;
					ResourcesCon.mItemFuc.flyStart(txtDataLoad.mballonData[ballonIndex].Ability[ballonUg, 1]);
					s_ballon.SetSprite(0);
					s_ballon_b.gameObject.SetActive(true);
				}
			}
		}
	}

	/// <summary>
	/// Sets up the bonus map: moves the character and camera to x 5, switches background and UI,
	/// fades in, creates the hidden focus and key counter under the character, switches to the show
	/// time music and fades the level gauge.
	/// </summary>
	public void CharBounsStart()
	{
		// 맵 위치 조정
		MyTransform.position = Vector3.zero + new Vector3(5, 0, 0);
		mCharCamera.transform.position = Vector3.zero + new Vector3(5, 0, 0);

		// 배경 조정
		mCameraMove.bonusChangeBG();

		// UI 조정
		mGameUI.bonusChangeUI();

		mInGameUi.te_fadeInout.ApplyOff(f_bonusSceneSpeed);

		g_Char_Focus = Instantiate(Resources.Load("Prefab/GameUI/Char_Focus")) as GameObject;

		g_Char_Focus.transform.parent = MyTransform;
		g_Char_Focus.transform.localPosition = new Vector3(0, 470f, 0.1f);
		g_Char_Focus.SetActive(false);

		g_Char_Key = Instantiate(Resources.Load("Prefab/GameUI/Char_KeyBack")) as GameObject;
		g_Char_Key.transform.parent = MyTransform;
		g_Char_Key.transform.localScale = Vector3.one;
		g_Char_Key.transform.localPosition = new Vector3(10f, 130f, -10f);
		g_Char_Key.SetActive(false);

		ResourcesCon.BGSound.Stop();
		if (UserData.BGMSound)
			ResourcesCon.ShowTimeSound.Play();

		GameObject lvGage = GameObject.Find("LVGageFolder");
		TransEff lvTrans = lvGage.GetComponent<TransEff>();
		lvTrans.ApplyOff(0.5f);
	}

	/// <summary>
	/// Bonus stage driven by UserData.mBONUS_STATE. _BIRTH plays the balloon transformation while
	/// keeping the earlier motion. _JUMP and _FLY carry the character to the balloon and scroll the
	/// camera until a fade swaps in the bonus map. _LAND and _LANDJUMP rise and drop onto it, and
	/// _GUIDE waits for a tap on first play. _RUN runs and grabs, _END falls off, _ENDFLY flies
	/// back and rebuilds the normal map, and _ENDLAND waits for the character to be on screen.
	/// </summary>
	private void CharBouns()
	{
		if (UserData.mBONUS_STATE == UserData.BONUS_STATE._BIRTH)
		{
			// One-time setup like CharBirth: it runs while the balloon's animation is still
			// playing and stops it straight away.
			if (ResourcesCon.ballon.animation.isPlaying)
			{
				ResourcesCon.c_i_show_time_001.SetActive(true);
				mItemFuc.flyStart(0.01f);
				if (UserData.EffSound)
					ResourcesCon.ShowtimeMove.Play();



				ResourcesCon.ballon.animation.Stop();


				s_ballon_b = ResourcesCon.ballon.transform.GetChild(0).gameObject.GetComponent<tk2dSprite>();
				s_ballon = ResourcesCon.ballon.GetComponent<tk2dSprite>();
				bEff = ResourcesCon.ballon.transform.parent.FindChild("bEff").gameObject.GetComponent<tk2dClippedSprite>();

				bEff.color = new Color(1, 1, 1, 1);

				// 흰색 알파를 올리고 내림
				f_bEff = 0;
				f_bEffWhite = 0;


				Shader BlendVertexColor = Resources.Load("Materials/BlendVertexColorX2") as Shader;
				ResourcesCon.ballon.GetComponent<MeshRenderer>().material.shader = BlendVertexColor;
				s_ballon_b.gameObject.GetComponent<MeshRenderer>().material.shader = BlendVertexColor;

				s_ballon.color = new Color(0, 0, 0, 1);
				s_ballon_b.color = new Color(0, 0, 0, 1);

				// 보너스 스테이지 진입시 속도 조절
				if (UserData.mPreState == UserData.CHARACTER_STATE._ROPE)
				{
					jTime = jumpPow / 80 / gAcc;
					jumpStartY = MyTransform.position.y - ((jumpPow * 5 - gAcc * 50 * jTime) * jTime * 3);
				}

				GameObject lvGage = GameObject.Find("LVGageFolder");
				TransEff lvTrans = lvGage.GetComponent<TransEff>();
				lvTrans.ApplyOff(0.5f);

				// The show time text is not shown on map 0.
				if (UserData.nowMapIndex != 0)
				{
					mInGameUi.g_ShowTime_txt.SetActive(true);
				}

				getKeyNum = 0;
			}

			BounsRunTime += deltaTime;

			if (f_bEff == 1)
			{
				ResourcesCon.ballon.animation.Stop();

				ResourcesCon.ballon.layer = 0;
				ResourcesCon.ballon.transform.GetChild(0).gameObject.layer = 0;
				ResourcesCon.ballon.transform.localScale = Vector3.one * 0.01f;

				ResourcesCon.ballon.transform.parent = null;
				ResourcesCon.ballon.transform.localPosition = MyTransform.position + new Vector3(0, -20, -5);

				UserData.mBONUS_STATE = UserData.BONUS_STATE._JUMP;

				ResourcesCon.jumpEff.transform.position = MyTransform.position + new Vector3(0.3f, -0.6f, 0);
				ParticleSystem pse = ResourcesCon.jumpEff.GetComponent<ParticleSystem>();
				pse.Play(true);


				MyTransform.position += Vector3.up * 0.1f;
				// Coming from sliding, a fresh arc starts here, and the _JUMP state moves it on
				// once.
				if (UserData.mPreState == UserData.CHARACTER_STATE._SLIDING)
				{
					jumpYAcc = jumpPow;
					MyTransform.localEulerAngles = new Vector3(0, 0, 0);
					jTime = 0;
					jumpStartY = MyTransform.position.y;
				}
			}
			else if (f_bEffWhite < 1)
			{
				f_bEffWhite += deltaTime * f_bEffWhiteSpeed;
				if (f_bEffWhite > 1) f_bEffWhite = 1;
				s_ballon.color = new Color(f_bEffWhite, f_bEffWhite, f_bEffWhite, 1);
				s_ballon_b.color = new Color(f_bEffWhite, f_bEffWhite, f_bEffWhite, 1);
			}
			else
			{
				f_bEff += deltaTime * f_bEffRightSpeed;
				if (f_bEff > 1) f_bEff = 1;
				ResourcesCon.ballon.transform.position += new Vector3(f_bEffRightSpeed * 1800 * deltaTime, 0, 0);
				bEff.ClipRect = new Rect(0, 0, f_bEff, 1);
			}

			// 프레임독 제거를 위해 버블 등장까지는 기존의 방식에서 스피드업.
			if (UserData.mPreState == UserData.CHARACTER_STATE._JUMP ||
				UserData.mPreState == UserData.CHARACTER_STATE._ROPE)
			{
				jumpingMove();
			}
			else
			{
				MyTransform.position += new Vector3(slidingSpeedMax * deltaTime * 30, 0, 0);
			}
		}
		else if (UserData.mBONUS_STATE == UserData.BONUS_STATE._JUMP)
		{
			if (UserData.mPreState == UserData.CHARACTER_STATE._SLIDING)
			{
				jumpingMove();
			}
			UserData.mBONUS_STATE = UserData.BONUS_STATE._FLY;
			BounsRunTime = 0;
			BounsTimer = 0;
			ResourcesCon.ballon.transform.parent = mCharCamera.transform;

			ResourcesCon.ballon.animation.Play("Ballon_bStart");
		}
		else if (UserData.mBONUS_STATE == UserData.BONUS_STATE._FLY)
		{
			if (f_bEffWhite > 0)
			{
				f_bEffWhite -= deltaTime * f_bEffWhiteSpeed2;
				if (f_bEffWhite < 0) f_bEffWhite = 0;
				s_ballon.color = new Color(f_bEffWhite, f_bEffWhite, f_bEffWhite, 1);
				s_ballon_b.color = new Color(f_bEffWhite, f_bEffWhite, f_bEffWhite, 1);
			}


			// The character rises along its arc until it falls below the balloon or the arc has
			// been cleared, then hangs from the balloon.
			if (MyTransform.position.y > ResourcesCon.ballon.transform.position.y && jTime > 0)
			{
				jumpingMove();
			}
			else
			{
				jTime = 0;
				MyTransform.parent = ResourcesCon.ballon.transform;
				MyTransform.localPosition = new Vector3(-13, 38, -0.5f);
			}

			// 효과 천천히 감소
			if (f_bEff > 0)
			{
				if (f_bEff >= 1)
					f_bEff = 1;

				f_bEff -= deltaTime * 2;

				if (f_bEff <= 0)
					f_bEff = 0;

				bEff.color = new Color(1, 1, 1, f_bEff);
			}

			// The camera drifts right at 4 units per second during the flight.
			mCharCamera.transform.position += new Vector3(4 * deltaTime, 0, 0);

			// After f_bonusSceneTime seconds the fade starts on the first frame, while BounsTimer
			// is still 0. The map swap happens once the fade has run f_bonusSceneSpeed seconds.
			if (BounsRunTime >= f_bonusSceneTime)
			{
				if (BounsTimer == 0)
				{
					mInGameUi.te_fadeInout.gameObject.SetActive(true);
					mInGameUi.te_fadeInout.ApplyOn(f_bonusSceneSpeed);
				}
				// 알파값 증가후 페이드아웃 후 다시 페이드인
				else if (BounsTimer >= f_bonusSceneSpeed)
				{
					ResourcesCon.BGSound.Stop();
					ResourcesCon.c_i_show_time_001.SetActive(false);

					// 튜토리얼
					if (UserData.b_tutoPlay)
					{
						UserData.mBONUS_STATE = UserData.BONUS_STATE._LAND;
						UserData.mCharacterState = UserData.CHARACTER_STATE._TUTO;
						MyTransform.parent = null;
						MyTransform.position = new Vector3(mCharCamera.transform.position.x, mCharCamera.transform.position.y, 0);
						return;
					}
					else
					{
						UserData.mBONUS_STATE = UserData.BONUS_STATE._LAND;
						// 이전 맵 초기화 및 조정
						MyTransform.parent = null;
						MyTransform.position = Vector3.zero + new Vector3(5, 0, 0);
						mCharCamera.transform.position = Vector3.zero + new Vector3(5, 0, 0);
						// Builds the bonus map in place of the current one.
						mLandMake.changeBounsMap();

						// 배경 조정
						mCameraMove.bonusChangeBG();

						// UI 조정
						mGameUI.bonusChangeUI();

						mInGameUi.te_fadeInout.ApplyOff(f_bonusSceneSpeed);

						g_Char_Focus = Instantiate(Resources.Load("Prefab/GameUI/Char_Focus")) as GameObject;

						g_Char_Focus.transform.parent = MyTransform;
						g_Char_Focus.transform.localPosition = new Vector3(0, 470f, 0.1f);
						g_Char_Focus.SetActive(false);

						g_Char_Key = Instantiate(Resources.Load("Prefab/GameUI/Char_KeyBack")) as GameObject;
						g_Char_Key.transform.parent = transform;
						g_Char_Key.transform.localScale = Vector3.one;
						g_Char_Key.transform.localPosition = new Vector3(10f, 130f, -10f);
						g_Char_Key.SetActive(false);

						ResourcesCon.ballon.transform.parent = null;
						ResourcesCon.ballon.transform.GetChild(0).position = new Vector3(ResourcesCon.ballon.transform.GetChild(0).position.x,
																			ResourcesCon.ballon.transform.GetChild(0).position.y, -1);

						ResourcesCon.ballon.GetComponent<MeshRenderer>().material.shader = ResourcesCon.BlendVertexColor;
						s_ballon_b.gameObject.GetComponent<MeshRenderer>().material.shader = ResourcesCon.BlendVertexColor;
						s_ballon_b.color = new Color(1.0f, 1.0f, 1.0f, 1.0f);
						s_ballon.color = new Color(1.0f, 1.0f, 1.0f, 1.0f);

						// 배경 제거
						BGControl[] bgC = FindObjectsOfType(typeof(BGControl)) as BGControl[];
						tempBg = bgC[0].gameObject.name.Replace("(Clone)", string.Empty);
						Destroy(bgC[0].gameObject);

						if (UserData.BGMSound)
							ResourcesCon.ShowTimeSound.Play();
					}
				}

				BounsTimer += deltaTime;
			}

			BounsRunTime += deltaTime;
		}
		else if (UserData.mBONUS_STATE == UserData.BONUS_STATE._LAND)
		{
			// Rises at 5 units per second while drifting right at 6 until y reaches 4, carrying
			// the balloon just below, then starts a fall from the top of the arc into _LANDJUMP.
			float landSpeed = 5;
			if (MyTransform.position.y < 4)
			{
				MyTransform.position = new Vector3(MyTransform.position.x + 6 * deltaTime,
													MyTransform.position.y + deltaTime * landSpeed, 0);

				if (ResourcesCon.ballon != null)
					ResourcesCon.ballon.transform.position = MyTransform.position + new Vector3(0.15f, -0.4f, 0.5f);
			}
			else
			{
				UserData.mBONUS_STATE = UserData.BONUS_STATE._LANDJUMP;

				jTime = jumpPow / 20 / gAcc;
				jumpStartY = MyTransform.position.y - ((jumpPow * 5 - gAcc * 50 * jTime) * jTime * 3);
			}
		}
		else if (UserData.mBONUS_STATE == UserData.BONUS_STATE._LANDJUMP)
		{
			jumpingMove();

			// Landing at y 2 or lower places the character on y 0 and starts the run. The normal
			// steal speed and hand count are saved and replaced with the bonus values.
			if (MyTransform.position.y <= 2)
			{
				mInGameUi.g_ShowTime_txt.SetActive(false);

				UserData.mBONUS_STATE = UserData.BONUS_STATE._RUN;
				MyTransform.position = new Vector3(MyTransform.position.x,
													0, 0);

				tempStealSpeed = stealSpeed;
				tempStealHandNum = stealHandNum;
				stealSpeed = bonudStealSpeed;
				stealHandNum = bonudStealHandNum;
				// On first play a guide is shown with its close prompt hidden, and the run waits
				// in _GUIDE.
				if (UserData.b_BonusGuide)
				{
					UserData.mBONUS_STATE = UserData.BONUS_STATE._GUIDE;
					mInGameUi.g_ShowTimeGuide.SetActive(true);
					mInGameUi.g_ShowTimeGuide.transform.GetChild(2).gameObject.SetActive(false);
					bounsGuideTime = 0;
				}
			}


			// Recreates the key counter if the tutorial path or an earlier cleanup left none.
			if (g_Char_Key == null)
			{
				g_Char_Key = Instantiate(Resources.Load("Prefab/GameUI/Char_KeyBack")) as GameObject;
				g_Char_Key.transform.parent = MyTransform;
				g_Char_Key.transform.localScale = Vector3.one;
				g_Char_Key.transform.localPosition = new Vector3(10f, 130f, -10f);
				g_Char_Key.SetActive(false);
			}
		}
		else if (UserData.mBONUS_STATE == UserData.BONUS_STATE._GUIDE)
		{
			// The close prompt appears after 2 seconds. A tap then closes the guide and saves
			// b_BonusGuide as false, so the guide is not shown again.
			bounsGuideTime += Time.deltaTime;
			if (bounsGuideTime > 2)
			{
				mInGameUi.g_ShowTimeGuide.transform.GetChild(2).gameObject.SetActive(true);
				if (touchDown())
				{
					mInGameUi.g_ShowTimeGuide.SetActive(false);
					UserData.mBONUS_STATE = UserData.BONUS_STATE._RUN;
					UserData.b_BonusGuide = false;
					UserData.save();
				}
			}
		}
		else if (UserData.mBONUS_STATE == UserData.BONUS_STATE._RUN)
		{
			if (mInGameUi.s_Btn_Jump != null)
				mInGameUi.s_Btn_Jump.SetSprite(28);

			// 보너스 스테이지 잡기 런
			jumpStartY = MyTransform.position.y;
			jTime = jumpPow / 20 / gAcc;

			// 보너스 스피드 업 어빌리티
			if (ResourcesCon.mItemFuc.abilityCheck(ABILLTY._BounsSpeedUp))
			{
				// The bonus run moves at bonusRunSpeed, plus the BounsSpeedUp ability, without
				// speedCal.
				MyTransform.position = new Vector3(MyTransform.position.x + (bonusRunSpeed + ResourcesCon.mItemFuc.abilityValue(ABILLTY._BounsSpeedUp)) * deltaTime * 30,
													MyTransform.position.y, 0);
			}
			else
			{
				MyTransform.position = new Vector3(MyTransform.position.x + bonusRunSpeed * deltaTime * 30,
													MyTransform.position.y, 0);
			}

			// 타겟 만들기
			stealTargetView();

			stealDelayTime += deltaTime;

			// 아이템 중복 습득 어빌리티
			if (ResourcesCon.mLandMake.b_AcRama)
			{
				thousandHandTime += deltaTime;

				if (!b_ThousandHand)
				{
					GameObject hitObject = null;

					while ((hitObject = CanStealObject()) != null && !hand[handNum].activeSelf)
					{
						Item item = (Item)hitObject.GetComponent("Item");
						if (item == null)
						{
							item = (Item)hitObject.AddComponent("Item");
							item.score = 10;
							item.getLevel = 0;
						}

						thousandHandNum++;
						if (thousandHandNum > ResourcesCon.mItemFuc.abilityValue(ABILLTY._AcRama))
						{
							thousandHandMaxTime = Random.Range(1, 10);
							thousandHandTime = 0;

							thousandHandNum = 0;
							break;
						}

						if (hand[handNum] == null)
						{
							hand[handNum] = (GameObject)Instantiate(ResourcesCon.handPrefab);
						}
						else
						{
							hand[handNum].SetActive(true);
						}



						Catch c = (Catch)hand[handNum].GetComponent("Catch");
						item.score = 0;


						tk2dSprite sp = hitObject.GetComponent("tk2dSprite") as tk2dSprite;
						// The score comes from the bonus item table, matched by collection name
						// and sprite id; unmatched items score 0.
						foreach (BounsItem bounsItem in txtDataLoad.mBounsItemData)
						{
							if (sp.Collection.name == bounsItem.spirteCollectionName &&
								bounsItem.spirteID == sp.spriteId)
							{
								item.score = bounsItem.score;
								break;
							}
						}

						// 넓은 코인 처리
						if (sp.spriteId == 17)
						{
							hitObject = (GameObject)Instantiate(hitObject);
							hitObject.transform.position = sp.transform.position;

							sp.SetSprite(4);
							tk2dSprite coinBig = hitObject.GetComponent("tk2dSprite") as tk2dSprite;
							coinBig.SetSprite(38);
						}
						// 중간 코인 처리
						else if (sp.spriteId == 4)
						{
							hitObject = (GameObject)Instantiate(hitObject);
							hitObject.transform.position = sp.transform.position;

							sp.SetSprite(21);
							tk2dSprite coinMid = hitObject.GetComponent("tk2dSprite") as tk2dSprite;
							coinMid.SetSprite(38);
						}
						// 중간 코인 처리
						else if (sp.spriteId == 21)
						{
							hitObject = (GameObject)Instantiate(hitObject);
							hitObject.transform.position = sp.transform.position;

							sp.SetSprite(23);
							tk2dSprite coinMid = hitObject.GetComponent("tk2dSprite") as tk2dSprite;
							coinMid.SetSprite(38);
						}
						// 작은 코인 처리
						else if (sp.spriteId == 23)
						{
							hitObject = (GameObject)Instantiate(hitObject);
							hitObject.transform.position = sp.transform.position;

							sp.SetSprite(25);
							tk2dSprite coinSmall = hitObject.GetComponent("tk2dSprite") as tk2dSprite;
							coinSmall.SetSprite(38);
						}
						// 작은 코인 처리
						else if (sp.spriteId == 25)
						{
							hitObject = (GameObject)Instantiate(hitObject);
							hitObject.transform.position = sp.transform.position;

							sp.SetSprite(38);
							tk2dSprite coinSmall = hitObject.GetComponent("tk2dSprite") as tk2dSprite;
							coinSmall.SetSprite(38);
						}
						else if (sp.spriteId == 38)
						{
						}
						else
						{
							hitObject.tag = "Deco";
							hitObject.layer = 0;
						}

						int bounsSafeItemIndex = 0;
						int bounsSafeBoxItemIndex = 0;

						// Sprites 36 and 37 roll a drop from mbonusCaseItemData by running chance
						// sum. A class-1 result is rolled again once getedSocialNum has reached 2,
						// and each class-1 drop adds one to that count.
						if (sp.spriteId == 36 || sp.spriteId == 37)
						{
							item.safebox = true;
							float boundSafeBoxIndex;
							int boundSafeBoxIR = 0;
							float boundSafeBoxPreIR;
							do
							{
								boundSafeBoxIndex = Random.Range(0, 100);
								boundSafeBoxPreIR = 0;
								for (int bootest = 0; bootest < txtDataLoad.mbonusCaseItemData.Count; bootest++)
								{
									boundSafeBoxPreIR += txtDataLoad.mbonusCaseItemData[bootest].chance;
									if (boundSafeBoxIndex < boundSafeBoxPreIR)
									{
										boundSafeBoxIR = bootest;
										break;
									}
								}
							} while (txtDataLoad.mbonusCaseItemData[boundSafeBoxIR].classIndex == 1 && UserData.getedSocialNum >= 2);

							bounsSafeItemIndex = txtDataLoad.mbonusCaseItemData[boundSafeBoxIR].classIndex;
							if (bounsSafeItemIndex == 1)
								UserData.getedSocialNum++;

							bounsSafeBoxItemIndex = txtDataLoad.mbonusCaseItemData[boundSafeBoxIR].num;
						}

						// Sprite 10 is a key: it is sent off like a box, adds one to getKeyNum and
						// shows the counter.
						if (sp.spriteId == 10)
						{
							item.safebox = true;
							bounsSafeBoxItemIndex = 0;
							getKeyNum++;
							g_Char_Key.SetActive(true);

							tk2dTextMesh tmt = g_Char_Key.transform.FindChild("Num").gameObject.GetComponent<tk2dTextMesh>();
							tmt.text = "X" + getKeyNum.ToString();
							tmt.Commit();
						}

						// Door sprites 31 and 32 need a key. The door's Door_Left, Door_Right and
						// Door_Lock siblings are moved under a new pivot, given the open clips
						// from mLoadAniClip slots 6 and 7 and played, and one key is spent. If any
						// of the three parts is missing, the parts found are destroyed and the
						// whole handler returns for this frame.
						if (sp.spriteId == 31 || sp.spriteId == 32)
						{
							if (getKeyNum > 0)
							{
								Transform DoorLeft = sp.transform.parent.FindChild("Door_Left");
								Transform DoorRight = sp.transform.parent.FindChild("Door_Right");
								Transform DoorLock = sp.transform.parent.FindChild("Door_Lock");
								if (DoorLeft == null || DoorRight == null || DoorLock == null)
								{
									if (DoorLeft != null) Destroy(DoorLeft.gameObject);
									if (DoorRight != null) Destroy(DoorRight.gameObject);
									if (DoorLock != null) Destroy(DoorLock.gameObject);
									return;
								}

								if (DoorLock != null)
								{
									TransEff tes2 = DoorLock.gameObject.GetComponent<TransEff>();
									if (tes2 == null)
										tes2 = DoorLock.gameObject.AddComponent<TransEff>();
								}

								GameObject doorP = new GameObject();

								doorP.transform.position = DoorLeft.position;

								DoorLeft.tag = "Deco";
								DoorRight.tag = "Deco";
								if (DoorLock != null)
									DoorLock.tag = "Deco";

								DoorLeft.parent = doorP.transform;
								DoorRight.parent = doorP.transform;
								if (DoorLock != null)
									DoorLock.parent = doorP.transform;

								if (DoorLeft.animation == null)
									DoorLeft.gameObject.AddComponent("Animation");

								DoorLeft.gameObject.animation.AddClip(ResourcesCon.mLoadAniClip[6], ResourcesCon.mLoadAniClip[6].name);

								if (DoorRight.animation == null)
									DoorRight.gameObject.AddComponent("Animation");

								DoorRight.gameObject.animation.AddClip(ResourcesCon.mLoadAniClip[7], ResourcesCon.mLoadAniClip[7].name);

								DoorLeft.gameObject.animation.Play("DoorOpen_Left");
								DoorRight.gameObject.animation.Play("DoorOpen_Right");
								if (DoorLock != null)
									DoorLock.gameObject.animation.Play("DoorOpen_Lock");
								getKeyNum--;

								tk2dTextMesh tmt = g_Char_Key.transform.FindChild("Num").gameObject.GetComponent<tk2dTextMesh>();
								tmt.text = "X" + getKeyNum.ToString();
								tmt.Commit();

								if (DoorLock != null)
									Destroy(DoorLock.gameObject, 1);
							}

							// The counter hides once no keys are left.
							if (getKeyNum == 0)
							{
								g_Char_Key.SetActive(false);
							}

							item.safebox = true;
						}

						// Boxes, keys and doors are sent without scoring; the coin sound plays
						// only for case drops of class 0.
						if (item.safebox)
						{
							// 동전일때만 드랍
							if (sp.spriteId == 36 || sp.spriteId == 37)
							{
								if (bounsSafeItemIndex == 0 && UserData.EffSound)
									ResourcesCon.coinSound.Play();
							}

							hitObject.tag = "Deco";
							c.birth(gameObject, hitObject,
								stealSpeed + stealRunSpeed,
								bounsSafeItemIndex, bounsSafeBoxItemIndex);
						}
						else
						{
							hitObject.transform.parent = null;
							mGameUI.AddScore(hitObject);
							if (ResourcesCon.mItemFuc.abilityCheck(ABILLTY._BounsScoreAdd))
							{
								c.birth(gameObject, hitObject,
									stealSpeed + stealRunSpeed, true,
									item.score + (int)ResourcesCon.mItemFuc.abilityValue(ABILLTY._BounsScoreAdd));
							}
							else
							{
								c.birth(gameObject, hitObject,
									stealSpeed + stealRunSpeed, true, item.score);
							}
						}

						hitObject.layer = 0;
						if (UserData.EffSound)
							ResourcesCon.handSound.Play();

						handNum++;
						// The multi-grab cycles through all 10 hands.
						if (handNum >= 10) handNum = 0;
					}
				}
			}

			if (touch())
			{
				stealDelayTime = 0;
				// 잡기
				GameObject hitObject = CanStealObject();

				if (hitObject != null &&
					!hand[handNum].activeSelf)
				{
					Item item = (Item)hitObject.GetComponent("Item");
					if (item == null)
					{
						item = (Item)hitObject.AddComponent("Item");
						item.score = 10;
						item.getLevel = 0;
						// An object without Item gets one and the handler returns, so that object
						// is grabbed on a later tap.
						return;
					}

					if (hand[handNum] == null)
					{
						hand[handNum] = (GameObject)Instantiate(ResourcesCon.handPrefab);
					}
					else
					{
						hand[handNum].SetActive(true);
					}

					Catch c = (Catch)hand[handNum].GetComponent("Catch");

					item.score = 0;
					tk2dSprite sp = hitObject.GetComponent("tk2dSprite") as tk2dSprite;
					foreach (BounsItem bounsItem in txtDataLoad.mBounsItemData)
					{
						if (sp.Collection.name.Contains(bounsItem.spirteCollectionName) &&
							bounsItem.spirteID == sp.spriteId)
						{
							item.score = bounsItem.score;
							// AddBouns returning false ends the run by switching to _END.
							if (mGameUI.AddBouns(bounsItem.weight) == false)
							{
								UserData.mBONUS_STATE = UserData.BONUS_STATE._END;
							}
							break;
						}
					}

					// 넓은 코인 처리
					if (sp.spriteId == 17)
					{
						hitObject = (GameObject)Instantiate(hitObject);
						hitObject.transform.position = sp.transform.position;

						sp.SetSprite(4);
						tk2dSprite coinBig = hitObject.GetComponent("tk2dSprite") as tk2dSprite;
						coinBig.SetSprite(38);
					}
					// 중간 코인 처리
					else if (sp.spriteId == 4)
					{
						hitObject = (GameObject)Instantiate(hitObject);
						hitObject.transform.position = sp.transform.position;

						sp.SetSprite(21);
						tk2dSprite coinMid = hitObject.GetComponent("tk2dSprite") as tk2dSprite;
						coinMid.SetSprite(38);
					}
					// 중간 코인 처리
					else if (sp.spriteId == 21)
					{
						hitObject = (GameObject)Instantiate(hitObject);
						hitObject.transform.position = sp.transform.position;

						sp.SetSprite(23);
						tk2dSprite coinMid = hitObject.GetComponent("tk2dSprite") as tk2dSprite;
						coinMid.SetSprite(38);
					}
					// 작은 코인 처리
					else if (sp.spriteId == 23)
					{
						hitObject = (GameObject)Instantiate(hitObject);
						hitObject.transform.position = sp.transform.position;

						sp.SetSprite(25);
						tk2dSprite coinSmall = hitObject.GetComponent("tk2dSprite") as tk2dSprite;
						coinSmall.SetSprite(38);
					}
					// 작은 코인 처리
					else if (sp.spriteId == 25)
					{
						hitObject = (GameObject)Instantiate(hitObject);
						hitObject.transform.position = sp.transform.position;

						sp.SetSprite(38);
						tk2dSprite coinSmall = hitObject.GetComponent("tk2dSprite") as tk2dSprite;
						coinSmall.SetSprite(38);
					}
					else if (sp.spriteId == 38)
					{
					}
					else
					{
						hitObject.tag = "Deco";
						hitObject.layer = 0;
					}

					int bounsSafeItemIndex = 0;
					int bounsSafeBoxItemIndex = 0;

					if (sp.spriteId == 36 || sp.spriteId == 37)
					{
						item.safebox = true;
						float boundSafeBoxIndex;
						int boundSafeBoxIR = 0;
						float boundSafeBoxPreIR;
						do
						{
							boundSafeBoxIndex = Random.Range(0, 100);
							boundSafeBoxPreIR = 0;
							for (int bootest = 0; bootest < txtDataLoad.mbonusCaseItemData.Count; bootest++)
							{
								boundSafeBoxPreIR += txtDataLoad.mbonusCaseItemData[bootest].chance;
								if (boundSafeBoxIndex < boundSafeBoxPreIR)
								{
									boundSafeBoxIR = bootest;
									break;
								}
							}
						} while (txtDataLoad.mbonusCaseItemData[boundSafeBoxIR].classIndex == 1 && UserData.getedSocialNum >= 2);

						bounsSafeItemIndex = txtDataLoad.mbonusCaseItemData[boundSafeBoxIR].classIndex;
						if (bounsSafeItemIndex == 1)
							UserData.getedSocialNum++;

						bounsSafeBoxItemIndex = txtDataLoad.mbonusCaseItemData[boundSafeBoxIR].num;
					}

					if (sp.spriteId == 10)
					{
						item.safebox = true;
						bounsSafeBoxItemIndex = 0;
						getKeyNum++;
						g_Char_Key.SetActive(true);

						tk2dTextMesh tmt = g_Char_Key.transform.FindChild("Num").gameObject.GetComponent<tk2dTextMesh>();
						tmt.text = "X" + getKeyNum.ToString();
						tmt.Commit();
					}

					if (sp.spriteId == 31 || sp.spriteId == 32)
					{
						if (getKeyNum > 0)
						{
							Transform DoorLeft = sp.transform.parent.FindChild("Door_Left");
							Transform DoorRight = sp.transform.parent.FindChild("Door_Right");
							Transform DoorLock = sp.transform.parent.FindChild("Door_Lock");
							if (DoorLeft == null || DoorRight == null || DoorLock == null)
							{
								if (DoorLeft != null) Destroy(DoorLeft.gameObject);
								if (DoorRight != null) Destroy(DoorRight.gameObject);
								if (DoorLock != null) Destroy(DoorLock.gameObject);
								return;
							}

							if (DoorLock != null)
							{
								TransEff tes2 = DoorLock.gameObject.GetComponent<TransEff>();
								if (tes2 == null)
									tes2 = DoorLock.gameObject.AddComponent<TransEff>();
							}

							GameObject doorP = new GameObject();

							doorP.transform.position = DoorLeft.position;

							DoorLeft.tag = "Deco";
							DoorRight.tag = "Deco";
							if (DoorLock != null)
								DoorLock.tag = "Deco";

							DoorLeft.parent = doorP.transform;
							DoorRight.parent = doorP.transform;
							if (DoorLock != null)
								DoorLock.parent = doorP.transform;

							if (DoorLeft.animation == null)
								DoorLeft.gameObject.AddComponent("Animation");

							DoorLeft.gameObject.animation.AddClip(ResourcesCon.mLoadAniClip[6], ResourcesCon.mLoadAniClip[6].name);

							if (DoorRight.animation == null)
								DoorRight.gameObject.AddComponent("Animation");

							DoorRight.gameObject.animation.AddClip(ResourcesCon.mLoadAniClip[7], ResourcesCon.mLoadAniClip[7].name);

							DoorLeft.gameObject.animation.Play("DoorOpen_Left");
							DoorRight.gameObject.animation.Play("DoorOpen_Right");
							if (DoorLock != null)
								DoorLock.gameObject.animation.Play("DoorOpen_Lock");
							getKeyNum--;

							tk2dTextMesh tmt = g_Char_Key.transform.FindChild("Num").gameObject.GetComponent<tk2dTextMesh>();
							tmt.text = "X" + getKeyNum.ToString();
							tmt.Commit();

							if (DoorLock != null)
								Destroy(DoorLock.gameObject, 1);
						}

						if (getKeyNum == 0)
						{
							g_Char_Key.SetActive(false);
						}

						item.safebox = true;
					}

					if (item.safebox)
					{
						// 동전일때만 드랍
						if (sp.spriteId == 36 || sp.spriteId == 37)
						{
							if (bounsSafeItemIndex == 0 && UserData.EffSound)
								ResourcesCon.coinSound.Play();
						}

						hitObject.tag = "Deco";
						c.birth(gameObject, hitObject,
							stealSpeed + stealRunSpeed,
							bounsSafeItemIndex, bounsSafeBoxItemIndex);
					}
					else
					{
						hitObject.transform.parent = null;
						mGameUI.AddScore(hitObject);
						if (ResourcesCon.mItemFuc.abilityCheck(ABILLTY._BounsScoreAdd))
						{
							c.birth(gameObject, hitObject,
								stealSpeed + stealRunSpeed, true,
								item.score + (int)ResourcesCon.mItemFuc.abilityValue(ABILLTY._BounsScoreAdd));
						}
						else
						{
							c.birth(gameObject, hitObject,
								stealSpeed + stealRunSpeed, true, item.score);
						}
					}

					hitObject.layer = 0;
					if (UserData.EffSound)
						ResourcesCon.handSound.Play();
					handNum++;
					// The bonus tap path cycles only hands 0 and 1.
					if (handNum >= 2) handNum = 0;
				}
			}
		}
		else if (UserData.mBONUS_STATE == UserData.BONUS_STATE._END)
		{
			// Removes the bonus UI and falls along the arc _RUN set up. Below y -10 the balloon is
			// brought back under the camera, _ENDFLY begins, and the grab counters are reset.
			if (mInGameUi.s_Btn_Jump != null)
				mInGameUi.s_Btn_Jump.SetSprite(2);

			if (g_Char_Focus != null)
				Destroy(g_Char_Focus);
			if (g_Char_Key != null)
				Destroy(g_Char_Key);

			jumpingMove();
			if (MyTransform.position.y <= -10)
			{
				ResourcesCon.ballon.transform.GetChild(0).position = new Vector3(ResourcesCon.ballon.transform.GetChild(0).position.x,
				                                                 					ResourcesCon.ballon.transform.GetChild(0).position.y, -1);
				ResourcesCon.ballon.transform.parent = mCharCamera.transform;
				ResourcesCon.ballon.animation.Play("Ballon_bStart");

				UserData.mBONUS_STATE = UserData.BONUS_STATE._ENDFLY;

				BounsRunTime = 0;
				BounsTimer = 0;

				mInGameUi.trans_bonusTxt.ApplyOff(0.4f);

				// 잡기 변수 초기화
				b_ThousandHand = false;
				thousandHandTime = 0;
				thousandHandNum = 0;
				thousandHandMaxTime = Random.Range(1, 3);
				thousandHandMaxTime = 1;
				b_stealStart = true;
			}
		}
		else if (UserData.mBONUS_STATE == UserData.BONUS_STATE._ENDFLY)
		{

			if (mInGameUi.s_Btn_Jump != null)
				mInGameUi.s_Btn_Jump.SetSprite(2);

			MyTransform.parent = ResourcesCon.ballon.transform;
			MyTransform.localPosition = new Vector3(-13, 38, -0.5f);

			mCharCamera.transform.position += new Vector3(4 * deltaTime, 0, 0);

			// After the flight, the fade runs; then, unless this is a standalone bonus scene, the
			// normal map is rebuilt. UI and level gauge come back, the bonus balloon is destroyed,
			// and the saved background is loaded again with its Balloon. Steal settings are
			// restored, the character goes 10 above the saved position with the saved camera
			// height, and a fall from the top of the arc begins.
			if (BounsRunTime >= f_bonusSceneTime)
			{
				if (BounsTimer == 0)
				{
					mInGameUi.te_fadeInout.gameObject.SetActive(true);
					mInGameUi.te_fadeInout.ApplyOn(f_bonusSceneSpeed);
				}
				// 알파값 증가후 페이드아웃 후 다시 페이드인
				else if (BounsTimer >= f_bonusSceneSpeed)
				{
					if (Application.loadedLevelName.Contains("bonus"))
					{
						// In a scene whose name contains bonus there is no map to return to, so
						// the character stays in this state after the fade.
						return;
					}
					UserData.mBONUS_STATE = UserData.BONUS_STATE._ENDLAND;
					mGameUI.bonusEndUI();

					GameObject lvGage = GameObject.Find("LVGageFolder");
					TransEff lvTrans = lvGage.GetComponent<TransEff>();
					lvTrans.Apply(1.0f);

					// 보너스 조작UI 제거
					Destroy(g_Char_Focus);
					Destroy(g_Char_Key);

					// 등장 텍스트 제거
					GameObject bonusString = GameObject.Find("ShowTime_Pop(Clone)");
					if (bonusString != null)
						Destroy(bonusString);

					// 이전 맵 초기화 및 조정
					MyTransform.parent = null;

					// Destroyed at once so the old balloon is gone before GameObject.Find looks
					// for Balloon in the reloaded background.
					DestroyImmediate(ResourcesCon.ballon);

					Instantiate(Resources.Load("Prefab/BGCam/" + tempBg));
					ResourcesCon.ballon = GameObject.Find("Balloon");
					Util.Change_ballon(ResourcesCon.ballon, -1);
					stealSpeed = tempStealSpeed;
					stealHandNum = tempStealHandNum;

					MyTransform.position = UserData.boundPreX + new Vector3(0, 10, 0);
					MyTransform.position = new Vector3(MyTransform.position.x, MyTransform.position.y, 0);
					mCharCamera.transform.position = new Vector3(UserData.boundPreX.x,
						UserData.boundPreCamY, mCharCamera.transform.position.z);

					mCameraMove.bonusEndBG();

					//아래로 떨굴때 이상해서 고침
					jumpStartY = MyTransform.position.y;
					jTime = jumpPow / 20 / gAcc;

					mInGameUi.te_fadeInout.ApplyOff(2.0f);
					mLandMake.endBounsMap();

					ResourcesCon.ShowTimeSound.Stop();
					if (UserData.BGMSound)
						ResourcesCon.BGSound.Play();

					// Three seconds of invulnerability after returning to the normal map.
					noDemageingTime = -2;
				}

				BounsTimer += deltaTime;
			}

			BounsRunTime += deltaTime;
		}
		else if (UserData.mBONUS_STATE == UserData.BONUS_STATE._ENDLAND)
		{
			// 배경 조정
			mCameraMove.bonusEndBG();

			// Keeps falling until the character's viewport y is between -0.2 and 1.2, then resumes
			// normal jumping with the notfall state started at 0 and its time cleared.
			jumpingMove();
			// 화면에서 보일때까지 대기
			Vector3 vvv = mCharCamera.WorldToViewportPoint(gameObject.transform.position);
			if (vvv.y >= -0.2f && vvv.y <= 1.2f)
			{
				ResourcesCon.ballon = GameObject.Find("Balloon");
				UserData.mCharacterState = UserData.CHARACTER_STATE._JUMP;

				ResourcesCon.mItemFuc.NotfallStart(0);
				ResourcesCon.mItemFuc.notfallTime = 0;
			}
		}
	}

	/// <summary>
	/// Tutorial script, run once per frame before the state handlers. UserData.tutoStep and subStep
	/// advance as the character passes x positions in mInGameTuto.viewPosX or the player taps. Most
	/// steps show a popup with make, freeze play by switching to _TUTO, and carry on through del
	/// and a return to _SLIDING, a jump or a rope. While tutoStopAni is set the character runs in
	/// place. Step 18 enters the bonus sequence and step 19 leaves.
	/// </summary>
	void CharTuto()
	{
		// Wraps the steal gauge in a new parent once, so steps can double and halve the parent's
		// scale without touching the gauge's own transform.
		if (tutoLvGage == null)
		{
			tutoLvGage = new GameObject();
			tutoLvGage.transform.parent = mInGameUi.g_StealGageBack.transform.parent;
			mInGameUi.g_StealGageBack.transform.parent = tutoLvGage.transform;
			tutoLvGage.transform.localPosition = mInGameUi.g_StealGageBack.transform.localPosition;
		}

		// Running in place: x moves on by the normal step and is pulled back 1.6 each time the
		// total passes 1.6, with the run animation playing.
		if (tutoStopAni)
		{
			stopRepeat += slidingSpeed * deltaTime * 30;
			MyTransform.position += Vector3.right * (slidingSpeed * deltaTime * 30);
			mCharAni.Run();
			if (stopRepeat > 1.6f)
			{
				stopRepeat -= 1.6f;
				MyTransform.position -= Vector3.right * (1.6f);
			}
		}


		// The first popup appears once the tutorial state is active.
		if (UserData.tutoStep == -1 && UserData.mCharacterState == UserData.CHARACTER_STATE._TUTO)
		{
			mInGameTuto.make(UserData.tutoStep);
			UserData.tutoStep = 0;
		}


		// 튜토리얼 스텝 체크
		if (UserData.tutoStep >= 0 && UserData.tutoStep <= 3)
		{
			if (touchDown() || Input.GetKeyDown(KeyCode.Space) || (mInGameTuto.nextAuto && UserData.tutoStep == 1))
			{
				readyFrame = 0.5f;
				mInGameTuto.del(UserData.tutoStep - 1);
				mInGameTuto.make(UserData.tutoStep);
				UserData.tutoStep++;
				tutoStopAni = true;
			}
		}
		else if (UserData.tutoStep == 4)
		{
			if (subStep == 0)
			{
				if (touchDown() || Input.GetKeyDown(KeyCode.Space))
				{
					mInGameTuto.del(3);
					subStep = 1;
					UserData.mCharacterState = UserData.CHARACTER_STATE._SLIDING;
					tutoStopAni = false;
				}
			}
			else if (subStep == 1)
			{
				// Play resumes until the character passes the next marker, which freezes it with
				// the next popup.
				if (MyTransform.position.x >= mInGameTuto.viewPosX[0])
				{
					readyFrame = 0.5f;
					mInGameTuto.make(4);
					subStep = 2;
					UserData.mCharacterState = UserData.CHARACTER_STATE._TUTO;
					tutoStopAni = true;
				}
			}
			else if (subStep == 2)
			{
				if (touchDown() || Input.GetKeyDown(KeyCode.Space) || mInGameTuto.nextAuto)
				{
					UserData.tutoStep = 5;
					mInGameTuto.del(4);
					subStep = 0;
					UserData.mCharacterState = UserData.CHARACTER_STATE._SLIDING;
					tutoStopAni = false;
				}
			}
		}
		else if (UserData.tutoStep == 5)
		{
			if (subStep == 0)
			{
				if (MyTransform.position.x >= mInGameTuto.viewPosX[1])
				{
					mInGameTuto.make(5);
					subStep = 1;
					UserData.mCharacterState = UserData.CHARACTER_STATE._TUTO;
				}
			}
			else if (subStep == 1)
			{
				if (touchDown() || Input.GetKeyDown(KeyCode.Space))
				{
					mInGameTuto.del(5);
					subStep = 0;
					UserData.tutoStep = 6;
					// The tutorial's own jump; CharSliding does not check taps during the
					// tutorial.
					CharJumpStart();
				}
			}
		}
		else if (UserData.tutoStep == 6)
		{
			if (subStep == 0)
			{
				if (MyTransform.position.x >= mInGameTuto.viewPosX[2])
				{
					readyFrame = 0.5f;
					mInGameTuto.make(6);
					subStep = 1;
					UserData.mCharacterState = UserData.CHARACTER_STATE._TUTO;
					tutoStopAni = true;
				}
			}
			else if (subStep == 1)
			{
				if (touchDown() || Input.GetKeyDown(KeyCode.Space) || mInGameTuto.nextAuto)
				{
					subStep = 0;
					UserData.tutoStep = 7;
					mInGameTuto.del(6);
					UserData.mCharacterState = UserData.CHARACTER_STATE._SLIDING;
					tutoStopAni = false;
					return;
				}
			}
		}
		else if (UserData.tutoStep == 7)
		{
			if (subStep == 0)
			{
				if (MyTransform.position.x >= mInGameTuto.viewPosX[3])
				{
					mInGameTuto.make(7);
					subStep = 1;
					UserData.mCharacterState = UserData.CHARACTER_STATE._TUTO;
				}
			}
			else if (subStep == 1)
			{
				if (touchDown() || Input.GetKeyDown(KeyCode.Space))
				{
					mInGameTuto.del(7);
					subStep = 2;
					CharJumpStart();
				}
			}
			else if (subStep == 2)
			{
				// Rope lesson: after the jump, holding on a rope moves to subStep 3, and letting
				// go while on a rope shows the prompt again and freezes. In subStep 3, passing
				// viewPosX[4] finishes the step, and letting go before that shows the prompt
				// again.
				if (touch())
				{
					if (onRope != null)
						subStep = 3;
				}
				else
				{
					if (onRope != null)
					{
						mInGameTuto.make(7);
						subStep = 4;
						UserData.mCharacterState = UserData.CHARACTER_STATE._TUTO;
					}
				}
			}
			else if (subStep == 3)
			{
				if (touch())
				{
					if (MyTransform.position.x >= mInGameTuto.viewPosX[4])
					{
						UserData.tutoStep = 8;
						subStep = 0;
					}
				}
				else
				{
					if (MyTransform.position.x >= mInGameTuto.viewPosX[4])
					{
						UserData.tutoStep = 8;
						subStep = 0;
					}
					else
					{
						mInGameTuto.make(7);
						subStep = 4;
						UserData.mCharacterState = UserData.CHARACTER_STATE._TUTO;
					}
				}
			}
			else if (subStep == 4)
			{
				if (touchDown() || Input.GetKeyDown(KeyCode.Space))
				{
					mInGameTuto.del(7);
					subStep = 3;
					// Setting _ROPE again after the prompt makes the character keep hanging on the
					// rope still stored in onRope.
					UserData.mCharacterState = UserData.CHARACTER_STATE._ROPE;
				}
			}
		}
		else if (UserData.tutoStep == 8)
		{
			if (subStep == 0)
			{
				if (MyTransform.position.x >= mInGameTuto.viewPosX[5])
				{
					readyFrame = 0.5f;
					mInGameTuto.make(8);
					UserData.mCharacterState = UserData.CHARACTER_STATE._TUTO;
					tutoStopAni = true;
					subStep = 1;
				}
			}
			else if (subStep == 1)
			{
				if (touchDown() || Input.GetKeyDown(KeyCode.Space) || mInGameTuto.nextAuto)
				{
					mInGameTuto.del(8);
					UserData.mCharacterState = UserData.CHARACTER_STATE._SLIDING;
					tutoStopAni = false;
					UserData.tutoStep = 9;
					subStep = 0;
					// The gauge is drawn at double size for the next lessons and halved again when
					// step 9 ends.
					tutoLvGage.transform.localScale *= 2;
					mInGameUi.g_StealGageBack.animation.Play("LvGageFolder");
				}
			}
		}
		else if (UserData.tutoStep == 9)
		{
			if (subStep == 0)
			{
				// Step 9 repeats the rope lesson for two ropes, markers 6 to 9, with the enlarged
				// gauge.
				if (MyTransform.position.x >= mInGameTuto.viewPosX[6] + 0.5f)
				{
					mInGameTuto.make(9);
					subStep = 1;
					UserData.mCharacterState = UserData.CHARACTER_STATE._TUTO;
				}
			}
			else if (subStep == 1)
			{
				if (touchDown() || Input.GetKeyDown(KeyCode.Space))
				{
					mInGameTuto.del(7);
					subStep = 2;
					CharJumpStart();
				}
			}
			else if (subStep == 2)
			{
				if (touch())
				{
					if (onRope != null)
						subStep = 3;
				}
				else
				{
					if (onRope != null)
					{
						mInGameTuto.make(7);
						subStep = 4;
						UserData.mCharacterState = UserData.CHARACTER_STATE._TUTO;
					}
				}
			}
			else if (subStep == 3)
			{
				if (touch())
				{
					if (MyTransform.position.x >= mInGameTuto.viewPosX[7])
					{
						subStep = 5;
					}
				}
				else
				{
					if (MyTransform.position.x >= mInGameTuto.viewPosX[7])
					{
						subStep = 5;
					}
					else
					{
						mInGameTuto.make(7);
						subStep = 4;
						UserData.mCharacterState = UserData.CHARACTER_STATE._TUTO;
					}
				}
			}
			else if (subStep == 4)
			{
				if (touchDown() || Input.GetKeyDown(KeyCode.Space))
				{
					mInGameTuto.del(7);
					subStep = 3;
					UserData.mCharacterState = UserData.CHARACTER_STATE._ROPE;
				}
			}
			else if (subStep == 5)
			{
				if (MyTransform.position.x >= mInGameTuto.viewPosX[8] + 0.5f)
				{
					mInGameTuto.make(9);
					subStep = 6;
					UserData.mCharacterState = UserData.CHARACTER_STATE._TUTO;
				}
			}
			else if (subStep == 6)
			{
				if (touchDown() || Input.GetKeyDown(KeyCode.Space))
				{
					mInGameTuto.del(7);
					subStep = 7;
					CharJumpStart();
				}
			}
			else if (subStep == 7)
			{
				if (touch())
				{
					if (onRope != null)
						subStep = 8;
				}
				else
				{
					if (onRope != null)
					{
						mInGameTuto.make(7);
						subStep = 9;
						UserData.mCharacterState = UserData.CHARACTER_STATE._TUTO;
					}
				}
			}
			else if (subStep == 8)
			{
				if (touch())
				{
					if (MyTransform.position.x >= mInGameTuto.viewPosX[9])
					{
						UserData.tutoStep = 10;
						subStep = 0;
						tutoLvGage.transform.localScale /= 2;
					}
				}
				else
				{
					if (MyTransform.position.x >= mInGameTuto.viewPosX[9])
					{
						UserData.tutoStep = 10;
						subStep = 0;
						tutoLvGage.transform.localScale /= 2;
					}
					else
					{
						mInGameTuto.make(7);
						subStep = 9;
						UserData.mCharacterState = UserData.CHARACTER_STATE._TUTO;
					}
				}
			}
			else if (subStep == 9)
			{
				if (touchDown() || Input.GetKeyDown(KeyCode.Space))
				{
					mInGameTuto.del(7);
					subStep = 7;
					UserData.mCharacterState = UserData.CHARACTER_STATE._ROPE;
				}
			}
		}
		else if (UserData.tutoStep == 10)
		{
			if (subStep == 0)
			{
				if (MyTransform.position.x >= mInGameTuto.viewPosX[10])
				{
					readyFrame = 0.5f;
					mInGameTuto.make(10);
					UserData.mCharacterState = UserData.CHARACTER_STATE._TUTO;
					tutoStopAni = true;
					subStep = 1;
				}
			}
			else if (subStep == 1)
			{
				if (touchDown() || Input.GetKeyDown(KeyCode.Space) || mInGameTuto.nextAuto)
				{
					mInGameTuto.del(10);
					UserData.mCharacterState = UserData.CHARACTER_STATE._SLIDING;
					tutoStopAni = false;
					UserData.tutoStep = 11;
					subStep = 0;
				}
			}
		}
		else if (UserData.tutoStep == 11)
		{
			if (subStep == 0)
			{
				if (MyTransform.position.x >= mInGameTuto.viewPosX[11])
				{
					// Sets stealPower to 900 before the grab lesson.
					mGameUI.stealPower = 900;
					mInGameTuto.make(11);
					subStep = 1;
					tutoLvGage.transform.localScale *= 2;
					UserData.mCharacterState = UserData.CHARACTER_STATE._TUTO;
				}
			}
			else if (subStep == 1)
			{
				// In step 11 the state switches to _STEAL on a tap or touch and back to _TUTO
				// otherwise, so the run moves on only while the player acts.
				if (touchDown() || Input.GetKeyDown(KeyCode.Space))
				{
					UserData.mCharacterState = UserData.CHARACTER_STATE._STEAL;
					subStep = 2;
				}
				else
				{
					UserData.mCharacterState = UserData.CHARACTER_STATE._TUTO;
				}
			}
			else
			{
				if (MyTransform.position.x >= mInGameTuto.viewPosX[12])
				{
					mInGameTuto.del(11);
					UserData.tutoStep = 12;
					subStep = 0;
					tutoLvGage.transform.localScale /= 2;
					UserData.mCharacterState = UserData.CHARACTER_STATE._STEAL;
				}
				else if (touch() || Input.GetKeyDown(KeyCode.Space))
				{
					UserData.mCharacterState = UserData.CHARACTER_STATE._STEAL;
				}
				else
				{
					UserData.mCharacterState = UserData.CHARACTER_STATE._TUTO;
				}
			}
		}
		else if (UserData.tutoStep == 12)
		{
			if (subStep == 0)
			{
				if (MyTransform.position.x >= mInGameTuto.viewPosX[13])
				{
					mGameUI.stealPower = 900;
					readyFrame = 0.5f;
					mInGameTuto.make(12);
					UserData.mCharacterState = UserData.CHARACTER_STATE._TUTO;
					tutoStopAni = true;
					subStep = 1;
				}
			}
			else if (subStep == 1)
			{
				if (touchDown() || Input.GetKeyDown(KeyCode.Space) || mInGameTuto.nextAuto)
				{
					mInGameTuto.del(12);
					UserData.mCharacterState = UserData.CHARACTER_STATE._SLIDING;
					tutoStopAni = false;
					UserData.tutoStep = 13;
					subStep = 0;
				}
			}
		}
		else if (UserData.tutoStep == 13)
		{
			if (subStep == 0)
			{
				if (MyTransform.position.x >= mInGameTuto.viewPosX[14])
				{
					mInGameTuto.make(13);
					subStep = 1;
					tutoLvGage.transform.localScale *= 2;
					UserData.mCharacterState = UserData.CHARACTER_STATE._TUTO;
				}
			}
			else if (subStep == 1)
			{
				// tutoSafeBox counts the tutorial boxes opened. While fewer than three are open,
				// the prompt comes back each time x passes viewPosX[14] plus 2 for each box
				// opened; three boxes or reaching viewPosX[15] finishes the step.
				if (touch())
				{
					UserData.mCharacterState = UserData.CHARACTER_STATE._STEAL;
				}
				else if (tutoSafeBox == 3)
				{
					UserData.mCharacterState = UserData.CHARACTER_STATE._STEAL;
					subStep = 2;
				}
				else
				{
					if (MyTransform.position.x >= mInGameTuto.viewPosX[14] + tutoSafeBox * 2)
					{
						mInGameTuto.make(13);
						UserData.mCharacterState = UserData.CHARACTER_STATE._TUTO;
					}
				}

				if (MyTransform.position.x >= mInGameTuto.viewPosX[15])
				{
					subStep = 2;
				}
			}
			else
			{
				if (MyTransform.position.x >= mInGameTuto.viewPosX[15])
				{
					mInGameTuto.del(13);
					UserData.tutoStep = 14;
					subStep = 0;
					tutoLvGage.transform.localScale /= 2;
				}
			}
		}
		else if (UserData.tutoStep == 14)
		{
			if (subStep == 0)
			{
				if (MyTransform.position.x >= mInGameTuto.viewPosX[16])
				{
					readyFrame = 0.5f;
					mInGameTuto.make(14);
					UserData.mCharacterState = UserData.CHARACTER_STATE._TUTO;
					tutoStopAni = true;
					subStep = 1;
				}
			}
			else if (subStep == 1)
			{
				if (touchDown() || Input.GetKeyDown(KeyCode.Space) || mInGameTuto.nextAuto)
				{
					mInGameTuto.del(14);
					UserData.mCharacterState = UserData.CHARACTER_STATE._SLIDING;
					tutoStopAni = false;
					UserData.tutoStep = 15;
					subStep = 0;
				}
			}
		}
		else if (UserData.tutoStep == 15)
		{
			if (subStep == 0)
			{
				if (MyTransform.position.x >= mInGameTuto.viewPosX[17])
				{
					mInGameTuto.make(15);
					subStep = 1;
					UserData.mCharacterState = UserData.CHARACTER_STATE._TUTO;
				}
			}
			else if (subStep == 1)
			{
				if (touchDown() || Input.GetKeyDown(KeyCode.Space))
				{
					mInGameTuto.del(15);
					subStep = 2;
					CharJumpStart();
				}
			}
			else if (subStep == 2)
			{
				if (MyTransform.position.x >= mInGameTuto.viewPosX[18])
				{
					mInGameTuto.make(15);
					subStep = 3;
					UserData.mCharacterState = UserData.CHARACTER_STATE._TUTO;
				}
			}
			else if (subStep == 3)
			{
				if (touchDown() || Input.GetKeyDown(KeyCode.Space))
				{
					mInGameTuto.del(15);
					subStep = 4;
					CharJumpStart();
				}
			}
			else if (subStep == 4)
			{
				if (MyTransform.position.x >= mInGameTuto.viewPosX[19])
				{
					mInGameTuto.make(15);
					subStep = 5;
					UserData.mCharacterState = UserData.CHARACTER_STATE._TUTO;
				}
			}
			else if (subStep == 5)
			{
				if (touchDown() || Input.GetKeyDown(KeyCode.Space))
				{
					mInGameTuto.del(15);
					subStep = 0;
					UserData.tutoStep = 16;
					CharJumpStart();
				}
			}
		}
		else if (UserData.tutoStep == 16)
		{
			if (subStep == 0)
			{
				if (MyTransform.position.x >= mInGameTuto.viewPosX[20])
				{
					readyFrame = 0.5f;
					mInGameTuto.make(16);
					subStep = 1;
					UserData.mCharacterState = UserData.CHARACTER_STATE._TUTO;
					tutoStopAni = true;
				}
			}
			else if (subStep == 1)
			{
				if (touchDown() || Input.GetKeyDown(KeyCode.Space) || mInGameTuto.nextAuto)
				{
					mInGameTuto.del(16);
					subStep = 0;
					UserData.tutoStep = 17;
					UserData.mCharacterState = UserData.CHARACTER_STATE._SLIDING;
					tutoStopAni = false;
				}
			}
		}
		else if (UserData.tutoStep == 17)
		{
			if (subStep == 0)
			{
				if (MyTransform.position.x >= mInGameTuto.viewPosX[21])
				{
					mGameUI.stealPower = 900;
					mInGameUi.g_Mission_clear.transform.parent.localScale *= 2;
					mInGameUi.g_Mission_clear.transform.parent.localPosition = new Vector3(178, -190, -5);
					mInGameTuto.make(13);
					subStep = 1;
					tutoLvGage.transform.localScale *= 2;
					UserData.mCharacterState = UserData.CHARACTER_STATE._TUTO;

					// If the mission's item count is already reached, the prompt is removed at
					// once and the run goes on.
					if (UserData.nowMissionNum >= txtDataLoad.mMissionData[0][0].getItemNum)
					{
						mInGameTuto.del(13);
						subStep = 2;
						UserData.mCharacterState = UserData.CHARACTER_STATE._SLIDING;
					}
				}
			}
			else if (subStep == 1)
			{
				if (touch() || Input.GetKeyDown(KeyCode.Space))
				{
					mInGameTuto.del(13);
                    if (UserData.nowMissionNum >= txtDataLoad.mMissionData[0][0].getItemNum)
					{
						subStep = 2;
						UserData.mCharacterState = UserData.CHARACTER_STATE._SLIDING;
					}
					else
					{
						UserData.mCharacterState = UserData.CHARACTER_STATE._STEAL;
					}
				}
				else
				{
					mInGameTuto.make(13);
					UserData.mCharacterState = UserData.CHARACTER_STATE._TUTO;
				}
			}
			else
			{
				if (MyTransform.position.x >= mInGameTuto.viewPosX[22])
				{
					// The mission panel goes back to its normal size and position.
					mInGameUi.g_Mission_clear.transform.parent.localScale /= 2;
					mInGameUi.g_Mission_clear.transform.parent.localPosition = new Vector3(104, -153, -5);
					UserData.tutoStep = 18;
					subStep = 0;
					tutoLvGage.transform.localScale /= 2;
				}
			}
		}
		else if (UserData.tutoStep == 18)
		{
			if (subStep == 0)
			{
				// 보너스 스테이지로
				if (MyTransform.position.x >= mInGameTuto.viewPosX[23])
				{
					mInGameUi.te_fadeInout.transform.localPosition = new Vector3(0, 0, -40);
					
					mInGameUi.g_ShowTime_txt.SetActive(false);
					if (UserData.mNetMain != null &&
						!UserData.b_tutoRePlay)
					{
						Plugins.Instance.IgawAdbrix_firstTimeExperience("tut_end");
					
                        UserData.mNetMain.SendGameOverCS(0, 
                                                        txtDataLoad.mMissionData[0][0].index,
						                                 true, 
						                                 0, 0, 0, 0, 0, false);
					}
					
					// mPreState is set so CharBouns keeps the current motion during the
					// transformation, and the position and camera height are saved for the return.
					UserData.mPreState = UserData.mCharacterState;
					UserData.mCharacterState = UserData.CHARACTER_STATE._BONUS;
					UserData.mBONUS_STATE = UserData.BONUS_STATE._BIRTH;
					UserData.boundPreX = MyTransform.position;
                    UserData.boundPreCamY = mCameraMove.CharCamera.transform.position.y;
					
					subStep = 1;
				}
			}
			else if (subStep == 1)
			{
				// Waits for the tutorial branch of CharBouns to set _LAND, then shows the closing
				// popup.
				if (UserData.mBONUS_STATE == UserData.BONUS_STATE._LAND)
				{
					UserData.mBONUS_STATE = UserData.BONUS_STATE._NONE;
					UserData.mCharacterState = UserData.CHARACTER_STATE._TUTO;
					mInGameTuto.make(18);

					subStep = 2;
				}
			}
			else if (subStep == 2)
			{
				// The last tap ends the tutorial, saves with b_firstPlay set, and loads the menu;
				// a replay first clears the replay flags and goes back to NextMapIndex.
				if (touchDown() || Input.GetKeyDown(KeyCode.Space))
				{
                    UserData.tutoStep = 19;
					UserData.b_tutoPlay = false;
					UserData.b_firstPlay = true;
					UserData.save();
					UserData.nowMapIndex = 1;

					if (UserData.b_tutoRePlay)
					{
						UserData.b_firstPlay = false;
						UserData.b_tutoPlay = false;
						UserData.b_tutoRePlay = false;

						if (UserData.mNetMain != null)
						{
							UserData.mNetMain.gameBreak = true;
						}
						UserData.nowMapIndex = UserData.NextMapIndex;
						Application.LoadLevel("menu0403");
					}
					else
						Application.LoadLevel("menu0403");
				}
			}
		}
		else if (UserData.tutoStep == 19)
		{
		}

		// Once x passes -381.777 after step 1, the tutorial ends. The flags are cleared and saved;
		// a replay returns to the menu, and otherwise SendGameStartCS is called if a network
		// client exists and the Game scene loads.
		if (transform.position.x > -381.777f && UserData.tutoStep >= 1)
		{
			UserData.tutoStep = 19;
			UserData.b_tutoPlay = false;
			UserData.b_firstPlay = false;
			UserData.save();
            UserData.nowMapIndex = 1;
            if(UserData.b_tutoRePlay)
            {
                UserData.b_tutoRePlay = false;

                if(UserData.mNetMain != null)
                {
                    UserData.mNetMain.gameBreak = true;
                }
				UserData.nowMapIndex = UserData.NextMapIndex;
				Application.LoadLevel("menu0403");
            }
            else
            {
                if (UserData.mNetMain != null)
                {
                    UserData.mNetMain.SendGameStartCS(false, false);
                }
                Application.LoadLevel("Game");
            }
		}
	}
	/// <summary>
	/// Gathers every collider within 0.4 of the character on the layers in mask -769, which is all
	/// layers except 8 and 9, and passes each to OnTriggerEnter. Item and trap handling therefore
	/// runs for every overlap every frame, not only on physics trigger entry.
	/// </summary>
	void HitEnter()
	{
		Collider[] hits = Physics.OverlapSphere(MyTransform.position, 0.4f, -769);

		foreach (Collider hit in hits)
		{
			OnTriggerEnter(hit);
		}
	}

	/// <summary>
	/// Wall and floor collision for this frame's move. It first casts from prePos along the motion
	/// against layer 9, and on a hit backs off to hitDis short of the hit, setting xStop when
	/// something lies just to the right, then lets hitGround decide landing. With no hit, it checks
	/// layer-9 colliders within hitDis and pushes the character left by one frame's step when it is
	/// blocked.
	/// </summary>
	void HitBack()
	{
		if (UserData.mCharacterState == UserData.CHARACTER_STATE._BONUS) return;

		float bAcc = slidingSpeed * deltaTime * 30;
		hitPoint = MyTransform.position - prePos;

		// 라인캐스팅으로 어떤 부딪힐수있는지 먼저검사
		RaycastHit hit;
		Ray rayy = new Ray(prePos, hitPoint);
		// hitPoint is stored as the reverse of the motion, a unit vector pointing back toward
		// where the character came from.
		hitPoint = -Vector3.Normalize(hitPoint);
		float rayDistance = Vector3.Distance(prePos, MyTransform.position);
		if (Physics.Raycast(rayy, out hit, rayDistance, 1 << 9))
		{
			hitPoint = MyTransform.position - hit.point;
			hitPoint = -Vector3.Normalize(hitPoint);
			if (xStop)
			{
				// Already blocked: back off along the hit line, but keep x at prePos.x.
				MyTransform.position = prePos - (hitPoint * (hit.distance - hitDis));
				MyTransform.position = new Vector3(prePos.x, MyTransform.position.y, MyTransform.position.z);
			}
			else
			{
				RaycastHit hit2;
				Ray rayy2 = new Ray(MyTransform.position, Vector3.down);
				if (Physics.Raycast(rayy2, out hit2, 10))
				{

				}
				Vector3 tempPos = prePos - (hitPoint * (hit.distance - hitDis));
				// If something lies ahead within 0.3, the full back-off is applied and the
				// character is blocked; otherwise only y and z are corrected, so it keeps moving
				// forward over the edge.
				if (rightGroundCheck())
				{
					Util.Log("hitmove2xStop");
					MyTransform.position = tempPos;
					xStop = true;
				}
				else
				{
					Util.Log("hitmove2");
					MyTransform.position = new Vector3(MyTransform.position.x, tempPos.y, tempPos.z);
				}
			}

			// 굴뚝 예외처리
			if (UserData.mCharacterState == UserData.CHARACTER_STATE._JUMP &&
				jumpUping == true &&
				hit.point.y < MyTransform.position.y)
			{

			}
			else
			{
				// Contacts behind the character (at lower x) while rising or sliding do not go to
				// hitGround.
				if (UserData.mCharacterState == UserData.CHARACTER_STATE._JUMP &&
				jumpUping == true &&
				hit.point.x < MyTransform.position.x)
				{

				}
				else if (UserData.mCharacterState == UserData.CHARACTER_STATE._SLIDING &&
					hit.point.x < MyTransform.position.x)
				{

				}
				else
				{
					hitGround(hit.transform.gameObject);
				}
			}
			return;
		}
		else
		{
			// No hit along the path: look for layer-9 colliders overlapping within hitDis.
			Collider[] hits = Physics.OverlapSphere(MyTransform.position, hitDis, 1 << 9);

			foreach (Collider hit2 in hits)
			{
				Vector3 col = hit2.ClosestPointOnBounds(MyTransform.position);
				col = new Vector3(col.x, col.y, 0);

				// Direction from the collider's closest point back to prePos. The cast below
				// checks that the collider really lies on that line.
				hitPoint = Vector3.Normalize(prePos - col);

				RaycastHit hit3;
				Ray rayy3 = new Ray(prePos, -hitPoint);
				if (Physics.Raycast(rayy3, out hit3, Mathf.Infinity, 1 << 9))
				{
					// 굴뚝 예외처리
					if (UserData.mCharacterState == UserData.CHARACTER_STATE._JUMP &&
									hit3.point.x < MyTransform.position.x)
					{

					}
					else
					{
						if (xStop)
						{
							// Already blocked: push left by one frame's step only when the
							// collider is ahead of the character.
							if (col.x > MyTransform.position.x)
							{
								Util.Log("hitmove3");
								if (mItemFuc.b_fly)
									MyTransform.position += Vector3.left * bAcc;
								else
									MyTransform.position += Vector3.left * bAcc;
							}
						}
						else
						{
							if (rightGroundCheck(2))
							{
								Util.Log("hitmove4");
								if (col.x > MyTransform.position.x)
								{
									MyTransform.position += Vector3.left * bAcc;
								}
							}
							else
							{
								Util.Log("hitmove5");
								// Nothing within 2 ahead, so the overlap is not treated as a wall
								// and the loop ends without blocking.
								break;
							}
							xStop = true;
						}

						hitGround(hit2.transform.gameObject);
					}
					break;
				}
				else
				{
					Util.Log("hitmove6");
					break;
				}
			}
		}
	}

	/// <summary>
	/// Hides the magnet effect, if one exists.
	/// </summary>
	public void effEnd()
	{
		if (ResourcesCon.magnetEff != null)
		{
			ResourcesCon.magnetEff.SetActive(false);
		}
	}

	/// <summary>
	/// Coroutine that shows the pickup banner with spriteID. If a banner is already animating it is
	/// faded out, and the coroutine waits in 0.1 s steps until its alpha is 0.1 or lower, fading it
	/// again if needed. It then restarts GetItemEffAni at full alpha with the new sprite.
	/// b_getItemEff is true while it waits.
	/// </summary>
	public IEnumerator getItemEff(int spriteID)
	{
		TransEff mTransEff = mInGameUi.s_getItemEff.GetComponent<TransEff>();

		if (mInGameUi.s_getItemEff.gameObject.animation.isPlaying &&
			mInGameUi.s_getItemEff.gameObject.activeSelf)
		{
			mInGameUi.s_getItemEff.gameObject.transform.localScale = Vector3.one;
			mInGameUi.s_getItemEff.gameObject.animation.Stop("GetItemEffAni");
			mTransEff.ApplyOff(0.5f);
		}

		while (mInGameUi.s_getItemEff.color.a > 0.1f &&
			mInGameUi.s_getItemEff.gameObject.activeSelf)
		{
			yield return new WaitForSeconds(0.1f);
		}

		if (mTransEff.alpha > 0.1f)
		{
			mInGameUi.s_getItemEff.gameObject.animation.Stop("GetItemEffAni");
			mTransEff.Apply(0);
		}
		bool b_del = false;

		b_getItemEff = true;

		while (true)
		{
			if (mTransEff.alpha > 0.1f && mInGameUi.s_getItemEff.gameObject.activeSelf)
			{
				if (!b_del)
				{
					mInGameUi.s_getItemEff.gameObject.animation.Stop("GetItemEffAni");
					mTransEff.ApplyOff(0.3f);
					b_del = true;
				}
				yield return new WaitForSeconds(0.1f);
			}
			else
			{
				mTransEff.alpha = 1;

				mInGameUi.s_getItemEff.gameObject.animation.Play("GetItemEffAni");
				mInGameUi.s_getItemEff.SetSprite(spriteID);
				mInGameUi.s_getItemEff.gameObject.SetActive(true);
				mInGameUi.s_getItemEff.transform.localPosition = Vector3.one;
				break;
			}
		}


		b_getItemEff = false;
	}

	/// <summary>
	/// Handles contacts, whether from a physics trigger or from HitEnter's overlap scan. Objects
	/// tagged Coin are sorted by name into scores, effects and item powers, then moved 100 left and
	/// deactivated, except lucky and MoveStar, which return before that. Glass breaks, or in the
	/// bonus splits in two. Trap goes to hitTrap, and CamControl and ChangeBg act once per object.
	/// In the bonus, only _RUN gets past the first check.
	/// </summary>
	void OnTriggerEnter(Collider hit)
	{
		if (UserData.mCharacterState == UserData.CHARACTER_STATE._BONUS
			&& UserData.mBONUS_STATE != UserData.BONUS_STATE._RUN) return;

		// 코인일때
		if (hit.CompareTag("Coin"))
		{
			if (hit.name == "Coin" || hit.name == "Coin5" ||
				hit.name == "CoinA" || hit.name == "CoinB")
			{
				mGameUI.AddScore(hit.gameObject);
				if (!UserData.LowEff)
				{
					if (hit.name == "Coin")
					{
						ResourcesCon.moneyEff.transform.position = hit.transform.position;
						ParticleSystem pse = ResourcesCon.moneyEff.GetComponent<ParticleSystem>();
						pse.Play(true);
					}
					else if (hit.name == "Coin5")
					{
						ResourcesCon.money5Eff.transform.position = hit.transform.position;
						ParticleSystem pse = ResourcesCon.money5Eff.GetComponent<ParticleSystem>();
						pse.Play(true);
					}
					else if (hit.name == "CoinB" || hit.name == "CoinA")
					{
						ResourcesCon.money5Eff.transform.position = hit.transform.position;
						ParticleSystem pse = ResourcesCon.money5Eff.GetComponent<ParticleSystem>();
						pse.Play(true);
					}
				}
				if (UserData.EffSound)
					ResourcesCon.coinSound.Play();
			}
			else if (hit.name == "Coin10")
			{
				mGameUI.AddScore(hit.gameObject);
				if (!UserData.LowEff)
				{

					ResourcesCon.moneyEff.transform.position = hit.transform.position;
					ParticleSystem pse = ResourcesCon.moneyEff.GetComponent<ParticleSystem>();
					pse.Play(true);
				}
				if (UserData.EffSound)
					ResourcesCon.coinSound.Play();
			}
			else if (hit.name == "Jewel")
			{
				mGameUI.AddScore(hit.gameObject);
				if (!UserData.LowEff)
				{
					GameObject g_big0 = (GameObject)Instantiate(ResourcesCon.bigMoneyEff0);
					g_big0.transform.GetChild(1).gameObject.SetActive(false);
					g_big0.transform.position = hit.transform.position;
					Destroy(g_big0, 2);
				}
				if (UserData.EffSound)
					ResourcesCon.coinSound.Play();
			}
			else if (hit.name == "Dallar")
			{
				mGameUI.AddScore(hit.gameObject);
				if (!UserData.LowEff)
				{
					// Dallar effects come from a pool of 15 that is reused in turn. With low
					// effects on, the pickup object is destroyed instead.
					GameObject g_big0 = ResourcesCon.DallarEff[dallarEffIndex];
					if (g_big0 != null)
					{
						g_big0.transform.position = hit.transform.position;

						StartCoroutine(Util.coTweenAlphaTo(g_big0.transform, DallarWhiteTime, 0));
					}

					dallarEffIndex++;
					if (dallarEffIndex >= 15) dallarEffIndex = 0;
				}
				else
				{
					Destroy(hit.gameObject);
				}

				if (UserData.EffSound)
					ResourcesCon.coinSound.Play();
			}

			else if (hit.name == "LVCoin" || hit.name == "LVFriut")
			{
				// Hpup  effect
				mGameUI.AddstealHealty(mGameUI.AddScore(hit.gameObject));

				if (UserData.EffSound)
					ResourcesCon.getItemSound.Play();

				if (!UserData.LowEff)
				{
					if (hit.name == "LVFriut")
					{
						ResourcesCon.c_i_poco_it_fruit.transform.position = hit.transform.position;
						ParticleSystem pse = ResourcesCon.c_i_poco_it_fruit.GetComponent<ParticleSystem>();
						pse.Play(true);
					}
					else
					{
						ResourcesCon.coinEff0.transform.position = hit.transform.position;
						ParticleSystem pse = ResourcesCon.coinEff0.GetComponent<ParticleSystem>();
						pse.Play(true);
					}
					// 코인 이팩트
				}
			}
			else if (hit.name == "PullItem")
			{
				// 이펙트 시작
				if (ResourcesCon.magnetEff != null)
				{
					ResourcesCon.magnetEff.SetActive(true);
					ResourcesCon.magnetEff.transform.position = MyTransform.position + new Vector3(0, 0, 0.01f);
					ResourcesCon.magnetEff.transform.parent = MyTransform;
					ParticleSystem pse = ResourcesCon.magnetEff.GetComponent<ParticleSystem>();
					pse.Play(true);
				}

				mItemFuc.pullStart(mGameUI.AddScore(hit.gameObject));
				if (!UserData.LowEff)
					StartCoroutine(getItemEff(38));

				if (UserData.EffSound)
					ResourcesCon.getItemSound.Play();
			}
			else if (hit.name == "Bulls") // 오버 클럭
			{
				// 이펙트 시작
				if (ResourcesCon.magnetEff != null)
				{
					ResourcesCon.magnetEff.SetActive(true);
					ResourcesCon.magnetEff.transform.position = MyTransform.position + new Vector3(0, 0, 0.01f);
					ResourcesCon.magnetEff.transform.parent = MyTransform;
					ParticleSystem pse = ResourcesCon.magnetEff.GetComponent<ParticleSystem>();
					pse.Play(true);
				}
				// 아이템 획득 길이 상승
				mItemFuc.pullStart(10);
				mGameUI.AddstealHealty(50);
				if (!UserData.LowEff)
					StartCoroutine(getItemEff(38));

				if (UserData.EffSound)
					ResourcesCon.getItemSound.Play();
			}
			else if (hit.name == "FoxBarrier") // 바리어
			{
				// A FoxBarrier adds one barrier layer only while b_foxBarrier is false. hitTrap
				// clears it when a barrier absorbs a hit, so a second pickup before then adds
				// nothing.
				if (!b_foxBarrier)
				{
					if (!UserData.LowEff)
						StartCoroutine(ResourcesCon.mCharMove.getItemEff(94));

					mItemFuc.b_barrier++;
					makeBarrier();
					b_foxBarrier = true;
				}

				if (UserData.EffSound)
					ResourcesCon.getItemSound.Play();
			}
			else if (hit.name == "GiftBox")
			{
				int btest = Random.Range(0, 100);
				// Weighted roll over six outcomes. An integer roll from 0 to 99 falls into the
				// running bounds 15, 32, 49, 66, 83 and 100; a roll of 40 gives index 2.
				int[] giftBoxRatio = { 15, 17, 17, 17, 17, 17 };
				int addR = 0;
				int giftBoxRatioIndex = 0;
				for (int i = 0; i < giftBoxRatio.Length; i++)
				{
					addR += giftBoxRatio[i];
					if (btest < addR)
					{
						giftBoxRatioIndex = i;
						break;
					}
				}
				if (giftBoxRatioIndex == 0)
				{
					mItemFuc.flyStart(3);
					if (!UserData.LowEff)
						StartCoroutine(getItemEff(37));
					// Flying lifts the character 0.1 and switches to sprite 14.
					MyTransform.position += Vector3.up * 0.1f;
					sprite.SetSprite(14);

					if (UserData.EffSound)
						ResourcesCon.getItemSound.Play();
				}
				else if (giftBoxRatioIndex == 1)
				{
					// 이펙트 시작
					if (ResourcesCon.magnetEff != null)
					{
						ResourcesCon.magnetEff.SetActive(true);
						ResourcesCon.magnetEff.transform.position = MyTransform.position + new Vector3(0, 0, 0.01f);
						ResourcesCon.magnetEff.transform.parent = MyTransform;
						ParticleSystem pse = ResourcesCon.magnetEff.GetComponent<ParticleSystem>();
						pse.Play(true);
					}

					mItemFuc.pullStart(3);
					if (!UserData.LowEff)
						StartCoroutine(getItemEff(38));

					if (UserData.EffSound)
						ResourcesCon.getItemSound.Play();
				}
				else if (giftBoxRatioIndex == 2) // 떡볶이
				{
					mItemFuc.chiliStart(3);
					if (UserData.EffSound)
						ResourcesCon.getItemSound.Play();

					if (!UserData.LowEff)
						StartCoroutine(getItemEff(80));
				}
				else if (giftBoxRatioIndex == 3) // 운
				{
					// The luck effect starts with the gift box object and the value AddScore
					// returns for it.
					mItemFuc.luckyStart(hit.gameObject, mGameUI.AddScore(hit.gameObject));
					if (UserData.EffSound)
						ResourcesCon.getItemSound.Play();
					if (!UserData.LowEff)
						StartCoroutine(getItemEff(81));
				}
				else if (giftBoxRatioIndex == 4) // 무적
				{
					mItemFuc.NotfallStart(mGameUI.AddScore(hit.gameObject));
					if (!UserData.LowEff)
						StartCoroutine(getItemEff(39));

					if (UserData.EffSound)
						ResourcesCon.getItemSound.Play();
				}
				else if (giftBoxRatioIndex == 5) // 함정 박스
				{
					// The trap box changes traps in the same way as the TrapChange pickup below.
					if (ResourcesCon.trapChangeEff != null)
					{
						ResourcesCon.trapChangeEff.transform.position = MyTransform.position;
						ResourcesCon.trapChangeEff.transform.parent = MyTransform;
						ParticleSystem pse = ResourcesCon.trapChangeEff.GetComponent<ParticleSystem>();
						pse.Play(true);
					}

					mGameUI.AddScore(hit.gameObject);
					mItemFuc.TrapChangeStart();
					if (!UserData.LowEff)
						StartCoroutine(getItemEff(40));

					if (UserData.EffSound)
						ResourcesCon.getItemSound.Play();
				}
			}
			else if (hit.name == "TrapChange") // 오파츠 옐로우
			{


				if (ResourcesCon.trapChangeEff != null)
				{
					ResourcesCon.trapChangeEff.transform.position = MyTransform.position;
					ResourcesCon.trapChangeEff.transform.parent = MyTransform;
					ParticleSystem pse = ResourcesCon.trapChangeEff.GetComponent<ParticleSystem>();
					pse.Play(true);
				}

				mGameUI.AddScore(hit.gameObject);
				mItemFuc.TrapChangeStart();
				if (!UserData.LowEff)
					StartCoroutine(getItemEff(40));

				if (UserData.EffSound)
					ResourcesCon.getItemSound.Play();
			}
			else if (hit.name == "Heal" || hit.name == "Heal/2") // 오파츠 그린
			{
				ResourcesCon.timeEff.transform.position = MyTransform.position;
				ResourcesCon.timeEff.transform.parent = MyTransform;
				ParticleSystem pse = ResourcesCon.timeEff.GetComponent<ParticleSystem>();
				pse.Play(true);

				print(mGameUI.staminaGageValue);
				// A Heal/2 pickup restores half the value AddScore returns.
				if (hit.name == "Heal/2")
					mGameUI.HealStamina(mGameUI.AddScore(hit.gameObject) / 2);
				else
					mGameUI.HealStamina(mGameUI.AddScore(hit.gameObject));

				print(mGameUI.staminaGageValue);

				if (!UserData.LowEff)
					StartCoroutine(getItemEff(13));

				if (UserData.EffSound)
					ResourcesCon.getItemSound.Play();
			}
			else if (hit.name == "NotFall") // 오파츠 레드
			{
				mItemFuc.NotfallStart(mGameUI.AddScore(hit.gameObject));
				if (!UserData.LowEff)
					StartCoroutine(getItemEff(39));

				if (UserData.EffSound)
					ResourcesCon.getItemSound.Play();
			}
			else if (hit.name == "Fly") // 오파츠 블루
			{
				mItemFuc.flyStart(mGameUI.AddScore(hit.gameObject));
				if (!UserData.LowEff)
					StartCoroutine(getItemEff(37));
				MyTransform.position += Vector3.up * 0.1f;
				sprite.SetSprite(14);

				if (UserData.EffSound)
					ResourcesCon.getItemSound.Play();
			}
			else if (hit.name == "ballonItem")
			{
				mGameUI.AddScore(hit.gameObject);
				mGameUI.getBouns();
				if (UserData.EffSound)
					ResourcesCon.getItemSound.Play();

				// Renamed so any later contact with the same object does not count it again.
				hit.name = "ballonItemGeted";
			}
			else if (hit.name == "lucky")
			{
				mItemFuc.luckyStart(hit.gameObject, mGameUI.AddScore(hit.gameObject));
				if (UserData.EffSound)
					ResourcesCon.getItemSound.Play();
				if (!UserData.LowEff)
					StartCoroutine(getItemEff(81));
				// Returns before the removal at the end of this branch, leaving the object active
				// for luckyStart.
				return;
			}
			else if (hit.name == "chili" || hit.name == "DrHell")
			{
				if (hit.name == "DrHell")
				{
					mItemFuc.DrHellStart(3);

					if (UserData.EffSound)
						ResourcesCon.getItemSound.Play();
				}
				else
				{
					mItemFuc.chiliStart(mGameUI.AddScore(hit.gameObject));
					if (UserData.EffSound)
						ResourcesCon.getItemSound.Play();

					if (!UserData.LowEff)
						StartCoroutine(getItemEff(80));
				}
			}
			else if (hit.name == "lightning")
			{
				mItemFuc.lightningStart();
				if (UserData.EffSound)
					ResourcesCon.getItemSound.Play();
			}
			else if (hit.name == "invisible") // 오파츠 네이비
			{
				ResourcesCon.InvisibleEff.transform.position = MyTransform.position;
				ResourcesCon.InvisibleEff.transform.parent = MyTransform;
				ParticleSystem pse = ResourcesCon.InvisibleEff.GetComponent<ParticleSystem>();
				pse.Play(true);

				mItemFuc.invisibleStart(mGameUI.AddScore(hit.gameObject));
				if (UserData.EffSound)
					ResourcesCon.getItemSound.Play();

				if (!UserData.LowEff)
					StartCoroutine(getItemEff(79));
			}
			else if (hit.name == "Emerald")
			{
				// The Emerald gives two seconds of notfall and scores the equipped balloon's third
				// ability value, plus the DiamondScoreAdd ability. The text effect is picked by
				// size: above 10000, above 5000, or otherwise.
				int ballonIndex = txtDataLoad.mballonData[UserData.nowBallon].ID;
				int ballonUg = txtDataLoad.mballonData[UserData.nowBallon].upGrade;
				ResourcesCon.mItemFuc.NotfallStart(2f);

				mGameUI.AddScore((int)txtDataLoad.mballonData[ballonIndex].Ability[ballonUg, 2]);

				// 어빌리티 적용
				if (ResourcesCon.mItemFuc.abilityCheck(ABILLTY._DiamondScoreAdd))
				{
					mGameUI.AddScore((int)ResourcesCon.mItemFuc.abilityValue(ABILLTY._DiamondScoreAdd));
				}

				GameObject tesetG = (GameObject)Instantiate(ResourcesCon.bigMoneyEff0);
				tesetG.transform.position = hit.transform.position + new Vector3(0, 0, -10f);

				int bigMoneyEffScore = (int)txtDataLoad.mballonData[ballonIndex].Ability[ballonUg, 2];

				if (ResourcesCon.mItemFuc.abilityCheck(ABILLTY._DiamondScoreAdd))
				{
					bigMoneyEffScore += (int)ResourcesCon.mItemFuc.abilityValue(ABILLTY._DiamondScoreAdd);
				}

				GameObject tesetGTxt;
				if (bigMoneyEffScore > 10000)
				{
					tesetGTxt = (GameObject)Instantiate(ResourcesCon.bigMoneyEffText2);
				}
				else if (bigMoneyEffScore > 5000)
				{
					tesetGTxt = (GameObject)Instantiate(ResourcesCon.bigMoneyEffText1);
				}
				else
				{
					tesetGTxt = (GameObject)Instantiate(ResourcesCon.bigMoneyEffText0);
				}

				tesetGTxt.name = "1234";
				tesetGTxt.transform.parent = tesetG.transform;
				tesetGTxt.transform.localEulerAngles = new Vector3(90, 0, 0);
				tesetGTxt.transform.localPosition = new Vector3(5, 200, 60);
				tesetGTxt.transform.localScale = Vector3.one;
				tk2dTextMesh tmt = tesetGTxt.GetComponent<tk2dTextMesh>();
				tmt.text = Util.NumComPrint(bigMoneyEffScore, "$");
				tmt.Commit();

				if (UserData.EffSound)
					ResourcesCon.getItemSound.Play();

				Destroy(tesetG, 5);
			}
			else if (hit.name.Contains("MoveStar")) // 별
			{
				mGameUI.AddScore(hit.gameObject);
				if (hit.animation != null)
					hit.animation.Stop();

				BoxCollider bc = hit.GetComponent<BoxCollider>();
				// The collider is switched off so the star is not counted again; the star's parent
				// is moved to its position and its get animation plays. Returns before the
				// removal, so the star stays active for that animation.
				bc.enabled = false;

				hit.gameObject.transform.parent.position = hit.gameObject.transform.position;
				hit.animation.CrossFade("starItemGetEff1");
				if (UserData.EffSound)
					ResourcesCon.getStarSound.Play();

				return;
			}
			else if (hit.name.Contains("Star")) // 별
			{
				mGameUI.AddScore(hit.gameObject);

				// Only stars whose name has an entry in ResourcesCon.StarBirth spawn a five-second
				// effect.
				if (ResourcesCon.StarBirth.ContainsKey(hit.name))
				{
					GameObject tGObj1 = (GameObject)Instantiate(ResourcesCon.StarBirth[hit.name], hit.transform.position, Quaternion.identity);
					tGObj1.SetActive(true);
					Destroy(tGObj1, 5);
					if (UserData.EffSound)
						ResourcesCon.getStarSound.Play();
				}
			}
			else if (hit.name.Contains("Tteokguk"))
			{
				int ballonIndex = txtDataLoad.mballonData[UserData.nowBallon].ID;
				int ballonUg = txtDataLoad.mballonData[UserData.nowBallon].upGrade;
				mGameUI.HealStamina(txtDataLoad.mballonData[ballonIndex].Ability[ballonUg, 1]);
				print(txtDataLoad.mballonData[ballonIndex].Ability[ballonUg, 1]);
				speedUpValue = txtDataLoad.mballonData[ballonIndex].Ability[ballonUg, 2];
				// The base speed is saved and multiplied only when no boost is running. A second
				// pickup during a boost sets the time again without multiplying the speed again.
				if (speedUpTime <= 0)
				{
					basicSpeedValue = speedPer;
					speedPer *= speedUpValue;
				}

				speedUpTime = txtDataLoad.mballonData[ballonIndex].Ability[ballonUg, 3];
				if (!UserData.LowEff)
					StartCoroutine(getItemEff(96));

				if (UserData.EffSound)
					ResourcesCon.getItemSound.Play();
			}
			else if (hit.name.Contains("Choco"))
			{
				// 이펙트 시작
				if (ResourcesCon.magnetEff != null)
				{
					ResourcesCon.magnetEff.SetActive(true);
					ResourcesCon.magnetEff.transform.position = MyTransform.position + new Vector3(0, 0, 0.01f);
					ResourcesCon.magnetEff.transform.parent = MyTransform;
					ParticleSystem pse = ResourcesCon.magnetEff.GetComponent<ParticleSystem>();
					pse.Play(true);
				}

				int ballonIndex = txtDataLoad.mballonData[UserData.nowBallon].ID;
				int ballonUg = txtDataLoad.mballonData[UserData.nowBallon].upGrade;
				// The magnet range comes from the equipped balloon's third ability value.
				mItemFuc.pullStart(txtDataLoad.mballonData[ballonIndex].Ability[ballonUg, 2]);
				mGameUI.AddScore(hit.gameObject);
				if (!UserData.LowEff)
					StartCoroutine(getItemEff(38));

				if (UserData.EffSound)
					ResourcesCon.getItemSound.Play();
			}
			else if (hit.name.Contains("CherryBlossom"))
			{

				int ballonIndex = txtDataLoad.mballonData[UserData.nowBallon].ID;
				int ballonUg = txtDataLoad.mballonData[UserData.nowBallon].upGrade;
				int cherryScorePlus = (int)txtDataLoad.mballonData[ballonIndex].Ability[ballonUg, 2];

				GameObject tesetG;
				if (cherryScorePlus > 10000)
				{
					tesetG = (GameObject)Instantiate(ResourcesCon.bigMoneyEffText2);
				}
				else if (cherryScorePlus > 5000)
				{
					tesetG = (GameObject)Instantiate(ResourcesCon.bigMoneyEffText1);
				}
				else
				{
					tesetG = (GameObject)Instantiate(ResourcesCon.bigMoneyEffText0);
				}

				GameObject tGObj = new GameObject();

				tGObj.transform.position = hit.transform.position;
				tesetG.transform.parent = tGObj.transform;
				tesetG.transform.localPosition = new Vector3(5, 200, 60);
				tesetG.transform.localEulerAngles = new Vector3(0, 0, 0);
				tesetG.transform.localScale = Vector3.one;
				tGObj.transform.localScale = Vector3.one * 0.01f;
				tk2dTextMesh tmt = tesetG.GetComponent<tk2dTextMesh>();
				tmt.text = Util.NumComPrint(cherryScorePlus);
				tmt.Commit();

				Destroy(tGObj, 2);

				mGameUI.AddScore((int)txtDataLoad.mballonData[ballonIndex].Ability[ballonUg, 2]);

				dallarEffIndex++;
				if (dallarEffIndex >= 15) dallarEffIndex = 0;
				if (UserData.EffSound)
					ResourcesCon.getItemSound.Play();
			}

			// 아이템 삭제 처리
			hit.transform.position += new Vector3(-100, 0, 0);
			hit.gameObject.SetActive(false);
		}
		else if (hit.CompareTag("Glass"))
		{
			// In the bonus the glass does not break. Its number child is removed, a copy is made,
			// and the two pieces are moved apart with different sprites, then destroyed after 4
			// seconds.
			if (UserData.mCharacterState == UserData.CHARACTER_STATE._BONUS)
			{
				GameObject dGameO1 = hit.transform.gameObject;
				// 보넛때는 벽이 부셔지지않고 캐릭터가 삐져나옴.
				Destroy(dGameO1.transform.GetChild(0).gameObject);
				dGameO1.GetComponent<BoxCollider>().enabled = false;

				// 유리벽을 하나 만들어서 이동
				GameObject dGameO2 = Instantiate(hit.transform.gameObject) as GameObject;
				Destroy(dGameO2.transform.GetChild(0).gameObject);

				// 원본유리벽이 전방으로 번호는뒤로
				dGameO1.transform.position += new Vector3(-0.36942f, 0, 0);
				dGameO2.transform.position += new Vector3(0.36012f, 0, -3);

				tk2dSprite tp1 = dGameO1.GetComponent<tk2dSprite>();
				tk2dSprite tp2 = dGameO2.GetComponent<tk2dSprite>();

				tp1.SetSprite(60);
				tp2.SetSprite(43);

				// 이팩트
				ResourcesCon.wallEff.transform.position = dGameO1.transform.position + new Vector3(0.5961776f, -3.542999f, -5f);

				ParticleSystem pse = ResourcesCon.wallEff.GetComponent<ParticleSystem>();
				pse.Play(true);

				Destroy(dGameO1, 4);
				Destroy(dGameO2, 4);
				System.GC.Collect();
			}
			else
			{
				// Outside the bonus the glass is destroyed, with an effect unless low effects are
				// on.
				Destroy(hit.transform.gameObject);
				if (!UserData.LowEff)
				{
					ResourcesCon.PS_glassEff.transform.position = MyTransform.position;
					ResourcesCon.PS_glassEff.Play(true);
				}
				if (UserData.EffSound)
					ResourcesCon.glassSound.Play();
			}
		}
		else if (hit.CompareTag("Trap"))
		{
			hitTrap(hit.transform.gameObject);
			// After a trap is hit, its first child is hidden.
			if (hit.transform.gameObject.transform.childCount > 0)
			{
				hit.transform.gameObject.transform.GetChild(0).gameObject.SetActive(false);
			}
		}
		else if (hit.name == "CamControl")
		{
			// A CamControl or ChangeBg trigger is handled only when it differs from the last one
			// handled, since HitEnter sends the same overlaps every frame.
			if (g_HitCamControl != hit.gameObject)
			{
				g_HitCamControl = hit.gameObject;
				mCameraMove.HitCamControl(hit.gameObject);
			}
		}
		else if (hit.name == "ChangeBg")
		{
			if (g_bgChange != hit.gameObject)
			{
				g_bgChange = hit.gameObject;
				mCameraMove.cBgChange((BgChange)hit.gameObject.GetComponent("BgChange"));
			}
		}
	}

	/// <summary>
	/// Checks made on each physics frame of contact, outside the bonus and game over. A held touch,
	/// or the tutorial, grabs a rope when a ray straight up within 1 hits this same rope. Light
	/// sets b_inLight until the exit callback. A JumpStand launches only while descending and while
	/// jumpingFrame is zero or more.
	/// </summary>
	void OnTriggerStay(Collider hit)
	{
		if (UserData.mCharacterState == UserData.CHARACTER_STATE._BONUS ||
			UserData.mCharacterState == UserData.CHARACTER_STATE._GAMEOVER) return;
		if (hit.CompareTag("Rope"))
		{
			if (touch() || UserData.b_tutoPlay)
			{
				RaycastHit hit2;
				Ray rayy = new Ray(MyTransform.position, Vector3.up);
				if (Physics.Raycast(rayy, out hit2, 1, 1 << 10))
				{
					// The rope's speed and state are taken only for a rope other than the one
					// held. The character is kept 0.2 below the rope in either case.
					if (onRope != hit2.transform.gameObject && hit2.transform.gameObject == hit.transform.gameObject)
					{
						UserData.mCharacterState = UserData.CHARACTER_STATE._ROPE;
						onRope = hit.transform.gameObject;
						Rope rope = hit.transform.gameObject.GetComponent<Rope>();
						onRopeSpeedMax = rope.ropeSpeed;
						jumpUping = false;
						jumpYAcc = 0;
					}
					// 손 간격
					MyTransform.position = new Vector3(MyTransform.position.x,
							hit2.point.y - 0.2f, MyTransform.position.z);
				}
			}
		}
		else if (hit.CompareTag("Light"))
		{
			b_inLight = true;
		}
		else if (hit.name == "JumpStand" && jumpingFrame >= 0 && jumpUping == false)
		{
			onRope = null;
			onJumpStand = hit.transform.gameObject;
			CharJumpStart();
		}
	}

	/// <summary>
	/// Ends camera control, the light flag and jump stand contact when their triggers are left.
	/// </summary>
	void OnTriggerExit(Collider hit)
	{
		if (hit.name == "CamControl")
			mCameraMove.b_CamControl = false;
		else if (hit.CompareTag("Light"))
		{
			b_inLight = false;
		}

		if (hit.name == "JumpStand")
		{
			onJumpStand = null;
		}
	}

	// 넓이 계산해서 지면이라 판단되면 true 그렇지 않으면 false
	bool checkLand(GameObject hitObject)
	{
		// Direction from the obstacle to the character, with y < -x and y < 0.8, is treated as a
		// wall at once; for example (0.6, -0.8). Otherwise the contact is land if any of the three
		// downward probes finds Ground, Trap or Building on layer 9 within 150.
		if (hitPoint.y < -hitPoint.x && hitPoint.y < 0.8f)
			return false;

		Vector3[] allowCheckDis = new Vector3[3];
		allowCheckDis[0] = MyTransform.position + new Vector3(0, 0, 0);
		allowCheckDis[1] = MyTransform.position + new Vector3(charForward, 0, 0);
		allowCheckDis[2] = MyTransform.position + new Vector3(-charBack, 0, 0);

		for (int i = 0; i < 3; i++)
		{
			RaycastHit hit;
			Ray rayy = new Ray(allowCheckDis[i], Vector3.down);
			if (Physics.Raycast(rayy, out hit, 150, 1 << 9))
			{
				if (hit.transform.gameObject.CompareTag("Ground") ||
					hit.transform.gameObject.CompareTag("Trap") ||
				    hit.transform.gameObject.CompareTag("Building"))
				{
					return true;
				}
			}
		}
		return false;
	}

	/// <summary>
	/// Trap hits. They are ignored in the bonus, and during invulnerability unless chili or fly is
	/// active. With chili or fly nothing costs damage: agents are sent flying, and mines and agents
	/// are left to their effects. Otherwise, when not invisible, the hit starts one second of
	/// invulnerability and either uses up a barrier layer or costs stamina and sounds the alarm.
	/// </summary>
	void hitTrap(GameObject hitObject)
	{
		if (UserData.mCharacterState == UserData.CHARACTER_STATE._BONUS) return;


		if (!b_noDemage || ResourcesCon.mItemFuc.b_chili || ResourcesCon.mItemFuc.b_fly)
		{
			// Mines play the bomb sound; other traps play one of two hit sounds chosen at random.
			if (hitObject.name == "mine" || hitObject.name == "Miner")
			{
				if (UserData.EffSound)
					ResourcesCon.BombSound.Play();
			}
			else
			{
				if (UserData.EffSound)
				{
					if (Random.Range(0, 2) == 0)
					{
						ResourcesCon.hitman0Sound.Play();
					}
					else
					{
						ResourcesCon.hitman1Sound.Play();
					}
				}
			}

			// 투명화 중엔 무시
			if (mItemFuc.b_invisible == false)
			{
				// 마인때 폭발 이팩트 및 삭제
				if (hitObject.name == "mine" || hitObject.name == "Miner")
				{
					GameObject mine = (GameObject)Instantiate(Resources.Load("Tk/MineExplosion"));
					mine.transform.position = hitObject.transform.position + new Vector3(0, 0.9f, 0);
					Destroy(mine, 5);
					Destroy(hitObject);

				}
			}

			// 마이너때 장애물 파괴
			Agent mAg = hitObject.GetComponent<Agent>();
			if (ResourcesCon.mItemFuc.b_chili || ResourcesCon.mItemFuc.b_fly)
			{
				// 에이젼트면 메서드 체크후 리턴
				if (mAg != null)
				{
					mAg.Fly();
				}
				if (hitObject.name == "mine" || hitObject.name == "Miner" || mAg != null)
				{
					return;
				}
			}

			if (!mItemFuc.b_fly && !mItemFuc.b_chili && !mItemFuc.b_invisible)
			{
				// 피격 무료 및 생명력 1층 소모
				b_noDemage = true;
				noDemageingTime = 0;


				// A barrier absorbs the hit. At zero layers it breaks with an effect; otherwise it
				// is redrawn in the color of the new count.
				if (mItemFuc.b_barrier > 0)
				{
					b_foxBarrier = false;
					if (UserData.EffSound)
						ResourcesCon.shield02.Play();

					mItemFuc.b_barrier--;
					if (mItemFuc.b_barrier == 0)
					{
						ResourcesCon.c_i_barrier_001.SetActive(false);
						GameObject ss1 = (GameObject)Instantiate(ResourcesCon.c_i_barrier_broken_001);
						ss1.transform.parent = MyTransform;
						ss1.transform.localPosition = Vector3.zero;
						Destroy(ss1, 0.5f);
					}
					else
					{
						makeBarrier();

					}
				}
				else
				{
					mGameUI.TrapStamina();
					mCharAni.b_Trap = true;
					redAlramStart();
				}
			}
		}
	}

	/// <summary>
	/// Plays a short barrier burst tinted by the remaining barrier count and shows the lasting
	/// barrier effect, creating it under the character the first time. Live particles are recolored
	/// in place, so the color changes at once. Counts outside 1 to 4 keep the current colors.
	/// </summary>
	void makeBarrier()
	{
		GameObject ss1 = (GameObject)Instantiate(ResourcesCon.c_i_barrier_broken_001);
		ss1.transform.parent = MyTransform;
		ss1.transform.localPosition = Vector3.zero;
		Destroy(ss1, 0.5f);

		ParticleSystem[] ps2 = ss1.GetComponentsInChildren<ParticleSystem>();
		for (int j = 0; j < ps2.Length; j++)
		{
			if (mItemFuc.b_barrier <= 4 &&
				mItemFuc.b_barrier >= 1)
			{
				ps2[j].startColor = BarrierColor[mItemFuc.b_barrier - 1];
			}
		}

		if (ResourcesCon.c_i_barrier_001 == null)
		{
			ResourcesCon.c_i_barrier_001 = (GameObject)Instantiate(Resources.Load("effect/c_i_barrier_001"));
			ResourcesCon.c_i_barrier_001.transform.parent = transform;
			ResourcesCon.c_i_barrier_001.transform.localPosition = Vector3.zero;
			ResourcesCon.c_i_barrier_001.transform.localPosition -= new Vector3(0, 0, 0.01f);
			ResourcesCon.c_i_barrier_001.transform.localScale = Vector3.one;
		}
		ResourcesCon.c_i_barrier_001.SetActive(true);

		ParticleSystem[] ps = ResourcesCon.c_i_barrier_001.GetComponentsInChildren<ParticleSystem>();
		for (int i = 0; i < ps.Length; i++)
		{
			// Reads the live particles, recolors them, and writes them back so particles already
			// emitted change color too.
			ParticleSystem.Particle[] m_Particles = new ParticleSystem.Particle[ps[i].particleCount];

			// Pick all as actives
			ps[i].GetParticles(m_Particles);
			for (int j = 0; j < m_Particles.Length; ++j)
			{
				float ii = m_Particles[j].lifetime / m_Particles[j].startLifetime;


				if (mItemFuc.b_barrier <= 4 &&
					mItemFuc.b_barrier >= 1)
				{
					ps[i].startColor = BarrierColor[mItemFuc.b_barrier - 1];
					m_Particles[j].color = BarrierColor[mItemFuc.b_barrier - 1];
				}
			}
			ps[i].SetParticles(m_Particles, ps[i].particleCount);
			ps[i].Play();
		}
	}

	/// <summary>
	/// Sorts a layer-9 collision. If checkLand finds floor, Ground or Trap lands into sliding; Rock
	/// is moved to the Default layer and treated as a trap. Building enters steal (bonus in a bonus
	/// scene) and snaps to the ground. If it is not floor, traps still hurt and anything else
	/// blocks the character through xStop.
	/// </summary>
	void hitGround(GameObject hitObject)
	{
		Util.Log("hitGround");
		if (UserData.mCharacterState == UserData.CHARACTER_STATE._BONUS ||
			UserData.mCharacterState == UserData.CHARACTER_STATE._GAMEOVER) return;

		if (checkLand(hitObject))
		{
			if (hitObject.CompareTag("Ground") ||
				hitObject.CompareTag("Trap"))
			{
				if (hitObject.name == "Rock")
				{
					// 운석별 장애물 높은부분에서 안걸리게 예외처리
					hitObject.layer = LayerMask.NameToLayer("Default");
					hitTrap(hitObject);
				}
				else
				{
					// Landing does not force sliding while stealing, in a tutorial popup or
					// paused.
					if (UserData.mCharacterState != UserData.CHARACTER_STATE._STEAL &&
						UserData.mCharacterState != UserData.CHARACTER_STATE._TUTO &&
						UserData.mCharacterState != UserData.CHARACTER_STATE._PAUSE)
					{
						onGround = hitObject;
						UserData.mCharacterState = UserData.CHARACTER_STATE._SLIDING;
						onGround = hitObject;
					}
				}
			}
			else if (hitObject.CompareTag("Building"))
			{
				onGround = hitObject;

				if (Application.loadedLevelName.Contains("bonus"))
				{
					UserData.mCharacterState = UserData.CHARACTER_STATE._BONUS;
				}
				else
				{
					UserData.mCharacterState = UserData.CHARACTER_STATE._STEAL;
				}
				CharStickGround(true);

				onGround = hitObject;
			}
		}
		else
		{
			if (hitObject.CompareTag("Trap"))
			{
				hitTrap(hitObject);
				return;
			}

			xStop = true;
		}
	}

	/// <summary>
	/// Rotation from up to the normal of the Ground, Trap or Building surface within 300 below the
	/// character. When none is found, the last such rotation is returned, so slopes carry over into
	/// jumps.
	/// </summary>
	public Quaternion GroundQuaternion()
	{
		Vector3 pos = new Vector3(MyTransform.position.x, MyTransform.position.y, MyTransform.position.z);
		RaycastHit hit;

		Ray rayy = new Ray(pos, Vector3.down);

		if (Physics.Raycast(rayy, out hit, 300, 1 << 9))
		{
			if (hit.transform.gameObject.CompareTag("Ground") ||
				hit.transform.gameObject.CompareTag("Trap") ||
				hit.transform.gameObject.CompareTag("Building"))
			{
				preQuaternion = Quaternion.FromToRotation(Vector3.up, hit.normal);
				return preQuaternion;
			}
		}
		return preQuaternion;
	}

	Vector3 MoveX(Vector3 v, float x)
	{
		// Copies v with x replaced; MoveY and MoveZ do the same for y and z.
		return new Vector3(x, v.y, v.z);
	}

	Vector3 MoveY(Vector3 v, float y)
	{
		return new Vector3(v.x, y, v.z);
	}

	Vector3 MoveZ(Vector3 v, float z)
	{
		return new Vector3(v.x, v.y, z);
	}

	/// <summary>
	/// True if a layer-9 object not named Rock or Cloud lies within checkX along the ground slope.
	/// It casts first from a point 0.1 ahead and 0.4 below the center (0.8 below while jumping),
	/// then from 0.4 above. Used to decide whether a contact is a wall to stop against.
	/// </summary>
	bool rightGroundCheck(float checkX = 0.3f)
	{
		Vector3 checkPoint = MyTransform.position + new Vector3(0.1f, 0.4f, 0);
		Vector3 checkPoint2 = MyTransform.position + new Vector3(0.1f, -0.4f, 0);
		if (UserData.mCharacterState == UserData.CHARACTER_STATE._JUMP)
		{
			checkPoint2 = MyTransform.position + new Vector3(0.1f, -0.8f, 0);
		}

		RaycastHit hit;
		Quaternion Quaternion = GroundQuaternion();
		Vector3 dir = Quaternion * Vector3.right;

		Ray rayy = new Ray(checkPoint2, dir);
		if (Physics.Raycast(rayy, out hit, checkX, 1 << 9))
		{
			if (hit.transform.gameObject.name != "Rock" &&
					hit.transform.gameObject.name != "Cloud")
			{
				return true;
			}
		}

		rayy = new Ray(checkPoint, dir);
		if (Physics.Raycast(rayy, out hit, checkX, 1 << 9))
		{
			if (hit.transform.gameObject.name != "Rock" &&
				hit.transform.gameObject.name != "Cloud")
			{
				return true;
			}
		}
		return false;
	}

	// 슬라이딩 가속 계산
	private float speedCal(float max, float speed, float acc)
	{
		// Adds acc * deltaTime * 30, then caps at max * speedPer, or at max * 2 * flySpeed while
		// flying. The SpeedUp ability is added after the cap, except on ropes. For example speed
		// 19, acc 100, step 0.0167, max 20, speedPer 1: 19 + 50 = 69, capped to 20.
		speed += acc * deltaTime * 30;

		if (mItemFuc.b_fly)
		{
			if (speed > max * 2 * mItemFuc.flySpeed)
			{
				speed = max * 2 * mItemFuc.flySpeed;
			}
		}
		else if (speed > max * speedPer)
		{
			speed = max * speedPer;
		}


		// 어빌리티 적용
		if (ResourcesCon.mItemFuc.abilityCheck(ABILLTY._SpeedUp) &&
			UserData.mCharacterState != UserData.CHARACTER_STATE._ROPE)
		{
			speed += ResourcesCon.mItemFuc.abilityValue(ABILLTY._SpeedUp);
		}

		return speed;
	}
}
