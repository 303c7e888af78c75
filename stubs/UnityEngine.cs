// A plain stand-in of the Unity engine, not Unity: only what src/ and the host call, done simply.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public enum KeyCode { A, D, E, G, Q, S, W, X, Z, F1, F2, F3, LeftShift, Escape, Mouse0 }

	public struct Vector3 {
		public float x, y, z;
		public Vector3(float x, float y, float z) => (this.x, this.y, this.z) = (x, y, z);
		public static Vector3 forward => new Vector3(0, 0, 1);
		public static Vector3 right => new Vector3(1, 0, 0);
		public float this[int i]
		{
			get => i == 0 ? x : i == 1 ? y : z;
			set { if (i == 0) x = value; else if (i == 1) y = value; else z = value; }
		}
		public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
		public static Vector3 operator -(Vector3 a, Vector3 b) => a + -b;
		public static Vector3 operator -(Vector3 a) => a * -1;
		public static Vector3 operator *(Vector3 a, float f) => new Vector3(a.x * f, a.y * f, a.z * f);
		public override string ToString() => $"({x:F1}, {y:F1}, {z:F1})";
	}

	// Kept as Euler angles in degrees; it turns a vector about z, then x, then y, as Unity does.
	public struct Quaternion {
		float x, y, z;
		public static Quaternion identity => default;
		public static Quaternion Euler(float x, float y, float z) => new Quaternion { x = x, y = y, z = z };
		static void Turn(float degrees, ref float a, ref float b)
		{
			double r = degrees * Math.PI / 180, c = Math.Cos(r), s = Math.Sin(r);
			(a, b) = ((float)(c * a - s * b), (float)(s * a + c * b));
		}
		public static Vector3 operator *(Quaternion q, Vector3 v)
		{
			Turn(q.z, ref v.x, ref v.y);
			Turn(q.x, ref v.y, ref v.z);
			Turn(q.y, ref v.z, ref v.x);
			return v;
		}
	}

	public record struct Rect(float x, float y, float width, float height);

	public record struct Ray(Vector3 origin, Vector3 direction);

	public struct RaycastHit {
		public Collider collider;
		public Vector3 point, normal;
		public Transform transform => collider.transform;
		public Rigidbody rigidbody => collider.GetComponent<Rigidbody>();
	}

	public class Object {
		public string name;

		public static GameObject Instantiate(GameObject original, Vector3 position, Quaternion rotation)
		{
			GameObject g = new GameObject(original.name + "(Clone)") { tag = original.tag };
			g.transform.position = position;
			g.transform.rotation = rotation;
			g.transform.localScale = original.transform.localScale;
			foreach (Component c in original.components.Skip(1))
			{
				Component copy = (Component)c.MemberwiseClone();
				copy.gameObject = g;
				g.components.Add(copy);
			}
			return g;
		}

		/// <summary>
		/// Removes the object at once, unlike Unity, where Destroy takes effect only after the
		/// current Update loop.
		/// </summary>
		public static void Destroy(GameObject g) => GameObject.scene.Remove(g);
	}

	public class GameObject : Object {
		public static List<GameObject> scene = new();
		public List<Component> components = new();
		public string tag = "Untagged";
		public bool active = true;
		public Transform transform;

		public GameObject(string name)
		{
			this.name = name;
			transform = AddComponent<Transform>();
			scene.Add(this);
		}
		public T GetComponent<T>() where T : Component => components.OfType<T>().FirstOrDefault();
		public T AddComponent<T>() where T : Component, new()
		{
			T c = new T { gameObject = this };
			components.Add(c);
			return c;
		}
		public static GameObject Find(string name) => scene.Find(g => g.active && g.name == name);
		public static List<T> All<T>() => scene.Where(g => g.active).SelectMany(g => g.components.OfType<T>()).ToList();
	}

	public class Component : Object {
		public GameObject gameObject;
		public Transform transform => gameObject.transform;
		public string tag => gameObject.tag;
		public new string name => gameObject.name;
		public T GetComponent<T>() where T : Component => gameObject.GetComponent<T>();
		public bool CompareTag(string t) => tag == t;
	}

	public class Transform : Component {
		public Vector3 position, localScale = new Vector3(1, 1, 1);
		public Quaternion rotation;
		public void Translate(Vector3 v) => position += rotation * v;
		public Vector3 TransformDirection(Vector3 v) => rotation * v;
	}

	public class Behaviour : Component {
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour {
		/// <summary>
		/// Writes straight to the console, whereas Unity's print logs through Debug.Log.
		/// </summary>
		public static void print(object message) => Console.WriteLine(message);
		public void Send(string message, params object[] args) =>
			GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(this, args);
	}

	public class Camera : Behaviour {
		/// <summary>
		/// Returns the first Camera on any active object, whether enabled or not and whatever its
		/// tag, unlike Unity, which gives the first enabled camera tagged MainCamera.
		/// </summary>
		public static Camera main => GameObject.All<Camera>().FirstOrDefault();
		// Only the centre is asked for: the camera's forward.
		public Ray ViewportPointToRay(Vector3 point) => new Ray(transform.position, transform.rotation * Vector3.forward);
	}

	// An axis-aligned box: position ± localScale / 2.
	public class Collider : Component {
		public Vector3 min => transform.position - transform.localScale * 0.5f;
		public Vector3 max => transform.position + transform.localScale * 0.5f;
	}

	public class Rigidbody : Component {
		public Vector3 velocity;
		public bool isKinematic;
		/// <summary>
		/// Adds force times deltaTime to velocity and ignores both the position and the mass, so it
		/// gives no torque; Unity divides by mass and also turns the body when the point is off its
		/// centre.
		/// </summary>
		public void AddForceAtPosition(Vector3 force, Vector3 position) => velocity += force * Time.deltaTime;
	}

	public class Collision {
		public GameObject gameObject;
	}

	public class Texture2D : Object { }

	public static class Physics {
		static HashSet<(Collider, Collider)> contacts = new();

		public static bool Raycast(Ray ray, out RaycastHit hit, float maxDistance)
		{
			hit = default;
			foreach (Collider c in GameObject.All<Collider>())
			{
				float enter = float.NegativeInfinity, exit = float.PositiveInfinity;
				int face = 0;
				for (int a = 0; a < 3; a++)
				{
					float t1 = (c.min[a] - ray.origin[a]) / ray.direction[a], t2 = (c.max[a] - ray.origin[a]) / ray.direction[a];
					if (t1 > t2) (t1, t2) = (t2, t1);
					if (t1 > enter) { enter = t1; face = a; }
					exit = Math.Min(exit, t2);
				}
				if (enter >= 0 && enter <= exit && enter <= maxDistance)
				{
					maxDistance = enter;
					hit.collider = c;
					hit.point = ray.origin + ray.direction * enter;
					hit.normal = default;
					hit.normal[face] = -Math.Sign(ray.direction[face]);
				}
			}
			return hit.collider != null;
		}

		// Bodies fall and move an axis at a time, stopping at colliders; a new contact sends OnCollisionEnter.
		public static void Simulate(float step)
		{
			var now = new HashSet<(Collider, Collider)>();
			List<Collider> all = GameObject.All<Collider>();
			foreach (Collider c in all)
			{
				Rigidbody body = c.GetComponent<Rigidbody>();
				if (body == null || body.isKinematic) continue;
				body.velocity.y -= 9.81f * step;
				for (int a = 0; a < 3; a++)
				{
					Vector3 p = c.transform.position, half = c.transform.localScale * 0.5f;
					float from = p[a], d = body.velocity[a] * step;
					p[a] += d;
					c.transform.position = p;
					foreach (Collider o in all)
					{
						if (o == c || !Enumerable.Range(0, 3).All(i => c.min[i] < o.max[i] && c.max[i] > o.min[i])) continue;
						p[a] = d < 0 ? Math.Min(o.max[a] + half[a], from) : Math.Max(o.min[a] - half[a], from);
						c.transform.position = p;
						body.velocity[a] = 0;
						var pair = c.GetHashCode() < o.GetHashCode() ? (c, o) : (o, c);
						if (now.Add(pair) && !contacts.Contains(pair))
							foreach (var (x, y) in new[] { pair, (pair.Item2, pair.Item1) })
								foreach (MonoBehaviour m in x.gameObject.components.OfType<MonoBehaviour>()) m.Send("OnCollisionEnter", new Collision { gameObject = y.gameObject });
					}
				}
			}
			contacts = now;
		}
	}

	public static class Input {
		public static HashSet<KeyCode> held = new(), was = new();
		public static Dictionary<string, float> axes = new();
		public static bool GetKey(KeyCode key) => held.Contains(key);
		public static bool GetKey(string name) => held.Contains(Enum.Parse<KeyCode>(name, true));
		public static bool GetKeyUp(KeyCode key) => was.Contains(key) && !held.Contains(key);
		public static bool GetMouseButtonDown(int button) => GetKey(KeyCode.Mouse0 + button) && !was.Contains(KeyCode.Mouse0 + button);
		public static float GetAxis(string name) => axes.GetValueOrDefault(name);
	}

	public static class Mathf {
		public static float Clamp(float value, float min, float max) => Math.Clamp(value, min, max);
		public static float Round(float f) => MathF.Round(f);
	}

	public static class Time {
		/// <summary>
		/// Fixed at 0.02 s, unlike Unity, where deltaTime is the measured length of each frame.
		/// </summary>
		public static float deltaTime = 0.02f;
	}

	public static class Cursor {
		public static bool visible = true;
	}

	public static class Application {
		public static int next = -1;
		public static bool quit;
		public static void LoadLevel(int level) => next = level;
		public static void Quit() => quit = true;
	}

	public static class Screen {
		/// <summary>
		/// A fixed 1920 by 1080, unlike Unity, which reports the actual window size.
		/// </summary>
		public static int width = 1920, height = 1080;
	}

	// What was drawn, for the host to print; a Button is true when the host's click is inside.
	public static class GUI {
		public static List<string> drawn = new();
		public static Vector3? click;
		public static bool Button(Rect r, string text)
		{
			drawn.Add("button " + text + " " + r);
			return click is Vector3 c && c.x >= r.x && c.x <= r.x + r.width && c.y >= r.y && c.y <= r.y + r.height;
		}
		public static void DrawTexture(Rect r, Texture2D image) => drawn.Add("texture " + image.name + " " + r);
	}
}
