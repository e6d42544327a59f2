/*
 * Animates an item thrown from a safe box and delivers it to the object named Char. A state
 * machine moves from _BIRTH, where the item arcs out and bounces once, through a 0.1 second _STAY,
 * to _GET. In _GET the item flies to the player and applies its effect according to Class. It then
 * ends in _NONE, after which Update does nothing more.
 */
using System;
using UnityEngine;

public class safeBoxItem : MonoBehaviour
{
	public enum SITEM_STATE
	{
		_NONE,
		_BIRTH,
		_STAY,
		_GET
	}

	private float itemYAcc = 0.15f;

	private GameObject player;

	private CharMove mCharMove;

	public safeBoxItem.SITEM_STATE mSITEM_STATE;

	private Vector3 moveDir = Vector3.zero;

	private float speed = 2000f;

	private float frame;

	private float startY;

	private int count;

	private float accX;

	public int safeBoxScore;

	public int Class;

	private float randY1 = 0.2f;

	private float randY2 = 0.4f;

	public safeBoxItem()
	{
	}

	private void Start()
	{
		this.mSITEM_STATE = safeBoxItem.SITEM_STATE._BIRTH;
		this.player = GameObject.Find("Char");
		this.mCharMove = (this.player.GetComponent("CharMove") as CharMove);
		this.startY = this.player.transform.position.y;
		this.accX = UnityEngine.Random.Range(0f, 0.1f);
		if (this.Class == -2)
		{
			this.accX = UnityEngine.Random.Range(0f, 0.3f);
		}
		// The attached effect is skipped for Class -2 and for a Class -1 item with sprite id 0.
		// When it is made, it sits 0.1 ahead in z, follows the item as a child and is destroyed
		// after 3 seconds.
		if (this.Class == -1)
		{
			tk2dSprite tk2dSprite = base.GetComponent("tk2dSprite") as tk2dSprite;
			if (tk2dSprite.spriteId != 0)
			{
				GameObject gameObject = UnityEngine.Object.Instantiate(ResourcesCon.stealBoxSucItemEff[1]) as GameObject;
				gameObject.transform.position = base.transform.position + new Vector3(0f, 0f, 0.1f);
				gameObject.transform.parent = base.transform;
				UnityEngine.Object.Destroy(gameObject, 3f);
			}
		}
		else if (this.Class != -2)
		{
			GameObject gameObject2 = UnityEngine.Object.Instantiate(ResourcesCon.stealBoxSucItemEff[1]) as GameObject;
			gameObject2.transform.position = base.transform.position + new Vector3(0f, 0f, 0.1f);
			gameObject2.transform.parent = base.transform;
			UnityEngine.Object.Destroy(gameObject2, 3f);
		}
		// In bonus state the random landing offset spans -0.5 to 3 instead of 0.2 to 0.4, so items
		// stop at a wider spread of heights.
		if (UserData.mCharacterState == UserData.CHARACTER_STATE._BONUS)
		{
			this.randY1 = -0.5f;
			this.randY2 = 3f;
		}
	}

