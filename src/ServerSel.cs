/*
 * Offers two server buttons. Each stores its index, 0 or 1, in UserData.mNetServerSel and loads
 * the "Logo" scene. Handlers are attached on enable and removed on disable.
 */
using UnityEngine;

public class ServerSel : MonoBehaviour {
	public tk2dUIItem u_btn00;
	public tk2dUIItem u_btn01;

	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	void OnEnable() {
		u_btn00.OnClick += f_btn00;
		u_btn01.OnClick += f_btn01;
	}

	void OnDisable() {
		u_btn00.OnClick -= f_btn00;
		u_btn01.OnClick -= f_btn01;
	}

	void f_btn00() {
		UserData.mNetServerSel = 0;
		Application.LoadLevel("Logo");
	}

	void f_btn01() {
		UserData.mNetServerSel = 1;
		Application.LoadLevel("Logo");
	}


}
