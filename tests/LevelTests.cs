using System.Linq;
using UnityEngine;
using Xunit;

public class LevelTests : SceneTest
{
	[Fact]
	public void PoliceChaseThePlayerPlayTheHoldSoundOnceAndArrest ()
	{
		StickmanPoliceManArrest police = Add<StickmanPoliceManArrest> ("Police");
		police.target = At (0, 0, 4).transform;
		police.holdSound = new AudioClip { name = "Hold" };
		police.gameObject.AddComponent<NavMeshAgent> ().enabled = false;
		police.gameObject.AddComponent<Animator> ();
		police.gameObject.AddComponent<AudioSource> ();
		EnemyPetrol patrol = police.gameObject.AddComponent<EnemyPetrol> ();
		AIController ai = police.gameObject.AddComponent<AIController> ();
		Engine.Step ();

		police.StartRunning ();
		police.startFollow = true;
		Engine.Run (5);

		Assert.False (patrol.enabled || ai.enabled);
		Assert.Equal (new[] { police.holdSound }, police.gameObject.GetComponent<AudioSource> ().played);
		Assert.False (police.startFollow);
		Assert.Equal (1, Constants.superMoveEnemyCount);
		Assert.Equal (0f, police.gameObject.GetComponent<Animator> ().GetFloat ("Translate"));
	}

	Level4Scenario scenario;
	GameObject switchPoint;

	void Walkthrough (int level)
	{
		Constants.Selected_Level = level;
		scenario = Add<Level4Scenario> ("Player");
		scenario.levelColliders = new[] { new GameObject ("C0"), new GameObject ("C1"), new GameObject ("C2"), new GameObject ("C3") };
		scenario.guidedArrows = new[] { new GameObject ("A0"), new GameObject ("A1"), new GameObject ("A2") };
		foreach (GameObject obj in scenario.levelColliders.Concat (scenario.guidedArrows))
			obj.SetActive (false);
		scenario.cam = At (0, 1, -5);
		scenario.camReset = new GameObject ("CamReset");
		scenario.prisoner1 = At (5, 1, 0);
		scenario.controller = Add<Controller3DExample> ("Joystick");
		scenario.text = Add<TextMesh> ("Text");
		scenario.msg = new[] { "Look around", "Your cell mate", "Walk to the wall and switch the camera to see the guard", "Take the tape" };
		scenario.textParent = Add<AnimateTweenUsingPositionArray> ("TextParent");
		scenario.textParent.positions = new[] { At (0, 0, 0), At (0, -5, 0) };
		switchPoint = new GameObject ("SwitchCam") { tag = "switchCam" };
	}

	[Fact]
	public void Level4WalkthroughFollowsTheScenarioSteps ()
	{
		Walkthrough (4);
		Engine.Run (1.1f);
		Assert.True (scenario.levelColliders [0].activeSelf && scenario.guidedArrows [0].activeSelf);
		Assert.False (switchPoint.activeSelf);

		Level4Scenario.scnarioSteps = 1;
		Engine.Run (0.6f);
		Assert.False (scenario.levelColliders [0].activeSelf);
		Assert.True (scenario.levelColliders [1].activeSelf && scenario.controller.JamJoystick);
		Assert.Equal ("Look around", scenario.text.text);
		AssertNear (Vector3.zero, scenario.textParent.transform.position);
		Engine.Run (3.5f);
		Assert.Equal ("Your cell mate", scenario.text.text);
		Assert.True (scenario.guidedArrows [1].activeSelf && !scenario.guidedArrows [0].activeSelf);
		Engine.Run (4);
		// At the prisoner, the zoom-out just begun.
		Assert.InRange (Vector3.Distance (scenario.prisoner1.transform.position, scenario.cam.transform.position), 0, 0.2f);
		Engine.Run (4.1f);
		AssertNear (new Vector3 (0, 1, -5), scenario.cam.transform.position);
		Assert.False (scenario.controller.JamJoystick);

		Level4Scenario.scnarioSteps = 2;
		Engine.Run (12.2f);
		Assert.True (scenario.levelColliders [2].activeSelf && switchPoint.activeSelf);
		Assert.Equal (100f, scenario.cam.transform.eulerAngles.y, 2);
		Assert.Equal (new[] { switchPoint }, ArrowGuiding.cam);
		Assert.Equal ("Switch Camera and Enter code", scenario.text.text);
		Assert.Equal (1, Level4EnterCodeTutorial.steps);

		Level4Scenario.temp = 3;
		Engine.Step ();
		Assert.True (scenario.levelColliders [3].activeSelf && !scenario.levelColliders [2].activeSelf);
		Level4Scenario.scnarioSteps = 3;
		Constants.isTowelGiven = true;
		Engine.Step ();
		Assert.False (scenario.levelColliders [3].activeSelf);
		Assert.True (scenario.guidedArrows [2].activeSelf && !scenario.guidedArrows [1].activeSelf);

		scenario.gameObject.SendMessage ("OnTriggerEnter", Add<Collider> ("Tape", "getTapeRecorder"));
		Assert.Equal ("Take the tape", scenario.text.text);
		Assert.True (scenario.controller.JamJoystick);
		Engine.Run (3.1f);
		Assert.False (scenario.controller.JamJoystick);
	}

