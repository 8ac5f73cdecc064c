using UnityEngine;

/// <summary>
/// Shows a used tray item in the scene and moves it where it is used.
/// </summary>
public class UseHiddenObjects : MonoBehaviour
{
	public GameObject[] items;

	public void UseObjects (TrayItems.objectType item, GameObject place, float time, Quaternion rotation)
	{
		foreach (GameObject itemObject in items) {
			if (itemObject.name == item.ToString ()) {
				itemObject.SetActive (true);
				itemObject.transform.rotation = rotation;
				LeanTween.move (itemObject, place.transform.position, time);
			}
		}
	}
}
