// Stand-in for the engine's player loop: the host calls Engine.Frame() once a frame. No rendering, no sound.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public static class Engine
    {
        public const float FrameStep = 1f / 60f;
        public static readonly List<GameObject> objects = new List<GameObject>();
        internal static readonly List<Object> destroyQueue = new List<Object>();
        internal static readonly List<Pending> invokes = new List<Pending>();
        internal static readonly List<Pending> coroutines = new List<Pending>();
        static readonly Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();

        internal class Pending
        {
            public readonly MonoBehaviour owner;
            public readonly string method;
            public readonly IEnumerator routine;
            public float due;
            public Pending(MonoBehaviour owner, string method, float due) { this.owner = owner; this.method = method; this.due = due; }
            public Pending(MonoBehaviour owner, IEnumerator routine) { this.owner = owner; this.routine = routine; }
        }

        /// <summary>Awake and Start, FixedUpdate, physics, Update, LateUpdate, due Invokes and coroutines, OnGUI, destroys, then time advances.</summary>
        public static void Frame()
        {
            Wake();
            Broadcast("FixedUpdate");
            // Physics here only adds gravity to each active Rigidbody's velocity and moves it once
            // per frame. Unlike Unity, there are no collisions, no contact messages and no
            // fixed-step loop.
            foreach (GameObject o in objects.ToArray())
            {
                Rigidbody body = o.rigidbody;
                if (body == null || !o.activeInHierarchy) continue;
                body.velocity += Physics.gravity * Time.deltaTime;
                o.transform.position += body.velocity * Time.deltaTime;
            }
            Broadcast("Update");
            Broadcast("LateUpdate");
            foreach (Pending p in invokes.ToArray())
                if (!p.owner) invokes.Remove(p);
                else if (Time.time >= p.due) { invokes.Remove(p); Call(p.owner, p.method, null); }
            // Coroutines resume here after LateUpdate, whereas Unity resumes a yield return null
            // after Update and before LateUpdate.
            foreach (Pending p in coroutines.ToArray())
                if (!p.owner || (Time.time >= p.due && !Step(p))) coroutines.Remove(p);
            GUI.labels.Clear();
            Broadcast("OnGUI");
            DestroyQueued();
            Time.time += Time.deltaTime;
            Input.EndFrame();
        }

        /// <summary>Awake, then Start, for every script not yet called, as a scene load does before its first frame.</summary>
        public static void Wake()
        {
            foreach (MonoBehaviour b in Scripts())
                if (!b.awoken) { b.awoken = true; Call(b, "Awake", null); }
            foreach (MonoBehaviour b in Scripts())
                if (!b.started && b.enabled) { b.started = true; Call(b, "Start", null); }
        }

        /// <summary>Empties the scene, as a level load does.</summary>
        public static void Clear()
        {
            foreach (GameObject o in objects.ToArray()) Remove(o);
            destroyQueue.Clear();
            invokes.Clear();
            coroutines.Clear();
        }

        internal static bool Step(Pending p)
        {
            if (!p.routine.MoveNext()) return false;
            // Any yield other than WaitForSeconds is due half a frame step later, so it resumes
            // only while time advances. With Time.timeScale at 0 it never resumes, unlike Unity,
            // where yield return null resumes every frame.
            p.due = p.routine.Current is WaitForSeconds wait ? Time.time + wait.seconds : Time.time + FrameStep / 2;
            return true;
        }

        static List<MonoBehaviour> Scripts()
        {
            var list = new List<MonoBehaviour>();
            foreach (GameObject o in objects.ToArray())
                if (o.activeInHierarchy)
                    foreach (Component c in o.components.ToArray())
                        if (c is MonoBehaviour b) list.Add(b);
            return list;
        }

        static void Broadcast(string method)
        {
            foreach (MonoBehaviour b in Scripts())
                if (b.enabled && !b.destroyed && b.gameObject.activeInHierarchy) Call(b, method, null);
        }

        /// <summary>Calls a message by name through reflection; like the engine, an exception is logged and the frame goes on.</summary>
        public static void Call(MonoBehaviour target, string method, object argument)
        {
            var key = (target.GetType(), method);
            if (!methods.TryGetValue(key, out MethodInfo info))
            {
                for (Type t = target.GetType(); t != null && info == null; t = t.BaseType)
                    foreach (MethodInfo m in t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                        if (m.Name == method && m.GetParameters().Length <= 1) { info = m; break; }
                methods[key] = info;
            }
            if (info == null) return;
            try
            {
                info.Invoke(target, info.GetParameters().Length == 0 ? null : new[] { argument });
            }
            catch (TargetInvocationException e)
            {
                Debug.LogError(target.GetType().Name + "." + method + ": " + e.InnerException.GetType().Name + ": " + e.InnerException.Message);
            }
        }

        static void DestroyQueued()
        {
            foreach (Object item in destroyQueue.ToArray())
            {
                if (item is GameObject o) Remove(o);
                else if (item is Component c) { c.destroyed = true; c.gameObject.components.Remove(c); }
            }
            destroyQueue.Clear();
        }

        static void Remove(GameObject o)
        {
            foreach (Transform child in o.transform.children.ToArray()) Remove(child.gameObject);
            o.destroyed = true;
            foreach (Component c in o.components) c.destroyed = true;
            if (o.transform.parent != null) o.transform.parent.children.Remove(o.transform);
            objects.Remove(o);
        }

        internal static GameObject Copy(GameObject source, Dictionary<Object, Object> map)
        {
            var copy = new GameObject(source.name) { tag = source.tag };
            map[source] = copy;
            map[source.transform] = copy.transform;
            copy.transform.localScale = source.transform.localScale;
            foreach (Component c in source.components)
            {
                if (c is Transform) continue;
                var made = (Component)Activator.CreateInstance(c.GetType());
                made.gameObject = copy;
                made.name = copy.name;
                copy.components.Add(made);
                map[c] = made;
            }
            foreach (Transform child in source.transform.children)
            {
                GameObject childCopy = Copy(child.gameObject, map);
                childCopy.transform.parent = copy.transform;
                childCopy.transform.localPosition = child.localPosition;
            }
            return copy;
        }

        /// <summary>Copies field values; references into the copied hierarchy point at their copies.</summary>
        internal static void CopyFields(Component from, Component to, Dictionary<Object, Object> map)
        {
            for (Type t = from.GetType(); t != typeof(Component) && t != typeof(Transform); t = t.BaseType)
                foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    object value = f.GetValue(from);
                    if (value is Object o && map.TryGetValue(o, out Object mapped)) value = mapped;
                    f.SetValue(to, value);
                }
        }

        internal static void Print(string line) { Console.WriteLine(line); }
    }
}
