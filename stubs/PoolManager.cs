// Small working replacement for the PoolManager pooling library: a pool spawns active copies of
// its prefabs, reusing an inactive copy where there is one.
using System.Collections.Generic;
using UnityEngine;

namespace PathologicalGames {
	public static class PoolManager {
		public static readonly Dictionary<string, SpawnPool> Pools = new Dictionary<string, SpawnPool>();
	}

	public class SpawnPool {
		readonly Dictionary<string, GameObject> prefabs = new Dictionary<string, GameObject>();
		readonly List<GameObject> copies = new List<GameObject>();

		public void Add(GameObject prefab){ prefabs[prefab.name] = prefab; }

		public Transform Spawn(string prefabName){
			GameObject copy = copies.Find(c => c.name == prefabName && !c.activeSelf);
			if(copy == null)
			{
				copy = (GameObject)Object.Instantiate(prefabs[prefabName]);
				copies.Add(copy);
			}
			copy.SetActive(true);
			return copy.transform;
		}
	}
}
