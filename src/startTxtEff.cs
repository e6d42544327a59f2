/*
 * Types a place name into t_place over a given time with a typing sound, picking the name by the
 * current map index.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class startTxtEff : MonoBehaviour {

	public TextMesh t_place;
	private string placeTxt;
	public float effTime=10f;
	private string[] place={"London <color=red><size=20>St 피카딜리","London <color=red><size=20>버킹엄 궁전"};

	private int t_placeLen;
	private int t_timeLen;

	private AudioSource typingSound;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		
	
	}
	public void startTxtAni(float time){
		StartCoroutine(StartTxt(time));
	}


	IEnumerator StartTxt(float time){
		
		if (typingSound==null) {
			typingSound=new AudioSource();
			typingSound=gameObject.AddComponent("AudioSource") as AudioSource;
			typingSound.clip=Resources.Load("sound/typing") as AudioClip;
			typingSound.volume = 1;
		}
		if(UserData.EffSound){
			typingSound.Play() ;
		}		
		// The maps past the two places take them in turn.
		placeTxt=place[UserData.nowMapIndex % place.Length];

		// For the first entry, Length 34 gives len 14, and nt runs from 0 toward 14 as t goes to
		// time.
		int len = placeTxt.Length + 1 - 21;
		float t = 0;
		while(t < time)
		{
			float nt = Mathf.Clamp01(t / time);
			nt *= len;

			string temp;
			// At 7 or less, the plain prefix is cut. Above 7, 21 is added so the cut reaches past
			// the color and size tags, which are then closed; nt 13.5 gives Substring(0, 34), the
			// whole string.
			if(nt>7){
				temp= placeTxt.Substring(0, (int)nt+21);
				temp += "</size></color>";

			}
			else{
				temp= placeTxt.Substring(0, (int)nt);
			}
			if(UserData.EffSound){
				// The sound replays only when the shown text changes.
				if(t_place.text != temp){
					typingSound.Play() ;
				}
			}
			t_place.text=temp;

			yield return 0;
			
			t+=tk2dUITime.deltaTime;

		}
	}
}
