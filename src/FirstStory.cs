/*
 * Plays an intro story made of scene objects that the player advances one at a time. Start shows
 * only the first scene and adds music and click sound sources. Update waits until the logo object
 * is gone, then starts the first animation and looping music. After that, a click or Space
 * advances sceneStep once more than 0.5 s has passed and the current animation has stopped.
 * sceneControl fades the previous scene and shows the next, while steps 6 to 8 swap text objects
 * instead. Running past the last step, or pressing the skip button, loads the "tuto" scene.
 */
using UnityEngine;

public class FirstStory : MonoBehaviour {
	int sceneStep = 0;

	public GameObject[] g_Scene;

	public float destoryTime = 0.5f;
	float delayTime = 0.0f;

	private AudioSource bgm;
	private AudioSource button;
	private Animation playAni;

	private GameObject logo;

	public GameObject g_step5Text;
	public GameObject g_step6Text;
	public GameObject g_step7Text;
	private bool b_step6TextChange = false;

	public tk2dUIItem skipButton;

	private bool b_logoCheck = true;
	// Use this for initialization
	void Start () {
		for(int i=1;i<g_Scene.Length;i++)
			g_Scene[i].SetActive(false);
		g_Scene[0].SetActive(true);
		bgm = base.gameObject.AddComponent<AudioSource>();
		bgm.clip = Resources.Load("sound/Intro_003")as AudioClip;
		button = base.gameObject.AddComponent<AudioSource>();
		button.clip = Resources.Load("sound/Lobby_000")as AudioClip;

		Logo l = Util.FindObjectOfType(typeof(Logo)) as Logo;
		if(l)
			logo = l.gameObject;
	}

	void OnEnable() {
		skipButton.OnClick += f_skipButton;
	}
	
	void OnDisable() {
		skipButton.OnClick -= f_skipButton;
	}

	void f_skipButton() {
		Application.LoadLevel("tuto");
	}

	void startAni()
	{
	}
	// Update is called once per frame
	void Update () {
	
		if(b_logoCheck)
		{
			// A destroyed Unity object also tests false, so the story starts once the logo object
			// found in Start is gone, or at once if none was found.
			if(!logo)
			{
				g_Scene[0].animation.Play("FirstStory1");
				b_logoCheck = false;
				if(UserData.BGMSound)
					bgm.Play();
				
				bgm.loop = true;

				playAni = g_Scene[0].animation;
				Invoke("startAni", 0.8f);
			}
		}
		else
		{
			delayTime = delayTime + Time.deltaTime;
			// && binds tighter than ||, so holding A advances a step every frame, ignoring both
			// the 0.5 s delay and the playing animation.
			if((Input.GetMouseButtonUp(0) || Input.GetKey(KeyCode.Space)) && delayTime>0.5f && !playAni.isPlaying || Input.GetKey(KeyCode.A))
			{
				if(UserData.EffSound)
					button.Play();
				delayTime = 0.0f;
				// For example, with six scenes, clicks run steps 1 to 8 through sceneControl, and
				// the click made at step 8 (6 + 2) loads the tutorial.
				if(sceneStep>=g_Scene.Length+2)
				{
					Application.LoadLevel("tuto");
				}
				else
				{				
					sceneStep = sceneStep + 1;
					sceneControl(sceneStep);
				}
			}
		}
	}

	void sceneControl(int step)
	{
		if(step==6)
		{
			g_step6Text.SetActive(true);
			g_step5Text.SetActive(false);
			g_step6Text.GetComponent<TransEff>().ApplyOn(1.0f);
		}
		else if(step==7)
		{
			g_step7Text.SetActive(true);
			g_step6Text.SetActive(false);
			g_step7Text.GetComponent<TransEff>().ApplyOn(1.0f);
		}
		else if(step==8)
		{
			g_step5Text.SetActive(false);
			g_step6Text.SetActive(false);
			g_step7Text.GetComponent<TransEff>().ApplyOff(0.2f);
			// Step 8 replays on g_Scene[5], and playAni is pointed at it so Update waits for this
			// clip before accepting the next click.
			g_Scene[5].animation.Play("FirstStory7");
			playAni = g_Scene[5].animation;
		}
		else
		{
			TransEff trans = g_Scene[step-1].GetComponent<TransEff>();
			trans.ApplyOff(destoryTime);
			Destroy(g_Scene[step-1], destoryTime);
			// Runs before the next scene is activated, and GetComponentsInChildren skips inactive
			// objects, so the next scene's particles keep playing.
			ParticleSystem[] pss = gameObject.transform.gameObject.GetComponentsInChildren<ParticleSystem>();
			if(pss!=null)
			{
				for(int i=0;i<pss.Length;i++)
				{
					pss[i].Stop(true);
					
				}
			}
			g_Scene[step].SetActive(true);
			// Clip names are offset by one from the step, e.g. step 2 plays FirstStory3 on
			// g_Scene[2].
			g_Scene[step].animation.Play("FirstStory"+(step+1));
			playAni = g_Scene[step].animation;
		}
	}
}
