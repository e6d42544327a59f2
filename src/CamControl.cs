using UnityEngine;

/// <summary>
/// Camera zone trigger on the map: CameraMove takes its speed and zoom when the character hits it.
/// </summary>
public class CamControl : MonoBehaviour {
	public float CamControlSpeed;
	public float CamControlZoom;
}
