// Not a Unity type: the host's side of the engine stand-in. The example program and the tests drive the
// game through it: it runs frames (messages, fixed steps, plain physics, invokes, coroutines, deferred
// destroys and scene loads), sends messages to every behaviour and sets the input a device would give.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.SceneManagement;
using Object = UnityEngine.Object;

namespace StandIn
{
    public static class Host
    {
        class Routine { public MonoBehaviour owner; public IEnumerator it; public float until; public int frame; }

        internal static readonly List<GameObject> Live = new List<GameObject>();
        static readonly List<Behaviour> behaviours = new List<Behaviour>();
        static readonly List<Routine> routines = new List<Routine>();
        static readonly List<(MonoBehaviour owner, string method, float due)> invokes = new List<(MonoBehaviour, string, float)>();
        static readonly List<(Object obj, float due)> destroys = new List<(Object, float)>();
        static HashSet<(Collider, Collider)> contacts = new HashSet<(Collider, Collider)>();
        static readonly Dictionary<(Type, string, int), MethodInfo> methods = new Dictionary<(Type, string, int), MethodInfo>();
        internal static string pendingScene;
        static int sleeping, frameCount;
        static float fixedTime;

        public static IEnumerable<GameObject> Objects => Live.ToList();

        /// <summary>Runs one frame of the given real length (scaled by Time.timeScale).</summary>
        public static void Frame(float seconds = 1 / 60f)
        {
            frameCount++;
            float scaled = seconds * Time.timeScale;
            Time.time += scaled;
            StartPending();
            fixedTime += scaled;
            while (fixedTime >= Time.fixedDeltaTime - 1e-6f)
            {
                fixedTime -= Time.fixedDeltaTime;
                Time.deltaTime = Time.fixedDeltaTime;
                FixedStep();
            }
            Time.deltaTime = scaled;
            StartPending();
            Each("Update");
            foreach (var call in invokes.Where(i => i.due <= Time.time).ToList())
            {
                invokes.Remove(call);
                if (call.owner) Call(call.owner, call.method);
            }
            foreach (Routine r in routines.ToList())
                if (r.frame < frameCount && Time.time >= r.until) Step(r);
            foreach (Behaviour b in behaviours.ToList())
                if (b.isActiveAndEnabled && b.started && b.GetComponent<Animator>() is Animator a && a.enabled) Call(b, "OnAnimatorMove");
            EndOfFrame();
        }

        /// <summary>Runs frames for the given number of seconds.</summary>
        public static void Run(float seconds)
        {
            for (float t = 0; t < seconds; t += 1 / 60f) Frame();
        }

        /// <summary>Sends a message (OnApplicationPause, …) to every active behaviour.</summary>
        public static void SendMessage(string method, params object[] args)
        {
            foreach (Behaviour b in behaviours.ToList())
                if (b.isActiveAndEnabled) Call(b, method, args);
        }

        public static void Press(KeyCode key) { Input.held.Add(key); Input.down.Add(key); }
        public static void Release(KeyCode key) { Input.held.Remove(key); Input.up.Add(key); }

        /// <summary>Ends the scene and clears the engine's state, as a fresh start of the player does.</summary>
        public static void Reset()
        {
            EndScene();
            Input.held.Clear(); Input.down.Clear(); Input.up.Clear(); Input.touches.Clear();
            Array.Clear(Input.mouse);
            pendingScene = null;
            SceneManager.active = "";
            Time.timeScale = 1;
            Time.time = fixedTime = 0;
            Application.isQuitting = false;
            Application.lastOpenedURL = null;
        }

        internal static void Register(GameObject g) => Live.Add(g);

        internal static void Added(Component c)
        {
            if (c is Behaviour b) behaviours.Add(b);
            Refresh(c.gameObject);
        }

        // Sends Awake, OnEnable and OnDisable as the object's active state and the behaviours' enabled flags require.
        internal static void Refresh(GameObject g)
        {
            if (sleeping > 0 || g.destroyed) return;
            bool active = g.activeInHierarchy;
            foreach (Behaviour b in g.components.OfType<Behaviour>().ToList())
            {
                if (b.destroyed) continue;
                if (active && !b.awoken) { b.awoken = true; Call(b, "Awake"); }
                bool on = b.isActiveAndEnabled && b.awoken;
                if (on && !b.onEnableSent) { b.onEnableSent = true; Call(b, "OnEnable"); }
                else if (!on && b.onEnableSent) { b.onEnableSent = false; Call(b, "OnDisable"); }
            }
            foreach (Transform child in g.transform) Refresh(child.gameObject);
        }

        internal static void Destroy(Object obj, float delay)
        {
            if (obj) destroys.Add((obj, Time.time + delay));
        }

        static void DestroyNow(Object obj)
        {
            if (!obj) return;
            if (obj is GameObject g)
            {
                foreach (Transform child in g.transform) DestroyNow(child.gameObject);
                foreach (Component c in g.components.ToList()) DestroyNow(c);
                g.transform.parentTransform?.children.Remove(g.transform);
                g.destroyed = true;
                Live.Remove(g);
                return;
            }
            var comp = (Component)obj;
            if (comp is Behaviour b)
            {
                if (b.onEnableSent) { b.onEnableSent = false; Call(b, "OnDisable"); }
                if (b.awoken) Call(b, "OnDestroy");
                behaviours.Remove(b);
            }
            comp.destroyed = true;
            if (!(comp is Transform)) comp.gameObject.components.Remove(comp);
        }

