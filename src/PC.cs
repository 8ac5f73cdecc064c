/*
 * Using the required item on the PC disables its collider, takes the item, removes the PC's info
 * entry and blinks RoomNumber. Above defaultLevelNumber the number is simply shown 2.5 seconds
 * after Start.
 */
using UnityEngine;
using System.Collections;

public class PC : ObjectIdentifier {
	public GameObject RoomNumber;

	public override void performObjectAction()
	{
		if (UITray.selectedItem == conditionObject) {
			gameObject.GetComponent<BoxCollider> ().enabled = false;
			HiddenObjectManager.instance.RemovePlayerObject (conditionObject,true);
			GameObject.FindGameObjectWithTag ("InfoList").GetComponent<InfoMessageList> ().RemoveItem (type);
			StartCoroutine (showCode ());
		} else
			ShowMessage ();
	}

	private IEnumerator showCode()
	{
		// Five on/off cycles of 0.25 seconds each blink for 2.5 seconds, then RoomNumber is left
		// visible.
		int blinkCount = 5;
		for (int i = 0; i < blinkCount; i++) {
			RoomNumber.SetActive (true);
			yield return new WaitForSeconds (.25f);
			RoomNumber.SetActive (false);
			yield return new WaitForSeconds (.25f);
		}
		RoomNumber.SetActive (true);
		yield return new WaitForSeconds (.25f);
	}
	void Start ()
	{
		if (Constants.Selected_Level > defaultLevelNumber && gameObject.CompareTag ("ObjectAction")) {
			Invoke ("DefaultAction", 2.5f);
		}
	}

	void DefaultAction ()
	{
		RoomNumber.SetActive (true);
	}
}
