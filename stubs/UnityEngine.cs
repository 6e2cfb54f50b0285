// A plain stand-in for the Unity engine: only what src/ calls, and the frame step that the start plays.
using System.Reflection;

namespace UnityEngine {

	public struct Vector3 {
		public float x, y, z;
	}

	public struct Ray {
		public Vector3 origin;
	}

	public struct RaycastHit {
		public Vector3 point;
	}

	public struct LayerMask {
		public int value;
		public static implicit operator int (LayerMask mask) => mask.value;
	}

	public enum KeyCode { Escape = 27 }

	public static class Mathf {
		public const float Infinity = float.PositiveInfinity;
	}

	public static class Input {
		public static Vector3 mousePosition;
		public static int? maustaste;
		public static KeyCode? taste;

		public static bool GetMouseButtonDown (int button) => maustaste == button;
		public static bool GetKeyDown (KeyCode key) => taste == key;
	}

#pragma warning disable CS0660, CS0661
	public class Object {
		public string name;
		bool zerstört;

		// As in Unity, a destroyed object, or a component of a destroyed GameObject, equals null.
		static bool Tot (Object o) => o is null || o.zerstört || o is Component k && k.gameObject.zerstört;
		public static bool operator == (Object a, Object b) => Tot(a) ? Tot(b) : ReferenceEquals(a, b);
		public static bool operator != (Object a, Object b) => !(a == b);

		/// <summary>
		/// Unity's Instantiate copies the object with its components and transform; this stub makes
		/// a new GameObject with only a fresh Transform at the origin and the original's name plus
		/// (Clone).
		/// </summary>
		public static Object Instantiate (Object original) => new GameObject(original.name + "(Clone)");

		/// <summary>
		/// Unity delays destruction until after the current Update loop; here the object equals
		/// null and leaves the scene at once, and destroying a component removes no GameObject from
		/// the scene.
		/// </summary>
		public static void Destroy (Object o) {
			o.zerstört = true;
			GameObject.szene.Remove(o as GameObject);
		}
	}

	public class GameObject : Object {
		public static List<GameObject> szene = new();
		internal List<Component> komponenten = new();
		public Transform transform;
		public int layer;
		public bool activeSelf = true;

		public GameObject (string name) {
			this.name = name;
			transform = AddComponent<Transform>();
			szene.Add(this);
		}

		public T AddComponent<T> () where T : Component, new() {
			// Unity calls Awake and OnEnable on a new MonoBehaviour inside AddComponent; this stub
			// calls nothing until Start in the next Bild.
			var komponente = new T { gameObject = this };
			komponenten.Add(komponente);
			return komponente;
		}

		public T GetComponent<T> () => komponenten.OfType<T>().FirstOrDefault();
		public void SetActive (bool value) => activeSelf = value;
	}

	public class Component : Object {
		public GameObject gameObject;

		public T GetComponent<T> () => gameObject.GetComponent<T>();
	}

	public class Transform : Component {
		public Vector3 position;
	}

	public class Camera : Component {
		// The camera looks straight down: screen x and y are world x and z.
		public Ray ScreenPointToRay (Vector3 p) => new Ray { origin = new Vector3 { x = p.x, z = p.y } };
	}

	public static class Physics {
		public static bool Raycast (Ray ray, out RaycastHit hit, float maxDistance, int layerMask) {
			// Unity casts against colliders along the ray; this stub ignores direction, distance
			// and position, takes the first scene object whose layer bit is in the mask, and
			// reports the ray's origin with that object's y as the hit point.
			var ziel = GameObject.szene.FirstOrDefault(o => (layerMask & 1 << o.layer) != 0);
			hit = new RaycastHit { point = ray.origin };
			hit.point.y = ziel?.transform.position.y ?? 0;
			return ziel != null;
		}
	}

	public class AudioClip : Object {
	}

	public class AudioSource : Component {
		// The printed line stands in for the sound.
		public void PlayOneShot (AudioClip clip, float volumeScale = 1) => Console.WriteLine($"Ton: {clip.name} {volumeScale}");
	}

	public class MonoBehaviour : Component {
		static float uhr;
		bool gestartet;
		List<(string methode, float zeit)> aufrufe = new();

		public void Invoke (string methodName, float time) => aufrufe.Add((methodName, uhr + time));
		public void CancelInvoke (string methodName) => aufrufe.RemoveAll(a => a.methode == methodName);

		/// <summary>
		/// Unity calls Start, Update and invoked methods whatever their access; this lookup finds
		/// only non-public instance methods, so a public Update is never called.
		/// </summary>
		void Rufe (string methode) => GetType().GetMethod(methode, BindingFlags.Instance | BindingFlags.NonPublic)?.Invoke(this, null);

		// One frame: the clock moves on, then each script runs Start (first frame only), its due Invokes and Update.
		public static void Bild (float sekunden) {
			uhr += sekunden;
			// Unlike Unity, scripts on objects switched off with SetActive(false) still run here.
			foreach (var skript in GameObject.szene.SelectMany(o => o.komponenten.OfType<MonoBehaviour>()).ToList()) {
				if (!skript.gestartet) {
					skript.gestartet = true;
					skript.Rufe("Start");
				}
				foreach (var aufruf in skript.aufrufe.Where(a => a.zeit <= uhr).ToList()) {
					skript.aufrufe.Remove(aufruf);
					skript.Rufe(aufruf.methode);
				}
				skript.Rufe("Update");
			}
			Input.maustaste = null;
			Input.taste = null;
		}
	}
}

namespace UnityEngine.UI {

	public class Text : Component {
		public string text;
	}
}
