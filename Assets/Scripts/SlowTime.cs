/*
 * Any collider entering this trigger halves game speed through Time.timeScale.
 */
using System;
using UnityEngine;

[Serializable]
public class SlowTime : MonoBehaviour
{
	public virtual void Start()
	{
	}

	public virtual void Update()
	{
	}

	public virtual void OnTriggerEnter(Collider col)
	{
		Time.timeScale = 0.5f;
	}
}
