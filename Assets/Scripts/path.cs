/*
 * In the editor, each gizmo draw rebuilds ChildNodes from the Transforms under this object and
 * prints their count.
 */
using System;
using UnityEngine;

[System.Serializable]
public class path : MonoBehaviour {
	
	public virtual  void OnDrawGizmos (){
		Gizmos.color = rayColor;
		ChildNodes = new UnityScript.Lang.Array();
		Component[] pathTransforms  = transform.GetComponentsInChildren(typeof(Transform));
		foreach (Transform pathTransform in pathTransforms)
		{
			// GetComponentsInChildren includes the object's own Transform, so it is skipped.
			if(pathTransform != transform)
			{
				// Writing at index length appends one entry.
				ChildNodes[ChildNodes.length] = pathTransform;
			}
		}
		print(ChildNodes.length);
	}
	public UnityScript.Lang.Array ChildNodes;
	public Color rayColor;
	public path(){rayColor = Color.white;}
}
