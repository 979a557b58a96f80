/*
 * Switches off a fixed group of explosion objects when something enters this object's trigger
 * collider. The 24 Transform fields are assigned in the Unity inspector, and OnTriggerEnter clears
 * the legacy active flag on each one in declaration order.
 */
using System;
using UnityEngine;

[Serializable]
public class InitializeExplosions : MonoBehaviour
{
	public Transform explode1;
	public Transform explode2;
	public Transform explode3;
	public Transform explode4;
	public Transform explode5;
	public Transform explode6;
	public Transform explode7;
	public Transform explode8;
	public Transform explode10;
	public Transform explode11;
	public Transform explode12;
	public Transform explode13;
	public Transform explode14;
	public Transform explode15;
	public Transform explode16;
	public Transform explode17;
	public Transform explode18;
	public Transform explode19;
	public Transform explode20;
	public Transform explode21;
	public Transform explode22;
	public Transform explode23;
	public Transform explode24;
	public Transform explode25;

	public virtual void Start()
	{
	}

	public virtual void Update()
	{
	}

	/// <summary>
	/// Runs on every entry by any collider, whatever it is; objects that are already inactive
	/// simply stay inactive.
	/// </summary>
	public virtual void OnTriggerEnter(Collider col)
	{
		// An unassigned field throws here, leaving that object and all later ones still active.
		explode1 .active = false;
		explode2 .active = false;
		explode3 .active = false;
		explode4 .active = false;
		explode5 .active = false;
		explode6 .active = false;
		explode7 .active = false;
		explode8 .active = false;
		explode10 .active = false;
		explode11 .active = false;
		explode12 .active = false;
		explode13 .active = false;
		explode14 .active = false;
		explode15 .active = false;
		explode16 .active = false;
		explode17 .active = false;
		explode18 .active = false;
		explode19 .active = false;
		explode20 .active = false;
		explode21 .active = false;
		explode22 .active = false;
		explode23 .active = false;
		explode24 .active = false;
		explode25 .active = false;
	}
}
