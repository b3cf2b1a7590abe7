// The engine's part, played by a console program: it lays out the scenes and prefabs (the engine's
// data, kept here rather than written as assets) and runs frames of 1/30 s, with a player who hits
// every enemy on screen.
// dotnet run --project example        the endless run
// dotnet run --project example -- 2   the campaign on planet 2
using PathologicalGames;
using UnityEngine;

Scenes.campaign = args.Length > 0;
BtPlanet.selectedMap = Scenes.campaign ? int.Parse(args[0]) : 0;
Application.levelLayout = Scenes.LayOut;
Application.LoadLevel("Splash");
while(Application.loadedLevelName == "Splash") Engine.Frame(Scenes.frame);
System.Console.WriteLine($"{Time.time:0.0}s: {Application.loadedLevelName} loaded");

Application.LoadLevel("Game");
System.Console.WriteLine($"{Time.time:0.0}s: Game loaded, " + (Scenes.campaign ? "campaign on planet " + BtPlanet.selectedMap : "endless run"));
WaveManager waves = WaveManager.instance;
string label = null;
bool rated = false;
while(!waves.victory.gameObject.activeSelf && !waves.comingSoon.gameObject.activeSelf && Time.time < 3600)
{
	Scenes.Play();
	if(waves.waveTxt.text != label)
	{
		label = waves.waveTxt.text;
		System.Console.WriteLine($"{Time.time:0.0}s: {label} (wave {waves.Wave}), TotalEnemy {GameManager.instance.TotalEnemy}");
	}
	if(waves.rate.gameObject.activeSelf && !rated)
	{
		rated = true;
		System.Console.WriteLine($"{Time.time:0.0}s: the rating prompt shows");
	}
}
System.Console.WriteLine($"{Time.time:0.0}s: " + (waves.victory.gameObject.activeSelf ? "victory shows" : waves.comingSoon.gameObject.activeSelf ? "coming soon shows" : "time is up"));
System.Console.WriteLine("Campain progress: " + PlayerPrefs.GetInt("Campain", 0));

public static class Scenes {
	public const float frame = 1/30f;
	// The menu's choice: the campaign on BtPlanet.selectedMap, or the endless run.
	public static bool campaign;

	public static void LayOut(string level){
		if(level == "Splash") new GameObject("Splash").AddComponent<Splash>();
		// The SoundManager comes up in the menu, once, and stays.
		if(level == "Menu" && SoundManager._instance == null) new GameObject("SoundManager").AddComponent<SoundManager>();
		if(level != "Game") return;
		new GameObject("GameManager").AddComponent<GameManager>().isCampain = campaign;
		WaveManager waves = new GameObject("WaveManager").AddComponent<WaveManager>();
		waves.group = new GameObject("ChickenGroup").AddComponent<ChickenGroup>();
		waves.pathCtrol = new GameObject("ChickenPath").AddComponent<ChickenPath>();
		waves.bg = new GameObject("Background").AddComponent<Done_BGScroller>();
		waves.waveTxt = new GameObject("WaveLabel").AddComponent<UILabel>();
		waves.victory = Panel<GameOver>("Victory");
		waves.comingSoon = Panel<GameOver>("ComingSoon");
		waves.rate = Panel<Reivew>("Review");

		SpawnPool pool = PoolManager.Pools["Enemy"] = new SpawnPool();
		foreach(string name in new[] { "ChickRandom", "ChickBoss", "EggBoss", "ChickBoss2", "ChickBoss3", "ChickBoss4" })
		{
			pool.Add(Prefab<Chicken>(name, 2, 0, 0));
		}
		for(int i = 1; i <= 3; i++) pool.Add(Prefab<Rock>("Rock" + i, 3, 0, 0));
		pool.Add(Prefab<EnemyBase>("ChickFall", 1, -2, 0));
		pool.Add(Prefab<EnemyBase>("EggFall", 1, -3, 0));
		pool.Add(Prefab<EnemyBase>("ChickUmbra", 1, -1.5f, 0));
		pool.Add(Prefab<EnemyBase>("ChickBaloon", 1, -1, 0));
		pool.Add(Prefab<EnemyBase>("Ufo", 1, 0, 2));
		pool.Add(Prefab<EnemyBase>("EnemyGun", 3, 1, 0));
		Resources.assets["Wave31"] = WavePrefab("Wave31", 24);
		Resources.assets["Wave37"] = WavePrefab("Wave37", 27);
		Resources.assets["Wave42"] = WavePrefab("Wave42", 12);
		Resources.assets["Wave46"] = WavePrefab("Wave46", 27);
	}

	static T Panel<T>(string name) where T : Component, new() {
		T panel = new GameObject(name).AddComponent<T>();
		panel.gameObject.SetActive(false);
		return panel;
	}

	static GameObject Prefab<T>(string name, int health, float velocity, float velocity_x) where T : EnemyBase, new() {
		GameObject prefab = new GameObject(name);
		prefab.SetActive(false);
		prefab.AddComponent<T>().maxHealth = health;
		FallDownMovement move = prefab.AddComponent<FallDownMovement>();
		move.velocity = velocity;
		move.velocity_x = velocity_x;
		prefab.AddComponent<Rigidbody2D>();
		return prefab;
	}

	static GameObject WavePrefab(string name, int chickens){
		GameObject wave = new GameObject(name);
		wave.SetActive(false);
		for(int i = 0; i < chickens; i++)
		{
			GameObject chicken = Prefab<Chicken>("Chicken", 1, 0, 0);
			chicken.transform.parent = wave.transform;
			chicken.transform.position = new Vector3(i % 9 * 1.5f - 6, 4 - i / 9 * 1.5f, 0);
			chicken.SetActive(true);
		}
		return wave;
	}

	// One frame of play: the player hits every enemy on screen, one hit each tenth of a second.
	public static void Play(){
		if((int)(Time.time / frame) % 3 == 0)
		{
			foreach(EnemyBase enemy in Object.FindObjectsOfType<EnemyBase>())
			{
				Vector3 p = enemy.transform.position;
				if(Mathf.Abs(p.x) <= GameManager.instance.ScreenW/2 && Mathf.Abs(p.y) <= GameManager.instance.ScreenH/2) enemy.Health--;
			}
		}
		Engine.Frame(frame);
	}
}
