/*
 * Once the player is within moveStartDis of its left edge, slides the object along the ground
 * slope, left or right as left says, at a horizontal speed of moveSpeed. It rotates to match the
 * slope on every later frame.
 */
using UnityEngine;

public class MoveTrap : MonoBehaviour {
	public float moveDis = 1f;
	public float moveSpeed = 1f;
	public float moveStartDis = 1f;

	GameObject player;

	public bool left;
	bool end;
	bool start;
	// Use this for initialization
	void Start () {
		player = GameObject.Find("Char");
	}
	
	// Update is called once per frame
	void Update () {
		if( start == false && end == false ){
			if( gameObject.transform.position.x - gameObject.transform.localScale.x/2 - player.transform.position.x < moveStartDis )
			{
				start = true;
			}
		}
		else if( start == true && end == false ){
			Quaternion gQuaternion = GroundQuaternion();
			gameObject.transform.localRotation = gQuaternion;
			
			Vector3 normalVector = gQuaternion * new Vector3( 1, 0, 0 );
			// As in Miner, a 45-degree slope with moveSpeed 2 gives (2, 2).
			normalVector = new Vector3( moveSpeed, moveSpeed * normalVector.y / normalVector.x, 0 );

			if( left ){
				gameObject.transform.position -= normalVector * Time.deltaTime;
			}
			else {
				gameObject.transform.position += normalVector * Time.deltaTime;
			}
		}
	}

	Quaternion preQuaternion;
	/// <summary>
	/// Comparing tag with == works like CompareTag here. Only hits on layer 9 count, and a miss
	/// returns the previous slope.
	/// </summary>
	Quaternion GroundQuaternion(){
		RaycastHit hit;
		Ray ray = new Ray( gameObject.transform.position, Vector3.down );
		
		if( Physics.Raycast( ray, out hit, Mathf.Infinity, 1<<9 ) ){
			if( hit.transform.gameObject.tag == "Ground" ||
			    hit.transform.gameObject.tag == "Trap" ||
			    hit.transform.gameObject.tag == "Building" )
			{
				preQuaternion = Quaternion.FromToRotation(Vector3.up, hit.normal);
			}
		}
		return preQuaternion;
	}
}
