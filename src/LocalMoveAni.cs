/*
 * Nests the object under a holder placed at its world position, so local-position animation is
 * measured from there. An existing parent is reused, renamed and moved rather than replaced.
 */
using UnityEngine;

public class LocalMoveAni : MonoBehaviour {
	Vector3 pos;
	GameObject g_parent;

	// Use this for initialization
	void Start () {
		pos = transform.position;
		if( transform.parent == null ){
			g_parent = new GameObject();
		}
		else {
			g_parent = transform.parent.gameObject;
		}
		g_parent.name = name;
		g_parent.transform.position = pos;
		transform.parent = g_parent.transform;
		transform.position = pos;
	}
	
	public void reset(){
		g_parent.transform.position = pos;
		transform.parent = g_parent.transform;
	}
	
	public void LocalPosSet(){
		pos = transform.position;
		g_parent.transform.position = pos;
		transform.position = pos;
	}

	void OnDestroy () {
		// Whichever holder was used, even a reused parent, is destroyed along with this object.
		Destroy( g_parent );
	}
}
