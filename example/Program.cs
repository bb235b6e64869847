// The host: does the Unity player's part for the scripts. It registers blank placeholder assets,
// knows the build's scene list and what each scene holds, and runs commands read from stdin.
using System;
using System.Globalization;
using System.Linq;
using System.Text;
using UnityEngine;

public static class Program {
	/// <summary>
	/// The GUI listing last printed. Command prints the listing again only when it differs, so
	/// repeated commands on an unchanged screen add no GUI lines.
	/// </summary>
	static string shownControls = "";

	public static void Main() {
		// Makes formatting culture-independent for the whole run, so the interpolated time and
		// positions in show print with a dot whatever the machine's locale.
		CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
		Setup();
		// The intro is loaded and its first frame run before any input is read, so its output
		// comes first.
		Console.Write(Command("load intro"));
		string line;
		// Stops at end of input, at a line reading quit (surrounding spaces ignored), or once a
		// script has called Application.Quit. An exception from one command is printed and the
		// loop carries on.
		while(!Engine.Quit && (line = Console.ReadLine()) != null && line.Trim() != "quit") {
			try {
				Console.Write(Command(line));
			}catch(Exception e) {
				Console.WriteLine("error: " + e.Message);
			}
		}
	}

	/// <summary>The build's scene list, the scene builder and the placeholder assets.</summary>
	public static void Setup() {
		// Index order matters, because a level loaded by number gets the name at that index: Lab_1
		// is 1, Random is 11 and intro is 13.
		Engine.Scenes = new[] { "menue", "Lab_1", "Lab_2", "Lab_3", "Lab_4", "Lab_5", "Lab_6", "Lab_7", "Lab_8", "Lab_9", "Lab_10_Android", "Random", "Test", "intro" };
		Engine.BuildScene = Build;
		foreach(string path in new[] { "sounds/effects/key", "sounds/effects/openDoor" }) {
			Engine.Assets[path] = new AudioClip { name = path };
		}
		foreach(string path in new[] { "textures/GUI/arrowL", "textures/GUI/arrowR", "textures/flag/flag_german", "textures/flag/flag_english" }) {
			// Textures are named by the last path segment, so a control drawing
			// textures/GUI/arrowL is listed as arrowL.
			Engine.Assets[path] = new Texture { name = path.Split('/').Last() };
		}
		Engine.Assets["textures/GUI/CustomGUISkin"] = new GUISkin { name = "CustomGUISkin", customStyles = new[] { new GUIStyle() } };
		Engine.Assets["textures/GUI/scrollbar"] = new GUISkin { name = "scrollbar" };
		Engine.Assets["Arial.ttf"] = new Font { name = "Arial" };
		// The joystick pair is built as live objects and kept as a prefab asset. The first scene
		// load drops them from the scene list, so the stick command finds joysticks only after a
		// copy has been instantiated into the scene.
		GameObject joysticks = new GameObject("CNControlCamera");
		Add("CNJoystickLeft", typeof(CNJoystick)).transform.parent = joysticks.transform;
		Add("CNJoystickRight", typeof(CNJoystick)).transform.parent = joysticks.transform;
		Engine.Assets["prefab/AndroidControl/CNControlCamera"] = joysticks;
	}

	static GameObject Add(string name, params Type[] components) {
		GameObject o = new GameObject(name);
		foreach(Type t in components) {
			o.AddComponent(t);
		}
		return o;
	}

	/// <summary>
	/// Every scene other than intro and menue gets the same level: a player with camera and light,
	/// a minimap, and a key at z 5, a door at z 10 and an exit at z 20 along one line from the
	/// origin.
	/// </summary>
	static void Build(string scene) {
		if(scene == "intro") {
			Add("Intro", typeof(Intro));
			return;
		}
		if(scene == "menue") {
			Add("Admob", typeof(GoogleMobileAdsDemoScript), typeof(LoadAdsense));
			Add("Menue", typeof(Menue)).GetComponent<Menue>().bgTexture = new Texture { name = "menue_background" };
			return;
		}
		GameObject player = Add("Player", typeof(CharacterController), typeof(FirstPersonController));
		Add("MainCamera", typeof(Camera)).transform.parent = player.transform;
		Add("PlayerLight").transform.parent = player.transform;
		GameObject minimap = Add("Minimap", typeof(Camera), typeof(MinimapCam));
		GameObject arrow = Add("MinimapArrow");
		foreach(GameObject part in new[] { arrow, Add("MinimapBG", typeof(Camera)), Add("MinimapBGBG", typeof(Camera)) }) {
			part.transform.parent = minimap.transform;
		}
		minimap.GetComponent<MinimapCam>().target = player.transform;
		minimap.GetComponent<MinimapCam>().arrow = arrow.transform;
		Add("MiniMapController", typeof(MiniMapController)).GetComponent<MiniMapController>().minimap = minimap;
		GameObject door = Add("Door", typeof(ObjectProperties));
		door.transform.position = new Vector3(0, 0, 10);
		GameObject key = Add("Key", typeof(FPKeyCollision));
		key.transform.position = new Vector3(0, 0, 5);
		key.GetComponent<FPKeyCollision>().open = door;
		Add("PauseButton", typeof(PauseButtonScript));
		GameObject exit = Add("Exit");
		exit.transform.position = new Vector3(0, 0, 20);
		// Random gets the random-level exit and the maze object. Every other level, Test included,
		// gets the ordinary exit.
		if(scene == "Random") {
			exit.AddComponent<ChangeLevelRandomFP>().minimap = minimap;
			Add("RandomLevel", typeof(CreateRandomLevel));
		}else{
			exit.AddComponent<ChangeLevelFP>().minimap = minimap;
		}
		if(scene == "Test") {
			Add("PauseMenu", typeof(PauseMenu));
		}
	}

