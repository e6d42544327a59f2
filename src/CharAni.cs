/*
 * Animates the player sprite and toggles the dust and effect objects attached to it, based on the
 * global character state. Start builds sprite-id tables from the selected character's data and
 * registers this instance in ResourcesCon. Init uses those tables and ResourcesCon's objects, so
 * it must run after Start: it attaches the effect objects to this transform and creates the hand
 * objects. Each Update picks a sprite for the current state through Run, Jump, Rope, Birth or
 * Steal, then shows or hides dust. While the trap flag is set, the trap frames play once in place
 * of the state animation.
 */
using UnityEngine;

public class CharAni : MonoBehaviour
{
	/// <summary>
	/// Each table holds consecutive sprite ids, filled in Start from a start id and a count.
	/// </summary>
	int[] runAni = null;
	int[] slidingAni = null;
	int[] jumpAni = null;
	int[] ropeAni = null;
	int[] trapAni = null;
	int[] GameOverAni = null;

	public int[] HandSId = null;

	/// <summary>
	/// When set, the trap frames play once at 20 frames per second, and Update clears the flag
	/// afterward.
	/// </summary>
	public bool b_Trap;
	float trapFrame;

	public float slidingAniSpeed = 10;
	public float runAniSpeed = 35;

	/// <summary>
	/// This is a fractional frame position, reset to 0 on every Update outside _GAMEOVER.
	/// </summary>
	public float gameOverFrame;

	int aniFrame;


	Transform MyTransform;

	ParticleSystem p_rundust;
	ParticleSystem p_slidingdust;

	void Start ()
	{
		MyTransform = transform;

		ResourcesCon.mCharAni = this;

		// For example, runIndexStart 10 with runIndexNum 4 gives runAni {10, 11, 12, 13}.
		CharData mCharData = txtDataLoad.mCharData[UserData.selCharIndex];

		runAni = new int[mCharData.runIndexNum];
		for(int i = 0; i < runAni.Length; i++) runAni[i] = mCharData.runIndexStart + i;

		slidingAni = new int[mCharData.slidingIndexNum];
		for(int i = 0; i < slidingAni.Length; i++) slidingAni[i] = mCharData.slidingIndexStart + i;

		jumpAni = new int[mCharData.jumpIndexNum];
		for(int i = 0; i < jumpAni.Length; i++) jumpAni[i] = mCharData.jumpIndexStart + i;

		ropeAni = new int[mCharData.ropeIndexNum];
		for(int i = 0; i < ropeAni.Length; i++) ropeAni[i] = mCharData.ropeIndexStart + i;

		trapAni = new int[mCharData.trapIndexNum];
		for(int i = 0; i < trapAni.Length; i++) trapAni[i] = mCharData.trapIndexStart + i;

		GameOverAni = new int[mCharData.GameOverIndexNum];
		for(int i = 0; i < GameOverAni.Length; i++) GameOverAni[i] = mCharData.GameOverIndexStart + i;

		HandSId = new int[mCharData.HandIndexNum];
		for(int i = 0; i < HandSId.Length; i++) HandSId[i] = mCharData.HandIndexStart + i;
	}

	public void Init()
	{
		ResourcesCon.rundust.transform.parent = MyTransform;
		ResourcesCon.slidingdust.transform.parent = MyTransform;
		ResourcesCon.ropedust.transform.parent = MyTransform;
		ResourcesCon.ropedust1.transform.parent = MyTransform;
		ResourcesCon.speed_dash_01.transform.parent = MyTransform;
		ResourcesCon.speed_effect_01.transform.parent = MyTransform;
		ResourcesCon.character_trail_01.transform.parent = MyTransform;

		ResourcesCon.rundust.transform.localPosition = new Vector3(-30, -85, 0);
		ResourcesCon.slidingdust.transform.localPosition = new Vector3(-30, -72, 0);
		ResourcesCon.ropedust.transform.localPosition = new Vector3(-4, 33, -50);
		ResourcesCon.ropedust1.transform.localPosition = new Vector3(-25, 38.4f, -50);
		ResourcesCon.speed_dash_01.transform.localPosition = new Vector3(-73, -58, 0);
		ResourcesCon.speed_effect_01.transform.localPosition = new Vector3(0, 0, 0);
		ResourcesCon.character_trail_01.transform.localPosition = new Vector3(0, 0, 0.1f);

		ResourcesCon.speed_dash_01.SetActive(false);
		ResourcesCon.speed_effect_01.SetActive(false);
		ResourcesCon.character_trail_01.SetActive(false);

		// The prefab's sprite is set before cloning, so every hand copy starts with the first hand
		// sprite id.
		tk2dSprite tk2dS = ResourcesCon.handPrefab.GetComponent<tk2dSprite>();
		tk2dS.SetSprite(HandSId[0]);

		for(int i = 0; i < ResourcesCon.mCharMove.hand.Length; i++)
		{
			ResourcesCon.mCharMove.hand[i] = (GameObject)Instantiate(ResourcesCon.handPrefab);
			ResourcesCon.mCharMove.hand[i].SetActive(false);
		}

		if(ResourcesCon.c_i_rope_shine != null)
		{
			ResourcesCon.c_i_rope_shine.transform.parent = MyTransform;
			ResourcesCon.c_i_rope_shine.transform.localPosition = new Vector3(0, 55, -100);
			ResourcesCon.c_i_rope_shine.SetActive(false);
		}

		p_rundust = ResourcesCon.rundust.GetComponent<ParticleSystem>();

		p_slidingdust = ResourcesCon.slidingdust.GetComponent<ParticleSystem>();
	}

