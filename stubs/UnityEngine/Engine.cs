// Stand-in for the UnityEngine engine (a plain replacement, no renderer, no window): the frame
// loop, invokes, coroutines, 2D trigger contacts and scene loading, and the few calls a host
// program makes to drive it (register scenes, run frames, move the pointer).
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Runtime.ExceptionServices;

namespace UnityEngine
{
	public static class Engine
	{
		/// <summary>A fixed frame time, so runs repeat.</summary>
		public const float FrameTime = 0.02f;
		/// <summary>Side of the square box every BoxCollider2D has, centred on its object.</summary>
		public const float ColliderSize = 60f;
		const float Epsilon = 0.0001f;

		public static TextWriter Out = Console.Out;
		/// <summary>Exceptions thrown by scripts, logged and not thrown on, as the engine does.</summary>
		public static readonly List<string> Errors = new List<string>();
		public static RuntimePlatform Platform = RuntimePlatform.LinuxPlayer;

		internal static readonly List<GameObject> objects = new List<GameObject>();
		internal static readonly List<Call> invokes = new List<Call>();
		internal static readonly List<Routine> routines = new List<Routine>();
		static readonly Dictionary<string, Action> scenes = new Dictionary<string, Action>();
		static readonly List<Object> destroyQueue = new List<Object>();
		static HashSet<Tuple<Collider2D, Collider2D>> contacts = new HashSet<Tuple<Collider2D, Collider2D>>();
		static string pendingScene;
		static bool loading;
		static int frame;

		public static float time { get { return frame * FrameTime; } }
		/// <summary>How many scenes have been loaded, so a host can let a new scene start.</summary>
		public static int LoadCount { get; private set; }
		public static IEnumerable<GameObject> Objects { get { return objects; } }
		public static IEnumerable<KeyValuePair<string, int>> Prefs { get { return PlayerPrefs.values; } }

		public static IEnumerable<Component> Components(GameObject target)
		{
			return target.components.ToArray();
		}

		public static void RegisterScene(string name, Action builder)
		{
			scenes[name] = builder;
		}

		/// <summary>Clears every object, timer, preference and ad of an earlier run.</summary>
		public static void Reset()
		{
			objects.Clear();
			invokes.Clear();
			routines.Clear();
			destroyQueue.Clear();
			contacts.Clear();
			Errors.Clear();
			pendingScene = null;
			frame = 0;
			PlayerPrefs.DeleteAll();
			AdStandIn.Reset();
		}

		public static void LoadFirstScene(string name)
		{
			Load(name);
		}

		public static void SetPointer(float x, float y)
		{
			Input.mousePosition = new Vector3(x, y, 0);
		}

		public static void Run(float seconds)
		{
			int frames = (int)Math.Ceiling(seconds / FrameTime - Epsilon);
			for (int i = 0; i < frames; i++)
				Frame();
		}

		/// <summary>Finds an object by name whether it is active or not.</summary>
		public static GameObject FindAny(string name)
		{
			return GameObject.Find(name) ?? objects.Find(candidate => candidate.name == name);
		}

		public static void Log(string line)
		{
			Out.WriteLine(line);
		}

		/// <summary>Runs host-side input as the engine runs script code: an exception is logged.</summary>
		public static void Guard(Action action)
		{
			try { action(); }
			catch (Exception e) { LogError(e); }
		}

		/// <summary>Calls a method of a script by name, as a message is delivered.</summary>
		public static bool SendMessage(Component target, string methodName, object[] args)
		{
			// Unlike Unity's SendMessage, which reaches every script on the object and by default
			// logs an error when none has the method, this calls only the given component and
			// returns false when it lacks the method.
			MethodInfo method = FindMethod(target.GetType(), methodName, args.Length);
			if (method == null)
				return false;
			Guard(() => Invoke(target, method, args));
			return true;
		}

		public static void Frame()
		{
			frame++;
			AwakeActive();
			foreach (MonoBehaviour behaviour in Behaviours())
				if (Running(behaviour) && !behaviour.started)
				{
					behaviour.started = true;
					Message(behaviour, "Start");
				}
			foreach (MonoBehaviour behaviour in Behaviours())
				if (Running(behaviour) && behaviour.started)
					Message(behaviour, "Update");
			RunInvokes();
			RunRoutines();
			foreach (MonoBehaviour behaviour in Behaviours())
				if (Running(behaviour) && behaviour.started)
					Message(behaviour, "LateUpdate");
			// Contacts are found here, after LateUpdate, while Unity runs its physics step and
			// trigger messages before Update.
			Physics();
			EndOfFrame();
		}