	private void Update()
	{
		this.frame += Time.deltaTime;
		if (this.mSITEM_STATE == safeBoxItem.SITEM_STATE._BIRTH)
		{
			// itemYAcc is a per-frame vertical step that drops by 1.125 per second, so the item
			// first rises and then falls. Sideways speed is accX*30 per second for Class -2 and
			// (accX+0.2)*30 for other classes; for example, accX 0.05 gives 7.5.
			this.itemYAcc -= 15f * Time.deltaTime * 0.3f / 4f;
			if (this.Class == -2)
			{
				base.transform.position = new Vector3(base.transform.position.x + this.accX * Time.deltaTime * 30f, base.transform.position.y + this.itemYAcc, -3f);
			}
			else
			{
				base.transform.position = new Vector3(base.transform.position.x + (this.accX + 0.2f) * Time.deltaTime * 30f, base.transform.position.y + this.itemYAcc, -3f);
			}
			// A landing is a fall below startY minus a random offset, or one second passing. The
			// first landing (count 0) bounces with a new floor, a small leftward drift and a 0.1
			// upward step, and the second landing ends _BIRTH.
			if (this.frame > 1f || this.startY > base.transform.position.y + UnityEngine.Random.Range(this.randY1, this.randY2))
			{
				this.frame = 0f;
				if (this.count <= 0)
				{
					this.startY = base.transform.position.y;
					this.accX = UnityEngine.Random.Range(-0.05f, 0f);
					this.itemYAcc = 0.1f;
					this.count++;
				}
				else
				{
					this.mSITEM_STATE = safeBoxItem.SITEM_STATE._STAY;
					if (this.Class == 1 && this.safeBoxScore > 0)
					{
						GameObject gameObject;
						// Money text tier: a score above 10000 uses bigMoneyEffText2 and a score
						// above 5000 uses bigMoneyEffText1. A score of 7500 gets tier 1, while
						// exactly 5000 falls to bigMoneyEffText0.
						if (this.safeBoxScore > 10000)
						{
							gameObject = (GameObject)UnityEngine.Object.Instantiate(ResourcesCon.bigMoneyEffText2);
						}
						else if (this.safeBoxScore > 5000)
						{
							gameObject = (GameObject)UnityEngine.Object.Instantiate(ResourcesCon.bigMoneyEffText1);
						}
						else
						{
							gameObject = (GameObject)UnityEngine.Object.Instantiate(ResourcesCon.bigMoneyEffText0);
						}
						gameObject.transform.parent = base.transform;
						gameObject.transform.position = base.transform.position;
						gameObject.transform.localEulerAngles = new Vector3(0f, 0f, 0f);
						gameObject.transform.localScale = Vector3.one;
						tk2dTextMesh component = gameObject.GetComponent<tk2dTextMesh>();
						component.text = Util.NumComPrint(this.safeBoxScore, "$", null);
						component.Commit();
					}
				}
			}
		}
		else if (this.mSITEM_STATE == safeBoxItem.SITEM_STATE._STAY)
		{
			if (this.frame > 0.1f)
			{
				this.frame = 0f;
				this.mSITEM_STATE = safeBoxItem.SITEM_STATE._GET;
			}
		}
		else if (this.mSITEM_STATE == safeBoxItem.SITEM_STATE._GET)
		{
			Vector3 vector = this.player.transform.position - base.gameObject.transform.position;
			this.moveDir = vector.normalized;
			Vector3 vector2 = this.moveDir * this.speed * Time.deltaTime;
			float distance = Vector3.Distance(base.gameObject.transform.position, this.player.transform.position);
			// Arrival is detected when this frame's step, at 2000 units per second, would not
			// bring the item closer, which also catches overshoot. Until then the step is applied.
			if (distance <= Vector3.Distance(base.gameObject.transform.position + vector2, this.player.transform.position))
			{
				tk2dSprite tk2dSprite = base.GetComponent("tk2dSprite") as tk2dSprite;
				// In bonus state every item is destroyed on arrival, and only items with
				// safeBoxScore 0 report to CharMove, with id 0.
				if (UserData.mCharacterState == UserData.CHARACTER_STATE._BONUS)
				{
					if (this.safeBoxScore == 0)
					{
						this.mCharMove.GetSafeBoxItem(0);
					}
					UnityEngine.Object.Destroy(base.gameObject);
				}
				else if (this.Class == -2)
				{
					// Class -2 stays visible for 2 seconds before it is removed, and Class -1 gets
					// no arrival handling.
					UnityEngine.Object.Destroy(base.gameObject, 2f);
				}
				else if (this.Class != -1)
				{
					if (this.Class == 3)
					{
						GameUI gameUI = (GameUI)this.player.GetComponent("GameUI");
						gameUI.staminaGageValue += 75f;
						this.mSITEM_STATE = safeBoxItem.SITEM_STATE._NONE;
						tk2dSprite.scale = Vector3.zero;
						UnityEngine.Object.Destroy(base.gameObject);
						ResourcesCon.timeEff.transform.position = ResourcesCon.g_Player.transform.position;
						ResourcesCon.timeEff.transform.parent = ResourcesCon.g_Player.transform;
						ParticleSystem component = ResourcesCon.timeEff.GetComponent<ParticleSystem>();
						component.Play();
						if (!UserData.LowEff)
						{
							base.StartCoroutine(ResourcesCon.mCharMove.getItemEff(13));
						}
					}
					else if (this.Class == 4)
					{
						GameUI gameUI = (GameUI)this.player.GetComponent("GameUI");
						// Class 4 looks up its bonus by collection name plus sprite id, such as
						// name_5, and adds nothing if that key is absent.
						string key = tk2dSprite.Collection.name + "_" + tk2dSprite.spriteId;
						if (txtDataLoad.mInGameItemData.ContainsKey(key))
						{
							InGameItemData inGameItemData = txtDataLoad.mInGameItemData[key];
							gameUI.AddstealHealty(inGameItemData.extraVaue);
						}
						this.mSITEM_STATE = safeBoxItem.SITEM_STATE._NONE;
						tk2dSprite.scale = Vector3.zero;
						UnityEngine.Object.Destroy(base.gameObject);
					}
					else if (this.Class == 1)
					{
						this.mSITEM_STATE = safeBoxItem.SITEM_STATE._NONE;
						tk2dSprite.scale = Vector3.zero;
						// Class 1 hides its sprite and every child except get_moneyText, then
						// waits 3 seconds before destruction so the money text stays on screen.
						for (int i = 0; i < base.gameObject.transform.childCount; i++)
						{
							if (!base.gameObject.transform.GetChild(i).name.Contains("get_moneyText"))
							{
								base.gameObject.transform.GetChild(i).gameObject.SetActive(false);
							}
						}
						UnityEngine.Object.Destroy(base.gameObject, 3f);
					}
					else
					{
						bool flag = false;
						// Other classes are handed to CharMove only if at least one s_getItemWin
						// entry has a sprite id other than 13 and getedItemNum is at most
						// getedItemMaxNum. Otherwise the item is not destroyed and stays where it
						// arrived.
						for (int j = 0; j < ResourcesCon.s_getItemWin.Length; j++)
						{
							if (ResourcesCon.s_getItemWin[j].spriteId != 13)
							{
								flag = true;
								break;
							}
						}
						if (flag)
						{
							if (UserData.getedItemNum <= UserData.getedItemMaxNum)
							{
								this.mCharMove.GetSafeBoxItem(tk2dSprite.spriteId);
								UnityEngine.Object.Destroy(base.gameObject);
							}
						}
					}
				}
				// Every arrival ends in _NONE, so arrival handling runs once per item, even when
				// the item is left in the scene.
				this.mSITEM_STATE = safeBoxItem.SITEM_STATE._NONE;
			}
			else
			{
				base.gameObject.transform.position += vector2;
			}
		}
	}
}