	int Fframe;

	void Update ()
	{
		// Nothing is animated until the mover and the player sprite's collection exist.
		if(ResourcesCon.mCharMove == null || ResourcesCon.s_Player.Collection == null)
			return;

		if(UserData.mCharacterState != UserData.CHARACTER_STATE._GAMEOVER) gameOverFrame = 0;

		if(b_Trap)
		{
			trapFrame += Time.deltaTime * 20;
			// With 5 trap frames, indices 0 to 4 show over about 0.25 s. On reaching 5, the flag
			// clears and no sprite is set on that Update.
			if(trapFrame >= trapAni.Length)
			{
				trapFrame = 0;
				b_Trap = false;
			}
			else ResourcesCon.s_Player.SetSprite(trapAni[(int)trapFrame]);
		}
		else
		{
			switch(UserData.mCharacterState)
			{
				case UserData.CHARACTER_STATE._PAUSE:
					break;

				case UserData.CHARACTER_STATE._GAMEOVER:
					// With 6 frames, the last frame is held once the position reaches 5. The
					// return skips the dust handling below.
					if(gameOverFrame+1 >= GameOverAni.Length)
					{
						ResourcesCon.s_Player.SetSprite(GameOverAni[GameOverAni.Length-1]);
					}
					else
					{
						gameOverFrame += Time.deltaTime * 20;
						if(gameOverFrame+1 >= GameOverAni.Length)
						{
							ResourcesCon.s_Player.SetSprite(GameOverAni[GameOverAni.Length-1]);
						}
						else
						{
							ResourcesCon.s_Player.SetSprite(GameOverAni[(int)gameOverFrame]);
						}
					}
					return;

				case UserData.CHARACTER_STATE._START:
					// Returning here also skips the dust toggling after the switch.
					if(MakePreFab.MapAllLoad) return;
					Run();
					break;

				case UserData.CHARACTER_STATE._SLIDING:
					Run();
					break;

				case UserData.CHARACTER_STATE._JUMP:
					Jump();
					break;

				case UserData.CHARACTER_STATE._STEAL:
				case UserData.CHARACTER_STATE._BONUS:
					Steal();
					break;

				case UserData.CHARACTER_STATE._ROPE:
					Rope();
					break;

				case UserData.CHARACTER_STATE._BIRTH:
					Birth();
					break;
			}
		}

		// Dust started by Run stays on only in _SLIDING; in _STEAL, the block below turns run dust
		// back on.
		if(UserData.mCharacterState != UserData.CHARACTER_STATE._SLIDING)
		{
			ResourcesCon.rundust.SetActive(false);
			ResourcesCon.slidingdust.SetActive(false);
		}

		if(UserData.mCharacterState != UserData.CHARACTER_STATE._ROPE)
		{
			ResourcesCon.ropedust.SetActive(false);
			ResourcesCon.ropedust1.SetActive(false);
			if((bool)ResourcesCon.c_i_rope_shine)
				ResourcesCon.c_i_rope_shine.SetActive(false);
		}

		if(UserData.mCharacterState == UserData.CHARACTER_STATE._STEAL)
		{
			if(ResourcesCon.rundust.activeSelf == false)
			{
				ResourcesCon.rundust.SetActive(true);
				p_rundust.Play(true);
			}
			ResourcesCon.slidingdust.SetActive(false);
			ResourcesCon.ropedust.SetActive(false);
			ResourcesCon.ropedust1.SetActive(false);
		}
	}

	public void Run()
	{
		// The slide frames are chosen when the ground rotation turns the x axis downward. For
		// example, dir_X (0.97, -0.26) selects sliding.
		Quaternion GroundQua = ResourcesCon.mCharMove.GroundQuaternion();
		Vector3 dir_X = GroundQua * new Vector3(1, 0, 0);

		if(dir_X.y < 0)
		{
			// The frame comes from absolute time. With runAniSpeed 35 and 8 frames, Time.time 1.0
			// gives 35 % 8 = 3.
			aniFrame = (int)(Time.time * runAniSpeed) % slidingAni.Length;
			ResourcesCon.s_Player.SetSprite(slidingAni[aniFrame]);

			// Swapping dust takes two calls: the first starts the new effect, and a later call,
			// seeing it active, hides the other.
			if(ResourcesCon.slidingdust.activeSelf == false)
			{
				ResourcesCon.slidingdust.SetActive(true);
				p_slidingdust.Play(true);
			}
			else
			{
				ResourcesCon.rundust.SetActive(false);
			}

			return;
		}

		aniFrame = (int)(Time.time * runAniSpeed) % runAni.Length;
		ResourcesCon.s_Player.SetSprite(runAni[aniFrame]);

		if(ResourcesCon.rundust.activeSelf == false)
		{
			ResourcesCon.rundust.SetActive(true);
			if(p_rundust != null)
				p_rundust.Play(true);
		}
		else
		{
			ResourcesCon.slidingdust.SetActive(false);
		}
	}