	/// <summary>Runs one command and returns what it printed.</summary>
	public static string Command(string line) {
		// A blank line gives no words, so FirstOrDefault is null and the default case returns the
		// help text before w[0] is read below.
		string[] w = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
		StringBuilder text = new StringBuilder();
		int frames = 1;
		switch(w.FirstOrDefault()) {
			// frames 0 runs no frame but still flushes output and the GUI listing. A missing or
			// non-numeric N throws, and Main reports the error.
			case "frames": frames = int.Parse(w[1]); break;
			case "key": Engine.Press(Enum.Parse<KeyCode>(w[1])); break;
			// A click runs a second frame, so the GUI printed is the screen it led to.
			case "click": Engine.Click(int.Parse(w[1])); frames = 2; break;
			case "slide": Engine.Slide(int.Parse(w[1]), float.Parse(w[2], CultureInfo.InvariantCulture)); break;
			case "stick":
				GameObject.Find(w[1] == "L" ? "CNJoystickLeft" : "CNJoystickRight").GetComponent<CNJoystick>().stickPosition =
					new Vector2(float.Parse(w[2], CultureInfo.InvariantCulture), float.Parse(w[3], CultureInfo.InvariantCulture));
				break;
			// Sends OnTriggerEnter to every component of the named object, with the Player's
			// CharacterController as the collider. An unknown name leaves Find returning null, and
			// the call throws.
			case "touch": GameObject.Find(w[1]).SendMessage("OnTriggerEnter", GameObject.Find("Player").GetComponent<CharacterController>()); break;
			case "tap": GameObject.Find(w[1]).SendMessage("OnMouseDown"); break;
			case "load": Engine.Load(w[1]); break;
			case "show": case "prefs": break;
			default: return "commands: frames N, key NAME, click N, slide N VALUE, stick L|R X Y, touch NAME, tap NAME, load SCENE, show, prefs, quit\n";
		}
		// Every command except help runs at least one frame, so a pressed key or set stick takes
		// effect before the output is gathered.
		for(int i = 0; i < frames; i++) {
			Engine.Frame();
		}
		foreach(string printed in Engine.Output) {
			text.AppendLine(printed);
		}
		Engine.Output.Clear();
		if(w[0] == "show") {
			Show(text);
		}
		if(w[0] == "prefs") {
			foreach(var pref in Engine.Prefs.OrderBy(p => p.Key)) {
				text.AppendLine($"{pref.Key} = {pref.Value}");
			}
		}
		// Each control is listed with the index that click and slide use. For example, a
		// HorizontalSlider from 0 to 1 at 0.5 drawn third reads "[2] slider 0..1 0.5".
		string controls = string.Concat(Engine.Controls.Select((c, i) => $"  [{i}] {c.kind} {c.text} {c.value}\n"));
		if(controls != shownControls) {
			shownControls = controls;
			// Since shownControls starts empty, a screen with no controls prints nothing at first.
			// GUI: none appears only when the controls go away.
			text.Append(controls == "" ? "GUI: none\n" : "GUI:\n" + controls);
		}
		return text.ToString();
	}

	static void Show(StringBuilder text) {
		text.AppendLine($"scene {Engine.Scene} ({Engine.SceneIndex}), time {Time.time:0.00}, fog {RenderSettings.fog}");
		foreach(GameObject o in Engine.Objects.Where(o => o.activeInHierarchy)) {
			// Yaw is the heading of the local forward axis. Euler(0, 90, 0) turns (0, 0, 1) into
			// (1, 0, 0), and Atan2(1, 0) gives yaw 90.
			Vector3 facing = o.transform.rotation * new Vector3(0, 0, 1);
			text.Append($"  {o.name} {o.transform.position} yaw {Math.Atan2(facing.x, facing.z) * 180 / Math.PI:0.#}");
			GUIText label = o.GetComponent<GUIText>();
			// A disabled label is listed without its text.
			if(label && label.enabled) {
				text.Append(" text \"" + label.text + "\"");
			}
			Camera camera = o.GetComponent<Camera>();
			if(camera) {
				text.Append(" rect " + camera.rect);
			}
			text.AppendLine();
		}
	}
}