        internal static Object Instantiate(Object original, Transform parent)
        {
            var map = new Dictionary<Object, Object>();
            GameObject source = original is Component oc ? oc.gameObject : (GameObject)original;
            sleeping++;
            GameObject copy = Clone(source, parent, map);
            // Every instance field is copied, private or not, unlike Unity's Instantiate, which
            // copies only serialized fields and leaves the others at their field initializers.
            foreach (var pair in map.Where(p => p.Key is Component && !(p.Key is Transform)))
                for (Type t = pair.Key.GetType(); t != typeof(Behaviour) && t != typeof(Component); t = t.BaseType)
                    foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                        f.SetValue(pair.Value, CopyValue(f.GetValue(pair.Key), map));
            foreach (var pair in map.Where(p => p.Key is Behaviour))
                ((Behaviour)pair.Value).enabled = ((Behaviour)pair.Key).enabled;
            sleeping--;
            Refresh(copy);
            return original is Component ? map[original] : copy;
        }

        static GameObject Clone(GameObject source, Transform parent, Dictionary<Object, Object> map)
        {
            var g = new GameObject(source.name, source.transform.GetType()) { tag = source.tag, layer = source.layer, active = source.active };
            map[source] = g;
            map[source.transform] = g.transform;
            g.transform.SetParent(parent, false);
            g.transform.localPosition = source.transform.localPosition;
            g.transform.localRotation = source.transform.localRotation;
            g.transform.localScale = source.transform.localScale;
            if (source.transform is RectTransform rt) ((RectTransform)g.transform).rect = rt.rect;
            foreach (Component c in source.components.Skip(1)) map[c] = g.AddComponent(c.GetType());
            foreach (Transform child in source.transform) Clone(child.gameObject, g.transform, map);
            return g;
        }

        // References into the copied tree point at the copies; each copy gets its own events.
        static object CopyValue(object value, Dictionary<Object, Object> map)
        {
            if (value is Object o && map.TryGetValue(o, out Object mapped)) return mapped;
            if (value is Object[] array && array.Any(e => e is Object && map.ContainsKey(e)))
            {
                var copy = (Array)array.Clone();
                for (int i = 0; i < copy.Length; i++) copy.SetValue(CopyValue(copy.GetValue(i), map), i);
                return copy;
            }
            if (value != null && value.GetType().Namespace == "UnityEngine.UI" && !(value is Object)) return Activator.CreateInstance(value.GetType());
            return value;
        }

        internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator it)
        {
            var r = new Routine { owner = owner, it = it };
            routines.Add(r);
            Step(r);
            return new Coroutine();
        }

        internal static void Invoke(MonoBehaviour owner, string method, float delay) => invokes.Add((owner, method, Time.time + delay));

        // yield return null waits a frame; WaitForSeconds waits scaled time.
        static void Step(Routine r)
        {
            if (!r.owner || !r.owner.gameObject.activeInHierarchy) { routines.Remove(r); return; }
            r.frame = frameCount;
            bool more;
            try { more = r.it.MoveNext(); }
            catch (Exception e) { Report(r.owner, "coroutine", e); more = false; }
            if (!more) { routines.Remove(r); return; }
            // Only WaitForSeconds delays a routine here; any other yielded value, including a
            // Coroutine from a nested StartCoroutine, resumes it on the next frame, unlike Unity,
            // which waits for the nested routine to finish.
            r.until = r.it.Current is WaitForSeconds w ? Time.time + w.seconds : 0;
        }

        static void StartPending()
        {
            foreach (Behaviour b in behaviours.ToList())
                if (b.isActiveAndEnabled && b.awoken && !b.started) { b.started = true; Call(b, "Start"); }
        }

        static void Each(string method)
        {
            foreach (Behaviour b in behaviours.ToList())
                if (b.isActiveAndEnabled && b.started) Call(b, method);
        }

