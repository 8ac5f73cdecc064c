// Stand-in for the touch joystick package's joystick: the touch screen sets these (here, the host).
using UnityEngine;

public class UMJDemo_Joystick : MonoBehaviour
{
	public float JSK_TouchForce;
	public Vector2 JSK_Direction;
}
