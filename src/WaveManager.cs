/*
 * Runs the level's wave sequence: NextWave triggers a background step and, two seconds later,
 * Generate, which bumps the wave number and sets up that wave's enemies through direct pool
 * spawns, the group, the path controller or a prefab loaded from Resources. Timed waves only arm a
 * countdown in Generate; Update then spawns on random delays while it runs and takes back the
 * extra enemy count once it ends. Campaign runs cover ten waves from BtPlanet.selectedMap*10 and
 * end on a victory screen that saves progress to PlayerPrefs. GameManager.instance.TotalEnemy is
 * adjusted in both Generate and Update.
 */
using UnityEngine;

public class WaveManager : MonoBehaviour {
	
	/// <summary>
	/// Set in Awake, so it holds whichever WaveManager woke last.
	/// </summary>
	public static WaveManager instance;
	public ChickenGroup group;
	public ChickenPath pathCtrol;
	public Done_BGScroller bg;
	public UILabel waveTxt;
	public GameOver comingSoon;
	public GameOver victory;
	public Reivew rate;

	/// <summary>
	/// Backing field; Start writes it directly, which skips the label update and the rating check
	/// in the setter.
	/// </summary>
	int wave;
	public int Wave{
		set{
			wave = value;
			// In a campaign the label counts from the start of the selected map: with selectedMap
			// 2 and wave 23 it reads "Wave 3".
			if(GameManager.instance.isCampain)
			{
				waveTxt.text = "Wave "+ (wave - 10*BtPlanet.selectedMap);
			}
			else
			waveTxt.text = "Wave "+ wave;
				// The rating popup opens only at wave 11 outside a campaign.
				if(wave == 11 && !GameManager.instance.isCampain)
				{

					rate.Visible();
				}
		}
		get{
			return wave;
		}
	}

	void Awake(){
		instance = this;
	}

	/// <summary>
	/// Campaign runs start the counter at selectedMap*10, so the first Generate produces wave
	/// selectedMap*10+1; map 1 plays waves 11 to 20.
	/// </summary>
	void Start () {
		if(GameManager.instance.isCampain)
		{
			wave = BtPlanet.selectedMap*10;
		}
	}

	public void NextWave(){
		bg.NextWave();
		// Generate runs two seconds after the background step; calling NextWave again within that
		// time queues a second Generate and skips a wave.
		Invoke("Generate", 2);


	}
	/// <summary>
	/// Seconds left in the current timed wave; counts down in Update.
	/// </summary>
	float timecount;
	/// <summary>
	/// Delay until the next spawn in a timed wave. Generate does not reset it, so a new timed wave
	/// starts from whatever delay the previous one left.
	/// </summary>
	float spawnRate;
	/// <summary>
	/// Guards the single TotalEnemy decrement at the end of a timed wave; Generate clears it when
	/// arming a new one.
	/// </summary>
	bool endSpawn;

