/*
 * Draws a trail of afterimages behind ResourcesCon.s_Player. Start creates 30 tiny tk2dSprite
 * objects. Each Update appends the player's position and sprite id to two parallel histories, then
 * copies older entries onto the first blurNum ghosts, so blurNum must not exceed 30.
 */
using UnityEngine;
using System.Collections.Generic;
public class Charblur : MonoBehaviour {
	public int blurNum = 8;
	public float dis = 0.01f;
	public int indexDis = 1;
	public float time = 0.5f;
	public float alphaDelay = 0.2f;
	public float alphaSpeed = 0.01f;
	public Color firstColor;
	float checkTime;
	List<Vector3> playerMove;
	List<int> playerSpiteId;
	GameObject[] g_char;
	tk2dSprite[] s_char;
	// Use this for initialization
	void Start () {
			
		g_char = new GameObject[30];
		s_char = new tk2dSprite[30];
		for (int i = 0; i < g_char.Length; i++) {
			g_char[i] = new GameObject();
			g_char[i].transform.localScale = new Vector3(0.01f,0.01f,0.01f);
			s_char[i]=g_char[i].AddComponent<tk2dSprite>();
		}
		playerMove = new List<Vector3>();
		playerSpiteId = new List<int>();
	}
	
	// Update is called once per frame
	void Update () {
		if( ResourcesCon.s_Player != null )
		{
			playerMove.Add( ResourcesCon.s_Player.transform.position );
			playerSpiteId.Add( ResourcesCon.s_Player.spriteId );

			for( int i=0; i<blurNum; i++)
			{
				// Ghost i shows the entry i*indexDis frames back, so with indexDis 2, ghost 3 is
				// six frames back. It is skipped until the history is that long.
				if( playerMove.Count - 1 - ( indexDis * i ) >= 0 ){
					g_char[i].transform.position = playerMove[playerMove.Count - 1 - ( indexDis * i)];
					s_char[i].SetSprite( ResourcesCon.s_Player.Collection, playerSpiteId[playerMove.Count - 1 - ( indexDis * i)] );
					s_char[i].color = new Color( firstColor.r, firstColor.g, firstColor.b, firstColor.a-(alphaSpeed*i));
				}
			}

			// The history keeps about 50 frames, so offsets beyond that never appear.
			if( 50 < playerMove.Count ){
				playerMove.RemoveAt(0);
				playerSpiteId.RemoveAt(0);
			}
		}
	}
}
