/*
 * Flings the object outward like a scattered particle. Start recenters it on its parent,
 * randomizes its scale, jitters its position by up to 1.5 units, and picks a random starting
 * velocity, acceleration and spin. Update adds the velocity every frame and the acceleration every
 * second.
 */
using UnityEngine;

public class Cherry : MonoBehaviour {
	float addX1;
	float addY1;
	float addX2;
	float addY2;
	float rotate;
	Vector3 mVector3;
	public bool go;
	// Use this for initialization
	void Start () {
		transform.localPosition = Vector3.zero;
		transform.localScale = Vector3.one * Random.Range( 0.8f,1.1f );
		transform.position = new Vector3( transform.position.x+Random.Range( -0.1f, 0.1f )*15, transform.position.y+Random.Range( -0.1f, 0.1f )*15, 0 );
		addX1 = Random.Range( -0.01f, 0.01f );
		addY1 = Random.Range( 0.01f, 0.03f ) / 2f;
		addX2 = Random.Range( -0.001f, 0.001f ) + -0.01f;
		addY2 = Random.Range( -0.01f, -0.03f ) * 2f;
		// This is the integer overload, so the spin is 1 or 2 degrees per second.
		rotate = Random.Range( 1, 3 );
		transform.localEulerAngles += new Vector3( 0, 0, Random.Range(0,360) );
	}

	// Update is called once per frame
	void Update () {
			addX1 += addX2 * Time.deltaTime;
			addY1 += addY2 * Time.deltaTime;
			transform.position = new Vector3( transform.position.x + addX1, transform.position.y + addY1, transform.position.z );
			transform.localEulerAngles += new Vector3( 0, 0, rotate * Time.deltaTime );
	}
}
