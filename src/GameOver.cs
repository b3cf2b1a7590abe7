using UnityEngine;

/// <summary>
/// An end panel (victory, coming soon), hidden until Visible shows it.
/// </summary>
public class GameOver : MonoBehaviour {
	public void Visible(){
		gameObject.SetActive(true);
	}
}
