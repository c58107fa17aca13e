// Stands in for the Unity engine's objects, components and scripts: a plain stand-in, not the engine.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public class Object
	{
		public string name;

		/// <summary>
		/// Only null gives false here; in Unity an object that has been destroyed also tests false.
		/// </summary>
		public static implicit operator bool(Object o) => o != null;

		public static Object FindObjectOfType(Type type) =>
			Host.objects.Where(o => o.activeSelf).SelectMany(o => o.components).FirstOrDefault(type.IsInstanceOfType);
	}

	public class Component : Object
	{
		public GameObject gameObject;
		public Transform transform => gameObject.transform;
		public Animation animation => gameObject.GetComponent<Animation>();
		public Rigidbody rigidbody => gameObject.GetComponent<Rigidbody>();

		public void SendMessage(string methodName)
		{
			// A message that no script has is passed over here, where Unity's SendMessage by
			// default logs an error that it has no receiver.
			foreach (var script in gameObject.components.OfType<MonoBehaviour>().ToList())
				Host.Send(script, methodName);
		}
	}

	public class MonoBehaviour : Component
	{
		internal bool started;

		public void StartCoroutine(string methodName) =>
			StartCoroutine((IEnumerator)GetType().GetMethod(methodName, Host.Any).Invoke(this, null));

		public void StartCoroutine(IEnumerator routine) => Host.Step(routine);
	}

	public class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component>();
		public string tag = "Untagged";
		public Transform transform;
		public bool activeSelf { get; private set; } = true;
		public GameObject gameObject => this;

		public GameObject(string name)
		{
			this.name = name;
			Host.objects.Add(this);
			transform = AddComponent<Transform>();
		}

		/// <summary>Public GUIStyle fields get a style named after the field, as the inspector leaves them.</summary>
		public T AddComponent<T>() where T : Component, new()
		{
			var component = new T { gameObject = this };
			foreach (var field in typeof(T).GetFields().Where(f => f.FieldType == typeof(GUIStyle)))
				field.SetValue(component, new GUIStyle { name = field.Name });
			components.Add(component);
			// Awake runs here whether or not the object is active; Unity calls it only once the
			// object is active.
			Host.Send(component, "Awake");
			return component;
		}

		public T GetComponent<T>() where T : Component => components.OfType<T>().FirstOrDefault();

		public void SetActive(bool value) => activeSelf = value;

		public static GameObject[] FindGameObjectsWithTag(string tag) =>
			Host.objects.Where(o => o.activeSelf && o.tag == tag).ToArray();
	}

	public class Transform : Component
	{
		public Vector3 position;
		public Quaternion rotation = Quaternion.identity;
		public Vector3 localScale = new Vector3(1, 1, 1);

		public Vector3 localEulerAngles
		{
			get => rotation.eulerAngles;
			set => rotation = Quaternion.Euler(value.x, value.y, value.z);
		}

		public Vector3 forward => rotation * Vector3.forward;

		public void Rotate(float x, float y, float z) => rotation = rotation * Quaternion.Euler(x, y, z);
	}

	public class Animation : Component
	{
		public string clip;

		/// <summary>
		/// Here Play only records the name in clip; Unity's Play starts the animation and leaves
		/// its clip property unchanged.
		/// </summary>
		public void Play(string animation) => clip = animation;
	}

	public class Rigidbody : Component
	{
		public bool freezeRotation;
	}

	public class AudioSource : Component
	{
		public bool isPlaying { get; private set; }

		/// <summary>
		/// isPlaying stays true here until Stop, while in Unity it turns false once the clip ends.
		/// </summary>
		public void Play() => isPlaying = true;

		public void Stop() => isPlaying = false;
	}

	/// <summary>Heights over a grid of cells, x along the first index and z along the second.</summary>
	public class Terrain : Component
	{
		public float[,] heights;
		public float cellSize = 1;

		public static Terrain activeTerrain => (Terrain)FindObjectOfType(typeof(Terrain));

		public float SampleHeight(Vector3 worldPosition)
		{
			var p = worldPosition - transform.position;
			int last = heights.GetLength(0) - 1, lastZ = heights.GetLength(1) - 1;
			float gx = Mathf.Clamp(p.x / cellSize, 0, last), gz = Mathf.Clamp(p.z / cellSize, 0, lastZ);
			int i = Math.Min((int)gx, last - 1), j = Math.Min((int)gz, lastZ - 1);
			float fx = gx - i, fz = gz - j;
			return (heights[i, j] * (1 - fx) + heights[i + 1, j] * fx) * (1 - fz)
				+ (heights[i, j + 1] * (1 - fx) + heights[i + 1, j + 1] * fx) * fz;
		}
	}

	/// <summary>A box of the object's scale around its position.</summary>
	public class BoxCollider : Component
	{
	}

	public class Camera : Component
	{
		public float fieldOfView = 60;

		public static Camera main => GameObject.FindGameObjectsWithTag("MainCamera").FirstOrDefault()?.GetComponent<Camera>();

		public Ray ScreenPointToRay(Vector3 position)
		{
			float tan = (float)Math.Tan(fieldOfView * Mathf.Deg2Rad / 2);
			var view = new Vector3((2 * position.x / Screen.width - 1) * tan * Screen.width / Screen.height,
				(2 * position.y / Screen.height - 1) * tan, 1);
			return new Ray(transform.position, (transform.rotation * view).normalized);
		}
	}

	public struct Ray
	{
		public Vector3 origin, direction;

		public Ray(Vector3 origin, Vector3 direction)
		{
			this.origin = origin;
			this.direction = direction;
		}
	}

	public struct RaycastHit
	{
		public Transform transform;
	}

	public static class Physics
	{
		public static bool Raycast(Ray ray, out RaycastHit hitInfo, float maxDistance)
		{
			hitInfo = new RaycastHit();
			foreach (var box in Host.objects.Where(o => o.activeSelf && o.GetComponent<BoxCollider>()))
			{
				float near = 0, far = maxDistance;
				for (int i = 0; i < 3; i++)
				{
					float low = box.transform.position[i] - box.transform.localScale[i] / 2 - ray.origin[i];
					float high = low + box.transform.localScale[i];
					if (ray.direction[i] == 0)
					{
						if (low > 0 || high < 0)
							far = -1;
						continue;
					}
					float t1 = low / ray.direction[i], t2 = high / ray.direction[i];
					near = Math.Max(near, Math.Min(t1, t2));
					far = Math.Min(far, Math.Max(t1, t2));
				}
				if (near <= far)
				{
					maxDistance = near;
					hitInfo.transform = box.transform;
				}
			}
			return hitInfo.transform;
		}
	}

	public class WaitForSeconds
	{
		internal readonly float seconds;

		public WaitForSeconds(float seconds) => this.seconds = seconds;
	}

	[AttributeUsage(AttributeTargets.Class)]
	public class AddComponentMenu : Attribute
	{
		public AddComponentMenu(string menuName)
		{
		}
	}
}
