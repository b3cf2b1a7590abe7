using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

// The engine stand-in's state is static.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Each test lays out its scene as the example does and runs frames on the stand-in's loop.
public class GameTests {

	/// <summary>
	/// LoadLevel calls levelLayout with no null check, so it must be set before any test loads a
	/// scene.
	/// </summary>
	static GameTests(){
		Application.levelLayout = Scenes.LayOut;
	}

	/// <summary>
	/// Both statics are set before the load because LayOut copies campaign into the new
	/// GameManager. The first wave is not sent here but on the next frame, when GameManager's Start
	/// runs.
	/// </summary>
	static WaveManager StartGame(bool campaign, int planet){
		Scenes.campaign = campaign;
		BtPlanet.selectedMap = planet;
		Application.LoadLevel("Game");
		return WaveManager.instance;
	}

	// Frames with the example's player hitting every enemy on screen.
	static void PlayUntil(System.Func<bool> done){
		// 60000 frames of 1/30 s cap a run at 2000 s of game time, so a goal that is never reached
		// fails the assert instead of hanging.
		for(int i = 0; i < 60000 && !done(); i++) Scenes.Play();
		Assert.True(done());
	}

	// Frames with nobody playing.
	static void Wait(float seconds){
		for(float end = Time.time + seconds; Time.time < end;) Engine.Frame(Scenes.frame);
	}

	// What the audio library was asked for, a line a call.
	static string[] Audio(System.Action act){
		TextWriter console = System.Console.Out;
		StringWriter output = new StringWriter();
		System.Console.SetOut(output);
		try { act(); } finally { System.Console.SetOut(console); }
		return output.ToString().Split('\n', System.StringSplitOptions.RemoveEmptyEntries);
	}

	static int TotalEnemy { get { return GameManager.instance.TotalEnemy; } }

	[Fact]
	public void SplashLoadsTheMenuAfterFourSeconds(){
		Application.LoadLevel("Splash");
		Wait(3.9f);
		Assert.Equal("Splash", Application.loadedLevelName);
		Wait(0.2f);
		Assert.Equal("Menu", Application.loadedLevelName);
	}

	[Fact]
	public void SoundSwitchIsKeptInPlayerPrefsAndPlaysTheSceneMusic(){
		Application.LoadLevel("Menu");
		SoundManager sound = SoundManager.instance;
		// Whatever state earlier tests left, this ends with sound off; its output is discarded.
		Audio(() => { if(sound.SwitchSound()) sound.SwitchSound(); });
		Assert.Equal(0, PlayerPrefs.GetInt("sound", 1));
		Assert.Equal(new[] { "MasterAudio.PlaySound menu" }, Audio(() => Assert.True(sound.SwitchSound())));
		Assert.Equal(1, PlayerPrefs.GetInt("sound", 0));
		StartGame(false, 0);
		// The menu's SoundManager must outlive the load into Game rather than be replaced.
		Assert.Same(sound, SoundManager.instance);
		Assert.Equal(new[] { "MasterAudio.StopEverything", "MasterAudio.PlaySound battle" },
			Audio(() => { Assert.False(sound.SwitchSound()); Assert.True(sound.SwitchSound()); }));
	}

	[Fact]
	public void SoundGroupsPlayAndStopOnlyWhileSoundIsOn(){
		SoundManager sound = SoundManager.instance;
		Audio(() => { if(!sound.SwitchSound()) sound.SwitchSound(); });
		Assert.Equal(new[] { "MasterAudio.PlaySound shot", "MasterAudio.StopAllOfSound shot", "MasterAudio.PauseEverything", "MasterAudio.ResumeAllPlaylists" },
			Audio(() => { sound.PlaySound("shot"); sound.StopSound("shot"); SoundManager.PauseSound(); SoundManager.ResumeSound(); }));
		Audio(() => sound.SwitchSound());
		Assert.Empty(Audio(() => { sound.PlaySound("shot"); sound.StopSound("shot"); }));
	}

	[Fact]
	public void TheLabelShowsTheWaveAndOnlyTheEndlessRunAsksForARatingAtWave11(){
		WaveManager waves = StartGame(false, 0);
		PlayUntil(() => waves.Wave == 10);
		Assert.Equal("Wave 10", waves.waveTxt.text);
		Assert.False(waves.rate.gameObject.activeSelf);
		PlayUntil(() => waves.Wave == 11);
		Assert.True(waves.rate.gameObject.activeSelf);

		// Waves are numbered across planets, planet p holding waves 10p+1 to 10p+10, while the
		// label counts from the planet's first stage: planet 1 starts at wave 11, shown as "Wave
		// 1".
		waves = StartGame(true, 1);
		PlayUntil(() => waves.Wave == 11);
		Assert.Equal("Wave 1", waves.waveTxt.text);
		Assert.False(waves.rate.gameObject.activeSelf);
	}

