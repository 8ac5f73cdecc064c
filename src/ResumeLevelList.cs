/*
 * Two seconds after Start, restores tray items for a resumed game. It finds the data entry for the
 * nearest earlier level and shows each of that entry's items through manager.
 */
using UnityEngine;
using System.Collections;

public class ResumeLevelList : MonoBehaviour
{
	public HiddenObjectManager manager;
	public ResumeLevelData[] data;

	// Use this for initialization
	IEnumerator Start ()
	{
		yield return new WaitForSeconds(2);
		setResumeData();
	}

	public void setResumeData()
	{
		// The search starts one below the selected level and steps down to level 1. With level 5
		// selected and entries for levels 2 and 4, it picks 4. Among duplicates, the first in the
		// array wins. With no match, nothing is shown.
		int currntLevel = Constants.Selected_Level - 1;
		int dataIndex = -1;
		bool searching = true;
		while (currntLevel > 0 && searching) {
			for (int Index = 0; Index < data.Length && searching; Index++) {
				if (data [Index].levelNumber == currntLevel) {
					dataIndex = Index;
					searching = false;
				}
			}
			if (searching) {
				currntLevel--;
			}
		}
		if (dataIndex >= 0) {
			for (int Index = 0; Index < data [dataIndex].Items.Length; Index++) {
					manager.ShowInUIResumeGame (data [dataIndex].Items [Index]);
				}
		}
	}
}
