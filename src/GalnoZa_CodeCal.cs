using UnityEngine;

public class GalnoZa_CodeCal : MonoBehaviour {
	
	public bool Suc;
	public GameObject Gold;
	
	// Use this for initialization
	void Start () {
		// The first child is taken as the marker, so the marker must stay first in the hierarchy.
		Gold = gameObject.transform.GetChild(0).gameObject;
		
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	public void ChangeGold()
	{
		// Suc is read at call time, so set it before calling ChangeGold.
		if(Suc)
			Gold.SetActive(true);
		else
			Gold.SetActive(false);
	}
}
