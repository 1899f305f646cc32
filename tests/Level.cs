using System.Linq;
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.UI;
using Xunit;
using Object = UnityEngine.Object;

// The engine's state is static, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Each test starts from empty PlayerPrefs and plays the example's levels with its own click, wait and steer.
public abstract class Level
{
	protected Level()
	{
		PlayerPrefs.DeleteAll();
		Time.timeScale = 1f;
		AudioListener.pause = false;
		Advertisement.initialized = false;
		Program.Steer(0f);
		Program.Levels();
	}

	protected static void Load(string name)
	{
		Application.LoadLevel(name);
		Engine.Frame();
	}

	// As the example does: the click, then one frame.
	protected static void Click(string name)
	{
		Program.Click(name);
		Engine.Frame();
	}

	protected static string[] Texts()
	{
		return Object.FindObjectsOfType<Text>().Select(t => t.text).ToArray();
	}

	protected static bool Shown(string name)
	{
		return GameObject.Find(name) != null;
	}

	protected static string[] Named(string name)
	{
		return Object.FindObjectsOfType<Transform>().Select(t => t.gameObject.name).Where(n => n.StartsWith(name)).ToArray();
	}

	protected static GameObject Spawn(GameObject prefab, float x, float z)
	{
		return Object.Instantiate(prefab, new Vector3(x, 1f, z), Quaternion.identity);
	}

	protected static SpawningAlternative Spawner { get { return Object.FindObjectsOfType<SpawningAlternative>()[0]; } }

	protected static PlayerMovement Player { get { return GameObject.Find("Player").GetComponent<PlayerMovement>(); } }
}
