// Stand-in for the Unity player: the host side that holds one scene, loads it, runs its frames
// and delivers pointer presses, in place of the engine. The example and the tests call it.
using System.Linq;
using System.Collections.Generic;

namespace UnityEngine.SceneManagement
{
	public static class SceneManager
	{
		// A new scene: the previous scene's objects are gone.
		public static void NewScene()
		{
			SceneManager.objects.Clear();
			SceneManager.loaded = false;
		}

		// Awake on every active object, root by root in creation order, then Start.
		public static void Load()
		{
			SceneManager.loaded = true;
			foreach (GameObject gameObject in SceneManager.objects.Where((GameObject root) => root.transform.parent == null).ToArray())
			{
				gameObject.Wake();
			}
			SceneManager.Run("Start");
		}

		public static void Frame()
		{
			SceneManager.Run("Start", "FixedUpdate", "Update");
		}

		public static void Press(GameObject gameObject)
		{
			// Unity sends OnMouseDown only to a collider under the pointer; this stub calls it
			// unconditionally.
			gameObject.Call("OnMouseDown", null);
		}

		public static void Release(GameObject gameObject)
		{
			gameObject.Call("OnMouseUp", null);
		}

		// Each message in turn on the enabled behaviours of active objects; Start once for each.
		private static void Run(params string[] messages)
		{
			foreach (string message in messages)
			{
				foreach (MonoBehaviour behaviour in SceneManager.objects.SelectMany((GameObject gameObject) => gameObject.components).OfType<MonoBehaviour>().ToArray())
				{
					if (behaviour.enabled && behaviour.gameObject.activeInHierarchy && (message != "Start" || !behaviour.started))
					{
						behaviour.started |= message == "Start";
						behaviour.Receive(message, null);
					}
				}
			}
		}

		public static readonly List<GameObject> objects = new List<GameObject>();

		internal static bool loaded;
	}
}