	[Fact]
	public void Level4WalkthroughStaysOffElsewhereAndOnceTheTutorialIsDone ()
	{
		Walkthrough (3);
		Engine.Run (1.1f);
		Assert.False (scenario.guidedArrows [0].activeSelf);
		Assert.True (switchPoint.activeSelf);

		Engine.Reset ();
		PlayerPrefs.SetInt ("EnterCodeTutorial", 1);
		Walkthrough (4);
		Engine.Run (1.1f);
		Assert.False (scenario.guidedArrows [0].activeSelf);
		Assert.True (switchPoint.activeSelf);
	}

	[Fact]
	public void TextIsBrokenAtWordGapsToFitItsLines ()
	{
		Assert.Equal ("Find the key", Constants.ResolveTextSize ("Find the key", 40));
		Assert.Equal ("one two\nthree\nfour", Constants.ResolveTextSize ("one two three four", 9));
	}

	[Fact]
	public void CrossingACameraLightSoundsTheAlarmAndRousesTheEnemies ()
	{
		PlayerEscapeCinematic player = Add<PlayerEscapeCinematic> ("Player");
		AudioSource speaker = player.gameObject.AddComponent<AudioSource> ();
		player.alarmSound = new AudioClip { name = "Alarm" };
		player.alarm2 = new AudioClip { name = "Alarm2" };
		AIController enemy = Add<AIController> ("Guard", "Enemy");
		AttackAnimationEventReciever attack = enemy.gameObject.AddComponent<AttackAnimationEventReciever> ();
		attack.weapon = Add<UMJDemo_Weapon> ("Baton");
		Collider light = Add<Collider> ("Light", "CCTVLight");
		Engine.Step ();
		Assert.True (Constants.IsFromCinematics);

		player.gameObject.SendMessage ("OnTriggerEnter", light);
		Engine.Run (3);
		player.gameObject.SendMessage ("OnTriggerEnter", light);
		Engine.Run (4.1f);
		player.gameObject.SendMessage ("OnTriggerEnter", light);

		Assert.Equal (new[] { "Alarm", "Alarm2", "Alarm", "Alarm", "Alarm2" }, speaker.played.Select (clip => clip.name));
		Assert.Equal (50f, enemy.runThreshold);
		Assert.Equal (20f, attack.weapon.hitDamage);
	}

	[Fact]
	public void PopUpShowsTheTextItIsSent ()
	{
		PopUpMessage popUp = Add<PopUpMessage> ("PopUp");
		popUp.PopUpText = popUp.gameObject.AddComponent<UnityEngine.UI.Text> ();
		popUp.gameObject.SendMessage ("setText", "Level complete");

		Assert.Equal ("Level complete", popUp.PopUpText.text);
	}
}
