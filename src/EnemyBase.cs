using UnityEngine;

/// <summary>
/// An enemy's health and life. At 0 health it dies: it goes inactive, so its pool can reuse it,
/// and if its stage counted it, it takes one off TotalEnemy.
/// </summary>
public class EnemyBase : MonoBehaviour {
	// The prefab's health, which Init gives back.
	public int maxHealth = 1;
	protected bool counted;

	int health;
	public int Health{
		set{
			health = value;
			if(health <= 0)
			{
				gameObject.SetActive(false);
				if(counted)
				{
					GameManager.instance.TotalEnemy--;
				}
			}
		}
		get{
			return health;
		}
	}

	/// <summary>
	/// Readies a pooled enemy for a new life. An enemy readied only here is not counted.
	/// </summary>
	public void Init(){
		health = maxHealth;
		counted = false;
	}
}
