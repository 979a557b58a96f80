/*
 * Shows a hidden explosion when any collider enters, and signals RockScript to launch rocks.
 */
using System;
using UnityEngine;

[Serializable]
public class MountainExplosionTrigger : MonoBehaviour
{
	public Transform MountainExplosion1;
	/// <summary>
	/// Static and shared by every instance; RockScript polls it each frame.
	/// </summary>
	[NonSerialized]
	public static bool check;
	public GameObject rock;

	public virtual void Start()
	{
		MountainExplosion1 .active = false;
		check = false;
	}

	public virtual void Update()
	{
	}

	public virtual void OnTriggerEnter(Collider col)
	{
		MountainExplosion1 .active = true;
		check = true;
	}
}
