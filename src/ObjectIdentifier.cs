using UnityEngine;
using System.Collections;

/// <summary>
/// Base for interactive scene objects; subclasses override performObjectAction.
/// </summary>
public class ObjectIdentifier : MonoBehaviour
{
	public enum objectType
	{
		Poster,
		Towel,
		TowelStand,
		TowelandStand,
		Mug,
		Sink,
		Flush,
		ToiletPaper,
		Bed,
		Cassette,
		EnterCodePlace,
		GasBottle,
		TapeRecorder,
		Box,
		Batteries,
		ScrewDriver,
		FlushTank,//Level2
		Mirror,
		Pillow,
		GarbageCan,
		Crowbar,
		WoodenBox,
		CrackedWall,
		Key,
		Ladder,
		// /////Level3
		DBBox,
		Duct,
		Cabinet,
		ElectricBox,
		Extinguisher,
		Glass,
		GeneratorPanel,
		ExaustFan,
		Switch,
		Computer,
		Brick,
		Lift,
		Fire,
		Calbe,
		ElectricPanelBox,
		// /////Mugdoor
		MugDoor,
		// ////Level 6
		Code,

		Slipable,
		// ////Tutorial
		Family,
		CellMate,
		GiveTapeRecorder,
		Pin,
		Lighter,
		Coins,
		Keycard,
		Chocolate,
		Wire,
		PC,
		VendingMachine,
		ChargingCable,
		Hanger,
		USB,
		Knife,
		NumberPlate,
		TeacherCard,
		CellPhone,
		DecryptionCode,
		LibraryCard,
		KeyCardDoor,
		ChocolateLighterTable,
		Window,
		TeacherCar,
		Laptop

	}

	public objectType type;
	public TrayItems.objectType conditionObject;
	public GameObject slipDestinationPoint;
	public string Message;
	public AudioClip movementSound;
	public GameObject DBBoxDoor;
	public GameObject CabinetDoor;
	public int switchCurrentState;
	//0 for off, 1 for on
	public int switchIdealState;
	//Should be opposite of current state to satisfy level
	public bool firstClick;	//Variable to prevent spamming the level completion particle effect
	public ActionsObjects action;
	public TrayItems UITray;
	public GameObject[] lockedDoors;	//Objects that will be enabled after final condition
	public Switch[] switches;
	public UseHiddenObjects hiddenObjects;
	public GameObject fan; //Used to rotate exosuast shaft
	public GameObject Pin;
	/// <summary>
	/// Default 40 means resume shortcuts run only when Selected_Level is above 40 unless the
	/// inspector changes it.
	/// </summary>
	public int defaultLevelNumber = 40;

	protected bool startRotate;
	protected bool switchAngle;
	public GameObject envGenerator;

	public virtual void performObjectAction ()
	{
		
	}

	// Use this for initialization
	void Start ()
	{
		// On a resumed later level, pickups are removed after one second, since their items come
		// from the resume data instead.
		if (Constants.Selected_Level > defaultLevelNumber && gameObject.CompareTag ("ObjectPickUp")) {
			Invoke ("callMoveObjects", 1f);
		}

	}

	void callMoveObjects ()
	{
		if (type == objectType.TapeRecorder) {

		}	
		Destroy (gameObject);
	}

	public void ShowMessage ()
	{
		UITray.ShowMessgae (Message);
	}

	void DisbaleMessage ()
	{
		// The text is reset before hiding so the message does not linger the next time it is
		// shown.
		UITray.tutorialMsg.GetComponent<TextMesh> ().text = " ";
		UITray.tutorialMsg.SetActive (false);
	}

	public void shouldRotateDoor ()
	{
	
	}
	
	/// <summary>
	/// Used toggle fire object in Tutoral 5 if conditons are met
	/// </summary>
	/// <param name="fire">Cube containing fuel, which when activated will kill player.</param>
	/// <param name="table">Table object with broken leg.</param>
	/// <param name="keyAlert">Alert pointer to user.</param>
	protected void burnFire(GameObject fire, GameObject table, GameObject keyAlert)
	{
		//Check for both legs removal
		if(Constants.TableCondition1Completed && Constants.TableCondition2Completed)
		{
			fire.SetActive(true);	//Burn fire instead of hiding table
			keyAlert.SetActive(true);	//Enable pointer to key
			//Disable table collider so player wont get hurt, but continue to burn under table
			table.GetComponent<BoxCollider>().enabled = false;
			//We use the following enable trick for all of these level after the final condition is met. this is so that
			//enemies and final object are invisible untill the furture inteded action of the player is completed.
			EnemyPetrol[] enemies = FindObjectsOfType<EnemyPetrol>();
			for(int i = 0; i < enemies.Length; i++)
			{
				enemies[i].enabled = true;
			}

			// The key can be absent on some levels, so it is checked for null.
			if(Constants.key != null)
			{
				Constants.key.SetActive(true);
			}
		}
	}


