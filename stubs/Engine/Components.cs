// Stand-in for the Unity engine's components and assets (audio, Rigidbody, colliders, cameras,
// text, renderers, placeholders for art and sound), its UI and EventSystem, and the standard
// SmoothLookAt camera script. Not the engine: no rendering, no sound, no collision detection.
using System;

namespace UnityEngine
{
	public class AudioClip : Object { }
	public class Texture : Object { }
	public class Sprite : Object { }
	public class GUISkin : Object { }
	public class Material : Object { public Texture mainTexture; }
	public class Collider : Component { }
	public class Collision { }
	public class Camera : Behaviour { }
	public class TextMesh : Component { public string text; }
	public class SerializeField : Attribute { }

	public class MeshRenderer : Component
	{
		public Material[] materials = { new Material() };
	}

	public class AudioSource : Behaviour
	{
		public bool isPlaying { get; private set; }
		public void Play() { isPlaying = enabled; }
		public void Pause() { isPlaying = false; }
		public void PlayOneShot(AudioClip clip) { if (enabled) Host.Write("PlayOneShot " + clip); }
	}

	public static class AudioListener
	{
		public static float volume = 1;
	}

	public class Rigidbody : Component
	{
		public float mass = 1;
		public Vector3 velocity;
		public bool isKinematic;

		// One 50 Hz physics step of the force.
		public void AddForce(Vector3 force) { velocity += force * 0.02f / mass; }
	}

	public class WaitForSeconds
	{
		internal readonly float seconds;
		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}
}

namespace UnityEngine.UI
{
	public class Image : MonoBehaviour { public Sprite sprite; public float fillAmount = 1; }
	public class Text : MonoBehaviour { public string text; }
}

namespace UnityEngine.EventSystems
{
	public class EventSystem : MonoBehaviour
	{
		public static EventSystem current;
		public GameObject currentSelectedGameObject { get; private set; }
		public void SetSelectedGameObject(GameObject selected) { currentSelectedGameObject = selected; }
		void OnEnable() { current = this; }
	}
}

namespace UnityEngine.SocialPlatforms
{
	public interface ISocialPlatform { }
}

/// <summary>The engine's standard camera script: looks at its target after each frame's updates.</summary>
public class SmoothLookAt : UnityEngine.MonoBehaviour
{
	public UnityEngine.Transform target;
	void LateUpdate() { if (target != null) transform.LookAt(target); }
}
