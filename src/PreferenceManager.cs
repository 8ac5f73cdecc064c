using UnityEngine;

public static class PreferenceManager
{
	public static int getEnterCodeTutorial ()
	{
		return PlayerPrefs.GetInt ("EnterCodeTutorial", 0);
	}
}
