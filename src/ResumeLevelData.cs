/*
 * Serializable record pairing a level number with the tray item types to restore for it.
 */
using UnityEngine;

[System.Serializable]
public class ResumeLevelData
{
	public int levelNumber;
	public TrayItems.objectType[] Items;
}
