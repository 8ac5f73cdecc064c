using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// The tray of found items and the tutorial text shown above it.
/// </summary>
public class TrayItems : MonoBehaviour
{
	/// <summary>
	/// None is nothing selected; the rest are named as in ObjectIdentifier.objectType, so a picked
	/// object's type maps to its tray type by name.
	/// </summary>
	public enum objectType
	{
		None,
		Towel,
		Mug,
		ToiletPaper,
		Cassette,
		GasBottle,
		TapeRecorder,
		Batteries,
		ScrewDriver,
		Crowbar,
		Key,
		Ladder,
		Extinguisher,
		Glass,
		Brick,
		Calbe,
		Code,
		Pin,
		Lighter,
		Coins,
		Keycard,
		Chocolate,
		Wire,
		ChargingCable,
		Hanger,
		USB,
		Knife,
		NumberPlate,
		TeacherCard,
		CellPhone,
		DecryptionCode,
		LibraryCard
	}

	public objectType selectedItem;
	public List<objectType> items = new List<objectType> ();
	public GameObject tutorialMsg;

	public void ShowMessgae (string msg)
	{
		tutorialMsg.GetComponent<TextMesh> ().text = msg;
		tutorialMsg.SetActive (true);
	}
}
