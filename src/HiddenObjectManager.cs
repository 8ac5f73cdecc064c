using UnityEngine;

/// <summary>
/// Puts found items into the tray and takes used ones out.
/// </summary>
public class HiddenObjectManager : MonoBehaviour
{
	public static HiddenObjectManager instance;
	public TrayItems tray;

	void Awake ()
	{
		instance = this;
	}

	public void ShowInUI (GameObject picked)
	{
		string typeName = picked.GetComponent<ObjectIdentifier> ().type.ToString ();
		ShowInUIResumeGame ((TrayItems.objectType)System.Enum.Parse (typeof(TrayItems.objectType), typeName));
	}

	public void ShowInUIResumeGame (TrayItems.objectType item)
	{
		tray.items.Add (item);
	}

	public void RemovePlayerObject (TrayItems.objectType item, bool deselect)
	{
		tray.items.Remove (item);
		if (deselect)
			tray.selectedItem = TrayItems.objectType.None;
	}
}