	/// <summary>
	/// Runs only while startRotate is set; callers must set it first.
	/// </summary>
	public IEnumerator rotateDBBox_Cabinet_Door (GameObject door, float rotationAngle, float time = 1f)
	{
		if (startRotate) {
			while (startRotate) {
				Vector3 rot = door.transform.eulerAngles;
				// Frame-rate dependent easing; with time 1 each frame covers a deltaTime share of
				// the remaining angle.
				rot = new Vector3 (rot.x, Mathf.LerpAngle (rot.y, rotationAngle, Time.deltaTime * time), rot.z);							
				door.transform.eulerAngles = rot;

				// Stops within 1 degree either side of the target; a target near 0 or 360 may
				// never land in this window because eulerAngles wrap.
				if(door.transform.eulerAngles.y >= rotationAngle-1)
				{
					if(door.transform.eulerAngles.y <= rotationAngle+1)
					{
						startRotate = false;
					}
				}
				yield return new WaitForEndOfFrame ();

			}
		}
		yield return null;
	}

	 protected  void AddPin()
	{
		
	}

	/// <summary>
	/// Starts the generator once, when every switch of the panel stands at its ideal state.
	/// </summary>
	protected void shouldStartGenerator()
	{
		if (firstClick)
			return;
		foreach (Switch panelSwitch in switches) {
			if (panelSwitch.switchCurrentState != panelSwitch.switchIdealState)
				return;
		}
		foreach (Switch panelSwitch in switches)
			panelSwitch.firstClick = true;
		startGenerator ();
	}

	IEnumerator rotateExaustFan(GameObject fan,float Speed)
	{
		while (true) {
			fan.transform.Rotate (Vector3.forward * (Speed * Time.deltaTime));
			yield return null;
		}
	}

	void startGenerator()
	{
		envGenerator.SetActive (true);
		foreach (GameObject door in lockedDoors)
			door.SetActive (true);
		StartCoroutine (rotateExaustFan (fan, 360f));
	}

	/// <summary>
	/// time is multiplied by 20 and each pass adds 4, so each pass takes 0.2 s; time 1 gives 5
	/// passes, about one second.
	/// </summary>
	protected IEnumerator viberateObject (GameObject obj, float viberateLimit, float time)
	{
		int count = 0;
		time *= 20;
		Vector3 objPos = obj.transform.localPosition;
		while (count < time) {			
			// Positions are offsets from the start, so the object ends on the last offset, not
			// back at its origin.
			obj.transform.localPosition = new Vector3 (objPos.x + viberateLimit, objPos.y + viberateLimit, objPos.z);
		
			yield return new WaitForSeconds (0.05f);			
			obj.transform.localPosition = new Vector3 (objPos.x - viberateLimit, objPos.y - viberateLimit, objPos.z);
			yield return new WaitForSeconds (0.05f);
			
			obj.transform.localPosition =new Vector3 (objPos.x - viberateLimit, objPos.y - viberateLimit, objPos.z);
			yield return new WaitForSeconds (0.05f);

			obj.transform.localPosition =new Vector3 (objPos.x + viberateLimit, objPos.y + viberateLimit, objPos.z);
			yield return new WaitForSeconds (0.05f);
			count += 4;
		}		
	}

	public void moveObject(GameObject obj_Src, GameObject destination,float time )
	{
		LeanTween.move(obj_Src,destination.transform.position,time);
	}

	protected void rotateDBBox_Cabinet_Door1 (GameObject obj, float angle)
	{
		obj.transform.eulerAngles = new Vector3(obj.transform.eulerAngles.x,angle,obj.transform.eulerAngles.z);
	}



	/// <summary>
	/// Waits one second, frees the door from its constraints and its hinge spring, then turns it to
	/// the given angle.
	/// </summary>
	protected IEnumerator unlockDoor (GameObject door, float angle = 90f)
	{		
		yield return new WaitForSeconds (1f);
		door.GetComponent<Rigidbody> ().constraints = RigidbodyConstraints.None;
		HingeJoint HJ = door.GetComponent<HingeJoint> ();
		if (HJ) {
			HJ.useSpring = false;
		}
		startRotate = true;

		Rigidbody RB = door.GetComponent<Rigidbody> ();
		if (RB != null) {
			RB.constraints = RigidbodyConstraints.None;
		}
		StartCoroutine (rotateDBBox_Cabinet_Door (door, angle, 1f));
	}

	protected IEnumerator unlockDoorDefault (GameObject door)
	{		
		yield return new WaitForSeconds (0.5f);
		// Sets the angle at once instead of tweening, for doors restored on resume.
		door.GetComponent<Rigidbody> ().constraints = RigidbodyConstraints.None;

		rotateDBBox_Cabinet_Door1 (door, 90f);
	}

}
