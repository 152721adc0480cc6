// Stand-in for the Unity engine: the build list, scene loading and the frame loop, driven by a host.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    /// <summary>
    /// The host registers the build list, starts a scene and runs frames. A frame runs Start where it
    /// is due, FixedUpdate, Update, then the Invoke and timed Destroy that are due, then pending
    /// Destroy, then a pending scene load.
    /// </summary>
    public static class Engine
    {
        static readonly Dictionary<int, (string name, Action build)> buildList = new Dictionary<int, (string, Action)>();
        internal static readonly List<GameObject> objects = new List<GameObject>();
        static readonly List<(MonoBehaviour target, string method, double due)> invokes = new List<(MonoBehaviour, string, double)>();
        static readonly List<(Object target, double due)> timedDestroys = new List<(Object, double)>();
        static readonly List<Object> destroys = new List<Object>();
        static readonly Dictionary<(Type, string), MethodInfo[]> methods = new Dictionary<(Type, string), MethodInfo[]>();
        static int pendingScene = -1;
        static bool building;
        internal static int sceneIndex;
        internal static string sceneName;

        /// <summary>Sounds played and ads loaded, shown or destroyed, for the host to read.</summary>
        public static readonly List<string> events = new List<string>();

        /// <summary>Where print and the scripts' exceptions go.</summary>
        public static TextWriter log = Console.Error;

        /// <summary>Run at the end of the next frame, as services outside the game answer back.</summary>
        internal static readonly List<Action> atFrameEnd = new List<Action>();

        /// <summary>Set by Application.Quit.</summary>
        public static bool quit;

        public static IReadOnlyList<GameObject> Objects => objects;

        public static void AddScene(int index, string name, Action build) => buildList[index] = (name, build);

        /// <summary>Starts the player afresh at that scene: clock, input, volume and quality as at launch.</summary>
        public static void Start(int index)
        {
            objects.Clear();
            events.Clear();
            atFrameEnd.Clear();
            quit = false;
            Time.timeScale = 1;
            Time.now = 0;
            AudioListener.volume = 1;
            QualitySettings.level = QualitySettings.names.Length - 1;
            Input.Clear();
            Load(index);
        }

        internal static void LoadAtFrameEnd(int index)
        {
            if (buildList.ContainsKey(index)) pendingScene = index;
            else log.WriteLine("Scene with build index " + index + " is not in the build list");
        }

        internal static int IndexOf(string name) => buildList.Where(s => s.Value.name == name).Select(s => s.Key).DefaultIfEmpty(-1).First();

        /// <summary>Takes the object and its children out of the scene, as a prefab that only Instantiate copies in.</summary>
        public static void MakePrefab(GameObject prefab)
        {
            objects.Remove(prefab);
            foreach (Transform child in prefab.transform.children) MakePrefab(child.gameObject);
        }

        public static void Frame()
        {
            Time.Advance();
            Input.BeginFrame();
            List<MonoBehaviour> all = objects.SelectMany(o => o.components.OfType<MonoBehaviour>()).ToList();
            foreach (MonoBehaviour m in all)
            {
                if (Runs(m) && !m.started)
                {
                    m.started = true;
                    Call(m, "Start");
                }
            }
            if (Time.timeScale > 0) foreach (MonoBehaviour m in all) if (Runs(m) && m.started) Call(m, "FixedUpdate");
            foreach (MonoBehaviour m in all) if (Runs(m) && m.started) Call(m, "Update");
            Input.EndFrame();

            foreach (var i in invokes.Where(i => i.due <= Time.now).ToList())
            {
                invokes.Remove(i);
                if (!i.target.destroyed) Call(i.target, i.method);
            }
            foreach (var d in timedDestroys.Where(d => d.due <= Time.now).ToList())
            {
                timedDestroys.Remove(d);
                destroys.Add(d.target);
            }
            while (destroys.Count > 0)
            {
                Object o = destroys[0];
                destroys.RemoveAt(0);
                Remove(o);
            }
            foreach (Action a in atFrameEnd.ToList())
            {
                atFrameEnd.Remove(a);
                a();
            }
            if (pendingScene >= 0) Load(pendingScene);
        }

        static bool Runs(MonoBehaviour m) => m.awake && m.enabled && !m.destroyed && m.gameObject.activeInHierarchy;

        static void Load(int index)
        {
            pendingScene = -1;
            foreach (GameObject o in objects.Where(o => o.transform.parent == null).ToList()) Remove(o);
            objects.Clear();
            invokes.Clear();
            timedDestroys.Clear();
            destroys.Clear();
            sceneIndex = index;
            sceneName = buildList[index].name;
            Time.sinceLevelLoad = 0;
            building = true;
            buildList[index].build();
            building = false;
            foreach (GameObject o in objects.Where(o => o.transform.parent == null).ToList()) Wake(o);
        }

        /// <summary>Awake on the components of an active object and its active children that have had none.</summary>
        internal static void Wake(GameObject o)
        {
            if (building || o.destroyed || !o.activeInHierarchy || !objects.Contains(o)) return;
            foreach (MonoBehaviour m in o.components.OfType<MonoBehaviour>().ToList())
            {
                if (!m.awake)
                {
                    m.awake = true;
                    Call(m, "Awake");
                }
            }
            foreach (Transform child in o.transform.children.ToList()) Wake(child.gameObject);
        }

        internal static void Invoke(MonoBehaviour target, string method, float time) => invokes.Add((target, method, Time.now + time));

        internal static void Destroy(Object obj, float t)
        {
            if (t > 0) timedDestroys.Add((obj, Time.now + t));
            else destroys.Add(obj);
        }

        static void Remove(Object obj)
        {
            if (obj.destroyed) return;
            if (obj is Component c)
            {
                bool active = c.gameObject.activeInHierarchy;
                c.destroyed = true;
                c.gameObject.components.Remove(c);
                if (c is MonoBehaviour m && m.awake)
                {
                    if (active && m.enabled) Call(m, "OnDisable");
                    Call(m, "OnDestroy");
                }
                return;
            }
            var o = (GameObject)obj;
            foreach (Transform child in o.transform.children.ToList()) Remove(child.gameObject);
            o.transform.parent = null;
            foreach (Component k in o.components.ToList()) if (!(k is Transform)) Remove(k);
            o.destroyed = true;
            objects.Remove(o);
        }

        /// <summary>Copies the object, its children and its components, fields copied, into the active scene.</summary>
        internal static GameObject Instantiate(GameObject original, Vector3 position, Quaternion rotation)
        {
            GameObject copy = Copy(original, null);
            copy.name = original.name + "(Clone)";
            copy.transform.position = position;
            copy.transform.rotation = rotation;
            copy.SetActive(true);
            return copy;
        }

        static GameObject Copy(GameObject original, Transform parent)
        {
            var copy = new GameObject(original.name) { tag = original.tag, activeSelf = original.activeSelf };
            copy.transform.SetParent(parent);
            copy.transform.localPosition = original.transform.localPosition;
            copy.transform.localRotation = original.transform.localRotation;
            copy.transform.localScale = original.transform.localScale;
            foreach (Component c in original.components.Where(c => !(c is Transform)))
            {
                var k = (Component)c.Copy();
                k.gameObject = copy;
                if (k is MonoBehaviour m) m.awake = m.started = false;
                copy.components.Add(k);
            }
            foreach (Transform child in original.transform.children) Copy(child.gameObject, copy.transform);
            return copy;
        }

        /// <summary>Sends an engine message to every script on the object, by name, private methods included.</summary>
        public static void Send(GameObject o, string message, object argument = null)
        {
            foreach (MonoBehaviour m in o.components.OfType<MonoBehaviour>().ToList()) Call(m, message, argument);
        }

        /// <summary>Takes the method with no parameter, or one whose parameter fits the argument; an exception is logged.</summary>
        static void Call(MonoBehaviour m, string name, object argument = null)
        {
            Type type = m.GetType();
            if (!methods.TryGetValue((type, name), out MethodInfo[] found))
            {
                methods[(type, name)] = found = type.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)
                    .Where(x => x.Name == name).ToArray();
            }
            foreach (MethodInfo method in found)
            {
                ParameterInfo[] ps = method.GetParameters();
                if (ps.Length > 1 || ps.Length == 1 && !ps[0].ParameterType.IsInstanceOfType(argument)) continue;
                try
                {
                    method.Invoke(m, ps.Length == 0 ? null : new[] { argument });
                }
                catch (TargetInvocationException e)
                {
                    log.WriteLine(e.InnerException);
                }
                return;
            }
        }
    }
}
