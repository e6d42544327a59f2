using UnityEngine;

public class CloudAni : MonoBehaviour {
	public float speed;
	Transform mTransform;
	// Use this for initialization
	void Start () {
		mTransform = transform;
	}
	
	// Update is called once per frame
	void Update () {
		// Past x = -1000 the cloud jumps 2000 to the right, so leftward clouds loop within
		// -1000..1000.
		if( mTransform.position.x > -1000 ){
			mTransform.position = new Vector3( mTransform.position.x - speed * Time.deltaTime, mTransform.position.y, mTransform.position.z );
		}
		else {
			mTransform.position = new Vector3( mTransform.position.x + (1000*2), mTransform.position.y, mTransform.position.z );
		}
	}
}
