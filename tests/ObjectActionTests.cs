using UnityEngine;
using Xunit;
using Type = ObjectIdentifier.objectType;
using Item = TrayItems.objectType;

public class ObjectActionTests : SceneTest
{
	MoveObjects Mover ()
	{
		MoveObjects mover = tray.gameObject.AddComponent<MoveObjects> ();
		mover.ScreenMidPoint = At (0, 2, 0);
		mover.followObject = At (-3, 0, 0);
		Engine.Step ();
		return mover;
	}

	GameObject Pickup (Type type)
	{
		ObjectIdentifier pickup = Add<ObjectIdentifier> (type.ToString (), "ObjectPickUp");
		pickup.type = type;
		pickup.Message = "A " + type;
		pickup.gameObject.AddComponent<ComponentScaleData> ();
		return pickup.gameObject;
	}

	Sink SinkScene ()
	{
		Level (Type.Sink);
		Sink sink = Action<Sink> (Type.Sink, Item.Crowbar);
		sink.slipDestinationPoint = At (2, 0, 1);
		sink.slipDestinationPoint.transform.eulerAngles = new Vector3 (0, 30, 0);
		return sink;
	}

	MugDoor MugDoorScene ()
	{
		MugDoor mugDoor = Action<MugDoor> (Type.MugDoor, Item.Mug);
		mugDoor.MugThrowPosition = At (0, 1, 3);
		mugDoor.hiddenObjects = Add<UseHiddenObjects> ("HiddenObjects");
		mugDoor.hiddenObjects.items = new[] { new GameObject ("Mug") };
		mugDoor.hiddenObjects.items [0].SetActive (false);
		return mugDoor;
	}

	Switch PanelSwitch (GameObject generator, GameObject lockedDoor, GameObject fan)
	{
		Switch panelSwitch = Action<Switch> (Type.Switch, Item.None);
		panelSwitch.switchIdealState = 1;
		panelSwitch.envGenerator = generator;
		panelSwitch.lockedDoors = new[] { lockedDoor };
		panelSwitch.fan = fan;
		return panelSwitch;
	}

	[Fact]
	public void PickedObjectFliesToTheTray ()
	{
		Level (Type.Crowbar, Type.Sink);
		MoveObjects mover = Mover ();
		GameObject crowbar = Pickup (Type.Crowbar);

		mover.Move (crowbar);
		Engine.Run (0.5f);
		AssertNear (mover.ScreenMidPoint.transform.position, crowbar.transform.position);
		Engine.Step ();
		Assert.Equal (15f, crowbar.transform.eulerAngles.y);
		Engine.Run (0.6f);

		Assert.False (crowbar);
		Assert.Equal (new[] { Item.Crowbar }, tray.items);
		Assert.Equal (new[] { Type.Sink }, infoList.items);
	}

	[Fact]
	public void MoveObjectsQueuesAndSortsOutWhatItMoves ()
	{
		Level (Type.TowelStand, Type.Key);
		MoveObjects mover = Mover ();
		GameObject crowbar = Pickup (Type.Crowbar), towelStand = Pickup (Type.TowelStand), tape = Pickup (Type.TapeRecorder), key = Pickup (Type.Key);

		mover.Move (crowbar);
		mover.Move (towelStand);
		Engine.Run (0.5f);
		AssertNear (mover.ScreenMidPoint.transform.position, crowbar.transform.position);
		AssertNear (Vector3.zero, towelStand.transform.position);
		Engine.Run (1.8f);
		Assert.False (towelStand);
		Assert.Equal (new[] { Item.Crowbar, Item.Towel }, tray.items);

		mover.Move (tape);
		Engine.Run (1.1f);
		Assert.True (tape);
		Assert.Equal ("A TapeRecorder", tray.tutorialMsg.GetComponent<TextMesh> ().text);

		mover.Move (key, false);
		Assert.False (key);
		Assert.Empty (infoList.items);
		Assert.Equal (2, tray.items.Count);

		GameObject plain = new GameObject ("Plain");
		plain.AddComponent<ComponentScaleData> ();
		mover.Move (plain);
		mover.Move (Pickup (Type.Knife));
		Engine.Run (2.3f);
		Assert.False (plain);
		Assert.Equal (new[] { Item.Crowbar, Item.Towel, Item.Knife }, tray.items);
	}

