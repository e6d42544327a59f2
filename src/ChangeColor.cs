/*
 * Pulses the sprite's color between transparent black and changeColor. Start gives the renderer
 * its own copy of the material with the additive shader, which is loaded once into
 * ResourcesCon.Addshader. Update then ramps the color one way over changeTime seconds, flips b_up,
 * resets gotime and ramps back.
 */
using UnityEngine;

public class ChangeColor : MonoBehaviour {
	public Color changeColor;
	public float changeTime;
	Color orColor;
	bool b_up = true;
	float gotime;
	tk2dSprite s;
	// Use this for initialization
	void Start () {
		Material m_rend = renderer.material;
		Material newM = Instantiate( m_rend ) as Material;
		
		if( ResourcesCon.Addshader == null )
		{
			ResourcesCon.Addshader = Resources.Load("Materials/AddColor") as Shader;
		}
		
		newM.shader = ResourcesCon.Addshader;
		renderer.material = newM;

		s = GetComponent( "tk2dSprite" ) as tk2dSprite;
		
		orColor = new Color(0,0,0,0);
		s.color = orColor;
	}
	
	// Update is called once per frame
	void Update () {
		if( b_up ){
			gotime += Time.deltaTime;
			s.color = Color.Lerp( orColor, changeColor, gotime / changeTime );
			
			// Color.Lerp clamps its fraction at 1, so the color matches the target exactly once
			// gotime reaches changeTime.
			if ( s.color == changeColor )
			{
				b_up = false;
				gotime = 0;
			}
		}
		else {
			gotime += Time.deltaTime;
			s.color = Color.Lerp( changeColor, orColor, gotime / changeTime );
			
			if ( s.color == orColor )
			{
				b_up = true;
				gotime = 0;
			}
		}
	}
}
