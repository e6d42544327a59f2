using UnityEngine;

/// <summary>
/// Holds rope speed and an angle-check flag only; Start and Update do nothing.
/// </summary>
[System.Serializable]
public class Rope : MonoBehaviour {
	public float ropeSpeed = 480;
	public bool angleCheck = true;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
