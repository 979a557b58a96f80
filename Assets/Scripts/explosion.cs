using System;
using UnityEngine;
using Boo.Lang;
using UnityScript.Lang;

[Serializable]
public class explosion : MonoBehaviour
{
	public Transform explode;

	public explosion()
	{
	}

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

	public virtual void Main()
	{
	}
}
