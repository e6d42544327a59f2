/*
 * Stores camera range nodes: camLinePos holds an x with a y range from y1 to y2 and an extendPos
 * flag, and converts to and from Vector4, where w 0 means extended and any other w means not.
 * CamLine keeps such Vector4 nodes and, when selected in the editor, draws them in red offset by
 * its own position.
 */
using UnityEngine;
using System.Collections.Generic;


//배경 따라가기
//카메라가 움직일 수 있는 범위옵션
[System.Serializable]
public class camLinePos {
    public float x;
    public float y1;
    public float y2;
	public bool extendPos = false;

	/// <summary>
	/// Single-height node: y2 equals y1, so the range has zero height.
	/// </summary>
	public camLinePos(float px, float py1) {
        this.x = px;
        this.y1 = py1;
        this.y2 = py1;
        this.extendPos = false;
    }

    /// <summary>
    /// (5, 1, 3, 0) gives x 5, range 1 to 3, extended; any nonzero w gives a non-extended node.
    /// </summary>
    public camLinePos(Vector4 v4) {
        this.x = v4.x;
        this.y1 = v4.y;
        this.y2 = v4.z;
        if (v4.w == 0) {
            this.extendPos = true;
        } else {
            this.extendPos = false;
        }
    }

	/// <summary>
	/// Shifts the node by v3: its y is added to both y1 and y2, and v3.z is not used.
	/// </summary>
	public camLinePos(Vector4 v4, Vector3 v3) {
        this.x = v4.x + v3.x;
        this.y1 = v4.y + v3.y;
        this.y2 = v4.z + v3.y;
        if (v4.w == 0) {
            this.extendPos = true;
        } else {
            this.extendPos = false;
        }
    }

    public camLinePos(camLinePos mCam, float x) {
        this.x = mCam.x + x;
        this.y1 = mCam.y1;
        this.y2 = mCam.y2;
        this.extendPos = mCam.extendPos;
    }

    public void ExtendPos(float py2) {
        y2 = py2;
		extendPos = true;
    }

	/// <summary>
	/// Inverse of the Vector4 constructor, so converting a node there and back keeps its values.
	/// </summary>
	public Vector4 v4() {
		return new Vector4(x, y1, y2, ( (extendPos == false) ? 1 : 0 ) );
	}
}
public class CamLine : MonoBehaviour {
    public int nodeCount;
    public Vector3 parentPos;

	public List<Vector4> nodes = new List<Vector4>();

	void OnEnable() {
    }


	/// <summary>
	/// Links each node's (x, y) point to the next; for a node with w 0, extra lines join its (x, z)
	/// point to the next node's point and to the previous node's point.
	/// </summary>
	void OnDrawGizmosSelected() {
        if (base.enabled == true && nodes.Count > 0) {
            Gizmos.color = Color.red;
            
            for (int i = 0; i < nodes.Count - 1; i++) {
                Vector3 pos0 = new Vector3(nodes[i].x, nodes[i].y, 0);
                Vector3 pos2 = new Vector3(nodes[i + 1].x, nodes[i + 1].y, 0);
                
				Gizmos.DrawLine(pos0 + base.gameObject.transform.position, pos2 + base.gameObject.transform.position);
                
                //display
                if (nodes[i].w == 0) {
                    Vector3 pos1 = new Vector3(nodes[i].x, nodes[i].z, 0);
                    if (((nodes[i].w == 0) && (nodes[i + 1].w == 0)) == false) {
                        Gizmos.DrawLine(pos2 + base.gameObject.transform.position, pos1 + base.gameObject.transform.position);
                    }

                    if (i > 0) {
                        if (nodes[i - 1].w == 0) {
                            Vector3 pos1p1 = new Vector3(nodes[i - 1].x, nodes[i - 1].z, 0);
							Gizmos.DrawLine(pos1p1 + base.gameObject.transform.position, pos1 + base.gameObject.transform.position);
                        } else {
                            Vector3 pos0p1 = new Vector3(nodes[i - 1].x, nodes[i - 1].y, 0);
							Gizmos.DrawLine(pos0p1 + base.gameObject.transform.position, pos1 + base.gameObject.transform.position);
                        }
                    }
                }
            }
        }
    }
}
