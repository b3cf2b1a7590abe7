/*
 * Shows the splash scene for four seconds, then loads the Menu scene.
 */
using UnityEngine;

public class Splash : MonoBehaviour {
	private static int countPlay = 0;
    // Use this for initialization
    void Start()
    {
        Invoke("NextLevel", 4);
    }
    void NextLevel()
    {
        Application.LoadLevel("Menu");
    }
}
