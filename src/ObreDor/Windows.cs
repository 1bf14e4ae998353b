/*
 * Manages a stack of UI windows loaded from resources. Show loads the prefab for the window type
 * and adds it to the list. Unless its depth is static, the window gets the next sorting order, and
 * if it registers camera events the window below it loses UI events. When a window is destroyed,
 * its depth is returned and the top window's UI events are turned back on. The list is static,
 * while the depth counter lives on the single instance, which must exist before any window is
 * shown.
 */
using System.Collections.Generic;
using UnityEngine;

namespace ObreDor
{
    [ExecuteInEditMode]
    public class Windows : MonoBehaviourExt
    {
        public string[] typesStrings;

        public static volatile Windows instance;

        /// <summary>
        /// Sorting order starts at 20 and rises by one per dynamic window, so the first gets 21 and
        /// the next 22.
        /// </summary>
        private int currentDepth = 20;

        private int depthStep = 1;

        private static readonly List<Window> windows = new List<Window>();

        public void Awake()
        {
            // A second Windows component leaves the first one as the instance.
            if (instance != null)
            {
                return;
            }

            instance = this;
        }

        private static int GetNextDepth()
        {
            instance.currentDepth += instance.depthStep;
            return instance.currentDepth;
        }

        public static int GetCountCreated()
        {
            return windows.Count;
        }

        public static Window GetWindow(int index)
        {
            if (index < 0 || windows.Count <= index)
            {
                return null;
            }

            return windows[index];
        }

        public static Window GetLastWindow()
        {
            int countCreated = GetCountCreated();
            return (countCreated != 0) ? windows[countCreated - 1] : null;
        }

        public static float GetDepthStep()
        {
            return instance.depthStep;
        }

        /// <summary>
        /// Windows leave the list when they start hiding, so by the time one is destroyed the last
        /// entry is the window now on top.
        /// </summary>
        public static void OnWindowHideStart(Window window)
        {
            windows.Remove(window);
        }

        public static void OnWindowDestroy(MonoBehaviourExt obj)
        {
            Window window = obj as Window;
            if (window == null)
            {
                return;
            }

            // Only windows that took a depth give it back.
            if (!window.settings.depthIsStatic)
            {
                instance.currentDepth -= instance.depthStep;
            }

            window.OnDestroyEvent -= OnWindowDestroy;
            int count = windows.Count;
            if (count == 0)
            {
                OnAllWindowsClosed();
            }
            else
            {
                windows[count - 1].TurnOnUIEvents();
            }
        }

        public static void OnAllWindowsClosed()
        {
        }

        public static void OnWindowCreate(Window window)
        {
            if (!window.settings.depthIsStatic)
            {
                window.canvas.sortingOrder = GetNextDepth();
            }

            int count = windows.Count;
            Window windowBelow = null;
            // CreateInstance has already added the new window as the last entry, so the window
            // below it sits at count minus 2.
            if (count > 1)
            {
                windowBelow = windows[count - 2];
            }

            if (windowBelow != null && window.settings.registerCameraEvents)
            {
                windowBelow.TurnOffUIEvents();
            }
        }

        public static Window Show(WindowType windowType)
        {
            Window window = CreateInstance(windowType);
            DontDestroyOnLoad(window);
            OnWindowCreate(window);
            window.Init(windowType);
            window.Show();
            return window;
        }

        private static Window CreateInstance(WindowType windowType)
        {
            // The enum's integer value indexes typesStrings to find the resource path, so the
            // array order must match WindowType.
            Window window = Instantiate(Resources.Load<Window>(instance.typesStrings[(int)windowType]));
            window.OnDestroyEvent += OnWindowDestroy;
            windows.Add(window);
            return window;
        }
    }
}
