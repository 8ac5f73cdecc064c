/*
 * Destroys the poster when it is acted on. Above defaultLevelNumber, an ObjectAction-tagged poster
 * is destroyed 1.5 seconds after Start.
 */
using UnityEngine;

public class Poster : ObjectIdentifier {

	public override void performObjectAction()
	{
		Destroy (gameObject);
	}
	void Start ()
	{		
		if (Constants.Selected_Level > defaultLevelNumber && gameObject.CompareTag ("ObjectAction")) {
			Invoke ("DefaultAction", 1.5f);												
		}
	}

	void DefaultAction()
	{
		Destroy (gameObject);
	}

}
