/*
 * Waits for the starItemGetEff1 animation to start and then stop, then spawns the MovestarBirth
 * prefab keyed by this object's name at its position and destroys itself.
 */
using System;
using UnityEngine;

public class getStar2 : MonoBehaviour
{
	private bool get;

	public getStar2()
	{
	}

	private void startEff()
	{
		GameObject gameObject = UnityEngine.Object.Instantiate(ResourcesCon.MovestarBirth[base.name], base.transform.position, Quaternion.identity) as GameObject;
		gameObject.SetActive(true);
		UnityEngine.Object.Destroy(base.gameObject);
	}

	private void Start()
	{
	}

	private void Update()
	{
		if (!this.get)
		{
			if (base.animation.IsPlaying("starItemGetEff1"))
			{
				this.get = true;
			}
		}
		else if (!base.animation.IsPlaying("starItemGetEff1"))
		{
			this.startEff();
		}
	}
}
