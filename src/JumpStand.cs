using UnityEngine;

/// <summary>
/// Holds jumpHeight only; Start and Update do nothing.
/// </summary>
public class JumpStand : MonoBehaviour {
	public float jumpHeight = 0.1f;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
