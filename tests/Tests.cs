/*
 * Drive the program through Program.Load and Program.Command and then check menu flags, scene
 * objects, stored prefs, opened URLs and ad counts. Menu() loads level 0 and runs one frame first,
 * so the menu's Start has been called before any click or key. Find returns the first live object
 * with the name, or null. PlayerPrefs is written to a file, so stored values carry across tests
 * and runs.
 */
using UnityEngine;
using Xunit;

// The engine's state is static, so the jobs stay in one class and run one after another.
public class Tests {
	static GameObject Find(string name) { return Application.objects.Find(o => o.name == name); }

	static MainMenu Menu() {
		Program.Load(0);
		Program.Command("frames 1");
		// MainMenu is the only component added to that object.
		return (MainMenu)Find("MainMenu").components[0];
	}

	[Fact]
	public void MusicButtonTurnsStoredMutedMusicOn() {
		// Stored before loading, so the menu begins with its music off.
		PlayerPrefs.SetInt("music", 1);
		Menu();
		Assert.False(Find("Music").activeSelf);
		Program.Command("click 690 430");
		Assert.True(Find("Music").activeSelf);
		Assert.Equal(0, PlayerPrefs.GetInt("music"));
	}

	[Fact]
	public void MenuScreensEscapeAndQuitPrompt() {
		MainMenu menu = Menu();
		Program.Command("click 50 430");
		Assert.True(menu.select_car);
		Program.Command("key Escape");
		Program.Command("click 250 430");
		Assert.True(menu.Help);
		Program.Command("key Escape");
		Assert.True(menu.start);
		Program.Command("key Escape");
		Assert.True(menu.quit);
		Program.Command("click 450 330");
		Assert.True(menu.start);
		Program.Command("key Escape");
		Program.Command("click 250 330");
		Assert.True(Application.quitting);
		// Reset, or the frames loop in later tests would run nothing.
		Application.quitting = false;
	}

	[Fact]
	public void AboutOpensTheStorePageOnce() {
		MainMenu menu = Menu();
		int opened = Application.urls.Count;
		Program.Command("click 450 430");
		Assert.True(menu.About);
		// Ten more frames still leave one new URL.
		Program.Command("frames 10");
		Assert.Equal(opened + 1, Application.urls.Count);
		Program.Command("key Escape");
		Assert.True(menu.start);
	}

	[Fact]
	public void NextAndPreviousCycleModelsAndSelectLoadsTheGame() {
		Menu();
		Program.Command("click 50 430");
		// Each step is a click point and the Heli number then expected, stored and shown: the
		// point at x 50 steps 2, 3, 1 and the one at x 780 steps back 3, 2.
		foreach (string click in new[] { "50 300:2", "50 300:3", "50 300:1", "780 300:3", "780 300:2" }) {
			string[] step = click.Split(':');
			Program.Command("click " + step[0]);
			int heli = int.Parse(step[1]);
			Assert.Equal(heli, PlayerPrefs.GetInt("Heli"));
			for (int i = 1; i <= 3; i++) Assert.Equal(i == heli, Find("Heli" + i).activeSelf);
		}
		Program.Command("click 50 450");
		Assert.NotNull(Find("Spawner"));
	}

	[Fact]
	public void CameraCirclesTheAircraftAtItsDistance() {
		Menu();
		Vector3 target = Find("Select_Car").transform.position, last = Find("Camera").transform.position;
		// sqrt(4 + 25), about 5.39, for the camera at (0, 2, -5).
		float distance = Length(last - target);
		for (int i = 0; i < 50; i++) {
			Program.Command("frames 1");
			Vector3 now = Find("Camera").transform.position;
			// Each frame moves the camera 0.02 along the circle, checked to 3 decimals.
			Assert.Equal(Time.deltaTime, Length(now - last), 3);
			Assert.Equal(distance, Length(now - target), 2);
			last = now;
		}
	}

	static float Length(Vector3 v) { return (float)System.Math.Sqrt(v.x * v.x + v.y * v.y + v.z * v.z); }

	[Fact]
	public void SpawnerSpawnsOneEnemyASignalUntilNoneAreLeft() {
		Program.Load(1);
		Spawner spawner = (Spawner)Find("Spawner").components[0];
		Program.Command("frames 2");
		Assert.Equal(1, Enemies());
		GameObject enemy = Find("Enemy(Clone)");
		Assert.InRange(enemy.transform.position.x, -500, 499);
		Assert.Equal(50, enemy.transform.position.y);
		Assert.Equal(100, enemy.transform.position.z);
		Assert.False(spawner.destroy);
		Assert.Equal(4, spawner.totalenemy);
		// Only four more clones appear over five signals, 1 + 4 = 5, as totalenemy reaches 0.
		for (int i = 0; i < 5; i++) {
			Program.Command("destroy");
			Program.Command("frames 1");
		}
		Assert.Equal(5, Enemies());
		Assert.Equal(0, spawner.totalenemy);
	}

	static int Enemies() { return Application.objects.FindAll(o => o.name == "Enemy(Clone)").Count; }

	[Fact]
	public void LoadingTheGameShowsTheInterstitialOnce() {
		int shown = AdmobVNTIS_Interstitial.shown;
		Program.Load(1);
		Program.Command("frames 5");
		Assert.Equal(shown + 1, AdmobVNTIS_Interstitial.shown);
	}
}
