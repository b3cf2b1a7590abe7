using UnityEngine;

/// <summary>
/// The Game scene's state: campaign or endless run, the screen's size in world units, and the
/// count of the current stage's enemies. When that count drops to 0 the stage is cleared and the
/// next wave is asked for.
/// </summary>
public class GameManager : MonoBehaviour {

	public static GameManager instance;
	public bool isCampain;
	public float ScreenW = 16;
	public float ScreenH = 12;

	int totalEnemy;
	public int TotalEnemy{
		set{
			totalEnemy = value;
			if(totalEnemy == 0)
			{
				WaveManager.instance.NextWave();
			}
		}
		get{
			return totalEnemy;
		}
	}

	void Awake(){
		instance = this;
	}

	// The first wave is sent the same way as every later one.
	void Start () {
		WaveManager.instance.NextWave();
	}
}
