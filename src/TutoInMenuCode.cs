using UnityEngine;

public class TutoInMenuCode : MonoBehaviour {
	
	float tutoBirthTime = 0.0f;
	float tutoBirthTimeMax = 1.0f;
	
	// Use this for initialization
	void Start () {
		Util.ButtonOnOff(StaticMenuData.mCam,false);
	}
	
	// Update is called once per frame
	void Update () {
		tutoBirthTime += Time.deltaTime;
		// Taps in the first second are ignored so the tutorial is not closed by accident.
		if(tutoBirthTime > tutoBirthTimeMax)
		{
			if(Input.GetMouseButtonUp(0))
			{
				Object.Destroy(gameObject);
				// Menu input is restored only when the tutorial is closed.
				Util.ButtonOnOff(StaticMenuData.mCam,true);
			}
		}
		
	}
}