        static void FixedStep()
        {
            var joints = Live.SelectMany(g => g.GetComponents<Joint>()).Where(j => j.gameObject.activeInHierarchy).ToList();
            var before = joints.SelectMany(j => new[] { j.transform, j.connectedBody ? j.connectedBody.transform : null })
                .Where(t => t != null).Distinct().ToDictionary(t => t, t => t.position);
            Each("FixedUpdate");
            // Bodies only move by their own velocity, honouring the position freezes; there is no
            // gravity, drag or collision response, unlike Unity's physics.
            foreach (Rigidbody rb in Live.Where(g => g.activeInHierarchy).SelectMany(g => g.GetComponents<Rigidbody>()).Where(r => !r.isKinematic).ToList())
            {
                Vector3 v = rb.velocity;
                if ((rb.constraints & RigidbodyConstraints.FreezePositionX) != 0) v.x = 0;
                if ((rb.constraints & RigidbodyConstraints.FreezePositionY) != 0) v.y = 0;
                if ((rb.constraints & RigidbodyConstraints.FreezePositionZ) != 0) v.z = 0;
                rb.velocity = v;
                rb.transform.position += v * Time.fixedDeltaTime;
            }
            // A joint keeps its two bodies at their offset: the one that moved drags the other.
            foreach (Joint j in joints.Where(j => j))
            {
                // Any joint with a finite breakForce is destroyed on the first fixed step, and no
                // OnJointBreak is sent, unlike Unity, which breaks a joint only when the force on
                // it exceeds breakForce.
                if (!float.IsPositiveInfinity(j.breakForce)) { DestroyNow(j); continue; }
                if (!j.connectedBody) continue;
                Transform a = j.transform, b = j.connectedBody.transform;
                bool aMoved = before.TryGetValue(a, out Vector3 pa) && pa != a.position;
                bool bMoved = before.TryGetValue(b, out Vector3 pb) && pb != b.position;
                if (bMoved && !aMoved) a.position = b.position - j.offset;
                else b.position = a.position + j.offset;
            }
            Contacts();
        }

        // Trigger and collision messages for the pairs of colliders that overlap; as in Unity, one of a pair needs a Rigidbody.
        static void Contacts()
        {
            var colliders = Live.SelectMany(g => g.GetComponents<Collider>()).Where(c => c.Live).ToList();
            var now = new HashSet<(Collider, Collider)>();
            for (int i = 0; i < colliders.Count; i++)
                for (int k = i + 1; k < colliders.Count; k++)
                {
                    Collider a = colliders[i], b = colliders[k];
                    if (a.gameObject != b.gameObject && ((a.isTrigger || b.isTrigger) && (a.attachedRigidbody || b.attachedRigidbody) || Moving(a) || Moving(b)) && a.Overlaps(b))
                        now.Add((a, b));
                }
            // Non-trigger pairs get OnCollisionEnter only; OnCollisionStay and OnCollisionExit are
            // never sent, unlike Unity, which sends both.
            foreach (var (a, b) in now)
            {
                bool known = contacts.Contains((a, b));
                if (a.isTrigger || b.isTrigger)
                    Both(a, b, known ? "OnTriggerStay" : "OnTriggerEnter", x => x);
                else if (!known)
                    Both(a, b, "OnCollisionEnter", x => new Collision { collider = x });
            }
            // As in Unity, a collider disabled, deactivated or destroyed inside a trigger sends no exit.
            foreach (var (a, b) in contacts)
                if (!now.Contains((a, b)) && (a.isTrigger || b.isTrigger) && a.Live && b.Live)
                    Both(a, b, "OnTriggerExit", x => x);
            contacts = now;
        }

        static bool Moving(Collider c) => c.attachedRigidbody is Rigidbody rb && !rb.isKinematic;

        static void Both(Collider a, Collider b, string method, Func<Collider, object> arg)
        {
            foreach (Behaviour x in a.GetComponents<Behaviour>()) if (x.isActiveAndEnabled) Call(x, method, arg(b));
            foreach (Behaviour x in b.GetComponents<Behaviour>()) if (x.isActiveAndEnabled) Call(x, method, arg(a));
        }

        // Destroys the scene's objects and drops what was pending for them.
        static void EndScene()
        {
            // Every root object goes, with no exception for objects marked DontDestroyOnLoad,
            // which Unity keeps across scene loads.
            foreach (GameObject g in Live.ToList()) if (g.transform.parent == null) DestroyNow(g);
            routines.Clear(); invokes.Clear(); destroys.Clear(); contacts.Clear();
        }

        static void EndOfFrame()
        {
            Input.down.Clear(); Input.up.Clear();
            foreach (var d in destroys.Where(d => d.due <= Time.time).ToList())
            {
                destroys.Remove(d);
                DestroyNow(d.obj);
            }
            if (pendingScene == null) return;
            string scene = pendingScene;
            pendingScene = null;
            EndScene();
            SceneManager.active = scene;
            // The scene's objects wake once the host has built them and set their fields.
            sleeping++;
            try { SceneManager.RaiseLoaded(); }
            finally { sleeping--; }
            foreach (GameObject g in Live.ToList()) if (g.transform.parent == null) Refresh(g);
        }

        // Calls a message by name, whatever its access, as Unity does; an exception is logged and play goes on.
        static void Call(Behaviour b, string method, params object[] args)
        {
            var key = (b.GetType(), method, args.Length);
            if (!methods.TryGetValue(key, out MethodInfo m))
            {
                for (Type t = b.GetType(); m == null && t != null && t != typeof(MonoBehaviour); t = t.BaseType)
                    m = t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
                        .FirstOrDefault(x => x.Name == method && x.GetParameters().Length == args.Length);
                methods[key] = m;
            }
            if (m == null) return;
            try { m.Invoke(b, args); }
            catch (TargetInvocationException e) { Report(b, method, e.InnerException); }
        }

        static void Report(Behaviour b, string method, Exception e) =>
            Console.Error.WriteLine($"{e.GetType().Name} in {b.GetType().Name}.{method}: {e.Message}");
    }
}
