using UnityEngine;

/// <summary>
/// A rock moved by its Rigidbody2D. A stage's big rock counts itself; a reflecting rock bounces
/// off the screen's edges instead of leaving.
/// </summary>
public class Rock : EnemyBase {
	public enum ROCK_SIZE { BIG }
	public bool CanReflex;

	public new void Init(){
		base.Init();
		CanReflex = false;
	}

	public void Init(ROCK_SIZE size){
		Init();
		counted = true;
		GameManager.instance.TotalEnemy++;
	}

	public void SetVelocity(Vector3 velocity){
		GetComponent<Rigidbody2D>().velocity = velocity;
	}

	void Update(){
		if(CanReflex)
		{
			Vector3 p = transform.position;
			Vector2 v = GetComponent<Rigidbody2D>().velocity;
			// Only a rock moving outwards turns, so one past an edge doesn't flip every frame.
			if(Mathf.Abs(p.x) > GameManager.instance.ScreenW/2 && p.x*v.x > 0) v.x = -v.x;
			if(Mathf.Abs(p.y) > GameManager.instance.ScreenH/2 && p.y*v.y > 0) v.y = -v.y;
			GetComponent<Rigidbody2D>().velocity = v;
		}
	}
}
