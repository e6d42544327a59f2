using UnityEngine;

public class ScratchTxtCode : MonoBehaviour {
	Camera mCamera;
	BoxCollider box_Scratch;
	// Use this for initialization
	void Start () {
		mCamera = StaticMenuData.mCam.GetComponent<Camera>();
		box_Scratch = GetComponent<BoxCollider>();
	}

	// Update is called once per frame
	void Update () {
		if( Input.GetMouseButton(0) ){
			Ray ray = mCamera.ScreenPointToRay( Input.mousePosition );
			RaycastHit hit;
			// Only this panel's own box is tested, so other colliders in front do not block the
			// scratch.
			if( box_Scratch.Raycast( ray, out hit, 1e8f ) ){
				Destroy( gameObject );
			}
		}
	}
}
