/*
 * ViewOn and ViewOff set the attached sprite to ids 84 and 83, using the reference that Start
 * caches.
 */
using UnityEngine;

public class SpeedUpeff : MonoBehaviour {
	tk2dSprite s_speed;
	private void ViewOn(){
		s_speed.SetSprite( 84 );
	}
	
	private void ViewOff(){
		s_speed.SetSprite( 83 );
	}

	// Use this for initialization
	void Start () {
		s_speed = GetComponent<tk2dSprite>();
	}
}
