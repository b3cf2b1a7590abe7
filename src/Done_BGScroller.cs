using UnityEngine;

/// <summary>
/// The scrolling background. NextWave is its sign of a wave change: it scrolls faster for the 2
/// seconds until the next stage comes.
/// </summary>
public class Done_BGScroller : MonoBehaviour {
	public float scrollSpeed = 0.5f;
	public float tileSize = 20;
	float fastTime;
	float offset;

	public void NextWave(){
		fastTime = 2;
	}

	void Update(){
		fastTime -= Time.deltaTime;
		offset = (offset + scrollSpeed*(fastTime > 0 ? 4 : 1)*Time.deltaTime) % tileSize;
		transform.position = Vector3.up * -offset;
	}
}
