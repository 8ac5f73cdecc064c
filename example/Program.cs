// The start: does the engine's part, as Unity loading a scene would. It builds one prison cell in
// code, as the scene file would hold it, and runs it on the engine stand-in.
using System;
using UnityEngine;

GameObject trayObject = new GameObject ("Tray");
TrayItems tray = trayObject.AddComponent<TrayItems> ();
tray.tutorialMsg = new GameObject ("TutorialMsg");
TextMesh hint = tray.tutorialMsg.AddComponent<TextMesh> ();
tray.tutorialMsg.SetActive (false);
MoveObjects mover = trayObject.AddComponent<MoveObjects> ();
mover.ScreenMidPoint = new GameObject ("ScreenMidPoint");
mover.ScreenMidPoint.transform.position = new Vector3 (0, 1.5f, 1);
mover.followObject = new GameObject ("TraySlot");
mover.followObject.transform.position = new Vector3 (-2, 0.5f, 1);

new GameObject ("HiddenObjectManager").AddComponent<HiddenObjectManager> ().tray = tray;

GameObject infoObject = new GameObject ("InfoList") { tag = "InfoList" };
InfoMessageList infoList = infoObject.AddComponent<InfoMessageList> ();
infoList.items.Add (ObjectIdentifier.objectType.Crowbar);
infoList.items.Add (ObjectIdentifier.objectType.Sink);

GameObject crowbar = new GameObject ("Crowbar") { tag = "ObjectPickUp" };
crowbar.transform.position = new Vector3 (3, 0, 2);
crowbar.AddComponent<ObjectIdentifier> ().type = ObjectIdentifier.objectType.Crowbar;
ComponentScaleData scale = crowbar.AddComponent<ComponentScaleData> ();
scale.scaleAddition = 1.2f;
scale.scaleAdditionTime = 0.5f;

Sink sink = new GameObject ("Sink") { tag = "ObjectAction" }.AddComponent<Sink> ();
sink.type = ObjectIdentifier.objectType.Sink;
sink.conditionObject = TrayItems.objectType.Crowbar;
sink.Message = "The sink is loose. Something could pull it off the wall.";
sink.UITray = tray;
sink.slipDestinationPoint = new GameObject ("SinkSlipPoint");
sink.slipDestinationPoint.transform.position = new Vector3 (1, 0, 2.5f);
sink.slipDestinationPoint.transform.eulerAngles = new Vector3 (0, 35, 0);

Engine.Step ();
sink.performObjectAction ();
Engine.Run (0.5f);
Console.WriteLine ("Sink used with nothing selected, hint: " + hint.text);

mover.Move (crowbar);
Engine.Run (1.5f);
Console.WriteLine ("Crowbar picked: tray holds [" + string.Join (", ", tray.items) + "], info list [" + string.Join (", ", infoList.items) + "]");

tray.selectedItem = TrayItems.objectType.Crowbar;
sink.performObjectAction ();
Engine.Run (1);
Console.WriteLine ("Sink used with the crowbar: sink at " + sink.transform.position + " turned " + sink.transform.eulerAngles + ", tray holds [" + string.Join (", ", tray.items) + "], info list [" + string.Join (", ", infoList.items) + "]");
