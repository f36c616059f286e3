// The start: does the engine's part, builds the two levels as their scenes would hold them and runs frames from typed commands.
using System.Reflection;
using UnityEngine;

public static class Program {
	/// <summary>
	/// Set by Game so the destroy command can reach the Spawner; null until level 1 has been built.
	/// </summary>
	static Spawner spawner;

	public static void Main() {
		Load(0);
		// The loop below reads until input ends or Application.Quit sets quitting; frames advance
		// only through commands.
		string line;
		while (!Application.quitting && (line = System.Console.ReadLine()) != null) Command(line);
	}

	public static void Load(int level) {
		// Index 0 builds the menu, 1 the game; set on each call so Load(1) needs no earlier
		// Load(0).
		Application.levels = new System.Action[] { Menu, Game };
		Application.LoadLevel(level);
	}

	static void Menu() {
		MainMenu menu = new GameObject("MainMenu").AddComponent<MainMenu>();
		// Each public Texture field gets a Texture named after the field, so drawn GUI lines show
		// that name.
		foreach (FieldInfo field in typeof(MainMenu).GetFields()) {
			if (field.FieldType == typeof(Texture)) field.SetValue(menu, new Texture { name = field.Name });
		}
		menu.skin = menu.guiSkin = new GUISkin { customStyles = new GUIStyle[] { new GUIStyle() } };
		menu.MusicPlay = new GameObject("Music");
		menu.Select_Car = new GameObject("Select_Car");
		// Only Heli1 stays active; the other two are turned off below.
		menu.meshrenders = new GameObject[] { new GameObject("Heli1"), new GameObject("Heli2"), new GameObject("Heli3") };
		menu.meshrenders[1].SetActive(false);
		menu.meshrenders[2].SetActive(false);
		GameObject camera = new GameObject("Camera");
		camera.transform.position = new Vector3(0, 2, -5);
		// The camera starts at (0, 2, -5), about 5.39 from Select_Car at the origin.
		camera.AddComponent<Rotate>().target = menu.Select_Car.transform;
	}

	static void Game() {
		new GameObject("Ad").AddComponent<adload>();
		GameObject enemy = new GameObject("Enemy");
		enemy.SetActive(false);
		spawner = new GameObject("Spawner").AddComponent<Spawner>();
		// Tests expect each clone at this y and z.
		spawner.transform.position = new Vector3(0, 50, 100);
		spawner.Objectman = enemy;
		spawner.totalenemy = 5;
		spawner.destroy = true;
	}

	public static void Command(string line) {
		// An empty line gives no words and so the help text.
		string[] words = line.Split(' ', System.StringSplitOptions.RemoveEmptyEntries);
		string command = words.Length > 0 ? words[0] : "";
		if (command == "click" && words.Length == 3) {
			// Frame clears the click afterwards, so it counts for this one frame.
			Input.click = new Vector3(float.Parse(words[1]), float.Parse(words[2]), 0);
			Application.Frame();
		} else if (command == "key" && words.Length == 2 && System.Enum.TryParse(words[1], out Input.key)) {
			Application.Frame();
		} else if (command == "frames" && words.Length == 2) {
			// Stops early once a frame quits.
			for (int i = int.Parse(words[1]); i > 0 && !Application.quitting; i--) Application.Frame();
		} else if (command == "destroy") {
			spawner?.destroy = true;
		} else if (command == "look") {
			foreach (GameObject o in Application.objects) System.Console.WriteLine(o.name + (o.activeSelf ? " active " : " inactive ") + o.transform.position);
		} else {
			System.Console.WriteLine("commands: click X Y, key Escape, frames N, destroy, look");
		}
	}
}
