/*
 * Opens this door when the required tray item is used on it. It frees the physics, turns the door
 * toward doorAngle, disables its collider and takes the item. Above defaultLevelNumber it snaps
 * open on its own.
 */
using UnityEngine;

public class OpenDoor : ObjectIdentifier {
	public float doorAngle;

	public override void performObjectAction()
	{
		// startRotate stays true until the rotation comes within 1 degree of the target. A use
		// during the swing therefore shows the message.
		if (UITray.selectedItem == conditionObject && !startRotate) {
			startRotate = true;
			StartCoroutine (unlockDoor (gameObject, doorAngle));
			gameObject.GetComponent<BoxCollider> ().enabled = false;
			HiddenObjectManager.instance.RemovePlayerObject (conditionObject,true);
			GameObject.FindGameObjectWithTag ("InfoList").GetComponent<InfoMessageList> ().RemoveItem (type);
		} else
			ShowMessage ();
	}

	void Start ()
	{
		if (Constants.Selected_Level > defaultLevelNumber && gameObject.CompareTag ("ObjectAction")) {
			Invoke ("DefaultAction", 1.5f);
		}
	}

	void DefaultAction ()
	{
		StartCoroutine (unlockDoorDefault (gameObject));
	}
}
