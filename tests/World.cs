using System.IO;
using UnityEngine;
using Xunit;

// The stand-in world is static: one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Starts the program on the stand-in as the example does, and builds what prefabs would hold.
/// </summary>
static class World
{
	static string savedData;

	/// <summary>
	/// A first start, with nothing saved.
	/// </summary>
	public static void Start()
	{
		savedData = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
		Restart();
	}

	/// <summary>
	/// A new start that finds what the last one saved.
	/// </summary>
	public static void Restart()
	{
		EngineHost.Reset(typeof(GameManager).Assembly);
		Application.persistentDataPath = savedData;
		StartScene.Build();
		Frames(2);
	}

	public static void Frames(int count)
	{
		for (int i = 0; i < count; i++)
		{
			EngineHost.Frame();
		}
	}

	public static void LoadLevel(string level)
	{
		ProjectReferences.levelToLoad = level;
		ProjectReferences.loadLevel = true;
		EngineHost.Frame();
		new GameObject("HUD").AddComponent<InGameInterface>();
	}

	/// <summary>
	/// Children as the prefab holds them: texts, five-bar volume holders, the quality sprite, and
	/// buttons in a row; then the prefab's behaviour.
	/// </summary>
	public static T Layout<T>(GameObject holder, params string[] children) where T : MonoBehaviour, new()
	{
		for (int i = 0; i < children.Length; i++)
		{
			GameObject child = Child(holder, children[i]);
			if (children[i].StartsWith("Volume_"))
			{
				string bar = children[i] == "Volume_Music" ? "music_" : "sfx_";
				for (int j = 1; j <= 5; j++)
				{
					Child(child, bar + j).AddComponent<Renderer>();
				}
			}
			else if (children[i] == "QualityTexture")
			{
				child.AddComponent<SpriteRenderer>();
				child.AddComponent<QualityTextures>().textures = new Sprite[] { new Sprite(), new Sprite() };
			}
			else if (children[i].Contains("Text"))
			{
				child.AddComponent<TextMesh>();
			}
			else
			{
				child.AddComponent<BoxCollider>();
				child.transform.localPosition = new Vector3(3f * i, 0f, 0f);
			}
		}
		return holder.AddComponent<T>();
	}

	public static GameObject Child(GameObject parent, string name)
	{
		GameObject child = new GameObject(name);
		child.transform.parent = parent.transform;
		child.transform.localPosition = new Vector3();
		return child;
	}

	/// <summary>
	/// Lets GameManager load the pop-up asked for and gives it its layout; it has slid in once
	/// this returns.
	/// </summary>
	public static PopupManager Popup(string name, params string[] children)
	{
		EngineHost.Frame();
		PopupManager popup = Layout<PopupManager>(GameObject.Find(name), children);
		Frames(10);
		return popup;
	}

	/// <summary>
	/// The title screen's GUI with its buttons.
	/// </summary>
	public static TitleScreenManager Title()
	{
		return Layout<TitleScreenManager>(Child(GameObject.Find("TitleScreen"), "GUI"), "Play", "Settings");
	}

	public static void Click(string name)
	{
		EngineHost.Click(GameObject.Find(name).transform.position);
	}

	public static string Text(string name)
	{
		return GameObject.Find(name).GetComponent<TextMesh>().text;
	}
}
