/*
 * Any collider entering this trigger restores normal game speed (timeScale 1).
 */
using System;
using UnityEngine;

[Serializable]
public class SlowTime1 : MonoBehaviour
{
	public virtual void Start()
	{
	}

	public virtual void Update()
	{
	}

	public virtual void OnTriggerEnter(Collider col)
	{
		Time.timeScale = 1f;
	}
}
