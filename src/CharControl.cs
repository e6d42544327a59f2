using UnityEngine;

/// <summary>
/// Holds movement tuning values only; Start and Update do nothing.
/// </summary>
public class CharControl : MonoBehaviour {
	public float slidingSpeedMax = 20;
	public float runSpeedMax = 40;
	public float gAcc = 14f;
	public float jumpPow = 60;
	public float jumpRivise = 30;
	
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	
}
