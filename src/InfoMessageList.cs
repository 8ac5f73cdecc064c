using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// The objects of the level still to deal with.
/// </summary>
public class InfoMessageList : MonoBehaviour
{
	public List<ObjectIdentifier.objectType> items = new List<ObjectIdentifier.objectType> ();

	public void RemoveItem (ObjectIdentifier.objectType item)
	{
		items.Remove (item);
	}
}
