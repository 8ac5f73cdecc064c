// Stand-in for the touch joystick package's player controller: only the flag the game sets.
using UnityEngine;

public class Controller3DExample : MonoBehaviour
{
	public bool JamJoystick;
}
