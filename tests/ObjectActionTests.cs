using UnityEngine;
using Xunit;

public class ObjectActionTests : SceneTest
{
	[Fact]
	public void SinkWithTheCrowbarSlidesAwayAndUsesItUp ()
	{
		Level (ObjectIdentifier.objectType.Sink);
		Sink sink = Action<Sink> (ObjectIdentifier.objectType.Sink, TrayItems.objectType.Crowbar);
		sink.slipDestinationPoint = At (2, 0, 1);
		sink.slipDestinationPoint.transform.eulerAngles = new Vector3 (0, 30, 0);
		Select (TrayItems.objectType.Crowbar);
		Engine.Step ();

		sink.performObjectAction ();
		Engine.Run (1);

		AssertNear (new Vector3 (2, 0, 1), sink.transform.position);
		AssertNear (new Vector3 (0, 30, 0), sink.transform.localEulerAngles);
		Assert.Empty (tray.items);
		Assert.Empty (infoList.items);
	}

	[Fact]
	public void SwitchesAtTheirIdealStatesStartTheGeneratorOnce ()
	{
		Level ();
		GameObject generator = new GameObject ("Generator"), lockedDoor = new GameObject ("LockedDoor"), fan = new GameObject ("Fan");
		generator.SetActive (false);
		lockedDoor.SetActive (false);
		Switch first = Action<Switch> (ObjectIdentifier.objectType.Switch, TrayItems.objectType.None);
		Switch second = Action<Switch> (ObjectIdentifier.objectType.Switch, TrayItems.objectType.None);
		foreach (Switch panelSwitch in new[] { first, second }) {
			panelSwitch.switches = new[] { first, second };
			panelSwitch.switchIdealState = 1;
			panelSwitch.envGenerator = generator;
			panelSwitch.lockedDoors = new[] { lockedDoor };
			panelSwitch.fan = fan;
		}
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