		internal static void QueueDestroy(Object obj)
		{
			destroyQueue.Add(obj);
		}

		internal static void LoadLevel(string name)
		{
			pendingScene = name;
		}

		internal static void Added(Component component)
		{
			MonoBehaviour behaviour = component as MonoBehaviour;
			if (behaviour != null && !loading && behaviour.gameObject.activeInHierarchy)
				Awake(behaviour);
		}

		internal static void ActiveChanged(GameObject root, bool active)
		{
			foreach (GameObject item in Hierarchy(root))
				foreach (Component component in item.components.ToArray())
				{
					MonoBehaviour behaviour = component as MonoBehaviour;
					if (behaviour == null)
						continue;
					if (active && !behaviour.awoken && !loading)
						Awake(behaviour);
					if (!active)
						routines.RemoveAll(routine => routine.owner == behaviour);
				}
		}

		internal static void AddInvoke(MonoBehaviour owner, string methodName, float delay, float repeatRate)
		{
			if (FindMethod(owner.GetType(), methodName, 0) == null)
			{
				Log("Trying to Invoke method: " + owner.GetType().Name + "." + methodName + " couldn't be called.");
				return;
			}
			invokes.Add(new Call { owner = owner, method = methodName, at = time + delay, repeat = repeatRate });
		}

		internal static void StartRoutine(MonoBehaviour owner, string methodName, object[] args)
		{
			MethodInfo method = FindMethod(owner.GetType(), methodName, args.Length);
			if (method == null || !typeof(IEnumerator).IsAssignableFrom(method.ReturnType))
			{
				Log("Coroutine '" + methodName + "' couldn't be started!");
				return;
			}
			Routine routine = new Routine { owner = owner, name = methodName };
			try { routine.steps = (IEnumerator)Invoke(owner, method, args); }
			catch (Exception e) { LogError(e); return; }
			routines.Add(routine);
			Step(routine);
		}

		static void Awake(MonoBehaviour behaviour)
		{
			behaviour.awoken = true;
			Message(behaviour, "Awake");
		}

		/// <summary>Wakes every behaviour on an active object that has not been woken yet.</summary>
		static void AwakeActive()
		{
			foreach (MonoBehaviour behaviour in Behaviours())
				if (!behaviour.awoken && behaviour.gameObject.activeInHierarchy)
					Awake(behaviour);
		}

		static bool Running(MonoBehaviour behaviour)
		{
			return !behaviour.destroyed && behaviour.enabled && behaviour.gameObject.activeInHierarchy;
		}

		static List<MonoBehaviour> Behaviours()
		{
			List<MonoBehaviour> found = new List<MonoBehaviour>();
			foreach (GameObject item in objects.ToArray())
				foreach (Component component in item.components)
					if (component is MonoBehaviour && !component.destroyed)
						found.Add((MonoBehaviour)component);
			return found;
		}

		static IEnumerable<GameObject> Hierarchy(GameObject root)
		{
			yield return root;
			foreach (Transform child in root.transform.children.ToArray())
				foreach (GameObject item in Hierarchy(child.gameObject))
					yield return item;
		}

		static void RunInvokes()
		{
			foreach (Call call in invokes.ToArray())
			{
				if (!invokes.Contains(call) || time + Epsilon < call.at)
					continue;
				if (call.repeat < 0)
					invokes.Remove(call);
				else
					call.at += call.repeat;
				Message(call.owner, call.method);
			}
		}

		static void RunRoutines()
		{
			foreach (Routine routine in routines.ToArray())
				if (routines.Contains(routine) && frame >= routine.notBeforeFrame && time + Epsilon >= routine.at)
					Step(routine);
		}

		static void Step(Routine routine)
		{
			bool more;
			try { more = routine.steps.MoveNext(); }
			catch (Exception e) { LogError(e); more = false; }
			if (!more)
			{
				routines.Remove(routine);
				return;
			}
			WaitForSeconds wait = routine.steps.Current as WaitForSeconds;
			routine.at = time + (wait == null ? 0 : wait.seconds);
			routine.notBeforeFrame = frame + 1;
		}

