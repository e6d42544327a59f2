/*
 * Lazily provides a single persistent SDKManage. When none exists in the scene, it builds one
 * object that carries SDKManage together with the NativeUtils, KTPlay, KTPlayPluginsManage,
 * KTPlayManage and UmengPluginsManage components.
 */
using UnityEngine;

public class SDKManage : MonoBehaviour {

	private static SDKManage _instance = null;

	public static SDKManage Instance
	{
		get
		{
			if(_instance == null)
			{
				// An SDKManage already in the scene is returned as is, without adding those
				// components.
				_instance = FindObjectOfType(typeof(SDKManage)) as SDKManage;
				
				if(_instance == null)
				{
					GameObject sdkManage = new GameObject();
					sdkManage.name = "SDKManage";
					_instance = sdkManage.AddComponent(typeof(SDKManage)) as SDKManage;
					sdkManage.AddComponent(typeof(com.tencent.pandora.NativeUtils));
					sdkManage.AddComponent(typeof(com.tencent.pandora.KTPlay));
					sdkManage.AddComponent(typeof(KTPlayPluginsManage));
					sdkManage.AddComponent(typeof(KTPlayManage));
					sdkManage.AddComponent(typeof(UmengPluginsManage));
					DontDestroyOnLoad(_instance);
				}
			}
			return _instance;
		}
	}

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	public void Init()
	{

	}
}