	/// <summary>
	/// Goes through the Wave setter first so the label and rating check see the new number, then
	/// switches on it. Waves above 51 match no case and set nothing up.
	/// </summary>
	public void Generate(){
		Wave++;
		Transform tran;
		switch (wave) {
		case 1:
			// Assigned rather than added, which resets the count for the opening wave.
			GameManager.instance.TotalEnemy = 1;
			tran = PathologicalGames.PoolManager.Pools["Enemy"].Spawn("ChickRandom");
			tran.position = Vector3.up*5;
			tran.GetComponent<Chicken>().Init();
			break;
		case 2:
			group.Init(8,3);
			break;
		case 3:
			// Timed wave: the extra enemy counted here is removed in Update once timecount drops
			// below zero, and the spawning itself happens in Update's case for this wave number.
			GameManager.instance.TotalEnemy += 1;
			timecount = 20;
			endSpawn = false;
			break;
		case 4:
			GameManager.instance.TotalEnemy += 1;
			timecount = 25;
			endSpawn = false;
			break;
		case 5:
			GameManager.instance.TotalEnemy += 1;
			timecount = 20;
			endSpawn = false;
			break;
		case 6:
			group.Init(8,3);
			break;
		case 7:
			// Waypoints for the path controller, listed in index order here.
			Vector3[] way = new Vector3[9];
			way[0] = new Vector3(-5,-5,0);
			way[1] = new Vector3(-5,2.5f,0);
			way[2] = new Vector3(5,2.5f,0);
			way[3] = new Vector3(5,-2.5f,0);
			way[4] = new Vector3(-4,-2.5f,0);
			way[5] = new Vector3(-4,2,0);
			way[6] = new Vector3(4,2,0);
			way[7] = new Vector3(4,-1,0);
			way[8] = new Vector3(-9,-1,0);
			pathCtrol.Init(way,15,15);
			// The count is added separately from the path setup, and matches the 15 passed to
			// Init.
			GameManager.instance.TotalEnemy += 15;
			break;
		case 8:
			GameManager.instance.TotalEnemy += 1;
			timecount = 25;
			endSpawn = false;
			break;
		case 9:
			// Random.Range with int bounds excludes the upper one, so this picks Rock1, Rock2 or
			// Rock3. The rock waves leave TotalEnemy unchanged here.
			tran = PathologicalGames.PoolManager.Pools["Enemy"].Spawn("Rock" + Random.Range(1, 4));
			tran.position = Vector3.up*5;
			Rock rock1 = tran.GetComponent<Rock>();
			rock1.Init(Rock.ROCK_SIZE.BIG);
			rock1.SetVelocity(new Vector3(Random.Range(-3.0f, 3.0f),-1.5f));
			rock1.CanReflex = true;
			break;
		case 10:
			GameManager.instance.TotalEnemy++;
			tran = PathologicalGames.PoolManager.Pools["Enemy"].Spawn("ChickBoss");
			tran.position = Vector3.up*5;
			// The boss gets a float argument to Init and its health is set after Init; the boss
			// waves use 40, 50, 70, 100 and 100.
			tran.GetComponent<Chicken>().Init(1.5f);
			tran.GetComponent<EnemyBase>().Health=40;
			break;
		case 11:
			// Assigned before the campaign check, so it is also set on the branch that returns.
			GameManager.instance.TotalEnemy = 2;
			// Each campaign map ends at the first wave of the next map: map 0 at 11, map 1 at 21
			// and so on up to map 4 at 51.
			if(GameManager.instance.isCampain && BtPlanet.selectedMap == 0)
			{
					// Saved progress only rises: with a stored 3 and map 1 (writing 2), nothing
					// changes.
					if(PlayerPrefs.GetInt("Campain",0) < BtPlanet.selectedMap +1)
					{
						PlayerPrefs.SetInt("Campain",BtPlanet.selectedMap +1);
					}
				victory.Visible();
				// Returns before the spawns below, so a finished campaign gets no extra enemies.
				return;
			}
				tran = PathologicalGames.PoolManager.Pools["Enemy"].Spawn("ChickRandom");
				tran.position = Vector3.up*5;
				tran.GetComponent<Chicken>().Init();
				tran = PathologicalGames.PoolManager.Pools["Enemy"].Spawn("ChickRandom");
				tran.position = Vector3.up*3;
				tran.GetComponent<Chicken>().Init();
			break;
		case 12:
			group.Init(9,3);
			break;
		case 13:
			GameManager.instance.TotalEnemy += 1;
			timecount = 25;
			endSpawn = false;
			break;
		case 14:
			// Slots are filled out of order, but each of the 16 indices gets one value before Init
			// reads the array.
			Vector3[] way1 = new Vector3[16];
			way1[0] = new Vector3(-6,3,0);
			way1[15] = new Vector3(-6,0,0);
			way1[1] = new Vector3(-2,-2,0);
			way1[8] = new Vector3(-2,3,0);
			way1[2] = new Vector3(1,3,0);
			way1[3] = new Vector3(4,-2,0);
			way1[9] = new Vector3(-6,3,0);
			way1[4] = new Vector3(7,3,0);
			way1[5] = new Vector3(7,-2,0);
			way1[10] = new Vector3(-6,-3,0);
			way1[6] = new Vector3(4,3,0);
			way1[11] = new Vector3(0,-3,0);
			way1[7] = new Vector3(1,-2,0);
			way1[12] = new Vector3(7,-3,0);
			way1[13] = new Vector3(7,0,0);
			way1[14] = new Vector3(0,0,0);
			// Init takes 20 here and TotalEnemy is set to that same 20 rather than added to.
			pathCtrol.Init(way1,20,18);
			GameManager.instance.TotalEnemy = 20;
			break;
		case 15:
			GameManager.instance.TotalEnemy++;
			timecount = 40;
			endSpawn = false;
			break;
		case 16:
			group.Init(9,3);
			break;
		case 17:
			GameManager.instance.TotalEnemy += 1;
			timecount = 25;
			endSpawn = false;
			break;
		case 18:
			GameManager.instance.TotalEnemy += 1;
			timecount = 30;
			endSpawn = false;
			break;
		case 19:
			tran = PathologicalGames.PoolManager.Pools["Enemy"].Spawn("Rock" + Random.Range(1, 4));
			tran.position = Vector3.up*5;
			Rock rock2 = tran.GetComponent<Rock>();
			rock2.Init(Rock.ROCK_SIZE.BIG);
			rock2.SetVelocity(new Vector3(Random.Range(-3.0f, 3.0f),-1.5f));
			rock2.CanReflex = true;
			break;
		case 20:
			GameManager.instance.TotalEnemy++;
			tran = PathologicalGames.PoolManager.Pools["Enemy"].Spawn("EggBoss");
			tran.position = Vector3.up*6;
			tran.GetComponent<Chicken>().Init(1.5f);
			tran.GetComponent<EnemyBase>().Health=50;
			break;
		case 21:
			// Map 1 ends here; otherwise wave 21 is a group wave.
			if(GameManager.instance.isCampain && BtPlanet.selectedMap == 1)
			{
					if(PlayerPrefs.GetInt("Campain",0) < BtPlanet.selectedMap +1)
					{
						PlayerPrefs.SetInt("Campain",BtPlanet.selectedMap +1);
					}
				victory.Visible();
				return;
			}
			group.Init(10,3);
			break;
		case 22:
			GameManager.instance.TotalEnemy += 1;
			timecount = 25;
			endSpawn = false;
			break;
		case 23:
			GameManager.instance.TotalEnemy = 4;
			tran = PathologicalGames.PoolManager.Pools["Enemy"].Spawn("ChickRandom");
			tran.position = Vector3.up*5;
			tran.GetComponent<Chicken>().Init();
			tran = PathologicalGames.PoolManager.Pools["Enemy"].Spawn("ChickRandom");
			tran.position = Vector3.up*3;
			tran.GetComponent<Chicken>().Init();
			tran = PathologicalGames.PoolManager.Pools["Enemy"].Spawn("ChickRandom");
			tran.position = Vector3.up*5 + Vector3.right;
			tran.GetComponent<Chicken>().Init();
			tran = PathologicalGames.PoolManager.Pools["Enemy"].Spawn("ChickRandom");
			tran.position = Vector3.up*3 - Vector3.right;
			tran.GetComponent<Chicken>().Init();
			break;
		case 24:
			Vector3[] way2 = new Vector3[16];
			way2[0] = new Vector3(-6,0,0);
			way2[1] = new Vector3(0,0,0);
			way2[2] = new Vector3(7,0,0);
			way2[3] = new Vector3(7,-3,0);
			way2[4] = new Vector3(0,-3,0);
			way2[5] = new Vector3(-6,-3,0);
			way2[6] = new Vector3(-6,3,0);
			way2[7] = new Vector3(-2,3,0);
			way2[8] = new Vector3(1,-2,0);
			way2[9] = new Vector3(4,3,0);
			way2[10] = new Vector3(7,-2,0);
			way2[11] = new Vector3(7,3,0);
			way2[12] = new Vector3(4,-2,0);
			way2[13] = new Vector3(1,3,0);
			way2[14] = new Vector3(-2,-2,0);
			way2[15] = new Vector3(-6,3,0);
			pathCtrol.Init(way2,20,18);
			GameManager.instance.TotalEnemy = 20;
			break;
		case 25:
			GameManager.instance.TotalEnemy += 1;
			timecount = 30;
			endSpawn = false;
			break;
		case 26:
			GameManager.instance.TotalEnemy += 1;
			timecount = 30;
			endSpawn = false;
			break;
		case 27:
			GameManager.instance.TotalEnemy += 1;
			timecount = 30;
			endSpawn = false;
			break;
		case 28:
			group.Init(10,4);
			break;
		case 29:
			tran = PathologicalGames.PoolManager.Pools["Enemy"].Spawn("Rock" + Random.Range(1, 4));
			tran.position = Vector3.up*5;
			Rock rock3 = tran.GetComponent<Rock>();
			rock3.Init(Rock.ROCK_SIZE.BIG);
			rock3.SetVelocity(new Vector3(Random.Range(-3.0f, 3.0f),-1.5f));
			rock3.CanReflex = true;

			tran = PathologicalGames.PoolManager.Pools["Enemy"].Spawn("Rock" + Random.Range(1, 4));
			tran.position = Vector3.up*5;
			Rock rock4 = tran.GetComponent<Rock>();
			rock4.Init(Rock.ROCK_SIZE.BIG);
			rock4.SetVelocity(new Vector3(Random.Range(-3.0f, 3.0f),-1.5f));
			rock4.CanReflex = true;
			break;
		case 30:
			GameManager.instance.TotalEnemy++;
			tran = PathologicalGames.PoolManager.Pools["Enemy"].Spawn("ChickBoss2");
			tran.position = Vector3.up*6;
			tran.GetComponent<Chicken>().Init(3.5f);
			tran.GetComponent<EnemyBase>().Health = 70;
			break;
		case 31:
			if(GameManager.instance.isCampain && BtPlanet.selectedMap == 2)
			{
					if(PlayerPrefs.GetInt("Campain",0) < BtPlanet.selectedMap +1)
					{
						PlayerPrefs.SetInt("Campain",BtPlanet.selectedMap +1);
					}
				victory.Visible();
				return;
			}
			// The layout comes from a prefab in Resources handed to the group, while the enemy
			// count for it is a fixed number added here rather than read from the prefab.
			GameObject ga31 = (GameObject)GameObject.Instantiate(Resources.Load("Wave31"));
			GameManager.instance.TotalEnemy += 24;
			group.AddWave(ga31);
			break;
		case 32:
			// Assigned, matching the three spawns below; the second and third share a position.
			GameManager.instance.TotalEnemy = 3;
			tran = PathologicalGames.PoolManager.Pools["Enemy"].Spawn("ChickRandom");
			tran.position = Vector3.up*5;
			tran.GetComponent<Chicken>().Init();
			tran = PathologicalGames.PoolManager.Pools["Enemy"].Spawn("ChickRandom");
			tran.position = Vector3.up*3;
			tran.GetComponent<Chicken>().Init();
			tran = PathologicalGames.PoolManager.Pools["Enemy"].Spawn("ChickRandom");
			tran.position = Vector3.up*3;
			tran.GetComponent<Chicken>().Init();
			break;
		case 33:
			Vector3[] way3 = new Vector3[11];
			way3[0] = new Vector3(-4,5,0);
			way3[5] = new Vector3(0,5,0);
			way3[1] = new Vector3(-4,-5,0);
			way3[6] = new Vector3(0,-7,0);
			way3[2] = new Vector3(4,5,0);
			way3[7] = new Vector3(-4,1,0);
			way3[3] = new Vector3(4,-5,0);
			way3[8] = new Vector3(4,1,0);
			// Vector3 is a struct, so index 4 gets a copy of the first point, and the path returns
			// to it.
			way3[4] = way3[0];
			way3[9] = new Vector3(4,2,0);
			way3[10] = new Vector3(-8,2,0);
			// Same 20 as the TotalEnemy assignment below.
			pathCtrol.Init(way3,20,28);
			GameManager.instance.TotalEnemy = 20;
			break;
		case 34:
			GameManager.instance.TotalEnemy += 1;
			timecount = 25;
			endSpawn = false;
			break;
		case 35:
			GameManager.instance.TotalEnemy += 1;
			timecount = 25;
			endSpawn = false;
			break;
		case 36:
			GameManager.instance.TotalEnemy += 1;
			timecount = 25;
			endSpawn = false;
			break;
		case 37:
			GameObject ga37 = (GameObject)GameObject.Instantiate(Resources.Load("Wave37"));
			GameManager.instance.TotalEnemy += 27;
			group.AddWave(ga37);
			break;
		case 38:
			GameManager.instance.TotalEnemy += 1;
			timecount = 30;
			endSpawn = false;
			break;
		case 39:
			tran = PathologicalGames.PoolManager.Pools["Enemy"].Spawn("Rock" + Random.Range(1, 4));
			tran.position = Vector3.up*5;
			Rock rock5 = tran.GetComponent<Rock>();
			rock5.Init(Rock.ROCK_SIZE.BIG);
			rock5.SetVelocity(new Vector3(Random.Range(-3.0f, 3.0f),-1.5f));
			rock5.CanReflex = true;

			tran = PathologicalGames.PoolManager.Pools["Enemy"].Spawn("Rock" + Random.Range(1, 4));
			tran.position = Vector3.up*5;
			Rock rock6 = tran.GetComponent<Rock>();
			rock6.Init(Rock.ROCK_SIZE.BIG);
			rock6.SetVelocity(new Vector3(Random.Range(-3.0f, 3.0f),-1.5f));
			rock6.CanReflex = true;
			break;
		case 40:
			GameManager.instance.TotalEnemy++;
			tran = PathologicalGames.PoolManager.Pools["Enemy"].Spawn("ChickBoss3");
			tran.position = Vector3.up*6;
			tran.GetComponent<Chicken>().Init(3.5f);
			tran.GetComponent<EnemyBase>().Health = 100;
			break;
		case 41:
			if(GameManager.instance.isCampain && BtPlanet.selectedMap == 3)
			{
					if(PlayerPrefs.GetInt("Campain",0) < BtPlanet.selectedMap +1)
					{
						PlayerPrefs.SetInt("Campain",BtPlanet.selectedMap +1);
					}
				victory.Visible();
				return;
			}
			GameManager.instance.TotalEnemy = 4;
			tran = PathologicalGames.PoolManager.Pools["Enemy"].Spawn("ChickRandom");
			tran.position = Vector3.up*5;
			tran.GetComponent<Chicken>().Init();
			tran = PathologicalGames.PoolManager.Pools["Enemy"].Spawn("ChickRandom");
			tran.position = Vector3.up*3;
			tran.GetComponent<Chicken>().Init();
			tran = PathologicalGames.PoolManager.Pools["Enemy"].Spawn("ChickRandom");
			tran.position = Vector3.up*3;
			tran.GetComponent<Chicken>().Init();
			tran = PathologicalGames.PoolManager.Pools["Enemy"].Spawn("ChickRandom");
			tran.position = Vector3.up*3;
			tran.GetComponent<Chicken>().Init();
			break;
		case 42:
			GameObject ga42 = (GameObject)GameObject.Instantiate(Resources.Load("Wave42"));
			GameManager.instance.TotalEnemy += 12;
			group.AddWave(ga42);
			break;
		case 43:
			GameManager.instance.TotalEnemy += 1;
			timecount = 30;
			endSpawn = false;
			break;
		case 44:
			Vector3[] way4 = new Vector3[16];
			way4[0] = new Vector3(-6,0,0);
			way4[5] = new Vector3(3,-2,0);
			way4[1] = new Vector3(3,0,0);
			way4[6] = new Vector3(3,2,0);
			way4[2] = new Vector3(3,2,0);
			way4[7] = new Vector3(-2,3,0);
			way4[3] = new Vector3(-3,2,0);
			way4[8] = new Vector3(1,-2,0);
			way4[4] = new Vector3(-3,-2,0);
			way4[9] = new Vector3(4,3,0);
			way4[10] = new Vector3(7,-2,0);
			way4[11] = new Vector3(7,3,0);
			way4[12] = new Vector3(4,-2,0);
			way4[13] = new Vector3(1,3,0);
			way4[14] = new Vector3(-2,-2,0);
			way4[15] = new Vector3(-6,3,0);
			pathCtrol.Init(way4,20,18);
			GameManager.instance.TotalEnemy = 20;
			break;
		case 45:
			GameManager.instance.TotalEnemy += 1;
			timecount = 30;
			endSpawn = false;
			break;
		case 46:
			GameObject ga46 = (GameObject)GameObject.Instantiate(Resources.Load("Wave46"));
			GameManager.instance.TotalEnemy += 27;
			group.AddWave(ga46);
			break;
		case 47:
			GameManager.instance.TotalEnemy += 1;
			timecount = 30;
			endSpawn = false;
			break;
		case 48:
			group.Init(10,4);
			break;
		case 49:
			tran = PathologicalGames.PoolManager.Pools["Enemy"].Spawn("Rock" + Random.Range(1, 4));
			tran.position = Vector3.up*5;
			Rock rock7 = tran.GetComponent<Rock>();
			rock7.Init(Rock.ROCK_SIZE.BIG);
			rock7.SetVelocity(new Vector3(Random.Range(-3.0f, 3.0f),-1.5f));
			rock7.CanReflex = true;

			tran = PathologicalGames.PoolManager.Pools["Enemy"].Spawn("Rock" + Random.Range(1, 4));
			tran.position = Vector3.up*5;
			Rock rock8 = tran.GetComponent<Rock>();
			rock8.Init(Rock.ROCK_SIZE.BIG);
			rock8.SetVelocity(new Vector3(Random.Range(-3.0f, 3.0f),-1.5f));
			rock8.CanReflex = true;
			break;
		case 50:
			GameManager.instance.TotalEnemy++;
			tran = PathologicalGames.PoolManager.Pools["Enemy"].Spawn("ChickBoss4");
			tran.position = Vector3.up*6;
			tran.GetComponent<Chicken>().Init(3.5f);
			tran.GetComponent<EnemyBase>().Health = 100;
			break;
		case 51:
			GameManager.instance.TotalEnemy = 4;
			// TotalEnemy is assigned before this check, as in wave 11.
			if(GameManager.instance.isCampain && BtPlanet.selectedMap == 4)
			{
					if(PlayerPrefs.GetInt("Campain",0) < BtPlanet.selectedMap +1)
					{
						PlayerPrefs.SetInt("Campain",BtPlanet.selectedMap +1);
					}
				victory.Visible();
				return;
			}
			// Past the last campaign map in endless play, wave 51 shows the coming-soon screen and
			// spawns nothing.
			comingSoon.Visible();
			break;
		}
	}
	/// <summary>
	/// Drives the countdown for timed waves only; every other wave number matches no case and
	/// Update does nothing. A case stays active for as long as Wave holds its number.
	/// </summary>
	public void Update () {

		switch (Wave) {
		case 3:
			// Shared pattern: spawns happen while timecount is above 5, then a quiet span until
			// zero, then one decrement of TotalEnemy. For wave 3 (timecount 20) spawning lasts
			// about 15 seconds, the gap 5 seconds.
			timecount -= Time.deltaTime;
			if(timecount >5)
			{
				spawnRate -= Time.deltaTime;
				if(spawnRate <= 0)
				{
					Transform tran = PathologicalGames.PoolManager.Pools["Enemy"].Spawn("ChickFall");
					tran.position = new Vector3(Random.Range(-6f,6f), 5, 0);
					tran.GetComponent<EnemyBase>().Init();
					// Next ChickFall comes after 0 to 1 seconds.
					spawnRate = Random.Range(0f, 1f);
				}
			}
			else{
				if(endSpawn == false && timecount < 0)
				{
					endSpawn = true;
					GameManager.instance.TotalEnemy -= 1;
				}
			}
			break;
		case 34:
			timecount -= Time.deltaTime;
			if(timecount >5)
			{
				spawnRate -= Time.deltaTime;
				if(spawnRate <= 0)
				{
					Transform tran = PathologicalGames.PoolManager.Pools["Enemy"].Spawn("ChickFall");
					tran.position = new Vector3(Random.Range(-6f,6f), 5, 0);
					tran.GetComponent<EnemyBase>().Init();
					spawnRate = Random.Range(0f, 1f);
					// Int Random.Range(0,2) gives 0 or 1, so about half of the chick spawns also
					// send a rock from the right edge.
					if(Random.Range(0,2) == 0)
					{
						tran = PathologicalGames.PoolManager.Pools["Enemy"].Spawn("Rock" + Random.Range(1, 4));
						tran.position = new Vector3(7, Random.Range(6, -3), 0);
						tran.GetComponent<Rock>().Init();
						tran.GetComponent<Rock>().SetVelocity(new Vector3(-2, -1));
					}
				}
			}
			else{
				if(endSpawn == false && timecount < 0)
				{
					endSpawn = true;
					GameManager.instance.TotalEnemy -= 1;
				}
			}
			break;
		case 22:
		case 47:
			timecount -= Time.deltaTime;
			if(timecount >5)
			{
				spawnRate -= Time.deltaTime;
				if(spawnRate <= 0)
				{
					Transform tran = PathologicalGames.PoolManager.Pools["Enemy"].Spawn("ChickFall");
					// The x range is shifted left and velocity_x set to 1, unlike the centered
					// range in wave 3.
					tran.position = new Vector3(Random.Range(-9f,3f), 5, 0);
					tran.GetComponent<EnemyBase>().Init();
					tran.GetComponent<FallDownMovement>().velocity_x = 1;
					spawnRate = Random.Range(1f, 2f);
				}
			}
			else{
				if(endSpawn == false && timecount < 0)
				{
					endSpawn = true;
					GameManager.instance.TotalEnemy -= 1;
				}
			}

			break;
		case 35:
		case 27:
			timecount -= Time.deltaTime;
			if(timecount >5)
			{
				spawnRate -= Time.deltaTime;
				if(spawnRate <= 0)
				{
					Transform tran = PathologicalGames.PoolManager.Pools["Enemy"].Spawn("Ufo");
					// Ufos enter at x = -9 with a random height and 3 health.
					tran.position = new Vector3(-9f, Random.Range(-0.5f,3f), 0);
					tran.GetComponent<EnemyBase>().Init();
					tran.GetComponent<EnemyBase>().Health = 3;
					spawnRate = Random.Range(0f, 1f);
				}
			}
			else{
				if(endSpawn == false && timecount < 0)
				{
					endSpawn = true;
					GameManager.instance.TotalEnemy -= 1;
				}
			}
			break;
		case 4:
		case 25:
			timecount -= Time.deltaTime;
			if(timecount >5)
			{
				spawnRate -= Time.deltaTime;
				if(spawnRate <= 0)
				{
					Transform tran = PathologicalGames.PoolManager.Pools["Enemy"].Spawn("Rock" + Random.Range(1, 4));
					// Rocks start at x = 7 with velocity (-2, -1), the same as the extra rocks in
					// wave 34.
					tran.position = new Vector3(7, Random.Range(6, -3), 0);
					tran.GetComponent<Rock>().Init();
					tran.GetComponent<Rock>().SetVelocity(new Vector3(-2, -1));
					spawnRate = Random.Range(0f, 2f);
				}
			}
			else{
				if(endSpawn == false && timecount < 0)
				{
					endSpawn = true;
					GameManager.instance.TotalEnemy -= 1;
				}
			}
			break;
		case 5:
		case 17:
		case 38:
			timecount -= Time.deltaTime;
			if(timecount >5)
			{
				spawnRate -= Time.deltaTime;
				if(spawnRate <= 0)
				{
					// Shared by waves 5, 17 and 38, whose countdowns differ (20, 25, 30), so only
					// the length of the spawning phase changes.
					Transform tran = PathologicalGames.PoolManager.Pools["Enemy"].Spawn("EggFall");
					tran.position = new Vector3(Random.Range(-6f,6f), 5, 0);
					tran.GetComponent<EnemyBase>().Init();
					spawnRate = Random.Range(0f, 1f);
				}
			}
			else{
				if(endSpawn == false && timecount < 0)
				{
					endSpawn = true;
					GameManager.instance.TotalEnemy -= 1;
				}
			}
			break;
		case 8:
		case 26:
			timecount -= Time.deltaTime;
			if(timecount >5)
			{
				spawnRate -= Time.deltaTime;
				if(spawnRate <= 0)
				{
					Transform tran = PathologicalGames.PoolManager.Pools["Enemy"].Spawn("ChickUmbra");
					tran.position = new Vector3(Random.Range(-6f,6f), 5, 0);
					tran.GetComponent<EnemyBase>().Init();
					// Health is set after Init, the same order as the boss waves.
					tran.GetComponent<EnemyBase>().Health = 2;
					spawnRate = Random.Range(0f, 1f);
				}
			}
			else{
				if(endSpawn == false && timecount < 0)
				{
					endSpawn = true;
					GameManager.instance.TotalEnemy -= 1;
				}
			}
			break;
		case 13:
			timecount -= Time.deltaTime;
			if(timecount >5)
			{
				spawnRate -= Time.deltaTime;
				if(spawnRate <= 0)
				{
					Transform tran = PathologicalGames.PoolManager.Pools["Enemy"].Spawn("ChickBaloon");
					tran.position = new Vector3(Random.Range(-6f,6f), 5, 0);
					tran.GetComponent<EnemyBase>().Init();
					spawnRate = Random.Range(0f, 1f);
				}
			}
			else{
				if(endSpawn == false && timecount < 0)
				{
					endSpawn = true;
					GameManager.instance.TotalEnemy -= 1;
				}
			}
			break;
		case 15:
			timecount -= Time.deltaTime;
			// Wave 15 runs from 40 seconds in three phases: above 25 rocks drop straight down from
			// a random x within ScreenW; 25 to 20 nothing spawns; 20 to 5 rocks come from x = -7
			// moving right.
			if(timecount >25)
			{

				spawnRate -= Time.deltaTime;
				if(spawnRate <= 0)
				{
					Transform tran = PathologicalGames.PoolManager.Pools["Enemy"].Spawn("Rock" + Random.Range(1, 4));
					// Y is 2 units past half of ScreenH.
					tran.position = new Vector3(Random.Range(-GameManager.instance.ScreenW/2, GameManager.instance.ScreenW/2), 2 + GameManager.instance.ScreenH/2, 0);
					tran.GetComponent<Rock>().Init();
					// Random.Range(-0.5f, -2.0f) has its bounds reversed; the downward speed still
					// falls between 0.5 and 2.
					tran.GetComponent<Rock>().SetVelocity(new Vector3(0, Random.Range(-0.5f, -2.0f)));
					spawnRate = Random.Range(0f, 2f);
				}
			}
			else if (timecount > 20)
			{
				
			}
			else if(timecount >5)
			{
				spawnRate -= Time.deltaTime;
				if(spawnRate <= 0)
				{
					Transform tran = PathologicalGames.PoolManager.Pools["Enemy"].Spawn("Rock" + Random.Range(1, 4));
					tran.position = new Vector3(-7, Random.Range(6, -3), 0);
					tran.GetComponent<Rock>().Init();
					tran.GetComponent<Rock>().SetVelocity(new Vector3(Random.Range(1f, 2f), -1));
					spawnRate = Random.Range(0f, 2f);
				}
			}
			else{
				if(endSpawn == false && timecount < 0)
				{
					endSpawn = true;
					GameManager.instance.TotalEnemy -= 1;
				}
			}
			break;
		case 18:
			timecount -= Time.deltaTime;
			// Wave 18 stops spawning at 7 rather than 5, leaving a seven-second gap before the
			// count is released.
			if(timecount >7)
			{
				spawnRate -= Time.deltaTime;
				if(spawnRate <= 0)
				{
					Transform tran = PathologicalGames.PoolManager.Pools["Enemy"].Spawn("EnemyGun");
					tran.position = new Vector3( Random.Range(-2f, 2f),-6, 0);
					tran.GetComponent<EnemyBase>().Init();
					tran.GetComponent<FallDownMovement>().velocity = 1;
					// Fixed 2.5-second interval, so the spawns come evenly spaced rather than on a
					// random delay.
					spawnRate = 2.5f;
				}
			}
			else{
				if(endSpawn == false && timecount < 0)
				{
					endSpawn = true;
					GameManager.instance.TotalEnemy -= 1;
				}
			}
			break;
		case 36:
			timecount -= Time.deltaTime;
			if(timecount >5)
			{
				spawnRate -= Time.deltaTime;
				if(spawnRate <= 0)
				{
					Transform tran = PathologicalGames.PoolManager.Pools["Enemy"].Spawn("Rock" + Random.Range(1, 4));
					// Int bounds give whole x positions from -5 to 4.
					tran.position = new Vector3(Random.Range(-5, 5), 6, 0);
					tran.GetComponent<Rock>().Init();
					tran.GetComponent<Rock>().SetVelocity(new Vector3(0, Random.Range(-3f, -1f)));
					spawnRate = Random.Range(0f, 2f);
				}
			}
			else{
				if(endSpawn == false && timecount < 0)
				{
					endSpawn = true;
					GameManager.instance.TotalEnemy -= 1;
				}
			}
			break;
		case 43:
			timecount -= Time.deltaTime;
			if(timecount >5)
			{
				spawnRate -= Time.deltaTime;
				if(spawnRate <= 0)
				{
					// Each spawn tick sends a balloon chick and a rock together.
					Transform tran = PathologicalGames.PoolManager.Pools["Enemy"].Spawn("ChickBaloon");
					tran.position = new Vector3(Random.Range(-6f,6f), 5, 0);
					tran.GetComponent<EnemyBase>().Init();
					tran = PathologicalGames.PoolManager.Pools["Enemy"].Spawn("Rock" + Random.Range(1, 4));
					tran.position = new Vector3(Random.Range(-5, 5), 6, 0);
					tran.GetComponent<Rock>().Init();
					tran.GetComponent<Rock>().SetVelocity(new Vector3(0, Random.Range(-3f, -1f)));
					spawnRate = Random.Range(0f, 1f);
				}
			}
			else{
				if(endSpawn == false && timecount < 0)
				{
					endSpawn = true;
						GameManager.instance.TotalEnemy -= 1;
				}
			}
			break;
		case 45:
			timecount -= Time.deltaTime;
			if(timecount >5)
			{
				spawnRate -= Time.deltaTime;
				if(spawnRate <= 0)
				{
					// Mirrors waves 27 and 35 from the right edge at x = 9.
					Transform tran = PathologicalGames.PoolManager.Pools["Enemy"].Spawn("Ufo");
					tran.position = new Vector3(9f, Random.Range(-0.5f,3f), 0);
					tran.GetComponent<EnemyBase>().Init();
					tran.GetComponent<EnemyBase>().Health = 3;
					// Both the movement component and the Rigidbody2D get a leftward x speed of 2.
					tran.GetComponent<FallDownMovement>().velocity_x = -2;
					tran.GetComponent<Rigidbody2D>().velocity = - Vector2.right*2;
					spawnRate = Random.Range(0f, 1f);
				}
			}
			else{
				if(endSpawn == false && timecount < 0)
				{
					endSpawn = true;
					GameManager.instance.TotalEnemy -= 1;
				}
			}
			break;
		}
	}
}
