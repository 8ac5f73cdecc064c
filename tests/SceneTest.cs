using UnityEngine;
using Xunit;

// The engine stand-in and the game's state are static: one test at a time.
[assembly: CollectionBehavior (DisableTestParallelization = true)]

/// <summary>
/// Each test starts on an empty scene with the game's static state set back, and builds its
/// objects as a scene would: objects, components, inspector fields.
/// </summary>
public abstract class SceneTest
{
	protected TrayItems tray;
	protected InfoMessageList infoList;

	protected SceneTest ()
	{
		Engine.Reset ();
		PlayerPrefs.SetInt ("EnterCodeTutorial", 0);
		Constants.Selected_Level = 1;
		Constants.isTowelGiven = Constants.hiddenObjectCondition = Constants.IsFromCinematics = Constants.enemySound = false;
		Constants.superMoveEnemyCount = 0;
		Level4Scenario.scnarioSteps = Level4Scenario.temp = Level4EnterCodeTutorial.steps = 0;
		ArrowGuiding.cam = null;
	}

	protected static T Add<T> (string name, string tag = "Untagged") where T : Component, new()
	{
		return new GameObject (name) { tag = tag }.AddComponent<T> ();
	}

	protected static GameObject At (float x, float y, float z)
	{
		GameObject point = new GameObject ("Point");
		point.transform.position = new Vector3 (x, y, z);
		return point;
	}

	/// <summary>The tray with its manager and hidden tutorial text, and the "InfoList" object.</summary>
	protected void Level (params ObjectIdentifier.objectType[] toDealWith)
	{
		tray = Add<TrayItems> ("Tray");
		tray.tutorialMsg = new GameObject ("TutorialMsg");
		tray.tutorialMsg.AddComponent<TextMesh> ();
		tray.tutorialMsg.SetActive (false);
		tray.gameObject.AddComponent<HiddenObjectManager> ().tray = tray;
		infoList = Add<InfoMessageList> ("InfoList", "InfoList");
		infoList.items.AddRange (toDealWith);
	}

	protected T Action<T> (ObjectIdentifier.objectType type, TrayItems.objectType condition) where T : ObjectIdentifier, new()
	{
		T action = Add<T> (type.ToString (), "ObjectAction");
		action.type = type;
		action.conditionObject = condition;
		action.UITray = tray;
		action.Message = "Find the " + condition;
		return action;
	}

	protected void Select (TrayItems.objectType item)
	{
		tray.items.Add (item);
		tray.selectedItem = item;
	}

	protected void AssertNear (Vector3 expected, Vector3 actual)
	{
		Assert.True (Vector3.Distance (expected, actual) < 0.01f, expected + " expected, was " + actual);
	}
}
