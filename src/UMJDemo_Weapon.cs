/*
 * Spawns bullets from a muzzle when Shooting is called each frame, pacing shots by the frame time
 * it accumulates.
 */
using UnityEngine;

public class UMJDemo_Weapon : MonoBehaviour
{
	public GameObject MyBullet;
	public Transform Muzzle;
	public float hitDamage;
	float ReadyTime;
	void Update()
	{
	}
	public void Shooting()
	{
		ReadyTime += Time.deltaTime;
		// A shot fires once more than 0.15 seconds have built up across Shooting calls, then the
		// timer restarts.
		if (ReadyTime > 0.15f)
		{
			GameObject Bullet = Object.Instantiate(MyBullet, Muzzle.position, Muzzle.rotation);
			Bullet.GetComponent<Rigidbody>().velocity = Muzzle.transform.TransformDirection(Vector3.forward * 100);
			ReadyTime = 0;
		}
	}
}
