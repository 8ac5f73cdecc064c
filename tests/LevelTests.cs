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
		Assert.True (Constants.superMoveEnemyCount > 0);
		Assert.Equal (0f, police.gameObject.GetComponent<Animator> ().GetFloat ("Translate"));
	}

	[Fact]
	public void ResumedLevelRestoresTheTrayAndTheSolvedObjects ()
	{
		Level ();
		Constants.Selected_Level = 43;
		ResumeLevelList resume = Add<ResumeLevelList> ("Resume");
		resume.manager = HiddenObjectManager.instance;
		resume.data = new[] {
			new ResumeLevelData { levelNumber = 41, Items = new[] { TrayItems.objectType.Key } },
			new ResumeLevelData { levelNumber = 42, Items = new[] { TrayItems.objectType.Mug, TrayItems.objectType.Knife } }
		};
		ObjectIdentifier pickup = Add<ObjectIdentifier> ("Knife", "ObjectPickUp");
		OpenDoor door = Action<OpenDoor> (ObjectIdentifier.objectType.KeyCardDoor, TrayItems.objectType.Keycard);
		door.gameObject.AddComponent<Rigidbody> ().constraints = RigidbodyConstraints.FreezeAll;
		PC pc = Action<PC> (ObjectIdentifier.objectType.PC, TrayItems.objectType.USB);
		pc.RoomNumber = new GameObject ("RoomNumber");
		pc.RoomNumber.SetActive (false);
		Sink sink = Action<Sink> (ObjectIdentifier.objectType.Sink, TrayItems.objectType.Crowbar);
		sink.slipDestinationPoint = At (3, 0, 0);
		Poster poster = Action<Poster> (ObjectIdentifier.objectType.Poster, TrayItems.objectType.None);

		Engine.Run (1.1f);
		Assert.False (pickup.gameObject);
		Engine.Run (1.5f);

		Assert.Equal (new[] { TrayItems.objectType.Mug, TrayItems.objectType.Knife }, tray.items);
		Assert.Equal (RigidbodyConstraints.None, door.gameObject.GetComponent<Rigidbody> ().constraints);
		Assert.Equal (90f, door.transform.eulerAngles.y);
		Assert.True (pc.RoomNumber.activeSelf);
		AssertNear (new Vector3 (3, 0, 0), sink.transform.position);
		Assert.False (poster.gameObject);
	}
}
