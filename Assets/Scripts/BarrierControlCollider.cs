using UnityEngine;

/// <summary>
/// The trigger that closes the barriers: BarrierHingeUp and BarrierHingeDown turn while closeBarrier is set.
/// </summary>
[System.Serializable]
public class BarrierControlCollider : MonoBehaviour {

	public static bool closeBarrier;

	// The flag is static and outlives scene loads, so each race clears it here.
	void Start () {
		closeBarrier=false;
	}

	// Any collider entering closes the barriers.
	void OnTriggerEnter (Collider col) {
		closeBarrier=true;
	}
}
