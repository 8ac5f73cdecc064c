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
}
