/*
 * Fades every tk2d sprite, TextMesh and tk2dTextMesh under this object by setting their shared
 * alpha. Update changes alpha by Time.deltaTime / OnOffSpeed, so a full 0–1 sweep takes OnOffSpeed
 * seconds. It does this in one of three modes, checked in order: OnOff blinks back and forth, On
 * fades in until 1, and Off fades out until 0. Colours are rewritten only when alpha differs from
 * the last applied value. ApplyOn and ApplyOff first snap everything to the starting alpha through
 * Apply.
 */
using UnityEngine;

public class TransEff : MonoBehaviour {
	// main objects
	tk2dBaseSprite[] sArr;
	TextMesh[] tArr;
	tk2dTextMesh[] tkArr;
	
	public bool OnOff;
	bool up;
	public bool On;
	public bool Off;
	public float alpha = 1.0f;

	/// <summary>
	/// Start overwrites this with alpha, so no repaint happens until alpha changes.
	/// </summary>
	float preAlpha = 255.0f;

	public float OnOffSpeed = 1;

	// Use this for initialization
	void Start () {
		
		sArr = gameObject.GetComponentsInChildren<tk2dBaseSprite>();
		tArr = gameObject.GetComponentsInChildren<TextMesh>();
		tkArr = gameObject.GetComponentsInChildren<tk2dTextMesh>();

		preAlpha = alpha;
	}
	
	// Update is called once per frame
	void Update () {

		// In On mode alpha can overshoot above 1 for a frame, and this clamps it at the start of
		// the next frame.
		if(alpha > 1) 
		{
			alpha = 1;
		}
		if(OnOff)	// 사용시 단순 깜빡임.
		{
			if(up)
			{
				// For example, with OnOffSpeed 2 at 60 fps, alpha moves by about 0.0083 per frame,
				// so one half of a blink lasts 2 s.
				alpha += Time.deltaTime/OnOffSpeed;
				if(alpha >= 1)
				{
					alpha = 1;
					up = false;
				}
			}
			else	
			{
				alpha -= Time.deltaTime/OnOffSpeed;
				if(alpha <= 0)
				{
					alpha = 0;
					up = true;
				}
			}
		}
		else if(On) // OnOffSpeed 초에 걸쳐 서서히 On 된다.
		{
			alpha += Time.deltaTime/OnOffSpeed;
			if(alpha >= 1)
			{
				On = false;
			}
		}
		else if(Off) // OnOffSpeed 초에 걸쳐 서서히 Off 된다.
		{
			alpha -= Time.deltaTime/OnOffSpeed;
			if(alpha <= 0)
			{
				Off = false;
			}
		}

		// 이전에 색상과 바뀌었을시,다시 색넣어줌.
		if(alpha != preAlpha)
		{
			foreach (tk2dBaseSprite s in sArr) 
			{
				if(s != null)
				{
					s.color = new Color(s.color.r, s.color.g, s.color.b, (float)alpha);
					s.Build();
				}
			}
			
			foreach (TextMesh t in tArr) 
			{
				if(t != null)
				{
					t.color = new Color(t.color.r, t.color.g, t.color.b, (float)alpha);
				}
			}
			
			foreach (tk2dTextMesh tk in tkArr) 
			{
				if(tk != null)
				{
					tk.color = new Color(tk.color.r, tk.color.g, tk.color.b, (float)alpha);
					tk.Commit();
				}
			}
			preAlpha = alpha;
		}
	}


	// 외부에서 제어
	public void ApplyOn(float time)
	{
		On = true;
		// Apply(0) makes every child transparent right away before the fade-in starts from 0.
		// ApplyOn2 fades in from the current alpha instead.
		Apply(0);
		OnOffSpeed = time;
		alpha = 0.0f;
	}
	
	public void ApplyOn2(float time)
	{
		On = true;
		OnOffSpeed = time;
	}

	public void ApplyOff(float time = 1)
	{
		Off = true;
		Apply(1);
		OnOffSpeed = time;
		alpha = 1.0f;
	}


	public void Apply(float mAlpha)
	{
		alpha = mAlpha;

		// The child arrays are fetched again here, so children added after Start are included from
		// now on.
		sArr = gameObject.GetComponentsInChildren<tk2dBaseSprite>();
		if(sArr != null)
		{
			foreach (tk2dBaseSprite s in sArr) 
			{
				s.color = new Color(s.color.r, s.color.g, s.color.b, (float)mAlpha);
				s.Build();
			}
		}
		
		tArr = gameObject.GetComponentsInChildren<TextMesh>();
		if(tArr != null)
		{
			foreach (TextMesh t in tArr) 
			{
				t.color = new Color(t.color.r, t.color.g, t.color.b, (float)mAlpha);
			}
		}

		tkArr = gameObject.GetComponentsInChildren<tk2dTextMesh>();
		if(tkArr != null)
		{
			foreach (tk2dTextMesh tk in tkArr) 
			{
				if(tk != null)
				{
					tk.color = new Color(tk.color.r, tk.color.g, tk.color.b, (float)alpha);
					tk.Commit();
				}
			}
		}
	}
}
