using UnityEngine;

public class ChangeObj : MonoBehaviour {
	public GameObject[] inGos;
	public float[] chance;
	public int index;
	// Use this for initialization
	void Start () {
		// 출력 확률을 변경하기 전의 합을 누적하는 변수
		float ratioSum = 0;
		
		for( int i = 0; i < chance.Length; ++i )
		{
			// 출력 확률의 합을 누적
			ratioSum += chance[i];
		}
		
		if( ratioSum != 100.0f ) // 합하여 100%가 아닐경우 가장 마지막의 배열에 차액을 얹어준다. 				
		{	
			// With chances {30, 30} the sum is 60, so the last entry becomes 100 - 60 + 30 = 70.
			chance[chance.Length-1] = 100.0f - ratioSum + chance[chance.Length-1];
		}
	}
	
	// Update is called once per frame
	void Update () {
	}
}