		/// <summary>A contact that starts this frame goes to every script on both objects.</summary>
		static void Physics()
		{
			List<Collider2D> colliders = new List<Collider2D>();
			foreach (GameObject item in objects)
				if (item.activeInHierarchy)
					foreach (Component component in item.components)
						if (component is Collider2D && !component.destroyed && ((Collider2D)component).enabled)
							colliders.Add((Collider2D)component);
			HashSet<Tuple<Collider2D, Collider2D>> touching = new HashSet<Tuple<Collider2D, Collider2D>>();
			List<Tuple<Collider2D, Collider2D>> started = new List<Tuple<Collider2D, Collider2D>>();
			for (int i = 0; i < colliders.Count; i++)
				for (int j = i + 1; j < colliders.Count; j++)
				{
					Vector3 a = colliders[i].transform.position;
					Vector3 b = colliders[j].transform.position;
					// Two boxes touch when their centres are less than ColliderSize apart on both
					// x and y, whatever the collider's own size, offset or trigger flag; Unity
					// uses each collider's shape and needs a Rigidbody2D on one side of the pair.
					if (Math.Abs(a.x - b.x) >= ColliderSize || Math.Abs(a.y - b.y) >= ColliderSize)
						continue;
					Tuple<Collider2D, Collider2D> pair = Tuple.Create(colliders[i], colliders[j]);
					touching.Add(pair);
					if (!contacts.Contains(pair))
						started.Add(pair);
				}
			contacts = touching;
			foreach (Tuple<Collider2D, Collider2D> pair in started)
			{
				Trigger(pair.Item1.gameObject, pair.Item2);
				Trigger(pair.Item2.gameObject, pair.Item1);
			}
		}

		static void Trigger(GameObject target, Collider2D other)
		{
			foreach (Component component in target.components.ToArray())
				if (component is MonoBehaviour && !component.destroyed)
					SendMessage(component, "OnTriggerEnter2D", new object[] { other });
		}

		static void EndOfFrame()
		{
			foreach (Object obj in destroyQueue.ToArray())
			{
				if (obj is GameObject)
					Remove((GameObject)obj);
				else if (obj is Component)
					Remove((Component)obj);
			}
			destroyQueue.Clear();
			if (pendingScene != null)
			{
				string name = pendingScene;
				pendingScene = null;
				Load(name);
			}
		}

		static void Remove(Component component)
		{
			// No OnDisable or OnDestroy message is sent here, including for objects cleared by a
			// scene load, unlike Unity.
			component.destroyed = true;
			component.owner.components.Remove(component);
			invokes.RemoveAll(call => call.owner == component);
			routines.RemoveAll(routine => routine.owner == component);
		}

		static void Remove(GameObject root)
		{
			if (root.destroyed)
				return;
			foreach (GameObject item in Hierarchy(root))
			{
				foreach (Component component in item.components.ToArray())
					Remove(component);
				item.destroyed = true;
				objects.Remove(item);
			}
			root.transform.parent = null;
		}

		/// <summary>Destroys what DontDestroyOnLoad did not keep and builds the named scene.</summary>
		static void Load(string name)
		{
			Action builder;
			if (!scenes.TryGetValue(name, out builder))
			{
				Log("Scene '" + name + "' couldn't be loaded.");
				return;
			}
			foreach (GameObject item in objects.ToArray())
			{
				Transform root = item.transform;
				while (root.parent != null)
					root = root.parent;
				if (!root.gameObject.keptOnLoad)
					Remove(item);
			}
			contacts.Clear();
			loading = true;
			try { builder(); }
			finally { loading = false; }
			LoadCount++;
			Log("[scene] " + name + " loaded");
			AwakeActive();
		}

		static void Message(Component target, string methodName)
		{
			SendMessage(target, methodName, new object[0]);
		}

		static readonly Dictionary<string, MethodInfo> methods = new Dictionary<string, MethodInfo>();

		/// <summary>Finds a method by name and argument count, private ones and base classes too.</summary>
		public static MethodInfo FindMethod(Type type, string name, int argumentCount)
		{
			string key = type.FullName + "." + name + "/" + argumentCount;
			MethodInfo found;
			if (methods.TryGetValue(key, out found))
				return found;
			for (Type current = type; current != null && found == null; current = current.BaseType)
				foreach (MethodInfo method in current.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
					if (method.Name == name && method.GetParameters().Length == argumentCount)
					{
						found = method;
						break;
					}
			methods[key] = found;
			return found;
		}

		static object Invoke(object target, MethodInfo method, object[] args)
		{
			try { return method.Invoke(target, args); }
			catch (TargetInvocationException e) { ExceptionDispatchInfo.Capture(e.InnerException).Throw(); throw; }
		}

		static void LogError(Exception e)
		{
			string line = e.GetType().Name + ": " + e.Message;
			Errors.Add(line + Environment.NewLine + e.StackTrace);
			Log(line);
		}

		internal sealed class Call
		{
			public MonoBehaviour owner;
			public string method;
			public float at;
			public float repeat;
		}

		internal sealed class Routine
		{
			public MonoBehaviour owner;
			public string name;
			public IEnumerator steps;
			public float at;
			public int notBeforeFrame;
		}
	}
}
