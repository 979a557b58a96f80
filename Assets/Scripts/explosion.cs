/*
 * Hides the explosion at start, then shows it and logs whenever any collider enters.
 */
using System;
using UnityEngine;

[Serializable]
public class explosion : MonoBehaviour
{
	public Transform explode;

	public virtual void Start()
	{
		explode.active = false;
	}

	public virtual void Update()
	{
	}

	public virtual void OnTriggerEnter(Collider col)
	{
		explode.active = true;
		Debug.Log("Enter");
	}
}
