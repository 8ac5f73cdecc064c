using UnityEngine;

/// <summary>
/// Game state shared between scenes and scripts.
/// </summary>
public static class Constants
{
	public static int Selected_Level;
	public static bool isTowelGiven;
	public static bool hiddenObjectCondition;
	public static bool IsFromCinematics;
	public static bool TableCondition1Completed;
	public static bool TableCondition2Completed;
	public static bool enemySound;
	public static GameObject key;
	public static int superMoveEnemyCount;
	public const string TANK3D_TAG_ENEMY = "Enemy";

	/// <summary>
	/// A TextMesh does not wrap, so line breaks are put at word gaps to keep each line within
	/// lineLength; a single longer word keeps a line of its own.
	/// </summary>
	public static string ResolveTextSize (string text, int lineLength)
	{
		string result = "";
		string line = "";
		foreach (string word in text.Split (' ')) {
			if (line.Length > 0 && line.Length + 1 + word.Length > lineLength) {
				result += line + "\n";
				line = "";
			}
			line += (line.Length > 0 ? " " : "") + word;
		}
		return result + line;
	}
}
