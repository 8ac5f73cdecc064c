/*
 * Runs a scripted tutorial for level 4, but only when level 4 is selected and the enter-code
 * tutorial preference reads 0. Two coroutines poll shared static counters. PerformScnario waits on
 * scnarioSteps, swaps colliders and guide arrows, shows messages, flies the camera to a prisoner,
 * turns it, and then reveals the camera-switch points. PlayerIsEnterToGetTape waits for temp to
 * reach 3 and for the towel flag. HudDisbale and HudActive jam and free the joystick around each
 * message or camera move.
 */
using UnityEngine;
using System.Collections;

public class Level4Scenario : MonoBehaviour {

	public GameObject[] guidedArrows;
	public string[] tagSteps;
	/// <summary>
	/// Static, so every instance shares it and it outlives a scene load. PlayerIsEnterToGetTape
	/// waits until it equals 3.
	/// </summary>
	public static int temp;
	public GameObject prisoner1;
	public GameObject prisoner2;
	public GameObject cam;
	public GameObject camReset;
	public GameObject hud;
	public Controller3DExample controller;
	public TextMesh text;
	public string[] msg;
	public AnimateTweenUsingPositionArray textParent;

	private GameObject[] switchCam;
	public GameObject[] levelColliders;
	/// <summary>
	/// Nothing in this class assigns it, so each stage of PerformScnario waits for it to change
	/// from outside.
	/// </summary>
	public static int scnarioSteps = 0;

	void Start () {
		if (Constants.Selected_Level == 4 && PreferenceManager.getEnterCodeTutorial () == 0) {
			StartCoroutine (PerformScnario ());
			StartCoroutine (PlayerIsEnterToGetTape());
			// The switch points are found by tag before they are disabled, because
			// FindGameObjectsWithTag returns only active objects. ShowCamSwitchPoint later
			// reactivates this cached array.
			Invoke ("DisableCamSwitchPoint", 1f);
		}
	}

	IEnumerator PlayerIsEnterToGetTape()
	{
		while (temp != 3) {
			yield return new WaitForEndOfFrame();
		}
			// Uses whatever value scnarioSteps holds when temp reaches 3.
			levelColliders [scnarioSteps].SetActive (false);
		// levelColliders needs at least four entries. Entry 3 stays active until the towel is
		// given.
		levelColliders [3].SetActive (true);
		while (!Constants.isTowelGiven) {
			yield return new WaitForEndOfFrame();
		}
		levelColliders [3].SetActive (false);
	}

	private void GetCode()
	{

	}

	private void DisableCamSwitchPoint()
	{
		switchCam = GameObject.FindGameObjectsWithTag("switchCam");
		for (int i = 0; i < switchCam.Length; i++) {
			switchCam [i].SetActive (false);		
		}
	}
	// Update is called once per frame
	void Update () {

	}

	void ShowText()
	{
		textParent.MoveToPostion (0, false, 0.5f);
		Invoke ("DisableText", 4f);
	}

	void DisableText()
	{
		textParent.MoveToPostion (1, false, 0.5f);
	}

