// Stand-in for the Unity engine (UnityEngine): camera with an orthographic projection, box colliders
// and Physics.Raycast, and the components that only keep their fields (renderers, materials, lights,
// audio, animators). Unity itself can't be had here.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public struct Ray
	{
		public Vector3 origin, direction;
		public Ray(Vector3 origin, Vector3 direction) { this.origin = origin; this.direction = direction.normalized; }
		public Vector3 GetPoint(float d) { return origin + direction * d; }
	}

	public struct LayerMask
	{
		public int value;
		public static implicit operator int(LayerMask m) { return m.value; }
		public static implicit operator LayerMask(int v) { return new LayerMask { value = v }; }
	}

	public class Camera : Behaviour
	{
		public bool orthographic = true;
		public float orthographicSize = 10f;
		public float fieldOfView = 60f;
		public Color backgroundColor;
		public static Camera main { get { GameObject g = GameObject.FindWithTag("MainCamera"); return g ? g.camera : null; } }

		float Aspect { get { return (float)Screen.width / Screen.height; } }

		public Ray ScreenPointToRay(Vector3 p)
		{
			return new Ray(ScreenToWorldPoint(new Vector3(p.x, p.y, 0)), transform.forward);
		}
		// x, y in pixels from the bottom left; z: distance from the camera along its view
		public Vector3 ScreenToWorldPoint(Vector3 p)
		{
			// Always projects orthographically, so orthographic and fieldOfView are ignored,
			// whereas Unity uses a perspective projection when orthographic is false.
			float u = (p.x / Screen.width * 2f - 1f) * orthographicSize * Aspect;
			float v = (p.y / Screen.height * 2f - 1f) * orthographicSize;
			return transform.position + transform.right * u + transform.up * v + transform.forward * p.z;
		}
		public Vector3 WorldToScreenPoint(Vector3 w)
		{
			Vector3 d = w - transform.position;
			float u = Vector3.Dot(d, transform.right), v = Vector3.Dot(d, transform.up), z = Vector3.Dot(d, transform.forward);
			return new Vector3((u / (orthographicSize * Aspect) + 1f) * 0.5f * Screen.width, (v / orthographicSize + 1f) * 0.5f * Screen.height, z);
		}
	}

	public struct Bounds
	{
		public Vector3 center, size;
		public Bounds(Vector3 center, Vector3 size) { this.center = center; this.size = size; }
		public Vector3 extents { get { return size * 0.5f; } }
		public Vector3 min { get { return center - extents; } }
		public Vector3 max { get { return center + extents; } }
		public bool Intersects(Bounds b)
		{
			Vector3 a0 = min, a1 = max, b0 = b.min, b1 = b.max;
			return a0.x < b1.x && a1.x > b0.x && a0.y < b1.y && a1.y > b0.y && a0.z < b1.z && a1.z > b0.z;
		}
		public bool Contains(Vector3 p)
		{
			Vector3 a0 = min, a1 = max;
			return p.x >= a0.x && p.x <= a1.x && p.y >= a0.y && p.y <= a1.y && p.z >= a0.z && p.z <= a1.z;
		}
	}

	public class Collider : Component
	{
		public bool enabled = true, isTrigger;
		public virtual Bounds bounds { get { return new Bounds(transform.position, Vector3.zero); } }
		internal virtual bool Raycast(Ray ray, out float distance) { distance = 0; return false; }
	}

	public class BoxCollider : Collider
	{
		public Vector3 center, size = Vector3.one;

		public override Bounds bounds
		{
			get
			{
				Vector3 min = new Vector3(float.MaxValue, float.MaxValue, float.MaxValue), max = -min;
				for (int i = 0; i < 8; i++)
				{
					Vector3 c = center + Vector3.Scale(size * 0.5f, new Vector3((i & 1) == 0 ? -1 : 1, (i & 2) == 0 ? -1 : 1, (i & 4) == 0 ? -1 : 1));
					Vector3 w = transform.TransformPoint(c);
					min = new Vector3(Math.Min(min.x, w.x), Math.Min(min.y, w.y), Math.Min(min.z, w.z));
					max = new Vector3(Math.Max(max.x, w.x), Math.Max(max.y, w.y), Math.Max(max.z, w.z));
				}
				return new Bounds((min + max) * 0.5f, max - min);
			}
		}

		// the ray against the box in its own space (slab test)
		internal override bool Raycast(Ray ray, out float distance)
		{
			distance = 0;
			Vector3 o = transform.InverseTransformPoint(ray.origin) - center;
			Vector3 d = transform.InverseTransformPoint(ray.origin + ray.direction) - center - o;
			float t0 = float.MinValue, t1 = float.MaxValue;
			for (int a = 0; a < 3; a++)
			{
				float h = size[a] * 0.5f;
				if (Math.Abs(d[a]) < 1e-9f) { if (o[a] < -h || o[a] > h) return false; continue; }
				float ta = (-h - o[a]) / d[a], tb = (h - o[a]) / d[a];
				if (ta > tb) { float s = ta; ta = tb; tb = s; }
				t0 = Math.Max(t0, ta); t1 = Math.Min(t1, tb);
				if (t0 > t1) return false;
			}
			if (t1 < 0) return false;
			// A ray whose origin lies inside the box hits at distance 0 here, while Unity's
			// Physics.Raycast does not report colliders that contain the origin.
			distance = Math.Max(t0, 0);
			return true;
		}
	}

	public struct RaycastHit
	{
		public Vector3 point;
		public float distance;
		public Collider collider;
		public Transform transform { get { return collider != null ? collider.transform : null; } }
		public Rigidbody rigidbody { get { return collider != null ? collider.rigidbody : null; } }
	}

	public class Collision
	{
		public GameObject gameObject;
		public Collider collider;
		public Transform transform { get { return gameObject.transform; } }
	}

	public static class Physics
	{
		public const int DefaultRaycastLayers = -5;

		public static bool Raycast(Ray ray, out RaycastHit hit) { return Raycast(ray, out hit, float.MaxValue, DefaultRaycastLayers); }
		public static bool Raycast(Ray ray, out RaycastHit hit, float distance) { return Raycast(ray, out hit, distance, DefaultRaycastLayers); }
		// nearest hit among active colliders on the mask's layers
		public static bool Raycast(Ray ray, out RaycastHit hit, float distance, int layerMask)
		{
			hit = new RaycastHit();
			float best = float.MaxValue;
			foreach (Component c in Scene.AllComponents())
			{
				if (!(c is Collider col) || !col.enabled || (layerMask & (1 << c.gameObject.layer)) == 0) continue;
				if (col.Raycast(ray, out float d) && d <= distance && d < best)
				{
					best = d;
					hit = new RaycastHit { collider = col, distance = d, point = ray.GetPoint(d) };
				}
			}
			return best < float.MaxValue;
		}
	}

	public class Rigidbody : Component
	{
		public bool isKinematic, useGravity;
	}

	public class Material : Object
	{
		public Color color = Color.white;
		public Texture mainTexture;
		public Vector2 mainTextureOffset;
		public Material() { }
		public Material(Material m) { if (m != null) { color = m.color; mainTexture = m.mainTexture; name = m.name; } }
	}

	public class Renderer : Component
	{
		public bool enabled = true;
		public Material material = new Material();
		/// <summary>
		/// The same Material serves as material and sharedMaterial here, whereas Unity's material
		/// getter hands back a per-renderer copy of the shared one.
		/// </summary>
		public Material sharedMaterial { get { return material; } set { material = value; } }
		public Material[] materials { get { return new Material[] { material }; } set { if (value.Length > 0) material = value[0]; } }
	}

	public class MeshRenderer : Renderer { }

	public class Light : Behaviour
	{
		public Color color = Color.white;
		public float intensity = 1f;
	}

	public class AudioClip : Object
	{
		public AudioClip(string name) { this.name = name; }
	}

	// plays nothing: keeps its clip and whether it is playing
	public class AudioSource : Behaviour
	{
		public AudioClip clip;
		public float volume = 1f;
		public bool mute, loop;
		bool playing;
		public bool isPlaying { get { return playing; } }
		/// <summary>
		/// isPlaying stays true until Stop is called, whereas in Unity it turns false once a
		/// non-looping clip has finished.
		/// </summary>
		public void Play() { playing = clip != null; }
		public void Stop() { playing = false; }
		public void PlayOneShot(AudioClip c) { }
	}

	// keeps the bools and floats it is given
	public class Animator : Behaviour
	{
		Dictionary<string, bool> bools = new Dictionary<string, bool>();
		Dictionary<string, float> floats = new Dictionary<string, float>();
		public float speed = 1f;
		public void SetBool(string n, bool v) { bools[n] = v; }
		public bool GetBool(string n) { return bools.TryGetValue(n, out bool v) && v; }
		public void SetFloat(string n, float v) { floats[n] = v; }
		public float GetFloat(string n) { return floats.TryGetValue(n, out float v) ? v : 0f; }
	}

	public class TextMesh : Component
	{
		public string text = "";
		public Color color = Color.white;
	}

	public class AsyncOperation : YieldInstruction
	{
		/// <summary>
		/// Always reports a finished load, whereas Unity's AsyncOperation counts progress up while
		/// loading.
		/// </summary>
		public bool isDone = true;
		public float progress = 1f;
	}

	[AttributeUsage(AttributeTargets.Field)]
	public class HideInInspector : Attribute { }

	[AttributeUsage(AttributeTargets.Field)]
	public class SerializeField : Attribute { }
}
