/*
 * Queues picked-up objects and handles them one at a time. Move appends an object and starts a
 * StartMoving coroutine per call. Each coroutine waits while isBusy is set, then takes the entry
 * at currentIndex. In normal flow that entry tweens to ScreenMidPoint, then to followObject, and
 * DestroyObj reports it to the UI and clears isBusy. In the other flow it is destroyed at once.
 * The chain shares hiddenObj and objId in fields.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class MoveObjects : MonoBehaviour
{

	Vector3 destScale;
	float Scaletime;
	public GameObject followObject;// Where the object will Move toward Tray
	public GameObject ScreenMidPoint;
	GameObject hiddenObj;
	ObjectIdentifier objId;
	public TrayItems UITray;
	/// <summary>
	/// Only normal flow sets this, so entries from the other flow never wait on one another.
	/// </summary>
	bool isBusy;
	List<GameObject> gameobjectQueue;
	/// <summary>
	/// Points to the next entry not yet taken. It is reset together with the list once every entry
	/// has been taken.
	/// </summary>
	int currentIndex;
	public bool isNormalWorkFlow = true;

	// Use this for initialization
	void Start ()
	{
		UITray = gameObject.GetComponent<TrayItems> ();
		gameobjectQueue = new List<GameObject> ();
	}

	public void ShowMessage (string msg)
	{
		UITray.ShowMessgae (msg);
	}

	void DisbaleMessage ()
	{
		UITray.tutorialMsg.SetActive (false);
	}


	
	// Update is called once per frame
	void Update ()
	{
	}

	IEnumerator StartMoving (GameObject obj, bool normalWork)
	{
		bool working = true;
		while (working) {
			if (isBusy) {
				yield return new WaitForSeconds (0.1f);
			} else {
				if (normalWork)
					isBusy = true;
				// Takes the next queued object, which can differ from obj; the type checks and the
				// movement below use it.
				hiddenObj = gameobjectQueue [currentIndex];
				currentIndex++;

				objId = hiddenObj.GetComponent<ObjectIdentifier> ();
				if (objId != null) {
					if (objId.type == ObjectIdentifier.objectType.TapeRecorder) {
						if (normalWork) {
							// In normal flow a tape recorder is neither moved nor destroyed. It
							// only shows its message and releases isBusy at once.
							isBusy = false;
							ShowMessage (objId.Message);
						} else {
							DestroyObj ();
						}


					} else if (normalWork) {
						MoveUp (hiddenObj);
					} else {
						DestroyObj ();
					}
				} else if (normalWork) {
					MoveUp (hiddenObj);
				} else {
					DestroyObj ();
				}
			}
			// Checked on every pass, including passes spent waiting. Once the index catches up
			// with Count, the list empties and the next Move starts again at index 0.
			if (gameobjectQueue.Count == currentIndex) {
				working = false;
				currentIndex = 0;
				gameobjectQueue.Clear ();
			}
		}
	}

	public void Move (GameObject obj, bool normalWork = true)
	{
		gameobjectQueue.Add (obj);
		// A single shared flag read by DestroyObj, so the latest Move call decides it for any
		// chain still running.
		isNormalWorkFlow = normalWork;

		StartCoroutine (StartMoving (obj, normalWork));

	}

	public void MoveUp (GameObject obj)
	{
	
		ComponentScaleData sData = obj.GetComponent<ComponentScaleData> ();
		// obj must carry a ComponentScaleData component.
		destScale = new Vector3 (sData.scaleAddition, sData.scaleAddition, sData.scaleAddition);
		Scaletime = sData.scaleAdditionTime;

		// Tweens hiddenObj, which is obj when this is called from StartMoving.
		LeanTween.move (hiddenObj, ScreenMidPoint.transform.position, 0.5F).setOnComplete (MoveTowardTray);
	}

	public void ScaleUp ()
	{
		
		LeanTween.move (hiddenObj, ScreenMidPoint.transform.position, 0.5F).setOnComplete (MoveTowardTray);
	}

	public void MoveTowardTray ()
	{		
		// Adds 15 degrees of yaw before the last leg to the tray.
		hiddenObj.transform.localEulerAngles = new Vector3 (hiddenObj.transform.localEulerAngles.x, hiddenObj.transform.localEulerAngles.y + 15, hiddenObj.transform.localEulerAngles.z);
		LeanTween.move (hiddenObj, followObject.transform.position, 0.5F).setOnComplete (DestroyObj);
	}


	void DestroyObj ()
	{
		// An object without an ObjectIdentifier is only destroyed.
		if (objId != null)
			GameObject.FindGameObjectWithTag ("InfoList").GetComponent<InfoMessageList> ().RemoveItem (objId.type);

		// A towel stand puts a towel in the UI. Any other identified object is passed to ShowInUI
		// itself.
		if (isNormalWorkFlow && objId != null) {
			if (objId.type == ObjectIdentifier.objectType.Batteries) {
			}

			if (objId.type == ObjectIdentifier.objectType.Cassette) {
			}

			if (objId.type == ObjectIdentifier.objectType.TowelStand) {
				HiddenObjectManager.instance.ShowInUIResumeGame (TrayItems.objectType.Towel);
			} else {
				HiddenObjectManager.instance.ShowInUI (hiddenObj);
			}
		}
		hiddenObj.SetActive (false);
		Destroy (hiddenObj);
		// Releasing isBusy lets the next waiting coroutine take its entry.
		isBusy = false;
	}
}
