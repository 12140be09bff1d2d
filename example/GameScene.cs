/*
 * Builds a level scene as Unity loads one: objects start inactive, and Add attaches each script,
 * fills its private serialized fields by reflection and records it so Send can find it by type
 * name. Managers are activated before the GUI, so each manager singleton's Awake has set its
 * Instance first. Start waits for the first Run frame.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using TimeManagerEngine;
using UnityEngine;

// Does Unity's part of loading the level's scene, whose file is not written here: it makes the
// scene's objects, fills their serialized fields as Unity deserializes them, and wakes them.
public class GameScene
{
	/// <summary>
	/// Order matters, since index 4 is the ConfirmPanel used below. Each window carries an
	/// Animation for wqWindowManager to play.
	/// </summary>
	public readonly GameObject[] windows = new[] { "StartPanel", "PausePanel", "FinishPanel", "StartMessage", "ConfirmPanel" }.Select(Window).ToArray();
	public readonly GameObject modalShadow = new GameObject("ModalShadow");
	public readonly GameObject uiBlocker = new GameObject("UIBlocker");
	public readonly GameObject tutorialButton = new GameObject("ChangeTutorialEnabledButton");
	public readonly tk2dTextMesh tutorialLabel;
	readonly List<Component> scripts = new List<Component>();

	public GameScene()
	{
		// A load ends the scene before.
		Application.LoadLevel(Application.loadedLevel);
		// LoadLevel left the reloaded level's index here. Clearing it lets callers see only the
		// loads the GUI asks for later.
		Application.levelAsked = null;
		tutorialLabel = tutorialButton.AddComponent<tk2dTextMesh>();
		Add<ConfirmPanel>(windows[4], "titleLabel", New<tk2dTextMesh>("Title"), "bodyLabel", New<tk2dTextMesh>("Body"));

		GameObject managers = new GameObject("Managers");
		Add<AppTimer>(managers);
		// Tasks and amounts pair by index: 10 gather_food and 1 build_worker_house01 complete the
		// level.
		Add<TaskManager>(managers, "tasks", new[] { TaskType.gather_food, TaskType.build_worker_house01 }, "amounts", new[] { 10, 1 });
		Add<TutorialsManager>(managers, "levels", new[] { 1, 2, 13 });
		// One clip per AudioClipId name, in enum order, so PlaySound's clips[(int)id] finds the
		// clip of that name.
		AudioClip[] clips = Enum.GetNames(typeof(AudioClipId)).Select(n => new AudioClip { name = n }).ToArray();
		Add<AudioManager>(managers, "clips", clips, "source", managers.AddComponent<AudioSource>());
		// Index 0 matches kEffect_LevelFinish. The effect's object stays inactive until
		// CreateEffect turns it on.
		Add<EffectManager>(managers, "effects", new[] { Add<EffectBase>(new GameObject("LevelFinishEffect"), "duration", 2f) });
		managers.SetActive(true);

		GameObject gui = new GameObject("GUI");
		Add<GameGUIManager>(gui, "windowManager", Add<wqWindowManager>(gui, "windows", windows, "modalShadow", modalShadow),
			"bottomPanelAnim", New<Animation>("BottomPanel"), "resourcesPanelAnim", New<Animation>("ResourcesPanel"),
			"timerPanelAnim", New<Animation>("TimerPanel"), "shadowScene", New<tk2dSprite>("ShadowScene"), "uiBlocker", uiBlocker,
			"changeTutorialEnabledButton", tutorialButton, "changeTutorialEnabledLabel", tutorialLabel);
		gui.SetActive(true);
	}

	public string Shown()
	{
		return string.Join(" ", windows.Where(w => w.activeSelf).Select(w => w.name));
	}

	// Calls "<Component> <Method> [args...]" on the scene's script, as a tk2d button sends its message.
	public void Send(string line)
	{
		string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
		Component script = scripts.First(s => s.GetType().Name == words[0]);
		MethodInfo method = script.GetType().GetMethod(words[1], BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
		// A missing word takes the parameter's default, an enum is parsed by name and anything
		// else is converted: "AddTaskProgress gather_food 10" gives TaskType.gather_food and int
		// 10.
		object[] args = method.GetParameters().Select(p => p.Position + 2 >= words.Length ? p.DefaultValue
			: p.ParameterType.IsEnum ? Enum.Parse(p.ParameterType, words[p.Position + 2])
			: Convert.ChangeType(words[p.Position + 2], p.ParameterType)).ToArray();
		method.Invoke(script, args);
	}

	// Advances that many seconds of frames, at 60 a second.
	public static void Run(float seconds)
	{
		// Runs seconds × 60 frames, rounded up: Run(0.5f) is 30 frames and Run(3f) is 180.
		for (int frame = 0; frame < seconds * 60f; frame++)
			Application.RunFrame(1f / 60f);
	}

	/// <summary>
	/// Fields come as name and value pairs. They are set before the object is activated, as Unity
	/// fills serialized fields before Awake.
	/// </summary>
	T Add<T>(GameObject gameObject, params object[] fields) where T : Component, new()
	{
		T script = gameObject.AddComponent<T>();
		for (int i = 0; i < fields.Length; i += 2)
			typeof(T).GetField((string)fields[i], BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).SetValue(script, fields[i + 1]);
		scripts.Add(script);
		return script;
	}

	static T New<T>(string name) where T : Component, new()
	{
		return new GameObject(name).AddComponent<T>();
	}

	static GameObject Window(string name)
	{
		GameObject window = new GameObject(name);
		window.AddComponent<Animation>();
		return window;
	}
}
