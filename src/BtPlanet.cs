using UnityEngine;

/// <summary>
/// A planet's button in the menu. selectedMap is the campaign's chosen planet (0, 1, 2, ...).
/// </summary>
public class BtPlanet : MonoBehaviour {
	public static int selectedMap;
}
