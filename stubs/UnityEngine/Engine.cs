// Stand-in for the Unity engine's player loop: the registry of live game objects, waking,
// cloning, the frame (Start, Update, LateUpdate, coroutines, deferred destroys) and the quit.
using System.Collections.Generic;

namespace UnityEngine
{
    public static class Engine
    {
        internal static readonly List<GameObject> Objects = new List<GameObject>();
        internal static readonly List<Coroutine> Coroutines = new List<Coroutine>();
        static readonly List<GameObject> Doomed = new List<GameObject>();
        public static bool QuitRequested;

        // Destroys every object at once, so that a test can load the scene anew.
        public static void Reset()
        {
            foreach (GameObject go in Objects) go.destroyed = true;
            Objects.Clear(); Coroutines.Clear(); Doomed.Clear(); AudioSource.Playing.Clear();
            QuitRequested = false; Input.BackKeyUp = false;
        }

        // Runs Awake, once, on every component of the object and its active children.
        internal static void AwakeTree(GameObject go)
        {
            if (!go.inScene || !go.activeInHierarchy) return;
            foreach (Component c in go.components.ToArray())
            {
                MonoBehaviour mb = c as MonoBehaviour;
                if (mb == null || mb.awoken) continue;
                mb.awoken = true;
                mb.Bind();
                if (mb.awake != null) mb.awake();
            }
            foreach (Transform child in go.transform.children.ToArray())
                if (child.gameObject.active) AwakeTree(child.gameObject);
        }

        // Copies the object's tree into the scene, unwoken.
        internal static GameObject Clone(GameObject original, Transform parent)
        {
            GameObject go = new GameObject(original.name, true);
            go.active = original.active;
            if (parent != null) go.transform.parent = parent;
            go.transform.CopyFrom(original.transform);
            foreach (Component c in original.components)
                if (!(c is Transform))
                    (go.components.Find(x => x.GetType() == c.GetType()) ?? go.Attach(c.GetType())).CopyFrom(c);
            foreach (Transform child in original.transform.children)
                Clone(child.gameObject, go.transform);
            return go;
        }

        internal static void MarkDestroy(GameObject go)
        {
            if (go.markedForDestroy) return;
            go.markedForDestroy = true;
            Doomed.Add(go);
        }

        static void Kill(GameObject go)
        {
            go.destroyed = true;
            Objects.Remove(go);
            foreach (Transform child in go.transform.children.ToArray()) Kill(child.gameObject);
        }

        static List<MonoBehaviour> Live()
        {
            List<MonoBehaviour> list = new List<MonoBehaviour>();
            foreach (GameObject go in Objects.ToArray())
                if (go.Alive && go.activeInHierarchy)
                    foreach (Component c in go.components)
                    {
                        MonoBehaviour mb = c as MonoBehaviour;
                        if (mb != null && mb.awoken && mb.enabled) list.Add(mb);
                    }
            return list;
        }

        static bool Runs(MonoBehaviour mb) { return mb.Alive && mb.enabled && mb.gameObject.activeInHierarchy; }

        public static void Frame()
        {
            List<MonoBehaviour> live = Live();
            foreach (MonoBehaviour mb in live)
                if (!mb.started && Runs(mb)) { mb.started = true; if (mb.start != null) mb.start(); }
            foreach (MonoBehaviour mb in live)
                if (mb.started && mb.update != null && Runs(mb)) mb.update();
            foreach (MonoBehaviour mb in live)
                if (mb.started && mb.lateUpdate != null && Runs(mb)) mb.lateUpdate();
            foreach (Coroutine co in Coroutines.ToArray())
            {
                // Only a WWW holds a coroutine back: any other yielded value resumes it on the
                // next frame, whereas Unity waits out a WaitForSeconds. Coroutines also step here
                // after LateUpdate, where Unity steps them between Update and LateUpdate.
                WWW w = co.routine.Current as WWW;
                if (w != null && !w.isDone) continue;
                if (!co.owner.Alive || !co.routine.MoveNext()) Coroutines.Remove(co);
            }
            AudioSource.EndFrame();
            foreach (GameObject go in Doomed.ToArray()) Kill(go);
            Doomed.Clear();
        }

        // Runs frames for that much game time, or until the game quits.
        public static void Run(float seconds)
        {
            for (int i = 0; i < (int)System.Math.Round(seconds / Time.deltaTime) && !QuitRequested; i++) Frame();
        }

        // OnApplicationQuit reaches every component.
        public static void Quit()
        {
            foreach (GameObject go in Objects.ToArray())
                foreach (Component c in go.components.ToArray())
                {
                    MonoBehaviour mb = c as MonoBehaviour;
                    if (mb != null && mb.awoken && mb.applicationQuit != null) mb.applicationQuit();
                }
            QuitRequested = true;
        }
    }
}
