using UnityEngine;

public class Logo : MonoBehaviour {
	public TransEff trans_black; // 속삭임이 화면 (검정)
	public GameObject g_Logo_Wink;

	public float  OnOffTime;
	public float viewTime;
	private bool b_out;
	public float WinkStartTime, WinkEndTime;
	private bool b_WinkStart;
	private bool b_WinkEnd;
	public AudioSource a_introLogo;
	public AudioSource a_introLogo_Wingk;
	

	private float time;
	private int step = 0;
	
	private bool nextSceneLoading = false;
	
	private int sIndex;		// 전 스테이지 넘어오는 변수
	
	private string buildTime;


	void Awake(){
		System.Environment.SetEnvironmentVariable("MONO_REFLECTION_SERIALIZER","yes");
		// Keeps the logo's root alive across the scene load started in Update, so the fade can
		// finish in the next scene. The root is destroyed once the black screen is fully on.
		DontDestroyOnLoad(gameObject.transform.parent.parent.gameObject);
	}
	// Use this for initialization
	void Start () {
		// 화면의 흐름가지 방지
		Screen.sleepTimeout = SleepTimeout.NeverSleep;
		
		
		trans_black.ApplyOff( OnOffTime );
		UserData.load();
		// The Android host bridge, and with it the analytics and community objects.
		Plugins.Instance.Init();

		
		
		
		// These overwrite whatever the inspector set for the wink and view timings.
		WinkStartTime = 0.1f;
		WinkEndTime = 0.2f;
		viewTime = 1.0f;


		
	}
	
	// Update is called once per frame
	void Update () {
		// While b_NetError is set, nothing below runs, so the intro timer also stops.
		if( !UserData.b_NetError) {
		
		// 다음 씬으로 이동
		if( !nextSceneLoading )
		{
			if( trans_black.alpha <= 0.0f )
			{
				// This is set even when NetBreaking skips the load, so no later frame tries again.
				nextSceneLoading  = true;
				if( !UserData.NetBreaking )
				{
					if(UserData.b_firstPlay == true)
					{
						Application.LoadLevel("FirstStory");
					}
					else
					{
						Application.LoadLevel("tuto");
					}
				}
			}
		}
		
		// 인트로
		if( step == 0 )
		{
			time += Time.deltaTime;
			 if( time > WinkStartTime && !b_WinkStart )
			 { b_WinkStart = true;
			 }
			 if( time > WinkEndTime && !b_WinkEnd )
			 { b_WinkEnd = true; }
			
			if( time > viewTime && !b_out )
			{
				b_out = true;
				trans_black.ApplyOn( OnOffTime );
			}
			
			if( b_out && trans_black.alpha == 1.0f )
			{
				 // Destroying the root also removes this component.
				 Destroy(gameObject.transform.parent.parent.gameObject);
			}
		}
		} // -- NET_error확인
	}
}
