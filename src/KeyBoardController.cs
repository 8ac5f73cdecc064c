/*
 * Each frame, reads the keyboard and turns key presses into calls on the assigned ShipController.
 */
using UnityEngine;

public class KeyBoardController : MonoBehaviour {

	public ShipController Tank;

	void Update () {
		// GetKeyDown is true only on the frame the key goes down, so holding Space fires once.
		if(Input.GetKeyDown(KeyCode.Space)){

			//Fire Rocket
			GameObject.FindGameObjectWithTag("cameraholder").GetComponent<CameraEffects>().fireShakeCamera();
			Tank.fireRocket();
		}

		if(Input.GetKey(KeyCode.A)){
			
			//Turn Turret Left
			Tank.turnTurretLeft();
		}

		if(Input.GetKey(KeyCode.D)){
			
			//Turn Turret Right
			Tank.turnTurretRight();
		}

		// Releasing any arrow goes idle first, and arrows still held call their move method
		// further down in the same frame.
		if((Input.GetKeyUp (KeyCode.UpArrow)) || (Input.GetKeyUp (KeyCode.LeftArrow)) || (Input.GetKeyUp (KeyCode.RightArrow)) || (Input.GetKeyUp (KeyCode.DownArrow))){
			Tank.setIdle();
		}

		
		if(Input.GetKey(KeyCode.UpArrow)){
			Tank.moveForward();
		}
		

		if(Input.GetKey(KeyCode.DownArrow)){
			Tank.moveBackward();
		}

		if(Input.GetKey(KeyCode.RightArrow)){
			Tank.moveRight();
		}
		if(Input.GetKey(KeyCode.LeftArrow)){
			Tank.moveLeft();
		}
	}
}
