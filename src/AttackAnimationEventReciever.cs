using UnityEngine;

public class AttackAnimationEventReciever : MonoBehaviour
{
	public UMJDemo_Weapon weapon;
}
