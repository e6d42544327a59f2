/*
 * Reveals the objects in s_Dallar one by one. Start hides them all and gives each renderer the
 * shared Mat_SstarBirth material. Update activates one every birthTime seconds, and for each one
 * with a renderer, goWhite runs whiteDelayTime later to fade its alpha to 0 over whiteTime.
 */
using UnityEngine;

public class SstarBirth : MonoBehaviour {
	public GameObject[] s_Dallar;
	public float birthTime = 0.1f;
	public float whiteTime = 0.1f;
	public float whiteDelayTime = 0.1f;
	float goTime;
	int birthIndex;
	int whiteIndex;
	// Use this for initialization
	void Start () {
		Material mat2 = Resources.Load( "Materials/Mat_SstarBirth" ) as Material;
		
		for( int i=0; i<s_Dallar.Length; i++)
		{
			s_Dallar[i].SetActive( false );
			if( s_Dallar[i].renderer != null ){
				s_Dallar[i].renderer.material = mat2;
			}
		}
	}
	
	// Update is called once per frame
	void Update () {
		if( birthIndex < s_Dallar.Length )
		{
			goTime += Time.deltaTime;
			if( goTime > birthTime ){
				// Subtracting keeps the leftover time, so the spacing stays even.
				goTime -= birthTime;
				s_Dallar[birthIndex].SetActive( true );
				if( s_Dallar[birthIndex].renderer != null ){
					Invoke( "goWhite", whiteDelayTime );
				}
				birthIndex++;
			}
		}
	}

	void goWhite(){
		if( s_Dallar[whiteIndex] != null ) {
			StartCoroutine( Util.coTweenAlphaTo( s_Dallar[whiteIndex].transform, whiteTime, 0 ) );
		}
		whiteIndex++;
	}
}
