/*
 * Keeps every tk2d sprite, TextMesh and tk2d text mesh under this object tinted with mColor. Start
 * caches the child components and records the current color. Update repaints them only in frames
 * where mColor differs from the last applied value. Apply rescans the children and repaints at
 * once.
 */
using UnityEngine;

public class ColorEff : MonoBehaviour {
	public Color mColor = Color.white;
	
	private tk2dBaseSprite[] sArr;
	private TextMesh[] tArr;
	private tk2dTextMesh[] tkArr;

	/// <summary>
	/// Last color pushed to the children; Update compares against it so a change in mColor is
	/// painted once rather than every frame.
	/// </summary>
	private Color preColor = Color.white;

	// Use this for initialization
	void Start () {
		sArr = gameObject.transform.gameObject.GetComponentsInChildren<tk2dBaseSprite>();
		tArr = gameObject.transform.gameObject.GetComponentsInChildren<TextMesh>();
		tkArr = gameObject.transform.gameObject.GetComponentsInChildren<tk2dTextMesh>();
		// Recording mColor here means the starting color is not pushed on the first frame; only
		// later changes are.
		preColor = mColor;
	}
	
	// Update is called once per frame
	void Update () {
		if(preColor!=mColor)
		{
			foreach (tk2dBaseSprite s in sArr)
			{
				if(s!=null)
				{
					s.color = new Color(mColor.r, mColor.g, mColor.b, mColor.a);
					s.Build();
				}
			}
			foreach (TextMesh t in tArr)
			{
				if(t!=null)
					t.color = new Color(mColor.r, mColor.g, mColor.b, mColor.a);
			}
			foreach (tk2dTextMesh t in tkArr)
			{
				if(t!=null)
				{
					t.color = new Color(mColor.r, mColor.g, mColor.b, mColor.a);
					t.Commit();
				}
			}

			preColor = mColor;
		}
	}

	public void Apply(Color mAlpha)
	{
		// Set first so the following Update sees no change and does not paint a second time; the
		// rescans below also replace the arrays Update uses, picking up children added since
		// Start.
		preColor = mColor;
		sArr = gameObject.transform.gameObject.GetComponentsInChildren<tk2dBaseSprite>();
		if(sArr!=null)
		{
			foreach (tk2dBaseSprite s in sArr)
			{
				s.color = new Color(mColor.r, mColor.g, mColor.b, mColor.a);
				s.Build();
			}
		}
		tArr = gameObject.transform.gameObject.GetComponentsInChildren<TextMesh>();
		if(tArr!=null)
		{
			foreach (TextMesh t in tArr)
			{
				t.color = new Color(mColor.r, mColor.g, mColor.b, mColor.a);
			}
		}
		tkArr = gameObject.transform.gameObject.GetComponentsInChildren<tk2dTextMesh>();
		if(tkArr!=null)
		{
			foreach (tk2dTextMesh t in tkArr)
			{
				if(t!=null)
				{
					t.color = new Color(mColor.r, mColor.g, mColor.b, mColor.a);
					t.Commit();
				}
			}
		}
	}
}
