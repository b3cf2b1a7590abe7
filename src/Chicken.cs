using UnityEngine;

/// <summary>
/// A chicken. The stages count every chicken they ready, so its death lowers TotalEnemy.
/// </summary>
public class Chicken : EnemyBase {

	public new void Init(){
		base.Init();
		counted = true;
	}

	// Bosses come bigger: the number is their size.
	public void Init(float size){
		Init();
		transform.localScale = new Vector3(size, size, size);
	}
}
