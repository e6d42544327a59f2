// Stand-in for the Pandora plug-in (com.tencent.pandora, and its NativeUtils the files also name unqualified):
// components that do nothing; the app's version name.
using UnityEngine;

public class NativeUtils : MonoBehaviour
{
	public static string getAppVersionName() { return "1.0.0"; }
}

namespace com.tencent.pandora
{
	public class NativeUtils : global::NativeUtils { }

	public class KTPlay : MonoBehaviour { }
}
