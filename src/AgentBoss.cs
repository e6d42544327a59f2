using UnityEngine;

/// <summary>
/// The boss agent of a stage; index is its step in the attack pattern, reset when a run starts.
/// </summary>
public class AgentBoss : MonoBehaviour {
	public int index;
}
