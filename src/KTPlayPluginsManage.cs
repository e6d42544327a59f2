/*
 * Forwards Unity's application lifecycle to a native Android SDK object, and can open the SDK's
 * view on the Android UI thread. SdkJavaClass creates that object on first use, so whichever of
 * Start, focus, pause or quit runs first does the setup, and later calls reuse the cached
 * instance.
 */
using UnityEngine;

public class KTPlayPluginsManage : MonoBehaviour
{
	private static string className = "com.obvera.ktplay.KTPlayNative";

	private static AndroidJavaClass deployGate;

	private AndroidJavaObject SdkInstance;

	private AndroidJavaObject activityContext;

	private static AndroidJavaRunnable ge;

	public void Start()
	{
		this.SdkJavaClass();
	}

	private void Update()
	{
	}

	/// <summary>
	/// Only focus loss is forwarded, as onStop. Regaining focus sends nothing; resumption is sent
	/// only by OnApplicationPause(false).
	/// </summary>
	private void OnApplicationFocus(bool focusStatus)
	{
		if (this.SdkJavaClass() != null && !focusStatus)
		{
			this.SdkJavaClass().Call("onStop", new object[0]);
		}
	}

	private void OnApplicationPause(bool pauseStatus)
	{
		if (this.SdkJavaClass() != null)
		{
			if (pauseStatus)
			{
				this.SdkJavaClass().Call("onPause", new object[0]);
			}
			else if (!pauseStatus)
			{
				this.SdkJavaClass().Call("onResume", new object[0]);
			}
		}
	}

	private void OnApplicationQuit()
	{
		if (this.SdkJavaClass() != null)
		{
			this.SdkJavaClass().Call("onDestroy", new object[0]);
		}
	}

	/// <summary>
	/// Lazy setup: gets the current activity from UnityPlayer, fetches the native singleton, hands
	/// it the activity through initSDKManageNative, then sends onResume once.
	/// </summary>
	private AndroidJavaObject SdkJavaClass()
	{
		if (this.SdkInstance == null)
		{
			using (AndroidJavaClass androidJavaClass = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
			{
				this.activityContext = androidJavaClass.GetStatic<AndroidJavaObject>("currentActivity");
			}
			using (AndroidJavaClass androidJavaClass2 = new AndroidJavaClass(KTPlayPluginsManage.className))
			{
				if (androidJavaClass2 != null)
				{
					this.SdkInstance = androidJavaClass2.CallStatic<AndroidJavaObject>("getInstance", new object[0]);
					this.SdkInstance.Call("initSDKManageNative", new object[]
					{
						this.activityContext
					});
					this.SdkInstance.Call("onResume", new object[0]);
				}
			}
		}
		return this.SdkInstance;
	}

	private void runOnUiThread()
	{
		UnityEngine.Debug.Log("I'm running on the Java UI thread!");
	}

	/// <summary>
	/// Static and independent of any instance. The show call is wrapped in a runnable and posted
	/// through the activity's runOnUiThread, and the Java class is kept in the static deployGate
	/// for the delegate to use.
	/// </summary>
	public static void ShowView()
	{
		AndroidJavaClass androidJavaClass = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
		AndroidJavaObject @static = androidJavaClass.GetStatic<AndroidJavaObject>("currentActivity");
		KTPlayPluginsManage.deployGate = new AndroidJavaClass(KTPlayPluginsManage.className);
		@static.Call("runOnUiThread", new object[]
		{
			new AndroidJavaRunnable(delegate
			{
				KTPlayPluginsManage.deployGate.CallStatic<AndroidJavaObject>("show", new object[0]);
			})
		});
	}
}
