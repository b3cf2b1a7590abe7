using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Sends chickens from the "Enemy" pool one after another along a path's points in index order,
/// round and round until they die. Each takes the given time for the path, and they leave at even
/// gaps, so the line fills it.
/// </summary>
public class ChickenPath : MonoBehaviour {
	Vector3[] points;
	int toSend;
	float speed;
	float gap;
	float nextSend;
	List<Transform> chickens = new List<Transform>();
	List<int> targets = new List<int>();

	public void Init(Vector3[] way, int count, float time){
		points = way;
		toSend = count;
		gap = time/count;
		nextSend = 0;
		float length = 0;
		for(int i = 1; i < way.Length; i++)
		{
			length += Vector3.Distance(way[i-1], way[i]);
		}
		speed = length/time;
	}

	void Update(){
		// A dead chicken goes back to its pool, which may hand it to another stage.
		for(int i = chickens.Count - 1; i >= 0; i--)
		{
			if(!chickens[i].gameObject.activeSelf)
			{
				chickens.RemoveAt(i);
				targets.RemoveAt(i);
			}
		}
		nextSend -= Time.deltaTime;
		if(toSend > 0 && nextSend <= 0)
		{
			Transform tran = PathologicalGames.PoolManager.Pools["Enemy"].Spawn("ChickRandom");
			tran.position = points[0];
			tran.GetComponent<Chicken>().Init();
			chickens.Add(tran);
			targets.Add(1);
			toSend--;
			nextSend = gap;
		}
		for(int i = 0; i < chickens.Count; i++)
		{
			if(Vector3.Distance(chickens[i].position, points[targets[i]]) <= speed*Time.deltaTime)
			{
				targets[i] = (targets[i] + 1) % points.Length;
			}
			chickens[i].position = Vector3.MoveTowards(chickens[i].position, points[targets[i]], speed*Time.deltaTime);
		}
	}
}