	[Fact]
	public void ResumedLevelRestoresTheTrayAndTheSolvedObjects ()
	{
		Level ();
		Constants.Selected_Level = 43;
		ResumeLevelList resume = Add<ResumeLevelList> ("Resume");
		resume.manager = HiddenObjectManager.instance;
		resume.data = new[] {
			new ResumeLevelData { levelNumber = 41, Items = new[] { Item.Key } },
			new ResumeLevelData { levelNumber = 42, Items = new[] { Item.Mug, Item.Knife } }
		};
		GameObject pickup = Pickup (Type.Knife);
		OpenDoor door = Action<OpenDoor> (Type.KeyCardDoor, Item.Keycard);
		door.gameObject.AddComponent<Rigidbody> ().constraints = RigidbodyConstraints.FreezeAll;
		PC pc = Action<PC> (Type.PC, Item.USB);
		pc.RoomNumber = new GameObject ("RoomNumber");
		pc.RoomNumber.SetActive (false);
		Sink sink = Action<Sink> (Type.Sink, Item.Crowbar);
		sink.slipDestinationPoint = At (3, 0, 0);
		SlipableObjects box = Action<SlipableObjects> (Type.WoodenBox, Item.None);
		box.gameObject.AddComponent<BoxCollider> ();
		box.slipDestinationPoint = At (0, 0, 3);
		Switch panelSwitch = PanelSwitch (null, null, null);
		MugDoor mugDoor = MugDoorScene ();
		Poster poster = Action<Poster> (Type.Poster, Item.None);

		Engine.Run (1.1f);
		Assert.False (pickup);
		Engine.Run (1.5f);

		Assert.Equal (new[] { Item.Mug, Item.Knife }, tray.items);
		Assert.Equal (RigidbodyConstraints.None, door.gameObject.GetComponent<Rigidbody> ().constraints);
		Assert.Equal (90f, door.transform.eulerAngles.y);
		Assert.True (pc.RoomNumber.activeSelf);
		AssertNear (new Vector3 (3, 0, 0), sink.transform.position);
		AssertNear (new Vector3 (0, 0, 3), box.transform.position);
		Assert.False (box.gameObject.GetComponent<Collider> ().enabled);
		AssertNear (new Vector3 (26.65f, 0, 270), panelSwitch.transform.localEulerAngles);
		AssertNear (new Vector3 (0, 1, 3), mugDoor.hiddenObjects.items [0].transform.position);
		Assert.False (poster.gameObject);
	}

	[Fact]
	public void ResumeTakesTheNearestEarlierLevelWithData ()
	{
		Level ();
		ResumeLevelList resume = Add<ResumeLevelList> ("Resume");
		resume.manager = HiddenObjectManager.instance;
		resume.data = new[] {
			new ResumeLevelData { levelNumber = 1, Items = new[] { Item.Key } },
			new ResumeLevelData { levelNumber = 3, Items = new[] { Item.Mug } },
			new ResumeLevelData { levelNumber = 5, Items = new[] { Item.Knife } }
		};

		Constants.Selected_Level = 5;
		resume.setResumeData ();
		Assert.Equal (new[] { Item.Mug }, tray.items);

		Constants.Selected_Level = 1;
		resume.setResumeData ();
		Assert.Single (tray.items);
	}

	[Fact]
	public void UsingAnObjectWithoutItsItemShowsItsHint ()
	{
		Level ();
		OpenDoor door = Action<OpenDoor> (Type.KeyCardDoor, Item.Keycard);
		door.performObjectAction ();

		Assert.True (tray.tutorialMsg.activeSelf);
		Assert.Equal ("Find the Keycard", tray.tutorialMsg.GetComponent<TextMesh> ().text);
	}

	[Fact]
	public void SinkWithTheCrowbarSlidesAwayAndUsesItUp ()
	{
		Sink sink = SinkScene ();
		Select (Item.Crowbar);
		Engine.Step ();

		sink.performObjectAction ();
		Engine.Run (1);

		AssertNear (new Vector3 (2, 0, 1), sink.transform.position);
		AssertNear (new Vector3 (0, 30, 0), sink.transform.localEulerAngles);
		Assert.Empty (tray.items);
		Assert.Empty (infoList.items);
	}

	[Fact]
	public void MugDoorThrowsTheMugAndSetsTheLevelCondition ()
	{
		Level (Type.MugDoor);
		MugDoor mugDoor = MugDoorScene ();
		Select (Item.Mug);

		mugDoor.performObjectAction ();
		Engine.Run (0.6f);

		GameObject mug = mugDoor.hiddenObjects.items [0];
		Assert.True (mug.activeSelf);
		AssertNear (new Vector3 (0, 1, 3), mug.transform.position);
		Assert.True (Constants.hiddenObjectCondition);
		Assert.Empty (tray.items);
		Assert.Empty (infoList.items);
	}

