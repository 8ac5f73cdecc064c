using System.Linq;
using UnityEngine;
using Xunit;

public class TankTests : SceneTest
{
	ShipController tank;

	public TankTests ()
	{
		tank = Add<ShipController> ("Tank");
		tank.turret = new GameObject ("Turret").transform;
		tank.muzzle = new GameObject ("Muzzle").transform;
		tank.rocket = new GameObject ("Rocket");
		// The rocket's Rigidbody is already in the scene before any shot, so counts of Rigidbodies
		// include it.
		tank.rocket.AddComponent<Rigidbody> ();
	}

	[Fact]
	public void KeyboardDrivesTurnsAndFiresTheTank ()
	{
		tank.gameObject.AddComponent<KeyBoardController> ().Tank = tank;
		GameObject cameraHolder = Add<CameraEffects> ("CameraHolder", "cameraholder").gameObject;
		Input.Press (KeyCode.UpArrow);
		Engine.Run (1);
		Input.Release (KeyCode.UpArrow);
		// One more frame after the release, so the controller sees the key up before isIdle is
		// read.
		Engine.Step ();
		AssertNear (new Vector3 (0, 0, 5), tank.transform.position);
		Assert.True (tank.isIdle);

		Input.Press (KeyCode.RightArrow);
		Input.Press (KeyCode.D);
		Engine.Run (0.5f);
		Assert.False (tank.isIdle);
		Assert.Equal (30f, tank.transform.eulerAngles.y, 2);
		Assert.Equal (30f, tank.turret.eulerAngles.y, 2);

		Input.Press (KeyCode.Space);
		Engine.Step ();
		// Firing moves the "cameraholder"-tagged object off the origin; a second later it is
		// expected back at zero.
		Assert.NotEqual (Vector3.zero, cameraHolder.transform.position);
		Engine.Run (0.5f);
		Input.Press (KeyCode.Space);
		Engine.Run (0.5f);
		AssertNear (Vector3.zero, cameraHolder.transform.position);
		// Two presses of Space, so the test expects exactly two bodies moving at (0,0,30).
		Assert.Equal (2, GameObject.FindObjectsOfType<Rigidbody> ().Count (body => Vector3.Distance (body.velocity, new Vector3 (0, 0, 30)) < 0.01f));
	}

	/// <summary>
	/// The turret stick only ever gets a horizontal direction.
	/// </summary>
	DoubleJoyStickController Sticks (float force, float x, float y, float turretForce, float turretX)
	{
		DoubleJoyStickController sticks = tank.gameObject.AddComponent<DoubleJoyStickController> ();
		sticks.Tank = tank;
		sticks.TankControlJoyStick = Add<UMJDemo_Joystick> ("TankStick");
		sticks.TankControlJoyStick.JSK_TouchForce = force;
		sticks.TankControlJoyStick.JSK_Direction = new Vector2 (x, y);
		sticks.TurretControlJoyStick = Add<UMJDemo_Joystick> ("TurretStick");
		sticks.TurretControlJoyStick.JSK_TouchForce = turretForce;
		sticks.TurretControlJoyStick.JSK_Direction = new Vector2 (turretX, 0);
		return sticks;
	}

	[Fact]
	public void JoysticksDriveTheTankAndTurnTheTurret ()
	{
		Sticks (40, 0, 70, 40, -50);
		Engine.Run (1);

		AssertNear (new Vector3 (0, 0, 5), tank.transform.position);
		Assert.Equal (300f, tank.turret.eulerAngles.y, 2);
	}

	[Fact]
	public void JoystickThresholds ()
	{
		// A tank stick force of 19 and a turret force of 30 are both expected to leave the tank
		// idle and unturned.
		DoubleJoyStickController sticks = Sticks (19, 0, 90, 30, 90);
		Engine.Run (1);
		Assert.True (tank.isIdle);
		AssertNear (Vector3.zero, tank.transform.position);
		Assert.Equal (0f, tank.turret.eulerAngles.y);

		// Force 25 toward back-left moves the tank backward and yaws it to 358.8 in one frame,
		// while turret force 31 still leaves the turret at 0.
		sticks.TankControlJoyStick.JSK_TouchForce = 25;
		sticks.TankControlJoyStick.JSK_Direction = new Vector2 (-61, -51);
		sticks.TurretControlJoyStick.JSK_Direction = new Vector2 (30, 0);
		sticks.TurretControlJoyStick.JSK_TouchForce = 31;
		Engine.Step ();
		Assert.False (tank.isIdle);
		Assert.True (tank.transform.position.z < 0);
		Assert.Equal (358.8f, tank.transform.eulerAngles.y, 2);
		Assert.Equal (0f, tank.turret.eulerAngles.y);
	}

	[Fact]
	public void WeaponFiresABulletOnceEnoughFiringHasGathered ()
	{
		UMJDemo_Weapon weapon = Add<UMJDemo_Weapon> ("Gun");
		weapon.MyBullet = tank.rocket;
		weapon.Muzzle = tank.muzzle;
		weapon.Muzzle.eulerAngles = new Vector3 (0, 90, 0);
		// Seven calls fire nothing: the rocket's Rigidbody is still the only one.
		for (int frame = 0; frame < 7; frame++)
			weapon.Shooting ();
		Assert.Single (GameObject.FindObjectsOfType<Rigidbody> ());

		weapon.Shooting ();
		Rigidbody bullet = GameObject.FindObjectsOfType<Rigidbody> ().Last ();
		// A muzzle yaw of 90 faces +x, so the eighth call's bullet moves at 100 along x and keeps
		// the muzzle's rotation.
		AssertNear (new Vector3 (100, 0, 0), bullet.velocity);
		AssertNear (new Vector3 (0, 90, 0), bullet.transform.eulerAngles);
	}
}