	/// <summary>
	/// Picks from six fixed frames by jumpYAcc, so jumpAni needs at least six entries. Rising, 0.5
	/// gives frame 1 and above 1.4 gives frame 2. Falling, jumpYAcc of 1.4 or more sets no sprite,
	/// so the previous one stays.
	/// </summary>
	void Jump()
	{
		if(ResourcesCon.mCharMove.jumpUping)
		{
			if(ResourcesCon.mCharMove.jumpYAcc > 1.4f)
			{
				ResourcesCon.s_Player.SetSprite(jumpAni[2]);
			}
			else if(ResourcesCon.mCharMove.jumpYAcc > 0.2f)
			{
				ResourcesCon.s_Player.SetSprite(jumpAni[1]);
			}
			else
			{
				ResourcesCon.s_Player.SetSprite(jumpAni[0]);
			}
		}
		else
		{
			if(ResourcesCon.mCharMove.jumpYAcc < 0.2f)
			{
				ResourcesCon.s_Player.SetSprite(jumpAni[5]);
			}
			else if(ResourcesCon.mCharMove.jumpYAcc < 1.0f)
			{
				ResourcesCon.s_Player.SetSprite(jumpAni[4]);
			}
			else if(ResourcesCon.mCharMove.jumpYAcc < 1.4f)
			{
				ResourcesCon.s_Player.SetSprite(jumpAni[3]);
			}
		}
	}

	void Rope()
	{

		aniFrame = (int)(Time.time * runAniSpeed) % ropeAni.Length;

		ResourcesCon.s_Player.SetSprite(ropeAni[aniFrame]);

		// The rope effects are set up once per activation, copying the rope's rotation. Update
		// hides them when the state leaves _ROPE, so the next rope starts fresh.
		if(ResourcesCon.ropedust.activeSelf == false)
		{
			if((bool)ResourcesCon.mCharMove.onRope)
			{
				ResourcesCon.ropedust.transform.rotation = ResourcesCon.mCharMove.onRope.transform.rotation;
				ResourcesCon.ropedust1.transform.rotation = ResourcesCon.mCharMove.onRope.transform.rotation;
			}
			ResourcesCon.ropedust.SetActive(true);
			ResourcesCon.ropedust1.SetActive(true);

			// The character with ID 7 also shows the rope shine.
			if(txtDataLoad.mCharData[UserData.selCharIndex].ID == 7)
			{
				ResourcesCon.c_i_rope_shine.SetActive(true);
			}
		}
	}
	/// <summary>
	/// Birth loops the slide frames at the run speed.
	/// </summary>
	void Birth()
	{
		aniFrame = (int)(Time.time * runAniSpeed) % slidingAni.Length;
		ResourcesCon.s_Player.SetSprite(slidingAni[aniFrame]);
	}

	void Steal()
	{
		// In _BONUS, the fly, end-fly and land sub-states use slide frames, the jump sub-states
		// reuse Jump, and any other sub-state runs.
		if(UserData.mCharacterState == UserData.CHARACTER_STATE._BONUS)
		{
			if(UserData.mBONUS_STATE == UserData.BONUS_STATE._FLY ||
				UserData.mBONUS_STATE == UserData.BONUS_STATE._ENDFLY ||
				UserData.mBONUS_STATE == UserData.BONUS_STATE._LAND)
			{
				aniFrame = (int)(Time.time * runAniSpeed) % slidingAni.Length;
				ResourcesCon.s_Player.SetSprite(slidingAni[aniFrame]);
			}
			else if(UserData.mBONUS_STATE == UserData.BONUS_STATE._JUMP ||
				UserData.mBONUS_STATE == UserData.BONUS_STATE._LANDJUMP)
			{
				Jump();
			}
			else
			{
				aniFrame = (int)(Time.time * runAniSpeed) % runAni.Length;
				ResourcesCon.s_Player.SetSprite(runAni[aniFrame]);
			}
		}
		else
		{
			// Plain _STEAL always loops the run frames.
			aniFrame = (int)(Time.time * runAniSpeed) % runAni.Length;
			ResourcesCon.s_Player.SetSprite(runAni[aniFrame]);
		}
	}
}
