/*
 * Holds a UI Text and replaces its string through setText.
 */
using UnityEngine;
using UnityEngine.UI;

public class PopUpMessage : MonoBehaviour {

	public Text PopUpText;

	// Use this for initialization
	void Start () {
	
	}

	void setText(string txt)
	{
		PopUpText.text = txt;
	}
}
