/*
 * Drives a scrolling star effect in which one object is both spawner and template. A spawner (inst
 * false) clones its own GameObject: Runtime clones at Start, then at most one more per frame in
 * Update. Each clone is switched into mover mode by instant() right after it is instantiated,
 * before the clone's own Start runs, so clones never spawn further clones. Movers drift left and
 * spin until their x passes -1000, then destroy themselves.
 */
using System;
using UnityEngine;

public class bonusStarEff : MonoBehaviour
{
	private bool inst;

	private Vector3 dir;

	private float rota;

	public float bigSize = 1f;

	public float smallSize = 0.1f;

	public float dirXMax;

	public float dirXMin;

	public float dirYMax;

	public float dirYMin;

	public float probability = 1f;

	public float birthTime = 1f;

	private float b_Time;

	public float posYMax;

	public float posYMin;

	public float rotationMax = 110f;

	public float rotationMin;

	public int Runtime = 10;

	public bonusStarEff()
	{
	}

	private void Start()
	{
		if (!this.inst)
		{
			// The Start batch is spread out: clone i is pushed i further steps along its own
			// direction and turned 10*i degrees. With Runtime 10, the last clone sits nine steps
			// out at 90 degrees.
			for (int i = 0; i < this.Runtime; i++)
			{
				GameObject gameObject = UnityEngine.Object.Instantiate(base.gameObject) as GameObject;
				Vector3 vector = new Vector3(-UnityEngine.Random.Range(this.dirXMin, this.dirXMax), UnityEngine.Random.Range(this.dirYMin, this.dirYMax), 0f);
				bonusStarEff component = gameObject.GetComponent<bonusStarEff>();
				component.instant(vector, UnityEngine.Random.Range(this.rotationMin, this.rotationMax));
				gameObject.transform.position = new Vector3(base.transform.position.x, base.transform.position.y + UnityEngine.Random.Range(this.posYMin, this.posYMax), base.transform.position.z);
				float size = UnityEngine.Random.Range(this.smallSize, this.bigSize);
				gameObject.transform.localScale = new Vector3(size, size, 1f);
				Transform transform = gameObject.transform;
				transform.localPosition += vector * (float)i;
				Transform transform2 = gameObject.transform;
				transform2.localEulerAngles += new Vector3(0f, 0f, (float)(10 * i));
			}
		}
	}

	private void Update()
	{
		if (!this.inst)
		{
			this.b_Time += Time.deltaTime;
			// Random.Range(0,100) returns an integer from 0 to 99, so probability is a percent
			// chance per frame once birthTime seconds have built up. With the defaults 1 and 1,
			// about one frame in a hundred spawns a clone after the first second. Here the Y
			// ranges are scaled by 100, unlike in Start.
			if ((float)UnityEngine.Random.Range(0, 100) < this.probability && this.b_Time > this.birthTime)
			{
				this.b_Time = 0f;
				GameObject gameObject = UnityEngine.Object.Instantiate(base.gameObject) as GameObject;
				Vector3 vector = new Vector3(-UnityEngine.Random.Range(this.dirXMin, this.dirXMax), UnityEngine.Random.Range(this.dirYMin * 100f, this.dirYMax * 100f), 0f);
				bonusStarEff component = gameObject.GetComponent<bonusStarEff>();
				component.instant(vector, UnityEngine.Random.Range(this.rotationMin, this.rotationMax));
				gameObject.transform.position = new Vector3(base.transform.position.x, base.transform.position.y + UnityEngine.Random.Range(this.posYMin * 100f, this.posYMax * 100f), base.transform.position.z);
				float size = UnityEngine.Random.Range(this.smallSize, this.bigSize);
				gameObject.transform.localScale = new Vector3(size, size, 1f);
			}
		}
		else
		{
			Transform transform = base.transform;
			transform.localPosition += this.dir * Time.deltaTime * 100f;
			Transform transform2 = base.transform;
			transform2.localEulerAngles += new Vector3(0f, 0f, this.rota * Time.deltaTime);
			if (base.transform.localPosition.x < -1000f)
			{
				UnityEngine.Object.Destroy(base.gameObject);
			}
		}
	}

	public void instant(Vector3 d, float ro)
	{
		this.inst = true;
		this.dir = d;
		this.rota = ro;
	}
}
