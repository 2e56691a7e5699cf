// Stand-in for the Unity engine, which cannot be had here: the world and the player loop that the
// host drives.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
    public static class Engine
    {
        const float frameTime = 0.02f;

        public static readonly List<GameObject> objects = new List<GameObject>();

        /// <summary>
        /// A fresh, empty world: no objects, time at 0 and running, no scene or quit asked for.
        /// </summary>
        public static void NewWorld()
        {
            objects.Clear();
            Time.timeSinceLevelLoad = 0f;
            Time.timeScale = 1f;
            SceneManager.requestedScene = null;
            Application.quitRequested = false;
        }

        /// <summary>
        /// One frame: every script on an active object gets Start once, before its first Update.
        /// A script that throws is logged and the others go on, as in the engine.
        /// </summary>
        public static void Frame()
        {
            Time.deltaTime = frameTime * Time.timeScale;
            Time.timeSinceLevelLoad += Time.deltaTime;
            List<MonoBehaviour> scripts = objects.SelectMany(o => o.scripts).ToList();
            foreach (MonoBehaviour script in scripts.Where(s => s.gameObject.activeSelf && !s.started))
            {
                script.started = true;
                Run(script, "Start");
            }
            foreach (MonoBehaviour script in scripts.Where(s => s.gameObject.activeSelf && s.started))
            {
                Run(script, "Update");
            }
        }

        static void Run(MonoBehaviour script, string methodName)
        {
            try
            {
                script.Call(methodName, null);
            }
            catch (Exception e)
            {
                Console.WriteLine($"{e.GetType().Name} in {script.GetType().Name}.{methodName} on {script.name}: {e.Message}");
            }
        }
    }
}