	[Fact]
	public void MugDoorAndSinkRefuseASecondUse ()
	{
		Sink sink = SinkScene ();
		MugDoor mugDoor = MugDoorScene ();
		Select (Item.Crowbar);
		sink.performObjectAction ();
		Select (Item.Mug);
		mugDoor.performObjectAction ();

		Select (Item.Crowbar);
		sink.performObjectAction ();
		Select (Item.Mug);
		mugDoor.performObjectAction ();

		Assert.Equal (new[] { Item.Crowbar, Item.Mug }, tray.items);
		Assert.Equal ("Find the Mug", tray.tutorialMsg.GetComponent<TextMesh> ().text);
	}

	[Fact]
	public void DoorOpensWithItsItem ()
	{
		Level (Type.KeyCardDoor);
		OpenDoor door = Action<OpenDoor> (Type.KeyCardDoor, Item.Keycard);
		door.doorAngle = 90;
		BoxCollider doorCollider = door.gameObject.AddComponent<BoxCollider> ();
		door.gameObject.AddComponent<Rigidbody> ().constraints = RigidbodyConstraints.FreezeAll;
		HingeJoint hinge = door.gameObject.AddComponent<HingeJoint> ();
		Select (Item.Keycard);

		door.performObjectAction ();
		Engine.Run (6);

		Assert.False (doorCollider.enabled);
		Assert.False (hinge.useSpring);
		Assert.Equal (RigidbodyConstraints.None, door.gameObject.GetComponent<Rigidbody> ().constraints);
		Assert.InRange (door.transform.eulerAngles.y, 89, 91);
		Assert.Empty (tray.items);
		Assert.Empty (infoList.items);
	}

	[Fact]
	public void PCBlinksTheRoomNumberFiveTimesAndKeepsItShown ()
	{
		Level (Type.PC);
		PC pc = Action<PC> (Type.PC, Item.USB);
		pc.gameObject.AddComponent<BoxCollider> ();
		pc.RoomNumber = new GameObject ("RoomNumber");
		pc.RoomNumber.SetActive (false);
		Select (Item.USB);

		pc.performObjectAction ();
		int blinks = 0;
		for (int frame = 0; frame < 200; frame++) {
			bool shown = pc.RoomNumber.activeSelf;
			Engine.Step ();
			if (shown && !pc.RoomNumber.activeSelf)
				blinks++;
		}

		Assert.Equal (5, blinks);
		Assert.True (pc.RoomNumber.activeSelf);
		Assert.False (pc.gameObject.GetComponent<BoxCollider> ().enabled);
		Assert.Empty (tray.items);
		Assert.Empty (infoList.items);
	}

	[Fact]
	public void PosterIsRemovedOnUse ()
	{
		Level ();
		Poster poster = Action<Poster> (Type.Poster, Item.None);
		poster.performObjectAction ();

		Assert.False (poster.gameObject);
	}

	[Fact]
	public void SlipableObjectSlidesWithItsSound ()
	{
		Level (Type.WoodenBox);
		SlipableObjects box = Action<SlipableObjects> (Type.WoodenBox, Item.None);
		BoxCollider boxCollider = box.gameObject.AddComponent<BoxCollider> ();
		box.slideDoor = box.gameObject.AddComponent<AudioSource> ();
		box.slideDoor.clip = new AudioClip { name = "Slide" };
		box.slipDestinationPoint = At (0, 0, 2);
		box.enableLevelTrueCondition = true;

		box.performObjectAction ();
		Engine.Run (1.1f);

		Assert.False (boxCollider.enabled);
		AssertNear (new Vector3 (0, 0, 2), box.transform.position);
		Assert.Equal (new[] { box.slideDoor.clip }, box.slideDoor.played);
		Assert.True (Constants.hiddenObjectCondition);
		Assert.Empty (infoList.items);
	}

	[Fact]
	public void SwitchesAtTheirIdealStatesStartTheGeneratorOnce ()
	{
		Level ();
		GameObject generator = new GameObject ("Generator"), lockedDoor = new GameObject ("LockedDoor"), fan = new GameObject ("Fan");
		generator.SetActive (false);
		lockedDoor.SetActive (false);
		Switch first = PanelSwitch (generator, lockedDoor, fan), second = PanelSwitch (generator, lockedDoor, fan);
		first.switches = second.switches = new[] { first, second };
		Engine.Step ();

		first.performObjectAction ();
		Engine.Step ();
		AssertNear (new Vector3 (26.65f, 0, 270), first.transform.localEulerAngles);
		Assert.False (generator.activeSelf);

		second.performObjectAction ();
		Assert.True (generator.activeSelf);
		Assert.True (lockedDoor.activeSelf);

		first.performObjectAction ();
		AssertNear (new Vector3 (332.4f, 0, 270), first.transform.localEulerAngles);
		first.performObjectAction ();
		Engine.Step ();
		float angle = fan.transform.eulerAngles.z;
		Engine.Step ();
		Assert.Equal (7.2f, fan.transform.eulerAngles.z - angle, 2);
	}
}