	IEnumerator PerformScnario()
	{
		// Re-applies the first stage every frame until the step leaves 0: collider 0 and arrow 0
		// on, arrow 1 off. guidedArrows therefore needs at least two entries.
		while (scnarioSteps == 0) {
			levelColliders [scnarioSteps].SetActive (true);
			guidedArrows [scnarioSteps].SetActive (true);
			guidedArrows [scnarioSteps+1].SetActive (false);
			yield return new WaitForEndOfFrame();
		}
		// Runs only if the step is exactly 1 when the loop exits. A jump straight to 2 skips this
		// stage.
		if (scnarioSteps == 1) {
			levelColliders [scnarioSteps - 1].SetActive (false);
			levelColliders [scnarioSteps].SetActive (true);
			text.text = msg[0];
			ShowText ();
			HudDisbale ();

			// Waits the same 4 seconds that ShowText keeps the message up before the camera moves.
			yield return new WaitForSeconds (4f);
			ShowPrisoner1 ();
			guidedArrows [scnarioSteps-1].SetActive (false);
			guidedArrows [scnarioSteps].SetActive (true);
		}

		while (scnarioSteps == 1) {
			yield return new WaitForEndOfFrame();
		}

		if (scnarioSteps == 2) {
			levelColliders [scnarioSteps - 1].SetActive (false);
			levelColliders [scnarioSteps].SetActive (true);
			text.text = Constants.ResolveTextSize (msg [2], 40);
			ShowText ();
			HudDisbale ();
			yield return new WaitForSeconds (4f);
			// 250 frames at 0.4 degrees turn the camera 100 degrees in total. The time this takes
			// depends on the frame rate.
			for (int i = 0; i < 250; i++) {
				cam.transform.Rotate (Vector3.up * .4f);
				yield return new WaitForEndOfFrame ();
			}
			yield return new WaitForSeconds (3f);
			ShowCamSwitchPoint ();
		}

		// The arrow indices below assume step is at least 2. With step 3, arrow 2 turns on and
		// arrow 1 turns off.
		while (!Constants.isTowelGiven) {
			yield return new WaitForEndOfFrame();
		}
		if (Constants.isTowelGiven) {
			guidedArrows [scnarioSteps - 1].SetActive (true);
			guidedArrows[scnarioSteps-2].SetActive (false);
		}

		while (scnarioSteps == 3) {
			yield return new WaitForEndOfFrame();
		}
	}

	void ShowCamSwitchPoint()
	{
		for (int i = 0; i < switchCam.Length; i++) {
			switchCam [i].SetActive (true);		
		}
		// Runs after reactivation, because the tag search finds only active objects.
		ArrowGuiding.cam = GameObject.FindGameObjectsWithTag ("switchCam");
		text.text = "Switch Camera and Enter code";
		ShowText ();
		if (Constants.Selected_Level == 4) {
			Level4EnterCodeTutorial.steps++;
		}
		// When the preference is not yet 1, the joystick stays jammed from the step-2 HudDisbale.
		if (PreferenceManager.getEnterCodeTutorial () == 1) {
			HudActive ();
		}
	}

	void OnTriggerEnter(Collider Col)
	{
		if (Col.gameObject.tag == "getTapeRecorder" && scnarioSteps == 3 && Constants.isTowelGiven && Constants.Selected_Level == 4) {
			HudDisbale ();
			text.text = Constants.ResolveTextSize (msg [3], 40);
			ShowText ();
			Invoke ("HudActive", 3f);
		}
	}

	void ShowPrisoner1()
	{
		// Stores the camera's start in camReset so Prisoner1ZoomOut can tween back there. The
		// 4-second Invoke matches the 4-second tween.
		camReset.transform.position = cam.transform.position;
		iTween.MoveTo (cam.gameObject, iTween.Hash ("position", prisoner1.transform.localPosition, "time", 4));
		text.text = msg [1];
		ShowText ();
		Invoke ("Prisoner1ZoomOut", 4f);
	}

	void Prisoner1ZoomOut()
	{
		iTween.MoveTo (cam.gameObject, iTween.Hash ("position", camReset.transform.position, "time", 4));
		// The joystick is freed 3 seconds into the 4-second return move.
		Invoke ("HudActive", 3f);
	}

	void HudDisbale()
	{
		controller.JamJoystick = true;
	}

	void HudActive()
	{
		controller.JamJoystick = false;
	}

	void ShowPrisoner2()
	{
		camReset.transform.position = cam.transform.position;
		iTween.MoveTo (cam.gameObject, iTween.Hash ("position", prisoner2.transform.localPosition, "time", 4));
		// The return starts after 3 seconds, one second before the 4-second outbound tween would
		// end.
		Invoke ("Prisoner2ZoomOut", 3f);
	}

	void Prisoner2ZoomOut()
	{
		iTween.MoveTo (cam.gameObject, iTween.Hash ("position", camReset.transform.position, "time", 4));
	}
}
