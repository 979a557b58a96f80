/*
 * Once MountainExplosionTrigger.check is true, this rock gains a Rigidbody and one push.
 */
using System;
using UnityEngine;

[Serializable]
public class RockScript : MonoBehaviour
{
	public int OneTime;
	public Transform car;

	public virtual void Start()
	{
		OneTime = 1;
	}

	public virtual void Update()
	{
		if (MountainExplosionTrigger.check && OneTime == 1)
		{
			this.gameObject.AddComponent(typeof(Rigidbody));
			// Force scales with distance to a point 80 units past the car along z.
			Vector3 pushDirection = car.position + new Vector3(0f, 0f, 80f) - this.transform.position;
			transform.rigidbody.mass = 0.3f;
			transform.rigidbody.AddForce(pushDirection * 7f);
			OneTime++;
		}
	}
}
