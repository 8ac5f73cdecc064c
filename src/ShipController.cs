using UnityEngine;

/// <summary>
/// The tank: drives along its forward direction, turns about up, turns its turret and fires
/// rockets from the muzzle.
/// </summary>
public class ShipController : MonoBehaviour
{
	public float moveSpeed = 5f;
	public float turnSpeed = 60f;
	public float turretSpeed = 60f;
	public float rocketSpeed = 30f;
	public Transform turret;
	public Transform muzzle;
	public GameObject rocket;
	public bool isIdle;

	public void moveForward ()
	{
		drive (moveSpeed, 0);
	}

	public void moveBackward ()
	{
		drive (-moveSpeed, 0);
	}

	public void moveRight ()
	{
		drive (0, turnSpeed);
	}

	public void moveLeft ()
	{
		drive (0, -turnSpeed);
	}

	void drive (float speed, float turn)
	{
		isIdle = false;
		transform.position += transform.forward * (speed * Time.deltaTime);
		transform.Rotate (Vector3.up * (turn * Time.deltaTime));
	}

	public void turnTurretRight ()
	{
		turret.Rotate (Vector3.up * (turretSpeed * Time.deltaTime));
	}

	public void turnTurretLeft ()
	{
		turret.Rotate (Vector3.up * (-turretSpeed * Time.deltaTime));
	}

	public void setIdle ()
	{
		isIdle = true;
	}

	public void fireRocket ()
	{
		GameObject shot = Object.Instantiate (rocket, muzzle.position, muzzle.rotation);
		shot.GetComponent<Rigidbody> ().velocity = muzzle.TransformDirection (Vector3.forward * rocketSpeed);
	}
}
