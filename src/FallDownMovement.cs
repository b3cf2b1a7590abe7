using UnityEngine;

/// <summary>
/// Moves its object each frame by velocity along y (upwards when positive, so a falling enemy's
/// prefab gives a negative one) and velocity_x along x.
/// </summary>
public class FallDownMovement : MonoBehaviour {
	public float velocity;
	public float velocity_x;

	void Update(){
		transform.position += new Vector3(velocity_x, velocity) * Time.deltaTime;
	}
}
