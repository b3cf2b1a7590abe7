using UnityEngine;

/// <summary>
/// The chickens a stage sends at once: a formation from the "Enemy" pool, which it counts itself,
/// or a wave prefab's chickens, which WaveManager counts.
/// </summary>
public class ChickenGroup : MonoBehaviour {

	public void Init(int columns, int rows){
		for(int i = 0; i < columns; i++)
		{
			for(int j = 0; j < rows; j++)
			{
				Transform tran = PathologicalGames.PoolManager.Pools["Enemy"].Spawn("ChickRandom");
				tran.position = new Vector3((i - (columns - 1)/2f)*1.5f, 4 - j*1.2f, 0);
				tran.GetComponent<Chicken>().Init();
			}
		}
		GameManager.instance.TotalEnemy += columns*rows;
	}

	public void AddWave(GameObject wave){
		wave.transform.parent = transform;
		foreach(Transform chicken in wave.transform)
		{
			chicken.GetComponent<Chicken>().Init();
		}
	}
}
