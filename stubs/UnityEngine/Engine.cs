// Stand-in for the Unity engine's player loop, the host side with no Unity counterpart: the example
// and the tests play frames with it, as the engine would.
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public static class Engine
    {
        class Timer { public MonoBehaviour owner; public string method; public float due, rate; }
        class Routine { public MonoBehaviour owner; public string name; public IEnumerator body; public float due; }

        internal static readonly List<GameObject> scene = new List<GameObject>();
        static readonly List<Timer> timers = new List<Timer>();
        static readonly List<Routine> routines = new List<Routine>();
        static float now;

        /// <summary>
        /// Plays one frame: Awake, Start, FixedUpdate with a physics step, Update; then time moves on
        /// and due Invokes and coroutines run.
        /// </summary>
        public static void Frame(float seconds = 1f / 60)
        {
            Time.deltaTime = seconds * Time.timeScale;
            // Awake runs here, on the frame after the script is added, whereas Unity calls it as
            // soon as AddComponent adds it to an active object.
            foreach (MonoBehaviour b in Live(false).Where(b => !b.awake)) { b.awake = true; b.Call("Awake"); }
            foreach (MonoBehaviour b in Live(true).Where(b => !b.started)) { b.started = true; b.Call("Start"); }
            // FixedUpdate and one 0.02 s physics step run once per frame, whereas Unity runs as
            // many fixed steps as the frame's time holds. At 1/60 s frames, physics therefore
            // moves 0.02 s for every 0.0167 s of game time, 1.2 times as fast.
            foreach (MonoBehaviour b in Live(true).Where(b => b.started)) b.Call("FixedUpdate");
            foreach (Rigidbody body in scene.Where(o => o.activeInHierarchy).SelectMany(o => o.GetComponents<Rigidbody>()).ToArray())
                body.Step(Time.fixedDeltaTime * Time.timeScale);
            foreach (MonoBehaviour b in Live(true).Where(b => b.started)) b.Call("Update");

            now += Time.deltaTime;
            for (Timer t; (t = timers.Where(x => x.due <= now).OrderBy(x => x.due).FirstOrDefault()) != null;)
            {
                if (t.rate > 0) t.due += t.rate; else timers.Remove(t);
                if (!t.owner.Call(t.method)) Debug.Log("Trying to Invoke method: " + t.method + " couldn't be called.");
            }
            foreach (Routine r in routines.Where(r => r.due <= now).ToArray())
                if (routines.Contains(r))
                {
                    if (r.owner.gameObject.activeInHierarchy) Step(r); else routines.Remove(r);
                }
        }

        /// <summary>Plays 1/60 s frames for that many seconds.</summary>
        public static void Run(float seconds)
        {
            for (int i = (int)System.Math.Round(seconds * 60); i > 0; i--) Frame();
        }

        /// <summary>The scripts of active objects, checked again as each one's turn comes.</summary>
        static IEnumerable<MonoBehaviour> Live(bool enabledOnly)
        {
            foreach (GameObject o in scene.ToArray())
                foreach (MonoBehaviour b in o.components.OfType<MonoBehaviour>().ToArray())
                    if (o.inScene && o.activeInHierarchy && o.components.Contains(b) && (b.enabled || !enabledOnly))
                        yield return b;
        }

        internal static void Schedule(MonoBehaviour owner, string method, float time, float rate)
        {
            timers.Add(new Timer { owner = owner, method = method, due = now + time, rate = rate });
        }

        internal static void Cancel(MonoBehaviour owner, string method)
        {
            timers.RemoveAll(t => t.owner == owner && (method == null || t.method == method));
        }

        /// <summary>A coroutine runs at once up to its first yield.</summary>
        internal static void StartRoutine(MonoBehaviour owner, IEnumerator body, string name)
        {
            Routine routine = new Routine { owner = owner, body = body, name = name };
            routines.Add(routine);
            Step(routine);
        }

        internal static void StopRoutine(MonoBehaviour owner, string name)
        {
            routines.RemoveAll(r => r.owner == owner && r.name == name);
        }

        static void Step(Routine routine)
        {
            if (routine.body.MoveNext()) routine.due = now + ((routine.body.Current as WaitForSeconds)?.seconds ?? 0);
            else routines.Remove(routine);
        }

        internal static void Forget(System.Predicate<MonoBehaviour> gone)
        {
            timers.RemoveAll(t => gone(t.owner));
            routines.RemoveAll(r => gone(r.owner));
        }

        internal static void Clear()
        {
            foreach (GameObject o in scene) o.inScene = false;
            scene.Clear();
            Forget(b => true);
        }
    }
}
