// Stand-in for the UI library's label (NGUI's UILabel): a component that holds its text and
// draws nothing.
using UnityEngine;

public class UILabel : MonoBehaviour {
	public string text;
}
