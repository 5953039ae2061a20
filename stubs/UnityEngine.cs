// Stand-in for the Unity engine (namespace UnityEngine), not Unity itself: the types and members
// that the game's scripts call, and nothing is drawn, heard or simulated. Host.cs runs them.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;

namespace UnityEngine
{
	public class Object
	{
		string objectName;
		[NonSerialized] internal bool destroyed;

		public virtual string name { get { return objectName; } set { objectName = value; } }

		/// <summary>
		/// A destroyed object compares equal to null, as in the engine.
		/// </summary>
		public static bool operator ==(Object a, Object b)
		{
			bool aNull = ReferenceEquals(a, null) || a.destroyed;
			bool bNull = ReferenceEquals(b, null) || b.destroyed;
			return aNull || bNull ? aNull == bNull : ReferenceEquals(a, b);
		}

		public static bool operator !=(Object a, Object b)
		{
			return !(a == b);
		}

		public static implicit operator bool(Object o)
		{
			return o != null;
		}

		public static void Destroy(Object o)
		{
			Host.destroyQueue.Add(o);
		}

		public static void DontDestroyOnLoad(Object o)
		{
			// No scene is ever unloaded here, so every object already lives on.
		}

		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			return Host.Instantiate(original, position, rotation);
		}

		public static Object FindObjectOfType(Type type)
		{
			foreach(GameObject go in Host.objects)
			{
				if(go.activeInHierarchy)
				{
					foreach(Component c in go.components)
					{
						if(type.IsInstanceOfType(c))
							return c;
					}
				}
			}
			return null;
		}
	}

	public class GameObject : Object
	{
		public string tag = "Untagged";
		internal bool active = true;
		internal List<Component> components = new List<Component>();
		public Transform transform { get; private set; }

		public GameObject(string name)
		{
			this.name = name;
			transform = new Transform();
			transform.gameObject = this;
			Host.objects.Add(this);
		}

		public GameObject gameObject { get { return this; } }
		public bool activeSelf { get { return active; } }
		public bool activeInHierarchy { get { return active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); } }

		public void SetActive(bool value)
		{
			if(active == value)
				return;
			List<MonoBehaviour> awake = value ? null : Host.Awoken(this);
			active = value;
			if(value && Host.loaded && activeInHierarchy)
				Host.Wake(this, true);
			if(awake != null)
				awake.ForEach(behaviour => Host.Call(behaviour, "OnDisable", null));
		}

		public T GetComponent<T>() where T : class
		{
			foreach(Component c in components)
			{
				if(c is T)
					return c as T;
			}
			return null;
		}

		/// <summary>
		/// Only attaches the component: Unity runs Awake and OnEnable at once on an active object,
		/// but no callback is made here.
		/// </summary>
		public T AddComponent<T>() where T : Component, new()
		{
			T c = new T();
			c.gameObject = this;
			components.Add(c);
			return c;
		}

		public void SendMessage(string methodName, object value = null)
		{
			foreach(Component c in components.ToArray())
			{
				if(c is MonoBehaviour)
					Host.Call((MonoBehaviour)c, methodName, value);
			}
		}

		public static GameObject FindGameObjectWithTag(string tag)
		{
			GameObject[] found = FindGameObjectsWithTag(tag);
			return found.Length > 0 ? found[0] : null;
		}

		public static GameObject[] FindGameObjectsWithTag(string tag)
		{
			return Host.objects.FindAll(go => go.tag == tag && go.activeInHierarchy).ToArray();
		}
	}

	public class Component : Object
	{
		[NonSerialized] public GameObject gameObject;

		public Transform transform { get { return gameObject.transform; } }
		public string tag { get { return gameObject.tag; } }
		public override string name { get { return gameObject.name; } }

		public T GetComponent<T>() where T : class
		{
			return gameObject.GetComponent<T>();
		}
	}

	public class Transform : Component
	{
		[NonSerialized] Transform parentTransform;
		[NonSerialized] internal List<Transform> children = new List<Transform>();
		public Vector3 localPosition;
		public Vector3 localScale = new Vector3(1, 1, 1);
		public Quaternion localRotation;

		public Transform parent
		{
			get { return parentTransform; }
			set
			{
				if(parentTransform != null)
					parentTransform.children.Remove(this);
				parentTransform = value;
				if(value != null)
					value.children.Add(this);
			}
		}

		public int childCount { get { return children.Count; } }

		public Transform GetChild(int index)
		{
			return children[index];
		}

		public Vector3 position
		{
			// Adds only the parent's position, while Unity also applies the parent's rotation and
			// scale.
			get { return parent == null ? localPosition : parent.position + localPosition; }
			set { localPosition = parent == null ? value : value - parent.position; }
		}
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour
	{
		[NonSerialized] internal bool awoken, started;

		public void Invoke(string methodName, float time)
		{
			Host.invokes.Add(new Host.Invocation(this, methodName, Host.time + time));
		}

		public void CancelInvoke()
		{
			Host.invokes.RemoveAll(call => call.target == this);
		}
	}

	[AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
	public class RequireComponent : Attribute
	{
		/// <summary>
		/// The type is ignored here, while Unity adds the required component when the script is
		/// added.
		/// </summary>
		public RequireComponent(Type type)
		{
		}
	}

	public class Collider : Behaviour
	{
	}

	public class BoxCollider : Collider
	{
	}

	public class AudioClip : Object
	{
	}

	/// <summary>
	/// Plays nothing: each clip it is asked to play is recorded, with its volume and mute state.
	/// </summary>
	public class AudioSource : Behaviour
	{
		public AudioClip clip;
		public bool mute;
		public bool loop;
		public bool isPlaying { get; private set; }

		public void Play()
		{
			isPlaying = true;
			Host.Record("music", clip.name + (mute ? " (muted)" : ""));
		}

		public void PlayOneShot(AudioClip clip, float volumeScale = 1f)
		{
			Host.Record("sound", clip.name + (volumeScale != 1f ? " at " + volumeScale.ToString(CultureInfo.InvariantCulture) : "") + (mute ? " (muted)" : ""));
		}
	}

	public class Texture : Object
	{
		public int width;
		public int height;
	}

	public class Material : Object
	{
		public int renderQueue;

		public Material(string name)
		{
			this.name = name;
		}

		public Material(Material source)
		{
			name = source.name;
			renderQueue = source.renderQueue;
		}
	}

	public class Renderer : Component
	{
		public Material sharedMaterial;
		/// <summary>
		/// Returns the shared material itself, while Unity's getter gives a copy for this renderer.
		/// </summary>
		public Material material { get { return sharedMaterial; } set { sharedMaterial = value; } }
	}

	public class ParticleSystem : Component
	{
	}

	public class Camera : Behaviour
	{
		public static Camera main
		{
			get
			{
				GameObject go = GameObject.FindGameObjectWithTag("MainCamera");
				return go == null ? null : go.GetComponent<Camera>();
			}
		}

		public Ray ScreenPointToRay(Vector3 position)
		{
			// Gives a ray from the raw screen point straight along z, while Unity projects the
			// point through the camera.
			return new Ray(position, new Vector3(0, 0, 1));
		}
	}

	public struct Ray
	{
		public Vector3 origin;
		public Vector3 direction;

		public Ray(Vector3 origin, Vector3 direction)
		{
			this.origin = origin;
			this.direction = direction;
		}
	}

	public struct RaycastHit
	{
		public Vector3 point;
	}

	public static class Physics
	{
		/// <summary>
		/// There is no physics world here, so a ray hits nothing.
		/// </summary>
		public static bool Raycast(Ray ray, out RaycastHit hit)
		{
			hit = new RaycastHit();
			return false;
		}
	}

	public enum KeyCode
	{
		Escape,
	}

	public static class Input
	{
		public static Vector3 mousePosition;

		public static bool GetKeyDown(KeyCode key)
		{
			return Host.keysDown.Contains(key);
		}
	}

	public static class Time
	{
		public static float timeScale = 1f;
	}

	public static class Random
	{
		internal static System.Random random = new System.Random();

		public static int Range(int min, int max)
		{
			return random.Next(min, max);
		}
	}

	public static class Debug
	{
		public static void Log(object message)
		{
			Host.Record("log", message.ToString());
		}
	}

	public static class Application
	{
		public static void Quit()
		{
			Host.Record("quit", "application");
		}

		public static void OpenURL(string url)
		{
			Host.Record("url", url);
		}
	}

	public static class Resources
	{
		/// <summary>
		/// Reads Resources/path.png beside the game into a Texture named after the file, or gives
		/// null where there is none.
		/// </summary>
		public static Object Load(string path)
		{
			string file = Path.Combine(AppContext.BaseDirectory, "Resources", path + ".png");
			if(!File.Exists(file))
				return null;
			byte[] png = File.ReadAllBytes(file);
			Texture texture = new Texture();
			texture.name = Path.GetFileName(path);
			texture.width = png[16] << 24 | png[17] << 16 | png[18] << 8 | png[19];
			texture.height = png[20] << 24 | png[21] << 16 | png[22] << 8 | png[23];
			return texture;
		}
	}

	public struct Vector3
	{
		public float x, y, z;

		public Vector3(float x, float y, float z)
		{
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public static Vector3 operator +(Vector3 a, Vector3 b)
		{
			return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
		}

		public static Vector3 operator -(Vector3 a, Vector3 b)
		{
			return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
		}

		/// <summary>
		/// t is not clamped here, while Unity's Lerp clamps it to 0..1.
		/// </summary>
		public static Vector3 Lerp(Vector3 a, Vector3 b, float t)
		{
			return new Vector3(a.x + (b.x - a.x) * t, a.y + (b.y - a.y) * t, a.z + (b.z - a.z) * t);
		}
	}

	/// <summary>
	/// Keeps a rotation as its Euler angles, all the tweens need.
	/// </summary>
	public struct Quaternion
	{
		public Vector3 eulerAngles;

		public static Quaternion Euler(Vector3 euler)
		{
			Quaternion q = new Quaternion();
			q.eulerAngles = euler;
			return q;
		}
	}

	public struct Color
	{
		public float r, g, b, a;

		public Color(float r, float g, float b, float a)
		{
			this.r = r;
			this.g = g;
			this.b = b;
			this.a = a;
		}

		public static Color gray { get { return new Color(0.5f, 0.5f, 0.5f, 1f); } }
		public static Color white { get { return new Color(1f, 1f, 1f, 1f); } }
	}
}
