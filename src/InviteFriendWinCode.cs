using UnityEngine;

/// <summary>
/// Friends window: tabs for the friend list, search, recommendations and requests (each tab's pane
/// is a child the scene sets), and a badge on the requests tab while requests wait.
/// </summary>
public class InviteFriendWinCode : MonoBehaviour {
	public tk2dUIItem u_Btn_Close;
	public tk2dUIItem[] u_Btn_Tab;
	public GameObject[] g_Tab;
	public GameObject g_News;

	private static bool b_news;

	/// <summary>
	/// Kept for the window's next opening as well.
	/// </summary>
	public static void ShowNewsState(bool on) {
		b_news = on;
		InviteFriendWinCode win = FindObjectOfType(typeof(InviteFriendWinCode)) as InviteFriendWinCode;
		if (win != null) {
			win.g_News.SetActive(on);
		}
	}

	void Start() {
		g_News.SetActive(b_news);
		foreach (tk2dUIItem tab in u_Btn_Tab) {
			tab.sendMessageTarget = gameObject;
			tab.SendMessageOnClickMethodName = "f_Tab";
		}
		f_Tab(u_Btn_Tab[0]);
	}

	void OnEnable() {
		u_Btn_Close.OnClick += f_Btn_Close;
	}
	void OnDisable() {
		u_Btn_Close.OnClick -= f_Btn_Close;
	}

	void f_Tab(tk2dUIItem item) {
		for (int i = 0; i < u_Btn_Tab.Length; i++) {
			g_Tab[i].SetActive(u_Btn_Tab[i] == item);
		}
	}

	void f_Btn_Close() {
		Util.ButtonOnOff(StaticMenuData.mCam, true);
		Destroy(gameObject);
	}
}