	[Fact]
	public void WhenAStageIsClearedTheBackgroundMovesOnAndTheNextSpawnsTwoSecondsLater(){
		WaveManager waves = StartGame(false, 0);
		Wait(2.1f);
		Assert.Equal(1, TotalEnemy);
		float y = waves.bg.transform.position.y;
		Wait(0.5f);
		float slow = y - waves.bg.transform.position.y;
		Object.FindObjectOfType<Chicken>().Health = 0;
		y = waves.bg.transform.position.y;
		Wait(0.5f);
		// At 0.5 units a second the background moves 0.25 in half a second; in the 2 fast seconds
		// after the clear it moves four times that.
		Assert.True(y - waves.bg.transform.position.y > 2 * slow);
		Wait(1.4f);
		Assert.Equal("Wave 1", waves.waveTxt.text);
		Wait(0.2f);
		Assert.Equal("Wave 2", waves.waveTxt.text);
		Assert.Equal(24, TotalEnemy);
		Assert.Equal(24, Object.FindObjectsOfType<Chicken>().Length);
	}

	[Fact]
	public void ATimedStageSpawnsWhileItsTimerRunsThenReleasesItsCountOnceAndClears(){
		WaveManager waves = StartGame(false, 0);
		PlayUntil(() => waves.Wave == 3);
		Wait(15.2f);
		int spawned = Object.FindObjectsOfType<EnemyBase>().Length;
		Assert.True(spawned > 10);
		// The stage holds one count while its timer runs. Later the unchanged enemy total shows
		// spawning stopped, and the count staying 0 shows it was released once.
		Assert.Equal(1, TotalEnemy);
		Wait(5.2f);
		Assert.Equal(spawned, Object.FindObjectsOfType<EnemyBase>().Length);
		Assert.Equal(0, TotalEnemy);
		Wait(1.2f);
		Assert.Equal(0, TotalEnemy);
		Wait(0.5f);
		Assert.Equal(4, waves.Wave);
		Assert.Equal(1, TotalEnemy);
	}

	[Fact]
	public void TheCampaignPlaysThePlanetsTenStagesThenSavesProgressThatNeverDrops(){
		// Finishing planet 4 saves 5; finishing planet 0 afterwards leaves it at 5.
		PlayerPrefs.SetInt("Campain", 0);
		WaveManager waves = StartGame(true, 4);
		PlayUntil(() => waves.Wave == 41);
		Assert.Equal("Wave 1", waves.waveTxt.text);
		PlayUntil(() => waves.victory.gameObject.activeSelf);
		Assert.Equal(51, waves.Wave);
		Assert.False(waves.comingSoon.gameObject.activeSelf);
		Assert.Equal(5, PlayerPrefs.GetInt("Campain", 0));

		waves = StartGame(true, 0);
		PlayUntil(() => waves.victory.gameObject.activeSelf);
		Assert.Equal(11, waves.Wave);
		Assert.Equal(5, PlayerPrefs.GetInt("Campain", 0));
	}

	[Fact]
	public void TheEndlessRunEndsAtWave51WithComingSoon(){
		WaveManager waves = StartGame(false, 0);
		PlayUntil(() => waves.comingSoon.gameObject.activeSelf);
		Assert.Equal(51, waves.Wave);
		Assert.False(waves.victory.gameObject.activeSelf);
	}

	[Fact]
	public void CountedDeathsLowerTheCountFallingOnesDoNotAndABigRockCountsItselfAndStaysOnScreen(){
		WaveManager waves = StartGame(false, 0);
		PlayUntil(() => waves.Wave == 2);
		Object.FindObjectOfType<Chicken>().Health = 0;
		Assert.Equal(23, TotalEnemy);

		PlayUntil(() => waves.Wave == 3);
		Wait(1);
		Object.FindObjectOfType<EnemyBase>().Health = 0;
		// Wave 3's enemies are not counted, so the 1 its timer holds stays.
		Assert.Equal(1, TotalEnemy);

		PlayUntil(() => waves.Wave == 9);
		Assert.Equal(1, TotalEnemy);
		Rock rock = Object.FindObjectsOfType<Rock>().Single(r => r.CanReflex);
		Wait(30);
		// The bounds allow a margin beyond the screen's half sizes, 8 and 6, because a rock turns
		// only once it is past an edge and still moving outwards.
		Assert.True(Mathf.Abs(rock.transform.position.y) < 7 && Mathf.Abs(rock.transform.position.x) < 9);
		rock.Health = 0;
		Assert.Equal(0, TotalEnemy);
	}
}
