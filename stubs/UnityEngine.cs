// Stand-in for the Unity engine (UnityEngine), not the engine itself: a plain scene of objects and
// components that runs the scripts' messages frame by frame. No rendering, no physics simulation,
// no sound output; only the members the scripts call, and the host's part in EngineHost.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		internal bool destroyed;

		public virtual string name { get; set; }

		public static implicit operator bool(Object exists)
		{
			return exists != null && !exists.destroyed;
		}

		internal virtual void Die()
		{
			destroyed = true;
		}

		/// <summary>
		/// The stand-in's prefabs are blank placeholders, so a copy holds their name and tag only.
		/// </summary>
		public static Object Instantiate(Object original)
		{
			GameObject copy = new GameObject(original.name + "(Clone)");
			// Only a GameObject can be copied here, and any other Object fails this cast, while
			// Unity's Instantiate copies any Object with its components.
			copy.tag = ((GameObject)original).tag;
			return copy;
		}

		/// <summary>
		/// As in Unity, the object goes at the end of the frame, or once the delay has passed.
		/// </summary>
		public static void Destroy(Object obj, float t = 0f)
		{
			if (obj != null)
			{
				EngineHost.dying.Add(new KeyValuePair<Object, float>(obj, Time.time + t));
			}
		}

		/// <summary>
		/// A component passed here fails the cast in this stub, while Unity keeps the component's
		/// whole game object.
		/// </summary>
		public static void DontDestroyOnLoad(Object target)
		{
			((GameObject)target).keepOnLoad = true;
		}
	}

	public sealed class GameObject : Object
	{
		internal List<Component> components = new List<Component>();

		internal bool keepOnLoad;

		public string tag = "Untagged";

		public bool activeSelf { get; private set; }

		public Transform transform { get; private set; }

		public GameObject(string name) : this(name, true)
		{
		}

		internal GameObject(string name, bool inScene)
		{
			this.name = name;
			activeSelf = true;
			transform = AddComponent<Transform>();
			if (inScene)
			{
				EngineHost.objects.Add(this);
			}
		}

		public bool activeInHierarchy
		{
			get { return activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
		}

		/// <summary>
		/// No OnEnable or OnDisable is sent here, unlike Unity.
		/// </summary>
		public void SetActive(bool value)
		{
			activeSelf = value;
		}

		public T GetComponent<T>() where T : Component
		{
			return (T)components.Find(c => c is T);
		}

		public T AddComponent<T>() where T : Component, new()
		{
			T component = new T();
			component.gameObject = this;
			components.Add(component);
			// Behaviours added to an inactive object never get Awake in this stub, even after
			// activation, where Unity sends it when the object is first activated.
			if (component is MonoBehaviour && activeInHierarchy)
			{
				EngineHost.Send(component, "Awake", null);
			}
			return component;
		}

		/// <summary>
		/// Reaches every behaviour on the object, disabled ones too, private methods included.
		/// </summary>
		public void SendMessage(string methodName, object value = null)
		{
			foreach (Component component in components.ToArray())
			{
				if (component is MonoBehaviour)
				{
					EngineHost.Send(component, methodName, value);
				}
			}
		}

		public static GameObject Find(string name)
		{
			return EngineHost.objects.Find(o => o.name == name && o.activeInHierarchy);
		}

		/// <summary>
		/// Unlike Unity, no OnDestroy or OnDisable message is sent to the behaviours being removed.
		/// </summary>
		internal override void Die()
		{
			base.Die();
			EngineHost.objects.Remove(this);
			foreach (Component component in components.ToArray())
			{
				component.Die();
			}
			foreach (Transform child in transform.children.ToArray())
			{
				child.gameObject.Die();
			}
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }

		public Transform transform { get { return gameObject.transform; } }

		public override string name { get { return gameObject.name; } set { gameObject.name = value; } }

		public string tag { get { return gameObject.tag; } }

		public Collider collider { get { return GetComponent<Collider>(); } }

		public Rigidbody rigidbody { get { return GetComponent<Rigidbody>(); } }

		public Renderer renderer { get { return GetComponent<Renderer>(); } }

		public T GetComponent<T>() where T : Component
		{
			return gameObject.GetComponent<T>();
		}

		internal override void Die()
		{
			base.Die();
			gameObject.components.Remove(this);
		}
	}

	public class Behaviour : Component
	{
		/// <summary>
		/// Setting this sends no OnEnable or OnDisable, unlike Unity; it only gates Start and
		/// Update in EngineHost.Frame.
		/// </summary>
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool started;
	}

	/// <summary>
	/// Only the position follows the parent; rotation and scale are kept as given.
	/// </summary>
	public class Transform : Component
	{
		internal List<Transform> children = new List<Transform>();

		private Transform parentTransform;

		public Vector3 localPosition;

		public Vector3 eulerAngles;

		public Vector3 localScale = new Vector3(1f, 1f, 1f);

		public Vector3 position
		{
			get { return parent == null ? localPosition : parent.position + localPosition; }
			set { localPosition = parent == null ? value : value - parent.position; }
		}

		public Transform parent
		{
			get { return parentTransform; }
			set
			{
				Vector3 world = position;
				if (parentTransform != null)
				{
					parentTransform.children.Remove(this);
				}
				parentTransform = value;
				if (value != null)
				{
					value.children.Add(this);
				}
				position = world;
			}
		}

		public int childCount { get { return children.Count; } }

		public Transform GetChild(int index)
		{
			return children[index];
		}

		public Transform FindChild(string name)
		{
			return children.Find(c => c.name == name);
		}
	}

	public class Collider : Component
	{
		public bool enabled = true;
	}

	public class BoxCollider : Collider
	{
		public Vector3 size = new Vector3(1f, 1f, 1f);
	}

	public class Rigidbody : Component
	{
		public Vector3 velocity;

		/// <summary>
		/// Pushes away from the centre, lowered by upwardsModifier, with less force further out and
		/// none outside the radius; the body's mass is 1.
		/// </summary>
		public void AddExplosionForce(float explosionForce, Vector3 explosionPosition, float explosionRadius, float upwardsModifier)
		{
			float distance = Vector3.Distance(transform.position, explosionPosition);
			if (distance > explosionRadius)
			{
				return;
			}
			Vector3 direction = (transform.position - explosionPosition + new Vector3(0f, upwardsModifier, 0f)).normalized;
			velocity = velocity + direction * (explosionForce * (1f - distance / explosionRadius));
		}
	}

	public class Renderer : Component
	{
		public bool enabled = true;
	}

	public class SpriteRenderer : Renderer
	{
		public Sprite sprite;
	}

	public class Sprite : Object
	{
	}

	public class Font : Object
	{
		public Font(string name)
		{
			this.name = name;
		}
	}

	public class AudioClip : Object
	{
	}

	public class TextAsset : Object
	{
		public string text { get; private set; }

		public TextAsset(string text)
		{
			this.text = text;
		}
	}

	public class TextMesh : Component
	{
		public string text = string.Empty;

		public Color color = new Color(1f, 1f, 1f, 1f);

		public Font font;

		public float characterSize = 1f;
	}

	public class AudioSource : Behaviour
	{
		public AudioClip clip;

		public float volume = 1f;

		public bool loop;

		public bool isPlaying { get; private set; }

		public void Play()
		{
			// isPlaying stays true until Stop even for a clip that does not loop, where Unity's
			// turns false when the clip ends.
			isPlaying = true;
		}

		public void Stop()
		{
			isPlaying = false;
		}
	}

	/// <summary>
	/// One screen unit is one world unit; rays go along the camera's z axis.
	/// </summary>
	public class Camera : Behaviour
	{
		public Ray ScreenPointToRay(Vector3 position)
		{
			return new Ray(transform.position + new Vector3(position.x, position.y, 0f), new Vector3(0f, 0f, 1f));
		}
	}

	public struct Vector3
	{
		public float x;
		public float y;
		public float z;

		public Vector3(float x, float y, float z)
		{
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public float this[int index]
		{
			get { return index == 0 ? x : index == 1 ? y : z; }
		}

		public float magnitude { get { return (float)Math.Sqrt(x * x + y * y + z * z); } }

		public Vector3 normalized { get { float m = magnitude; return m > 0f ? this / m : new Vector3(); } }

		public static Vector3 operator +(Vector3 a, Vector3 b) { return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z); }
		public static Vector3 operator -(Vector3 a, Vector3 b) { return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z); }
		public static Vector3 operator *(Vector3 a, float d) { return new Vector3(a.x * d, a.y * d, a.z * d); }
		public static Vector3 operator /(Vector3 a, float d) { return new Vector3(a.x / d, a.y / d, a.z / d); }

		public static float Distance(Vector3 a, Vector3 b)
		{
			return (a - b).magnitude;
		}

		public static Vector3 Lerp(Vector3 a, Vector3 b, float t)
		{
			return a + (b - a) * t;
		}

		public override string ToString()
		{
			return string.Format(CultureInfo.InvariantCulture, "({0:F1}, {1:F1}, {2:F1})", x, y, z);
		}
	}

	public struct Color
	{
		public float r;
		public float g;
		public float b;
		public float a;

		public Color(float r, float g, float b, float a)
		{
			this.r = r;
			this.g = g;
			this.b = b;
			this.a = a;
		}

		public static Color magenta { get { return new Color(1f, 0f, 1f, 1f); } }

		public static bool operator ==(Color lhs, Color rhs) { return lhs.r == rhs.r && lhs.g == rhs.g && lhs.b == rhs.b && lhs.a == rhs.a; }
		public static bool operator !=(Color lhs, Color rhs) { return !(lhs == rhs); }

		public override bool Equals(object other) { return other is Color && this == (Color)other; }
		public override int GetHashCode() { return r.GetHashCode() ^ g.GetHashCode() ^ b.GetHashCode() ^ a.GetHashCode(); }

		public static Color Lerp(Color from, Color to, float t)
		{
			return new Color(from.r + (to.r - from.r) * t, from.g + (to.g - from.g) * t, from.b + (to.b - from.b) * t, from.a + (to.a - from.a) * t);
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
		public Collider collider;
		public float distance;
	}

	public static class Mathf
	{
		public static int Min(int a, int b) { return Math.Min(a, b); }
		public static float Max(float a, float b) { return Math.Max(a, b); }
		public static float Clamp(float value, float min, float max) { return Math.Min(Math.Max(value, min), max); }
		public static int RoundToInt(float f) { return (int)Math.Round(f); }
	}

	public static class Debug
	{
		public static void Log(object message)
		{
			Console.WriteLine(message);
		}
	}

	public static class Time
	{
		/// <summary>
		/// Each frame lasts this long in real time, so runs repeat.
		/// </summary>
		public const float unscaledDeltaTime = 0.05f;

		public static float timeScale = 1f;

		public static float deltaTime { get { return unscaledDeltaTime * timeScale; } }

		public static float time { get; internal set; }

		public static float timeSinceLevelLoad { get; internal set; }
	}

	public static class Application
	{
		public static List<string> openedURLs = new List<string>();

		public static bool quitRequested;

		public static string absoluteURL = string.Empty;

		public static SystemLanguage systemLanguage = SystemLanguage.English;

		public static string persistentDataPath = Path.Combine(AppContext.BaseDirectory, "PersistentData");

		public static string loadedLevelName { get; private set; }

		public static void OpenURL(string url)
		{
			Console.WriteLine("Open URL " + url);
			openedURLs.Add(url);
		}

		public static void Quit()
		{
			// The run goes on and only this flag records the request, while Unity's player quits.
			quitRequested = true;
		}

		/// <summary>
		/// The new scene is blank: only the objects kept by DontDestroyOnLoad stay.
		/// </summary>
		public static void LoadLevel(string name)
		{
			// Objects are removed at once here, where Unity finishes the load on the next frame.
			foreach (GameObject obj in EngineHost.objects.ToArray())
			{
				if (obj.transform.parent == null && !obj.keepOnLoad)
				{
					obj.Die();
				}
			}
			loadedLevelName = name;
			Time.timeSinceLevelLoad = 0f;
		}
	}

	public enum SystemLanguage { English, French, German, Spanish }

	public enum DeviceType { Unknown, Handheld, Console, Desktop }

	public enum NPOTSupport { None, Restricted, Full }

	public enum KeyCode { Escape }

	public static class SleepTimeout
	{
		public const int NeverSleep = -1;
	}

	public static class Screen
	{
		public static int sleepTimeout;
	}

	public static class SystemInfo
	{
		public static DeviceType deviceType = DeviceType.Desktop;
		public static string graphicsDeviceName = "Desktop GPU";
		public static string graphicsDeviceVendor = "Desktop";
		public static int systemMemorySize = 8192;
		public static NPOTSupport npotSupport = NPOTSupport.Full;
		public static int processorCount = Environment.ProcessorCount;
		public static string operatingSystem = Environment.OSVersion.ToString();
	}

	public static class QualitySettings
	{
		public static void SetQualityLevel(int index, bool applyExpensiveChanges)
		{
			Debug.Log("Quality level " + index);
		}
	}

	public static class Input
	{
		internal static bool released;

		internal static KeyCode? key;

		public static Vector3 mousePosition { get; internal set; }

		public static bool GetMouseButtonUp(int button)
		{
			// The button number is ignored: every button reads as released during a click sent by
			// EngineHost.Click.
			return released;
		}

		public static bool GetKeyDown(KeyCode key)
		{
			return Input.key == key;
		}
	}

	public static class Physics
	{
		public static Collider[] OverlapSphere(Vector3 position, float radius)
		{
			// An object counts when its collider's centre is inside the sphere, not any part of
			// its bounds as in Unity.
			return Colliders().Where(c => Vector3.Distance(c.transform.position, position) <= radius).ToArray();
		}

		/// <summary>
		/// Hits the nearest box in front of the ray's origin.
		/// </summary>
		public static bool Raycast(Ray ray, out RaycastHit hitInfo)
		{
			hitInfo = new RaycastHit { distance = float.MaxValue };
			// Only box colliders can be hit; Unity's raycast tests every collider shape.
			foreach (BoxCollider box in Colliders().OfType<BoxCollider>())
			{
				float near = float.MinValue;
				float far = float.MaxValue;
				for (int axis = 0; axis < 3; axis++)
				{
					float min = box.transform.position[axis] - box.size[axis] / 2f;
					float max = box.transform.position[axis] + box.size[axis] / 2f;
					float origin = ray.origin[axis];
					float direction = ray.direction[axis];
					if (direction == 0f)
					{
						if (origin < min || origin > max)
						{
							far = float.MinValue;
						}
						continue;
					}
					near = Math.Max(near, Math.Min((min - origin) / direction, (max - origin) / direction));
					far = Math.Min(far, Math.Max((min - origin) / direction, (max - origin) / direction));
				}
				// A ray starting inside a box hits it at distance 0, whereas Unity's raycast
				// ignores colliders that hold the ray's origin.
				if (near <= far && far >= 0f && Math.Max(near, 0f) < hitInfo.distance)
				{
					hitInfo.collider = box;
					hitInfo.distance = Math.Max(near, 0f);
				}
			}
			return hitInfo.collider != null;
		}

		private static IEnumerable<Collider> Colliders()
		{
			// Only the first collider of each object is found, where Unity checks them all.
			return EngineHost.objects.Where(o => o.activeInHierarchy).Select(o => o.GetComponent<Collider>()).Where(c => c != null && c.enabled);
		}
	}

	/// <summary>
	/// Unity's Resources folder: a text file beside the build under Resources/ loads as a TextAsset;
	/// a prefab, sound or sprite that it does not hold loads as a blank placeholder of that name.
	/// </summary>
	public static class Resources
	{
		public static Object Load(string path)
		{
			return Load(path, typeof(GameObject));
		}

		public static Object Load(string path, Type systemTypeInstance)
		{
			string folder = Path.Combine(AppContext.BaseDirectory, "Resources", Path.GetDirectoryName(path));
			string name = Path.GetFileName(path);
			string[] files = Directory.Exists(folder) ? Directory.GetFiles(folder, name + ".*") : new string[0];
			Object asset;
			if (files.Length > 0)
			{
				asset = new TextAsset(File.ReadAllText(files[0]));
			}
			else if (systemTypeInstance == typeof(GameObject))
			{
				asset = new GameObject(name, false);
			}
			else
			{
				asset = (Object)Activator.CreateInstance(systemTypeInstance);
			}
			asset.name = name;
			return asset;
		}
	}

	/// <summary>
	/// Kept in a file under Application.persistentDataPath, read on first use after a start.
	/// </summary>
	public static class PlayerPrefs
	{
		private static Dictionary<string, string> values;

		private static string FilePath { get { return Path.Combine(Application.persistentDataPath, "PlayerPrefs.txt"); } }

		private static Dictionary<string, string> Values
		{
			get
			{
				if (values == null)
				{
					values = new Dictionary<string, string>();
					if (File.Exists(FilePath))
					{
						foreach (string line in File.ReadAllLines(FilePath))
						{
							string[] pair = line.Split('\t');
							values[pair[0]] = pair[1];
						}
					}
				}
				return values;
			}
		}

		private static T Get<T>(string key, T defaultValue)
		{
			string value;
			return Values.TryGetValue(key, out value) ? (T)Convert.ChangeType(value, typeof(T), CultureInfo.InvariantCulture) : defaultValue;
		}

		public static int GetInt(string key, int defaultValue) { return Get(key, defaultValue); }
		public static float GetFloat(string key, float defaultValue) { return Get(key, defaultValue); }
		public static string GetString(string key, string defaultValue) { return Get(key, defaultValue); }

		public static void SetInt(string key, int value) { Values[key] = value.ToString(CultureInfo.InvariantCulture); }
		public static void SetFloat(string key, float value) { Values[key] = value.ToString(CultureInfo.InvariantCulture); }
		public static void SetString(string key, string value) { Values[key] = value; }

		public static void Save()
		{
			Directory.CreateDirectory(Application.persistentDataPath);
			File.WriteAllLines(FilePath, Values.Select(pair => pair.Key + "\t" + pair.Value));
		}
	}

	/// <summary>
	/// The host's part: runs frames, delivers input and pause, and resets the world.
	/// </summary>
	public static class EngineHost
	{
		internal static List<GameObject> objects = new List<GameObject>();

		internal static List<KeyValuePair<Object, float>> dying = new List<KeyValuePair<Object, float>>();

		/// <summary>
		/// Start before the first Update, then Update, for enabled behaviours of active objects;
		/// objects made during the frame begin on the next one.
		/// </summary>
		public static void Frame()
		{
			Time.time += Time.deltaTime;
			Time.timeSinceLevelLoad += Time.deltaTime;
			foreach (GameObject obj in objects.ToArray())
			{
				foreach (Component component in obj.components.ToArray())
				{
					MonoBehaviour behaviour = component as MonoBehaviour;
					if (!behaviour || !behaviour.enabled || !obj.activeInHierarchy)
					{
						continue;
					}
					if (!behaviour.started)
					{
						behaviour.started = true;
						Send(behaviour, "Start", null);
					}
					if (behaviour && behaviour.enabled)
					{
						Send(behaviour, "Update", null);
					}
				}
			}
			foreach (KeyValuePair<Object, float> due in dying.Where(d => d.Value <= Time.time).ToArray())
			{
				dying.Remove(due);
				due.Key.Die();
			}
		}

		public static void Click(Vector3 screenPoint)
		{
			Input.mousePosition = screenPoint;
			Input.released = true;
			Frame();
			Input.released = false;
		}

		public static void PressKey(KeyCode key)
		{
			Input.key = key;
			Frame();
			Input.key = null;
		}

		public static void Pause(bool pauseStatus)
		{
			foreach (GameObject obj in objects.ToArray())
			{
				obj.SendMessage("OnApplicationPause", pauseStatus);
			}
		}

		/// <summary>
		/// Empties the scene and sets every static of the stand-ins and of the given program back,
		/// as at a new start; what PlayerPrefs saved stays in its file.
		/// </summary>
		public static void Reset(params Assembly[] programs)
		{
			foreach (Type type in programs.Append(typeof(EngineHost).Assembly).SelectMany(a => a.GetTypes()).Where(t => !t.IsGenericTypeDefinition))
			{
				foreach (FieldInfo field in type.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic).Where(f => !f.IsLiteral && !f.IsInitOnly))
				{
					field.SetValue(null, field.FieldType.IsValueType ? Activator.CreateInstance(field.FieldType) : null);
				}
				if (type.TypeInitializer != null)
				{
					// Reflection runs a type initializer only once, so its code is called directly.
					unsafe
					{
						((delegate*<void>)type.TypeInitializer.MethodHandle.GetFunctionPointer())();
					}
				}
			}
		}

		internal static void Send(object target, string methodName, object value)
		{
			MethodInfo method = target.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			if (method != null)
			{
				method.Invoke(target, BindingFlags.DoNotWrapExceptions, null, method.GetParameters().Length == 0 ? null : new object[] { value }, null);
			}
		}
	}
}
