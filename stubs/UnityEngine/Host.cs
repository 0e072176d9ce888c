// A stand-in for Unity's player loop: frames of a fixed step on a simulated clock, and the user's taps, drags,
// keys and the meeting of two colliders. Nothing is rendered and no physics runs: the host says what happens.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
    public static class Host
    {
        internal class Routine
        {
            public MonoBehaviour owner;
            public IEnumerator body;
            public string method;
            public double resume_at;
            public int frame;
        }

        public const float step = 0.02f;
        internal static List<GameObject> objects = new List<GameObject>();
        internal static List<Routine> routines = new List<Routine>();
        internal static List<Routine> invokes = new List<Routine>();
        internal static double now;
        internal static int frame;
        internal static bool in_frame;
        internal static Scene? pending;

        // frames of a fixed step: Start once before the first Update, Update, coroutines, Invokes,
        // then the scene load asked for during the frame
        public static void Run(float seconds)
        {
            for (int i = 0; i < Math.Max(1, (int)Math.Round(seconds / step)); i++)
            {
                frame++;
                now += step;
                in_frame = true;
                List<MonoBehaviour> scripts = objects.Where(go => go.activeInHierarchy).SelectMany(go => go.components.OfType<MonoBehaviour>()).ToList();
                foreach (MonoBehaviour script in scripts.Where(s => !s.started).ToList())
                {
                    if (live(script) && script.enabled)
                    {
                        script.started = true;
                        call(script, "Start", null);
                    }
                }
                foreach (MonoBehaviour script in scripts)
                {
                    if (live(script) && script.enabled && script.started)
                    {
                        call(script, "Update", null);
                    }
                }
                foreach (Routine routine in routines.ToList())
                {
                    if (!live(routine.owner))
                    {
                        routines.Remove(routine);
                    }
                    else if (routine.frame < frame && due(routine))
                    {
                        resume(routine);
                    }
                }
                foreach (Routine invoke in invokes.Where(due).ToList())
                {
                    invokes.Remove(invoke);
                    if (live(invoke.owner))
                    {
                        call(invoke.owner, invoke.method, null);
                    }
                }
                Input.held.Clear();
                in_frame = false;
                if (pending != null)
                {
                    Scene scene = pending.Value;
                    pending = null;
                    SceneManager.load(scene);
                }
            }
        }

        // the user taps go: OnMouseDown, then OnMouseUp. Input belongs to the next frame, as in Unity,
        // so a scene load that it asks for takes effect at that frame's end.
        public static void Click(GameObject go)
        {
            if (touchable(go))
            {
                in_frame = true;
                Input.mousePosition = go.transform.position;
                go.SendMessage("OnMouseDown");
                go.SendMessage("OnMouseUp");
                in_frame = false;
            }
        }

        // the user drags go to a world point
        public static void Drag(GameObject go, Vector3 point)
        {
            if (touchable(go))
            {
                in_frame = true;
                Input.mousePosition = go.transform.position;
                go.SendMessage("OnMouseDown");
                Input.mousePosition = point;
                go.SendMessage("OnMouseDrag");
                go.SendMessage("OnMouseUp");
                in_frame = false;
            }
        }

        // two colliders meet
        public static void Touch(GameObject a, GameObject b)
        {
            Collider collider_a = a.GetComponent<Collider>();
            Collider collider_b = b.GetComponent<Collider>();
            if (a.activeInHierarchy && b.activeInHierarchy && collider_a != null && collider_b != null && collider_a.enabled && collider_b.enabled)
            {
                in_frame = true;
                a.SendMessage("OnTriggerEnter", collider_b);
                b.SendMessage("OnTriggerEnter", collider_a);
                in_frame = false;
            }
        }

        // the key is held during the next frame
        public static void Press(KeyCode key)
        {
            Input.held.Add(key);
        }

        // a fresh start: every object destroyed, kept ones too; clock, input and PlayerPrefs cleared
        public static void Reset()
        {
            foreach (GameObject go in objects.ToList())
            {
                Object.Destroy(go);
            }
            routines.Clear();
            invokes.Clear();
            now = 0;
            frame = 0;
            in_frame = false;
            pending = null;
            Input.held.Clear();
            Input.mousePosition = new Vector3();
            PlayerPrefs.ints.Clear();
        }

        static bool touchable(GameObject go)
        {
            Collider collider = go.GetComponent<Collider>();
            return go.activeInHierarchy && (collider == null || collider.enabled);
        }

        static bool live(MonoBehaviour script)
        {
            return script != null && script.gameObject.activeInHierarchy;
        }

        static bool due(Routine routine)
        {
            return now >= routine.resume_at - step / 2;
        }

        // calls a script's method by name, private ones too; a method that returns IEnumerator is started as a
        // coroutine. A script without it is no error; an exception is logged, as Unity does.
        internal static void call(MonoBehaviour script, string name, object value)
        {
            MethodInfo method = script.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            if (method == null || script.destroyed)
            {
                return;
            }
            object result;
            try
            {
                result = method.Invoke(script, method.GetParameters().Length == 1 ? new[] { value } : null);
            }
            catch (TargetInvocationException e)
            {
                Debug.LogError(e.InnerException);
                return;
            }
            if (result is IEnumerator)
            {
                Routine routine = new Routine { owner = script, body = (IEnumerator)result };
                routines.Add(routine);
                resume(routine);
            }
        }

        static void resume(Routine routine)
        {
            bool more;
            try
            {
                more = routine.body.MoveNext();
            }
            catch (Exception e)
            {
                Debug.LogError(e);
                more = false;
            }
            if (!more || !live(routine.owner))
            {
                routines.Remove(routine);
                return;
            }
            WaitForSeconds wait = routine.body.Current as WaitForSeconds;
            routine.resume_at = now + (wait == null ? 0 : wait.seconds);
            routine.frame = frame;
        }
    }
}
