/*
 * Using the mug from the tray on this door removes the mug from the player and throws it to
 * MugThrowPosition. It also sets the hidden-object condition and removes the door's info entry. In
 * levels above defaultLevelNumber, an ObjectAction-tagged door places the mug automatically after
 * 1.5 seconds.
 */
using UnityEngine;

public class MugDoor : ObjectIdentifier
{
	bool MugDoorOponed;
	public GameObject MugThrowPosition;

	public override void performObjectAction()
	{
		// MugDoorOponed stops a second use. Later attempts only show the message.
		if (UITray.selectedItem == conditionObject && !MugDoorOponed) {
			HiddenObjectManager.instance.RemovePlayerObject (TrayItems.objectType.Mug,true);
			hiddenObjects.UseObjects (TrayItems.objectType.Mug, MugThrowPosition, 0.5f, MugThrowPosition.transform.rotation);
			MugDoorOponed = true;
			Constants.hiddenObjectCondition = true;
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
		hiddenObjects.UseObjects (TrayItems.objectType.Mug, MugThrowPosition, 0.01f, MugThrowPosition.transform.rotation);
	}

	void Update ()
	{
	
	}
}
