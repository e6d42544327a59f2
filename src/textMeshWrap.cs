/*
 * Shows text on a TextMesh in one of two modes. With fitText set, Start wraps the component's own
 * text to mWantedWidth and counts its lines. Otherwise it takes a loaded file's text and builds
 * one cloned g_base object per line. A window of those line objects is kept in viewList, and
 * Update shifts that window as the scroll content moves.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class textMeshWrap : MonoBehaviour
{
	private TextMesh textMesh;

	private Dictionary<char, float> dict = new Dictionary<char, float>();

	public float mWantedWidth;

	private string tempText;

	private float tempWidth;

	public float lineNum;

	public float lineHeight;

	public tk2dUIScrollableArea mtk2dUIScrollableArea;

	public string fileName = string.Empty;

	private string viewText;

	private string[] viewlines;

	public GameObject g_base;

	public float standardY = 110f;

	public bool fitText;

	private float g_ContentY;

	private List<GameObject> viewList = new List<GameObject>();

	private int makeLine;

	public Transform content;

	private void Start()
	{
		this.textMesh = base.GetComponent<TextMesh>();
		if (this.fitText)
		{
			this.FitToWidth(this.mWantedWidth);
			return;
		}
		this.viewText = txtDataLoad.fileData[this.fileName];
		this.viewlines = this.viewText.Split(new char[]
		{
			'\n'
		});
		this.textMesh.text = string.Empty;
		// Only the first 20 lines are built up front, with line i placed standardY below line i-1.
		for (int i = 0; i < 20; i++)
		{
			if (i < this.viewlines.Length)
			{
				this.makeText(true, this.viewlines[i], i);
			}
		}
	}

	private void makeText(bool add, string s, int count)
	{
		GameObject gameObject = (GameObject)UnityEngine.Object.Instantiate(this.g_base);
		gameObject.SetActive(true);
		gameObject.transform.parent = this.textMesh.transform.parent;
		gameObject.transform.localPosition = new Vector3(14f, -14.5f - this.standardY * (float)count, -0.1f);
		gameObject.transform.localScale = Vector3.one;
		gameObject.transform.localScale = Vector3.one * 1.5f;
		gameObject.GetComponent<TextMesh>().fontSize = 20;
		gameObject.GetComponent<TextMesh>().text = s;
		if (add)
		{
			this.viewList.Add(gameObject);
		}
		else
		{
			this.viewList.Insert(0, gameObject);
		}
	}

	private void delText(int index)
	{
		UnityEngine.Object.Destroy(this.viewList[index].gameObject);
		this.viewList.RemoveAt(index);
	}

	private void Update()
	{
		// A shift happens once the content has moved more than twice standardY above g_ContentY,
		// or any amount below it. With standardY 110 and g_ContentY 0, that means y above 220 or
		// below 0.
		if (!this.fitText && this.content.localPosition.y != this.g_ContentY && Mathf.Abs(this.content.localPosition.y - this.g_ContentY - this.standardY) > this.standardY)
		{
			if (this.content.localPosition.y - this.g_ContentY - this.standardY > 0f)
			{
				if (10 + this.makeLine + 1 < this.viewlines.Length)
				{
					this.g_ContentY += this.standardY;
					this.makeLine++;
					int nextLine = 10 + this.makeLine;
					if (this.g_ContentY > this.standardY * 2f)
					{
						this.delText(0);
						this.makeText(true, this.viewlines[nextLine], nextLine);
					}
				}
				else
				{
					// Past the last line no shift occurs; instead the scroll length is set to the
					// depth of the last built line plus 300.
					this.mtk2dUIScrollableArea.ContentLength = -this.viewList[this.viewList.Count - 1].transform.localPosition.y + 300f;
				}
			}
			else
			{
				// Scrolling back steps makeLine down while it is at least 1. Once makeLine-2 is
				// not negative, that line is rebuilt at the front and the last object is dropped.
				int checkLine = -2 + this.makeLine + 1;
				if (checkLine >= 0)
				{
					this.g_ContentY -= this.standardY;
					this.makeLine--;
					int prevLine = -2 + this.makeLine;
					if (prevLine >= 0)
					{
						this.delText(this.viewList.Count - 1);
						this.makeText(false, this.viewlines[prevLine], prevLine);
					}
				}
			}
		}
	}

	/// <summary>
	/// lineNum ends as one per source line plus one per break that wrapLine inserts.
	/// </summary>
	public void FitToWidth(float wantedWidth)
	{
		this.lineNum = 0f;
		string text = this.textMesh.text;
		this.textMesh.text = string.Empty;
		string[] lines = text.Split(new char[]
		{
			'\n'
		});
		for (int i = 0; i < lines.Length; i++)
		{
			string s = lines[i];
			this.textMesh.text += this.wrapLine(s, wantedWidth);
			this.textMesh.text += "\n";
			this.lineNum += 1f;
		}
	}

	private string wrapLine(string s, float w)
	{
		if (w == 0f)
		{
			return s;
		}
		if (s.Length <= 0)
		{
			return s;
		}
		char[] chars = s.ToCharArray();
		float lineWidth = 0f;
		float wordWidth = 0f;
		string word = string.Empty;
		string result = string.Empty;
		string original = this.textMesh.text;
		for (int i = 0; i < chars.Length; i++)
		{
			char c = chars[i];
			float charWidth;
			if (this.dict.ContainsKey(c))
			{
				charWidth = this.dict[c];
			}
			else
			{
				// Each new character's width is measured by rendering that character alone and
				// reading the renderer bounds, then cached in dict. The text is restored after the
				// loop because measuring overwrites it.
				this.textMesh.text = "" + c;
				charWidth = base.renderer.bounds.size.x;
				this.dict.Add(c, charWidth);
			}
			// A space ends a word and then starts the next one, so words after the first carry a
			// leading space, which becomes the line break when the word does not fit. With width
			// 10 and glyphs 1 wide, "aaaa bbbbbb" becomes "aaaa", then a new line "bbbbbb".
			if (c == ' ' || i == chars.Length - 1)
			{
				if (c != ' ')
				{
					word += c;
					wordWidth += charWidth;
				}
				if (lineWidth + wordWidth < w)
				{
					lineWidth += wordWidth;
					result += word;
				}
				else
				{
					lineWidth = wordWidth;
					result += word.Replace(" ", "\n");
					this.lineNum += 1f;
				}
				word = string.Empty;
				wordWidth = 0f;
			}
			word += c;
			wordWidth += charWidth;
		}
		this.textMesh.text = original;
		return result;
	}
}
