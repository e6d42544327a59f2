/*
 * Blocks input for a short loading period. Start turns off every enabled BoxCollider under each
 * tk2dCamera. Update turns them back on and destroys this object once the network object reports
 * no NetBreaking, or after one second when there is no network object.
 */
using UnityEngine;
using System.Collections.Generic;

public class ShotTimeLoadingCode : MonoBehaviour {

    tk2dCamera[] mObject;
    float time = 0;
	
	void Start ()
    {
        mObject = FindObjectsOfType(typeof(tk2dCamera)) as tk2dCamera[];
        foreach(tk2dCamera cam in mObject)
        {
            BoxCollider[] allBox = cam.GetComponentsInChildren<BoxCollider>();
            for (int i = 0; i < allBox.Length; ++i)
            {
                if (allBox[i].enabled)
                {
                    allBox[i].enabled = false;
                    boxList.Add(allBox[i]);
                }
            }
        }
	}

    /// <summary>
    /// Only colliders that were enabled are stored, so ones already off stay off when the list is
    /// restored.
    /// </summary>
    List<BoxCollider> boxList = new List<BoxCollider>();
	
	void Update ()
    {
        time += Time.deltaTime;

        if (UserData.mNetMain != null)
        {
            if (UserData.NetBreaking == false)
            {
                // Destroy is deferred to the end of the frame, so the loop below still runs.
                Destroy(gameObject); 

                for (int i = 0; i < boxList.Count; ++i)
                {
                    // Skips colliders destroyed while input was blocked.
                    if (boxList[i] != null)
                        boxList[i].enabled = true;
                }
            }
        }
        else
        {
            if (time > 1.0f)
            {
                for (int i = 0; i < boxList.Count; ++i)
                {
                    if (boxList[i] != null)
                        boxList[i].enabled = true;
                }

                Destroy(gameObject);
            }
        }
	}
}
