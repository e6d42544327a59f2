using UnityEngine;

/// <summary>
/// An agent on the run's map. Set up from the map data (LandMake) and started by reset: once the
/// player comes within moveStartDis it runs moveDis at moveSpeed, dropping up to mineNum mines every
/// mineDis. Items and abilities knock it away (Fly, ufoEff) or make it harmless (ChocolateEff,
/// HeartEff).
/// </summary>
public class Agent : MonoBehaviour {
	public enum AgentClass
	{
		_NONE,
		_CHASER,
		_MINER,
		_BOSS,
		_LADDER,
		_LOWLVGUIDE,
		_BOUNSDASH,
	}

	public AgentClass mAgentClass;
	public float moveStartDis;
	public float moveSpeed;
	public float moveDis;
	public float jumpTime;
	public float mineDis;
	public float mineNum;
	public float attackDis;
	public float markBirthDis;

	GameObject player;
	bool b_moving;
	bool b_done;
	float startX;
	float mineX;
	int mineIndex;
	Vector3 flyVelocity;

	public void reset()
	{
		player = GameObject.Find("Char");
		b_moving = false;
		b_done = false;
		mineIndex = 0;
	}

	void Update () {
		if (b_done) {
			transform.position += flyVelocity * Time.deltaTime;
			return;
		}
		if (player == null) {
			return;
		}
		if (!b_moving) {
			if (transform.position.x - player.transform.position.x < moveStartDis) {
				b_moving = true;
				startX = mineX = transform.position.x;
			}
			return;
		}
		if (transform.position.x - startX < moveDis) {
			transform.position += new Vector3(moveSpeed * Time.deltaTime, 0, 0);
		}
		if (mineIndex < mineNum && transform.position.x - mineX > mineDis) {
			GameObject mineObj = Instantiate(Resources.Load("Tk/mine")) as GameObject;
			mineObj.transform.position = transform.position + new Vector3(0, -0.9f, 0);
			mineObj.name = "mine";
			Destroy(mineObj, 5);
			mineX = transform.position.x;
			mineIndex++;
		}
	}

	/// <summary>
	/// Stops the agent and takes away its hit; it drifts at velocity.
	/// </summary>
	void Harmless(Vector3 velocity)
	{
		b_done = true;
		flyVelocity = velocity;
		tag = "Untagged";
		Collider c = GetComponent<Collider>();
		if (c != null) {
			c.enabled = false;
		}
	}

	// Knocked out of the stage, removed after 2 s.
	public void Fly()
	{
		Harmless(new Vector3(6, 6, 0));
		Destroy(gameObject, 2);
	}

	// Taken up by the UFO, removed after 2 s.
	public void ufoEff()
	{
		Harmless(new Vector3(0, 4, 0));
		Destroy(gameObject, 2);
	}

	public void ChocolateEff()
	{
		Harmless(Vector3.zero);
	}

	public void HeartEff()
	{
		Harmless(Vector3.zero);
	}
}
