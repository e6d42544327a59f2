using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Holds audio sources and volume values; nothing is set up or read here.
/// </summary>
public class SoundManger : MonoBehaviour {
	public List<AudioSource> mSound;
	public List<float> bgmVol;
	// Use this for initialization
	void Start () 
	{
		
	}
	
	// Update is called once per frame
	void Update () 
	{
	
	}
}
