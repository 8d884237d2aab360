// Stand-in for the Unity engine (UnityEngine): the running scene and its frame loop (Awake, Start,
// Update, coroutines, FixedUpdate with collision callbacks, LateUpdate, OnGUI, Destroy at frame end,
// level changes through the scene loader that the game registers). Unity itself can't be had here.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	/// <summary>
	/// Keeps the scene's objects, behaviours, coroutines and pending destroys, and runs one frame
	/// per Frame call. The order is Start for new behaviours, FixedUpdate and collision callbacks,
	/// Update, coroutine steps, LateUpdate and OnGUI, then timed destroys and any requested level
	/// load. Messages are found by reflection and cached by type, name and argument count.
	/// </summary>
	internal static class Scene
	{
		static readonly List<GameObject> objects = new List<GameObject>();
		static readonly List<MonoBehaviour> behaviours = new List<MonoBehaviour>();
		static readonly List<Coroutine> coroutines = new List<Coroutine>();
		static readonly List<KeyValuePair<Object, float>> toDestroy = new List<KeyValuePair<Object, float>>();
		static readonly Dictionary<(Type, string, int), MethodInfo> methods = new Dictionary<(Type, string, int), MethodInfo>();
		static readonly HashSet<long> touching = new HashSet<long>();
		internal static string levelToLoad;

		internal static IEnumerable<GameObject> Objects() { return objects.ToArray(); }
		internal static IEnumerable<Component> AllComponents()
		{
			foreach (GameObject g in objects.ToArray())
				if (g.activeInHierarchy) foreach (Component c in g.components.ToArray()) if (!c.destroyed) yield return c;
		}

		internal static void Add(GameObject g)
		{
			g.inScene = true;
			objects.Add(g);
		}

		internal static void Register(Component c)
		{
			if (c is MonoBehaviour mb)
			{
				behaviours.Add(mb);
				if (c.gameObject.activeInHierarchy) Awake(mb);
			}
		}

		internal static void AwakeTree(GameObject g)
		{
			if (!g.inScene || !g.activeInHierarchy) return;
			foreach (Component c in g.components.ToArray()) if (c is MonoBehaviour mb) Awake(mb);
			foreach (Transform t in g.transform.children.ToArray()) AwakeTree(t.gameObject);
		}

		static void Awake(MonoBehaviour mb)
		{
			if (mb.awoken) return;
			mb.awoken = true;
			Call(mb, "Awake");
		}

		// removes a template (a prefab) from the scene: it is kept for Instantiate only
		internal static void Unregister(GameObject g)
		{
			g.inScene = false;
			objects.Remove(g);
			foreach (Component c in g.components) if (c is MonoBehaviour mb) behaviours.Remove(mb);
			foreach (Transform t in g.transform.children) Unregister(t.gameObject);
		}

		internal static Type FindType(string name)
		{
			foreach (Assembly a in AppDomain.CurrentDomain.GetAssemblies())
			{
				Type t = a.GetType(name, false);
				if (t != null) return t;
			}
			throw new ArgumentException("no component type named " + name);
		}

		internal static MethodInfo Method(Type t, string name, int args = 0)
		{
			var key = (t, name, args);
			if (methods.TryGetValue(key, out MethodInfo m)) return m;
			for (Type b = t; b != null && b != typeof(MonoBehaviour) && b != typeof(Behaviour) && b != typeof(Component) && m == null; b = b.BaseType)
				foreach (MethodInfo mi in b.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
					if (mi.Name == name && mi.GetParameters().Length == args) { m = mi; break; }
			methods[key] = m;
			return m;
		}

		internal static void Call(MonoBehaviour mb, string name, params object[] args)
		{
			MethodInfo m = Method(mb.GetType(), name, args.Length);
			if (m == null) return;
			try
			{
				object r = m.Invoke(mb, args);
				if (r is IEnumerator e) StartCoroutine(mb, e);
			}
			catch (TargetInvocationException ex)
			{
				Debug.LogException(ex.InnerException ?? ex);
			}
		}

		static bool Runs(MonoBehaviour mb)
		{
			return !mb.destroyed && mb.enabled && mb.gameObject.inScene && mb.gameObject.activeInHierarchy;
		}

		internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator routine)
		{
			Coroutine c = new Coroutine { routine = routine, owner = owner };
			Step(c);
			if (!c.done) coroutines.Add(c);
			return c;
		}

		internal static void StopCoroutines(MonoBehaviour owner)
		{
			foreach (Coroutine c in coroutines) if (c.owner == owner) c.done = true;
		}

		static void Step(Coroutine c)
		{
			try
			{
				if (!c.routine.MoveNext()) { c.done = true; return; }
				object y = c.routine.Current;
				if (y is WaitForSeconds w) c.wait = w.seconds;
				else if (y is IEnumerator inner) c.routine = Chain(inner, c.routine);
			}
			catch (Exception ex)
			{
				c.done = true;
				Debug.LogException(ex);
			}
		}

		static IEnumerator Chain(IEnumerator first, IEnumerator then)
		{
			while (first.MoveNext()) yield return first.Current;
			while (then.MoveNext()) yield return then.Current;
		}

		/// <summary>
		/// Coroutines stop only when they finish, are stopped or their owner is destroyed, while in
		/// Unity deactivating the owner's GameObject also stops them. A yielded value that is
		/// neither a WaitForSeconds nor an IEnumerator, such as a Coroutine, resumes next frame
		/// instead of waiting on it as Unity does.
		/// </summary>
		static void StepCoroutines()
		{
			foreach (Coroutine c in coroutines.ToArray())
			{
				if (c.done || c.owner.destroyed) continue;
				if (c.wait > 0) { c.wait -= Time.deltaTime; if (c.wait > 0) continue; }
				Step(c);
			}
			coroutines.RemoveAll(c => c.done || c.owner.destroyed);
		}

		internal static void Frame()
		{
			Time.Advance();
			Input.BeginFrame();
			// Start for every behaviour before its first Update (and for those made during the frame,
			// before they are used again); as in Unity FixedUpdate and the collision callbacks come before Update
			Starts();
			// FixedUpdate runs once per frame here, while Unity runs it zero or more times per
			// frame on its fixed timestep.
			foreach (MonoBehaviour mb in behaviours.ToArray()) if (mb.started && Runs(mb)) Call(mb, "FixedUpdate");
			Collisions();
			Starts();
			foreach (MonoBehaviour mb in behaviours.ToArray()) if (mb.started && Runs(mb)) Call(mb, "Update");
			StepCoroutines();
			Starts();
			foreach (MonoBehaviour mb in behaviours.ToArray()) if (mb.started && Runs(mb)) Call(mb, "LateUpdate");
			Starts();
			GUI.BeginFrame();
			foreach (MonoBehaviour mb in behaviours.ToArray()) if (mb.started && Runs(mb)) Call(mb, "OnGUI");
			GUI.EndFrame();
			EndFrame();
			Input.EndFrame();
		}

		static void Starts()
		{
			for (bool again = true; again;)
			{
				again = false;
				foreach (MonoBehaviour mb in behaviours.ToArray())
					if (!mb.started && Runs(mb))
					{
						mb.started = true;
						again = true;
						Call(mb, "Start");
					}
			}
		}

		static void EndFrame()
		{
			foreach (KeyValuePair<Object, float> d in toDestroy.ToArray())
				if (d.Value <= Time.time) { toDestroy.Remove(d); DestroyNow(d.Key); }
			if (levelToLoad != null)
			{
				string level = levelToLoad;
				levelToLoad = null;
				Clear();
				Application.loadedLevelName = level;
				if (Application.sceneLoader == null) throw new InvalidOperationException("no scene loader registered");
				Application.sceneLoader(level);
			}
		}

		internal static void Clear()
		{
			foreach (GameObject g in objects.ToArray()) DestroyNow(g);
			objects.Clear();
			behaviours.Clear();
			coroutines.Clear();
			toDestroy.Clear();
			touching.Clear();
		}

		internal static void Destroy(Object obj, float t)
		{
			if (ReferenceEquals(obj, null)) return;
			toDestroy.Add(new KeyValuePair<Object, float>(obj, Time.time + t));
		}

		internal static void DestroyNow(Object obj)
		{
			if (ReferenceEquals(obj, null) || obj.destroyed) return;
			if (obj is GameObject g)
			{
				foreach (Transform c in g.transform.children.ToArray()) DestroyNow(c.gameObject);
				foreach (Component c in g.components.ToArray())
				{
					if (c is MonoBehaviour mb && mb.awoken) Call(mb, "OnDestroy");
					c.destroyed = true;
					if (c is MonoBehaviour b) behaviours.Remove(b);
				}
				if (g.transform.parent != null) g.transform.parent.children.Remove(g.transform);
				g.destroyed = true;
				objects.Remove(g);
			}
			else if (obj is Transform t) DestroyNow(t.gameObject);
			else if (obj is Component c)
			{
				c.destroyed = true;
				c.gameObject.components.Remove(c);
				if (c is MonoBehaviour b) behaviours.Remove(b);
			}
			else obj.destroyed = true;
		}

		// Instantiate: clones the object tree with its components' field values, as Unity does
		internal static Object Clone(Object original, Vector3? position, Quaternion? rotation)
		{
			if (original is Component oc)
			{
				GameObject g = (GameObject)Clone(oc.gameObject, position, rotation);
				return g.GetComponent(oc.GetType());
			}
			if (!(original is GameObject src)) throw new ArgumentException("can't instantiate " + original);
			Dictionary<Object, Object> map = new Dictionary<Object, Object>(ReferenceEqualityComparer.Instance);
			GameObject copy = CloneTree(src, null, map);
			foreach (KeyValuePair<Object, Object> p in map)
				if (p.Key is Component from && !(from is Transform)) CopyFields(from, (Component)p.Value, map);
			copy.name = src.name + "(Clone)";
			if (position.HasValue) copy.transform.position = position.Value;
			if (rotation.HasValue) copy.transform.rotation = rotation.Value;
			else copy.transform.rotation = src.transform.rotation;
			Adopt(copy);
			return copy;
		}

		static GameObject CloneTree(GameObject src, Transform parent, Dictionary<Object, Object> map)
		{
			GameObject g = new GameObject(src.name, false);
			g.tag = src.tag;
			g.layer = src.layer;
			g.activeSelf_ = src.activeSelf_;
			map[src] = g;
			map[src.transform] = g.transform;
			if (parent != null) g.transform.SetParent(parent, false);
			g.transform.localPosition = src.transform.localPosition;
			g.transform.localRotation = src.transform.localRotation;
			g.transform.localScale = src.transform.localScale;
			foreach (Component c in src.components)
			{
				if (c is Transform || c.destroyed) continue;
				Component n = (Component)Activator.CreateInstance(c.GetType());
				n.gameObject = g;
				g.components.Add(n);
				map[c] = n;
			}
			foreach (Transform t in src.transform.children) CloneTree(t.gameObject, g.transform, map);
			return g;
		}

		// what Unity's serializer keeps: plain values, its objects, arrays and lists of them, [Serializable] classes
		static bool Serialized(Type t)
		{
			if (t.IsArray) return Serialized(t.GetElementType());
			if (t.IsGenericType && t.GetGenericTypeDefinition() == typeof(List<>)) return Serialized(t.GetGenericArguments()[0]);
			return t.IsValueType || t == typeof(string) || typeof(Object).IsAssignableFrom(t) || t.IsSerializable && !typeof(IEnumerable).IsAssignableFrom(t);
		}

		static object Remap(object v, Dictionary<Object, Object> map)
		{
			if (v is Object o && map.TryGetValue(o, out Object m)) return m;
			if (v is Array a && !(v is string))
			{
				Array n = (Array)a.Clone();
				for (int i = 0; i < n.Length; i++) n.SetValue(Remap(n.GetValue(i), map), i);
				return n;
			}
			if (v is IDictionary d)
			{
				IDictionary n = (IDictionary)Activator.CreateInstance(v.GetType());
				foreach (DictionaryEntry e in d) n[e.Key] = e.Value;
				return n;
			}
			if (v is IList l && v.GetType().IsGenericType)
			{
				IList n = (IList)Activator.CreateInstance(v.GetType());
				foreach (object e in l) n.Add(Remap(e, map));
				return n;
			}
			return v;
		}

		static void CopyFields(Component from, Component to, Dictionary<Object, Object> map)
		{
			for (Type t = from.GetType(); t != typeof(MonoBehaviour) && t != typeof(Behaviour) && t != typeof(Component); t = t.BaseType)
				foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
					if (!f.IsNotSerialized && !f.IsInitOnly && Serialized(f.FieldType)) f.SetValue(to, Remap(f.GetValue(from), map));
			if (from is Behaviour b) ((Behaviour)to).enabled = b.enabled;
		}

		// puts a new tree into the scene and wakes its behaviours
		internal static void Adopt(GameObject g)
		{
			AdoptChildren(g);
			AwakeTree(g);
		}

		static void AdoptChildren(GameObject g)
		{
			Add(g);
			foreach (Component c in g.components) if (c is MonoBehaviour mb) behaviours.Add(mb);
			foreach (Transform t in g.transform.children) AdoptChildren(t.gameObject);
		}

		// collision callbacks where active box colliders overlap; only objects with a script that
		// listens for them are tested against the others
		static void Collisions()
		{
			// Only axis-aligned bounds are tested and no Rigidbody or trigger setting is checked,
			// unlike Unity's physics, which needs a Rigidbody on one side and non-trigger
			// colliders for these callbacks.
			List<Collider> cols = new List<Collider>(), listeners = new List<Collider>();
			foreach (Component c in AllComponents())
				if (c is Collider col && col.enabled)
				{
					cols.Add(col);
					if (Listens(col.gameObject)) listeners.Add(col);
				}
			HashSet<long> now = new HashSet<long>();
			Dictionary<Collider, Bounds> bounds = new Dictionary<Collider, Bounds>();
			foreach (Collider a in listeners)
			{
				Bounds ba = a.bounds;
				foreach (Collider b in cols)
				{
					if (a.gameObject == b.gameObject) continue;
					if (!bounds.TryGetValue(b, out Bounds bb)) bounds[b] = bb = b.bounds;
					if (!ba.Intersects(bb)) continue;
					long key = (long)a.id << 32 | (uint)b.id;
					now.Add(key);
					Notify(a, b, touching.Contains(key) ? "OnCollisionStay" : "OnCollisionEnter");
				}
			}
			foreach (long key in touching)
				if (!now.Contains(key))
				{
					Collider a = null, b = null;
					foreach (Collider c in cols) { if (c.id == (int)(key >> 32)) a = c; if (c.id == (int)(key & 0xffffffff)) b = c; }
					if (a != null) Notify(a, b, "OnCollisionExit");
				}
			touching.Clear();
			touching.UnionWith(now);
		}

		/// <summary>
		/// Only one-parameter handlers are found, while Unity also calls OnCollisionEnter,
		/// OnCollisionStay and OnCollisionExit declared without a parameter.
		/// </summary>
		static bool Listens(GameObject g)
		{
			foreach (Component c in g.components)
				if (c is MonoBehaviour mb && (Method(mb.GetType(), "OnCollisionEnter", 1) != null || Method(mb.GetType(), "OnCollisionStay", 1) != null || Method(mb.GetType(), "OnCollisionExit", 1) != null)) return true;
			return false;
		}

		static void Notify(Collider self, Collider other, string ev)
		{
			foreach (Component c in self.gameObject.components.ToArray())
				if (c is MonoBehaviour mb && Runs(mb) && Method(mb.GetType(), ev, 1) != null)
					Call(mb, ev, new Collision { gameObject = other != null ? other.gameObject : null, collider = other });
		}
	}
}
